/*
 * Reads a TimeZone element into an FEX: Bias is parsed as a 32-bit integer into D, and
 * StandardTime and DaylightTime are each parsed into N and T by an XKN mapper fetched for that tag
 * name.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class TKN : EM<FEX>
	{
		private XKN transitionTimeMap;
		
		public TKN(string tagName) : base(tagName)
		{
		}
		
		public static TKN HC(string tagName)
		{
			TKN tmp = BM.A<TKN>(tagName);
			if (tmp == null)
			{
				tmp = new TKN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, FEX value)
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
						case "Bias":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string bias = reader.Value;
								// For example, text -60 gives D = -60; a self-closing Bias leaves
								// D unchanged, while empty paired tags make ToInt32 throw
								// FormatException.
								value.D = System.Convert.ToInt32(bias);
							}
							break;
						case "StandardTime":
							transitionTimeMap = XKN.HC("StandardTime");
							value.N = transitionTimeMap.XC(reader.ReadSubtree());
							LC(reader, "StandardTime");
							break;
						case "DaylightTime":
							transitionTimeMap = XKN.HC("DaylightTime");
							value.T = transitionTimeMap.XC(reader.ReadSubtree());
							LC(reader, "DaylightTime");
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
