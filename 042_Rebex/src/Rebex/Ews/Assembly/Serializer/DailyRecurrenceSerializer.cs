/*
 * Reads a DailyRecurrence element into a codjr item, which gets no fields of its own here. Every
 * element or attribute node is passed to IntervalRecurrenceBaseSerializer, which sets the interval
 * and forwards anything else to the pattern-base reader.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class DailyRecurrenceSerializer : qcrqy<codjr>
	{
		private IntervalRecurrenceBaseSerializer intervalSerializer;

		public static DailyRecurrenceSerializer GetInstance(string elementName)
		{
			DailyRecurrenceSerializer dailyRecurrenceSerializer = ishkr.iscur<DailyRecurrenceSerializer>(elementName);
			if (dailyRecurrenceSerializer == null)
			{
				dailyRecurrenceSerializer = new DailyRecurrenceSerializer(elementName);
				ishkr.tznpd(dailyRecurrenceSerializer);
			}
			return dailyRecurrenceSerializer;
		}

		public DailyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			intervalSerializer = IntervalRecurrenceBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, codjr item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// item is passed where a kslor is expected, so codjr must convert to that
					// type.
					intervalSerializer.ReadIntervalPattern(reader, item);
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
