/*
 * Reads a daily recurrence element into a wmrjv pattern. This reader handles no names of its own:
 * every element or attribute is passed to the shared IntervalRecurrencePatternReader.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class DailyRecurrenceReader : dlzjm<wmrjv>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static DailyRecurrenceReader GetInstance(string elementName)
		{
			DailyRecurrenceReader instance = tjugs.dcvcu<DailyRecurrenceReader>(elementName);
			if (instance == null)
			{
				instance = new DailyRecurrenceReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public DailyRecurrenceReader(string elementName) : base(elementName)
		{
			intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, wmrjv pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// wmrjv must convert to vxlcd for this call. Interval is the one name this
					// chain turns into a value, and it is stored in kihxx.
					intervalReader.ReadElements(reader, pattern);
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
