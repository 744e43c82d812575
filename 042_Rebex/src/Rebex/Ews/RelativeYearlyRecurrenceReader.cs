/*
 * Reads a jykol pattern from one XML element. DaysOfWeek text is stored as is in roinb,
 * DayOfWeekIndex goes through uwonc.rweiy into iinkb, Month goes through fagry.mlkgq into rltqt,
 * and other elements or attributes fall to RecurrencePatternReader.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RelativeYearlyRecurrenceReader : dlzjm<jykol>
	{
		private RecurrencePatternReader patternReader;

		public static RelativeYearlyRecurrenceReader GetInstance(string elementName)
		{
			RelativeYearlyRecurrenceReader instance = tjugs.dcvcu<RelativeYearlyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new RelativeYearlyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RelativeYearlyRecurrenceReader(string elementName) : base(elementName)
		{
			patternReader = RecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, jykol pattern)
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
							string value2 = reader.Value;
							// No conversion is applied, so roinb holds exactly the element's text.
							pattern.roinb = value2;
						}
					}
					else if (localName == "DayOfWeekIndex")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value3 = reader.Value;
							pattern.iinkb = uwonc.rweiy(value3);
						}
					}
					else if (localName == "Month")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Month uses the same fagry.mlkgq conversion as
							// AbsoluteYearlyRecurrenceReader.
							pattern.rltqt = fagry.mlkgq(value);
						}
					}
					else
					{
						// There is no interval step on this path, so an Interval element sets
						// nothing.
						patternReader.ReadElements(reader, pattern);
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
