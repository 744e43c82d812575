/*
 * Reads an XML element into an lhohf. Its jsykc receives a UserConfiguration child parsed by
 * pptnh, and anything else is passed to the szlxy base reader through frfzl.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class ktlrd : qcrqy<lhohf>
	{
		private szlxy baseSerializer;
		private pptnh userConfigurationSerializer;

		public static ktlrd cxzli(string elementName)
		{
			ktlrd result;
			if ((result = ishkr.iscur<ktlrd>(elementName)) == null)
			{
				ishkr.tznpd(result = new ktlrd(elementName));
			}
			return result;
		}
		
		public ktlrd(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		/// <summary>
		/// Only Element and Attribute nodes are dispatched and other node types are passed over.
		/// The loop keeps going while tlkha returns true and calls mpjoc whenever nkzhl is set.
		/// </summary>
		public override void mtkvd(XmlReader reader, lhohf target)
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
						target.jsykc = userConfigurationSerializer.psqsz(reader.ReadSubtree());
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
