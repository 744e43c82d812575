/*
 * Reads an xcfnk pattern from one XML element. DaysOfWeek and FirstDayOfWeek text are kept as raw
 * strings in agaaj and mjucz, and any other element or attribute goes to the shared
 * IntervalRecurrencePatternReader for Interval.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class WeeklyRecurrenceReader : dlzjm<xcfnk>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static WeeklyRecurrenceReader GetInstance(string elementName)
		{
			WeeklyRecurrenceReader instance = tjugs.dcvcu<WeeklyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new WeeklyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public WeeklyRecurrenceReader(string elementName) : base(elementName)
		{
			intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, xcfnk pattern)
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
							// An empty DaysOfWeek leaves agaaj unchanged, while a non-empty one
							// stores its text verbatim, whatever it contains.
							pattern.agaaj = value;
						}
					}
					else if (localName == "FirstDayOfWeek")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							// FirstDayOfWeek follows the same rule: verbatim text, or no change
							// when the element is empty.
							pattern.mjucz = value2;
						}
					}
					else
					{
						// xcfnk must convert to vxlcd for this call.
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
