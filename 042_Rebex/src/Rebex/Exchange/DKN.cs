/*
 * Reads a WorkingPeriod element into a PEX: DayOfWeek is kept as raw text, and StartTimeInMinutes
 * and EndTimeInMinutes are parsed as 32-bit integers; elements with other names are not stored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class DKN : EM<PEX>
	{
		public DKN(string tagName) : base(tagName)
		{
		}
		
		public static DKN HC(string tagName)
		{
			DKN tmp = BM.A<DKN>(tagName);
			if (tmp == null)
			{
				tmp = new DKN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, PEX value)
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
						case "DayOfWeek":
							// A self-closing element leaves the field unchanged; otherwise Read
							// steps onto the child node, whose Value is the element text.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string dayOfWeek = reader.Value;
								value.D = dayOfWeek;
							}
							break;
						case "StartTimeInMinutes":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string startTime = reader.Value;
								// For example, text 480 gives N = 480; empty paired tags give
								// Value "" and ToInt32 throws FormatException.
								value.N = System.Convert.ToInt32(startTime);
							}
							break;
						case "EndTimeInMinutes":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string endTime = reader.Value;
								value.T = System.Convert.ToInt32(endTime);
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
