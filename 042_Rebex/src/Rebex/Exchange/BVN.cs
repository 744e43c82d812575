/*
 * Reads the current XML element into a WEX: ItemId is parsed by an OZ mapper, Data is
 * base64-decoded into bytes, and every other element or attribute goes, with the same WEX, to the
 * IM obtained in the constructor.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class BVN : EM<WEX>
	{
		private IM responseMessageMap;
		private OZ itemIdMap;
		
		public BVN(string tagName) : base(tagName)
		{
			responseMessageMap = IM.HC(null);
		}
		
		public static BVN HC(string tagName)
		{
			// Returns the BVN that BM.A gives for this tag name; only when that is null is a new
			// one built and handed to BM.V.
			BVN tmp = BM.A<BVN>(tagName);
			if (tmp == null)
			{
				tmp = new BVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, WEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					// The switch on LocalName is ordinal and case-sensitive, so namespace prefixes
					// do not affect matching but the case of the name must be exact.
					switch (tagName)
					{
						case "ItemId":
							itemIdMap = OZ.HC("ItemId");
							value.XW = itemIdMap.XC(reader.ReadSubtree());
							LC(reader, "ItemId");
							break;
						case "Data":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string data = reader.Value;
								// Invalid base64 makes FromBase64String throw FormatException; an
								// empty pair of tags gives Value "" and so an empty byte array.
								value.OW = System.Convert.FromBase64String(data);
							}
							break;
						
						default:
							responseMessageMap.XC(reader, value);
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
