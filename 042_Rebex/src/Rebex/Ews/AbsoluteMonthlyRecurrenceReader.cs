/*
 * Reads the child elements of one XML element into an fffcg pattern. DayOfMonth text becomes the
 * integer yxifh, and any other element or attribute goes to the shared
 * IntervalRecurrencePatternReader, which in turn passes names it does not handle to
 * RecurrencePatternReader.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class AbsoluteMonthlyRecurrenceReader : dlzjm<fffcg>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static AbsoluteMonthlyRecurrenceReader GetInstance(string elementName)
		{
			// Looks the reader up by element name through tjugs.dcvcu. A new one is built and
			// passed to tjugs.bxkbt only when that lookup gives null.
			AbsoluteMonthlyRecurrenceReader instance = tjugs.dcvcu<AbsoluteMonthlyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new AbsoluteMonthlyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public AbsoluteMonthlyRecurrenceReader(string elementName) : base(elementName)
		{
			intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, fffcg pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "DayOfMonth")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// For <DayOfMonth>15</DayOfMonth>, Read steps onto the text node,
							// Value is "15" and yxifh becomes 15. An empty element leaves yxifh
							// unchanged, and non-numeric text makes Convert.ToInt32 throw
							// FormatException.
							pattern.yxifh = Convert.ToInt32(value);
						}
					}
					else
					{
						intervalReader.ReadElements(reader, pattern);
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
