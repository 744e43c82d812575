/*
 * Provides an XC that takes a VEX but assigns nothing to it, only making the same WC, JC, OC and
 * VC calls as the other mappers.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class EVN : CM
	{
		public EVN(string tagName) : base(tagName)
		{
		}
		
		public static EVN HC(string tagName)
		{
			EVN tmp = BM.A<EVN>(tagName);
			if (tmp == null)
			{
				tmp = new EVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public void XC(XmlReader reader, VEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
