/*
 * Fills a cgkze item from an AbsoluteYearlyRecurrence element, reading DayOfMonth and Month
 * directly. Any other element goes straight to RecurrencePatternBaseSerializer and skips the
 * interval layer that the monthly pattern uses, so an Interval child sets nothing here.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class AbsoluteYearlyRecurrenceSerializer : qcrqy<cgkze>
	{
		private RecurrencePatternBaseSerializer patternBaseSerializer;

		public static AbsoluteYearlyRecurrenceSerializer GetInstance(string elementName)
		{
			AbsoluteYearlyRecurrenceSerializer absoluteYearlyRecurrenceSerializer = ishkr.iscur<AbsoluteYearlyRecurrenceSerializer>(elementName);
			if (absoluteYearlyRecurrenceSerializer == null)
			{
				absoluteYearlyRecurrenceSerializer = new AbsoluteYearlyRecurrenceSerializer(elementName);
				ishkr.tznpd(absoluteYearlyRecurrenceSerializer);
			}
			return absoluteYearlyRecurrenceSerializer;
		}

		public AbsoluteYearlyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			patternBaseSerializer = RecurrencePatternBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, cgkze item)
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
					if (localName == "DayOfMonth")
					{
						if (!reader.IsEmptyElement)
						{
							// Read moves from the start tag to its text node, whose Value is the
							// content. On an empty element this is skipped and fotam keeps its
							// prior value.
							reader.Read();
							string value = reader.Value;
							item.fotam = Convert.ToInt32(value);
						}
					}
					else if (localName == "Month")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// The month text is converted by etjil.sjcew rather than stored as a
							// string.
							item.xedfn = etjil.sjcew(value);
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
