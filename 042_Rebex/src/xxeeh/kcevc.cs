/*
 * Reads an XML element into an iplpq. It stores a UserConfigurationName child, parsed by duqny, in
 * qmkuw and forwards all other elements and attributes to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class kcevc : qcrqy<iplpq>
	{
		private szlxy baseSerializer;
		private duqny configurationNameSerializer;

		public static kcevc sltyl(string elementName)
		{
			kcevc result;
			if ((result = ishkr.iscur<kcevc>(elementName)) == null)
			{
				ishkr.tznpd(result = new kcevc(elementName));
			}
			return result;
		}
		
		public kcevc(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, iplpq target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UserConfigurationName")
					{
						// The serializer field is reassigned from the duqny lookup each time the
						// element appears, so qmkuw holds the last name read.
						configurationNameSerializer = duqny.fbsqo("UserConfigurationName");
						target.qmkuw = configurationNameSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "UserConfigurationName");
					}
					else
					{
						baseSerializer.frfzl(reader, target);
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
