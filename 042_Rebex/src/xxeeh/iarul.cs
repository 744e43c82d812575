/*
 * Reads an XML element into an hgcpx. A zkzus serializer parses an EmailAddress child into kncbi,
 * and every other element or attribute is handed to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class iarul : qcrqy<hgcpx>
	{
		private szlxy baseSerializer;
		private zkzus emailAddressSerializer;

		public static iarul bywdx(string elementName)
		{
			iarul result;
			if ((result = ishkr.iscur<iarul>(elementName)) == null)
			{
				ishkr.tznpd(result = new iarul(elementName));
			}
			return result;
		}
		
		public iarul(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, hgcpx target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "EmailAddress")
					{
						emailAddressSerializer = zkzus.ziicp("EmailAddress");
						// psqsz gets a subtree reader scoped to EmailAddress, and jkkwj then runs
						// on the outer reader with the same name before the loop continues.
						target.kncbi = emailAddressSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "EmailAddress");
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
