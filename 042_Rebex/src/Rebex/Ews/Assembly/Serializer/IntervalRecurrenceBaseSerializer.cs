/*
 * Shared helper for interval-based patterns: ReadIntervalPattern sets the interval count on a
 * kslor item and forwards every other element to RecurrencePatternBaseSerializer. The weekly,
 * daily, relative monthly and absolute monthly serializers, and the regenerating base, call it for
 * children they do not handle themselves.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class IntervalRecurrenceBaseSerializer : avfhc
	{
		private RecurrencePatternBaseSerializer patternBaseSerializer;

		public static IntervalRecurrenceBaseSerializer GetInstance(string elementName)
		{
			IntervalRecurrenceBaseSerializer intervalRecurrenceBaseSerializer = ishkr.iscur<IntervalRecurrenceBaseSerializer>(elementName);
			if (intervalRecurrenceBaseSerializer == null)
			{
				intervalRecurrenceBaseSerializer = new IntervalRecurrenceBaseSerializer(elementName);
				ishkr.tznpd(intervalRecurrenceBaseSerializer);
			}
			return intervalRecurrenceBaseSerializer;
		}

		public IntervalRecurrenceBaseSerializer(string elementName)
			: base(elementName)
		{
			patternBaseSerializer = RecurrencePatternBaseSerializer.GetInstance(null);
		}

		public void ReadIntervalPattern(System.Xml.XmlReader reader, kslor item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Interval")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// For <Interval>2</Interval>, dxvgg becomes 2. Non-numeric or
							// out-of-range text throws from Convert.ToInt32.
							item.dxvgg = Convert.ToInt32(value);
						}
					}
					else
					{
						patternBaseSerializer.ReadPatternBase(reader, item);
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
