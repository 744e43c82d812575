/*
 * Reads an XML element into an ehlpz. EmailAddress is parsed by zkzus into ikkkn,
 * SharePointSiteUrl text is kept as a string in ijlts, and State text is converted by kzzaj.oresf
 * into ptkqg. Remaining nodes go to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class rfkmy : qcrqy<ehlpz>
	{
		private szlxy baseSerializer;
		private zkzus emailAddressSerializer;

		public static rfkmy jykxs(string elementName)
		{
			rfkmy result;
			if ((result = ishkr.iscur<rfkmy>(elementName)) == null)
			{
				ishkr.tznpd(result = new rfkmy(elementName));
			}
			return result;
		}
		
		public rfkmy(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, ehlpz target)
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
					if (localName == "EmailAddress")
					{
						emailAddressSerializer = zkzus.ziicp("EmailAddress");
						target.ikkkn = emailAddressSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "EmailAddress");
					}
					else if (localName == "SharePointSiteUrl")
					{
						if (!reader.IsEmptyElement)
						{
							// Read steps onto the element's content, and its Value is stored
							// unchanged.
							reader.Read();
							string value = reader.Value;
							target.ijlts = value;
						}
					}
					else if (localName == "State")
					{
						// State has no companion presence flag, so an absent or self-closing State
						// leaves ptkqg at its prior value.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							target.ptkqg = kzzaj.oresf(value2);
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
