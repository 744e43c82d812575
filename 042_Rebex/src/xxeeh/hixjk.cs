/*
 * Reads an XML element into a zkmqo. A duqny serializer parses UserConfigurationName, yhdth.ujlfb
 * converts the UserConfigurationProperties text, and other elements or attributes fall through to
 * the szlxy base reader via frfzl.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class hixjk : qcrqy<zkmqo>
	{
		private szlxy baseSerializer;
		private duqny configurationNameSerializer;

		public static hixjk glvsr(string elementName)
		{
			hixjk result;
			if ((result = ishkr.iscur<hixjk>(elementName)) == null)
			{
				ishkr.tznpd(result = new hixjk(elementName));
			}
			return result;
		}
		
		public hixjk(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, zkmqo target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "UserConfigurationName")
					{
						configurationNameSerializer = duqny.fbsqo("UserConfigurationName");
						// The child serializer receives a reader limited to this element's
						// subtree, so it cannot read past the element's end.
						target.ryhpd = configurationNameSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "UserConfigurationName");
					}
					else if (localName == "UserConfigurationProperties")
					{
						// A self-closing element has no content node, so amnyc keeps its prior
						// value; otherwise Read steps onto the child node, whose Value is parsed.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.amnyc = yhdth.ujlfb(value);
						}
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
