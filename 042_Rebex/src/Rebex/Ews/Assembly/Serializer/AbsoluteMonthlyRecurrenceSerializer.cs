/*
 * Reads an AbsoluteMonthlyRecurrence element into a wetxv item. DayOfMonth is parsed here, and
 * every other element or attribute node goes to the shared IntervalRecurrenceBaseSerializer, which
 * reads Interval and passes the rest on. Both loops walk the same reader, so after a delegated
 * call the reader is wherever the nested loop stopped.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class AbsoluteMonthlyRecurrenceSerializer : qcrqy<wetxv>
	{
		private IntervalRecurrenceBaseSerializer intervalSerializer;

		public static AbsoluteMonthlyRecurrenceSerializer GetInstance(string elementName)
		{
			AbsoluteMonthlyRecurrenceSerializer absoluteMonthlyRecurrenceSerializer = ishkr.iscur<AbsoluteMonthlyRecurrenceSerializer>(elementName);
			if (absoluteMonthlyRecurrenceSerializer == null)
			{
				absoluteMonthlyRecurrenceSerializer = new AbsoluteMonthlyRecurrenceSerializer(elementName);
				ishkr.tznpd(absoluteMonthlyRecurrenceSerializer);
			}
			return absoluteMonthlyRecurrenceSerializer;
		}

		public AbsoluteMonthlyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			intervalSerializer = IntervalRecurrenceBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, wetxv item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DayOfMonth")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToInt32 throws on text that is not an integer or does not
							// fit in Int32; "15" gives 15. An empty element skips this step, so
							// szlac keeps its prior value.
							item.szlac = Convert.ToInt32(value);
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
