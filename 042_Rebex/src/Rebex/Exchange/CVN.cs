/*
 * Reads the current XML element into a JEX: an ItemId child is parsed by an OZ mapper, and every
 * other element or attribute is passed, with the same JEX, to the IM obtained for a null tag name.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class CVN : EM<JEX>
	{
		private IM responseMessageMap;
		private OZ itemIdMap;
		
		public CVN(string tagName) : base(tagName)
		{
			responseMessageMap = IM.HC(null);
		}
		
		public static CVN HC(string tagName)
		{
			CVN tmp = BM.A<CVN>(tagName);
			if (tmp == null)
			{
				tmp = new CVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, JEX value)
		{
			if (WC(reader))
				JC(reader);
			
			// As a do loop, it matches the node the reader is on after the WC/JC step before VC is
			// first called.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "ItemId":
							itemIdMap = OZ.HC("ItemId");
							value.XW = itemIdMap.XC(reader.ReadSubtree());
							LC(reader, "ItemId");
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
