/*
 * Reads a RelativeMonthlyRecurrence element into an ivdik item. DaysOfWeek and DayOfWeekIndex are
 * converted here, and any other element goes to IntervalRecurrenceBaseSerializer for the interval
 * and onward.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class RelativeMonthlyRecurrenceSerializer : qcrqy<ivdik>
	{
		private IntervalRecurrenceBaseSerializer intervalSerializer;

		public static RelativeMonthlyRecurrenceSerializer GetInstance(string elementName)
		{
			RelativeMonthlyRecurrenceSerializer relativeMonthlyRecurrenceSerializer = ishkr.iscur<RelativeMonthlyRecurrenceSerializer>(elementName);
			if (relativeMonthlyRecurrenceSerializer == null)
			{
				relativeMonthlyRecurrenceSerializer = new RelativeMonthlyRecurrenceSerializer(elementName);
				ishkr.tznpd(relativeMonthlyRecurrenceSerializer);
			}
			return relativeMonthlyRecurrenceSerializer;
		}

		public RelativeMonthlyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			intervalSerializer = IntervalRecurrenceBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, ivdik item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "DaysOfWeek")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// The weekly and relative yearly serializers keep DaysOfWeek as raw
							// text, but this one converts it through anwmd.pwsgh.
							item.rafff = anwmd.pwsgh(value);
						}
					}
					else if (localName == "DayOfWeekIndex")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// An empty DaysOfWeek or DayOfWeekIndex element skips the read and
							// leaves the item's current value in place.
							item.rxlyo = yhajb.qzfet(value);
						}
					}
					else
					{
						// The relative yearly serializer calls the pattern base directly instead,
						// so of the two relative forms only this one reads an Interval.
						intervalSerializer.ReadIntervalPattern(reader, item);
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
