/*
 * Reads a RelativeYearlyRecurrence element into an oblro item. DaysOfWeek is stored as text,
 * DayOfWeekIndex is converted by the same yhajb.qzfet call the monthly form uses, and Month is
 * converted by etjil.sjcew. Any other element goes straight to RecurrencePatternBaseSerializer,
 * which assigns nothing, so an Interval child has no effect.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class RelativeYearlyRecurrenceSerializer : qcrqy<oblro>
	{
		private RecurrencePatternBaseSerializer patternBaseSerializer;

		public static RelativeYearlyRecurrenceSerializer GetInstance(string elementName)
		{
			RelativeYearlyRecurrenceSerializer relativeYearlyRecurrenceSerializer = ishkr.iscur<RelativeYearlyRecurrenceSerializer>(elementName);
			if (relativeYearlyRecurrenceSerializer == null)
			{
				relativeYearlyRecurrenceSerializer = new RelativeYearlyRecurrenceSerializer(elementName);
				ishkr.tznpd(relativeYearlyRecurrenceSerializer);
			}
			return relativeYearlyRecurrenceSerializer;
		}

		public RelativeYearlyRecurrenceSerializer(string elementName)
			: base(elementName)
		{
			patternBaseSerializer = RecurrencePatternBaseSerializer.GetInstance(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, oblro item)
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
							// Read moves into the element's text node; reader.Value on the start
							// tag itself would be empty.
							reader.Read();
							string value = reader.Value;
							// The raw text is stored unconverted, and nothing here checks that it
							// names valid days.
							item.bgdxa = value;
						}
					}
					else if (localName == "DayOfWeekIndex")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							item.igioo = yhajb.qzfet(value);
						}
					}
					else if (localName == "Month")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Month uses the same etjil.sjcew conversion as
							// AbsoluteYearlyRecurrenceSerializer, so both yearly forms accept the
							// same month text.
							item.zahgz = etjil.sjcew(value);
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
