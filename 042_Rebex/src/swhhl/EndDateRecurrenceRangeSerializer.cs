/*
 * Reads an end-date recurrence range into a yaspy. EndDate is parsed here with XmlConvert. Any
 * other element or attribute is handed to RecurrenceRangeSerializer, which fills the start date on
 * the same object.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class EndDateRecurrenceRangeSerializer : jfyfr<yaspy>
	{
		private RecurrenceRangeSerializer rangeSerializer;

		public static EndDateRecurrenceRangeSerializer GetInstance(string name)
		{
			EndDateRecurrenceRangeSerializer instance = sjlds.unyqj<EndDateRecurrenceRangeSerializer>(name);
			if (instance == null)
			{
				instance = new EndDateRecurrenceRangeSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public EndDateRecurrenceRangeSerializer(string name) : base(name)
		{
			rangeSerializer = RecurrenceRangeSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, yaspy range)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "EndDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// With RoundtripKind, a trailing Z gives a Utc value, a numeric offset
							// gives a value converted to local time, and no zone gives
							// Unspecified.
							string endDate = reader.Value;
							// Parsing is independent of culture and throws on text it cannot
							// parse.
							range.uwymq = XmlConvert.ToDateTime(endDate,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
					else
					{
						rangeSerializer.ReadRecurrenceRange(reader, range);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
