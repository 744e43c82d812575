/*
 * Handles UnknownAttendeeConflictData by passing each element or attribute, with the same UEX, to
 * an EVN obtained for a null tag name; that EVN.XC assigns nothing, so no UEX field is set here.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class YVN : EM<UEX>
	{
		private EVN conflictDataMap;
		
		public YVN(string tagName) : base(tagName)
		{
			conflictDataMap = EVN.HC(null);
		}
		
		public static YVN HC(string tagName)
		{
			YVN tmp = BM.A<YVN>(tagName);
			if (tmp == null)
			{
				tmp = new YVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, UEX value)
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
