/*
 * Reads a vzmdk pattern from one XML element. DaysOfWeek text is converted by nknyd.qvden into
 * kddjb, DayOfWeekIndex by uwonc.rweiy into uaxyu, and any other element or attribute goes to the
 * shared IntervalRecurrencePatternReader for Interval.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RelativeMonthlyRecurrenceReader : dlzjm<vzmdk>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static RelativeMonthlyRecurrenceReader GetInstance(string elementName)
		{
			RelativeMonthlyRecurrenceReader instance = tjugs.dcvcu<RelativeMonthlyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new RelativeMonthlyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RelativeMonthlyRecurrenceReader(string elementName) : base(elementName)
		{
			intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, vzmdk pattern)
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
					if (localName == "DaysOfWeek")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// The weekly and relative yearly readers keep DaysOfWeek as raw text,
							// but this reader stores the converted result.
							pattern.kddjb = nknyd.qvden(value);
						}
					}
					else if (localName == "DayOfWeekIndex")
					{
						// An empty DayOfWeekIndex element skips the Read and leaves uaxyu
						// unchanged, just as an empty DaysOfWeek leaves kddjb.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							pattern.uaxyu = uwonc.rweiy(value2);
						}
					}
					else
					{
						// vzmdk must convert to vxlcd, so Interval reaches kihxx.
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
