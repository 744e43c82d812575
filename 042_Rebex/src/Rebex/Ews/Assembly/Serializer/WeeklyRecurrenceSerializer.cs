/*
 * Reads a WeeklyRecurrence element into a kzkcs item. DaysOfWeek and FirstDayOfWeek are kept as
 * raw strings. Every other element or attribute node is handed to
 * IntervalRecurrenceBaseSerializer, which reads Interval and forwards the rest.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class WeeklyRecurrenceSerializer : qcrqy<kzkcs>
	{
		private IntervalRecurrenceBaseSerializer intervalSerializer;

		public static WeeklyRecurrenceSerializer GetInstance(string elementName)
		{
			WeeklyRecurrenceSerializer weeklyRecurrenceSerializer = ishkr.iscur<WeeklyRecurrenceSerializer>(elementName);
			if (weeklyRecurrenceSerializer == null)
			{
				weeklyRecurrenceSerializer = new WeeklyRecurrenceSerializer(elementName);
				ishkr.tznpd(weeklyRecurrenceSerializer);
			}
			return weeklyRecurrenceSerializer;
		}

		public WeeklyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			// Obtained once when this serializer is built and reused for every read.
			intervalSerializer = IntervalRecurrenceBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, kzkcs item)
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
							// No parsing happens here, so whatever text the element holds is
							// stored as is without error.
							item.hndik = value;
						}
					}
					else if (localName == "FirstDayOfWeek")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							item.fvmum = value;
						}
					}
					else
					{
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
