/*
 * Reads a daily regenerating pattern into an nlneo item by passing every element or attribute node
 * down a chain. The chain runs through RegeneratingPatternBaseSerializer, then
 * IntervalRecurrenceBaseSerializer for Interval, then RecurrencePatternBaseSerializer, which sets
 * no fields. No child name is tested at this level.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class DailyRegeneratingPatternSerializer : qcrqy<nlneo>
	{
		private RegeneratingPatternBaseSerializer regeneratingSerializer;

		public static DailyRegeneratingPatternSerializer GetInstance(string elementName)
		{
			DailyRegeneratingPatternSerializer dailyRegeneratingPatternSerializer = ishkr.iscur<DailyRegeneratingPatternSerializer>(elementName);
			if (dailyRegeneratingPatternSerializer == null)
			{
				dailyRegeneratingPatternSerializer = new DailyRegeneratingPatternSerializer(elementName);
				ishkr.tznpd(dailyRegeneratingPatternSerializer);
			}
			return dailyRegeneratingPatternSerializer;
		}

		public DailyRegeneratingPatternSerializer(string elementName)
			: base(elementName)
		{
			// Obtained with a null element name; only its ReadRegeneratingPattern method is called
			// from here.
			regeneratingSerializer = RegeneratingPatternBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, nlneo item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					regeneratingSerializer.ReadRegeneratingPattern(reader, item);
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
