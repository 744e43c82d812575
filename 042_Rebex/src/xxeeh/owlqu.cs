/*
 * Reads an XML element into a ybdqt. It fills uuuth from a UserConfiguration child via pptnh and
 * forwards everything else to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class owlqu : qcrqy<ybdqt>
	{
		private szlxy baseSerializer;
		private pptnh userConfigurationSerializer;

		/// <summary>
		/// A new owlqu is built and registered only when ishkr has none for elementName. Otherwise
		/// the registered instance is reused, along with its serializer fields.
		/// </summary>
		public static owlqu dgjuc(string elementName)
		{
			owlqu result;
			if ((result = ishkr.iscur<owlqu>(elementName)) == null)
			{
				ishkr.tznpd(result = new owlqu(elementName));
			}
			return result;
		}
		
		public owlqu(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, ybdqt target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UserConfiguration")
					{
						userConfigurationSerializer = pptnh.dohkm("UserConfiguration");
						target.uuuth = userConfigurationSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "UserConfiguration");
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
