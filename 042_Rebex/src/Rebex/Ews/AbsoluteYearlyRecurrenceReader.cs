/*
 * Fills an mkcvr pattern from one XML element. DayOfMonth is parsed as an integer into oeeyb,
 * Month text goes through fagry.mlkgq into ghjnm, and other elements or attributes fall to the
 * shared RecurrencePatternReader.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class AbsoluteYearlyRecurrenceReader : dlzjm<mkcvr>
	{
		private RecurrencePatternReader patternReader;

		public static AbsoluteYearlyRecurrenceReader GetInstance(string elementName)
		{
			AbsoluteYearlyRecurrenceReader instance = tjugs.dcvcu<AbsoluteYearlyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new AbsoluteYearlyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public AbsoluteYearlyRecurrenceReader(string elementName) : base(elementName)
		{
			patternReader = RecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, mkcvr pattern)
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
							// An empty DayOfMonth leaves oeeyb as it was, and text outside the
							// Int32 range makes Convert.ToInt32 throw OverflowException.
							pattern.oeeyb = Convert.ToInt32(value);
						}
					}
					else if (localName == "Month")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							pattern.ghjnm = fagry.mlkgq(value2);
						}
					}
					else
					{
						// This path does not go through IntervalRecurrencePatternReader, so an
						// Interval element here reaches RecurrencePatternReader and sets no field.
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
