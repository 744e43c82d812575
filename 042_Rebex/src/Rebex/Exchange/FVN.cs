/*
 * Reads a GroupAttendeeConflictData element into a KEX: the four member counts are parsed as
 * 32-bit integers into D, N, T and O. Any other element or attribute is passed, with the same KEX,
 * to an EVN obtained for a null tag name. The KEX is given where EVN.XC expects a VEX, and that XC
 * stores nothing, so only the four counts are filled here.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class FVN : EM<KEX>
	{
		private EVN conflictDataMap;
		
		public FVN(string tagName) : base(tagName)
		{
			conflictDataMap = EVN.HC(null);
		}
		
		public static FVN HC(string tagName)
		{
			FVN tmp = BM.A<FVN>(tagName);
			if (tmp == null)
			{
				tmp = new FVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, KEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "NumberOfMembers":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string members = reader.Value;
								// Empty paired tags give Value "" and ToInt32 throws
								// FormatException; a self-closing tag leaves the count unchanged.
								value.D = System.Convert.ToInt32(members);
							}
							break;
						case "NumberOfMembersAvailable":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string available = reader.Value;
								value.N = System.Convert.ToInt32(available);
							}
							break;
						case "NumberOfMembersWithConflict":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string withConflict = reader.Value;
								value.T = System.Convert.ToInt32(withConflict);
							}
							break;
						case "NumberOfMembersWithNoData":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string withNoData = reader.Value;
								value.O = System.Convert.ToInt32(withNoData);
							}
							break;
						
						default:
							conflictDataMap.XC(reader, value);
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
