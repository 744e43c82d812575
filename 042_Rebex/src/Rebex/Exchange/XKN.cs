/*
 * Reads a StandardTime or DaylightTime element into an MEX: Bias becomes a 32-bit integer,
 * DayOrder and Month become 16-bit integers, and Time, DayOfWeek and Year are kept as raw text.
 * Elements with other names are not stored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class XKN : EM<MEX>
	{
		public XKN(string tagName) : base(tagName)
		{
		}
		
		public static XKN HC(string tagName)
		{
			XKN tmp = BM.A<XKN>(tagName);
			if (tmp == null)
			{
				tmp = new XKN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, MEX value)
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
								value.D = System.Convert.ToInt32(bias);
							}
							break;
						case "Time":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string time = reader.Value;
								value.N = time;
							}
							break;
						case "DayOrder":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string dayOrder = reader.Value;
								// ToInt16 throws OverflowException outside -32768 to 32767 and
								// FormatException on empty or non-numeric text; for example, text
								// 3 gives T = 3.
								value.T = System.Convert.ToInt16(dayOrder);
							}
							break;
						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string month = reader.Value;
								value.O = System.Convert.ToInt16(month);
							}
							break;
						case "DayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string dayOfWeek = reader.Value;
								value.J = dayOfWeek;
							}
							break;
						case "Year":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string year = reader.Value;
								// Year is stored as a string, so its text is neither checked nor
								// converted here.
								value.L = year;
							}
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
