/*
 * Handles TooBigGroupAttendeeConflictData by passing each element or attribute, with the same HEX,
 * to an EVN obtained for a null tag name; that EVN.XC assigns nothing, so no HEX field is set
 * here.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class ZVN : EM<HEX>
	{
		private EVN conflictDataMap;
		
		public ZVN(string tagName) : base(tagName)
		{
			conflictDataMap = EVN.HC(null);
		}
		
		public static ZVN HC(string tagName)
		{
			ZVN tmp = BM.A<ZVN>(tagName);
			if (tmp == null)
			{
				tmp = new ZVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, HEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					conflictDataMap.XC(reader, value);
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
