/*
 * Reads a numbered recurrence range into a jeccc. NumberOfOccurrences is converted to an int in
 * edini, and every other element or attribute goes to RecurrenceRangeSerializer for the start
 * date.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class NumberedRecurrenceRangeSerializer : jfyfr<jeccc>
	{
		private RecurrenceRangeSerializer rangeSerializer;

		public static NumberedRecurrenceRangeSerializer GetInstance(string name)
		{
			NumberedRecurrenceRangeSerializer instance = sjlds.unyqj<NumberedRecurrenceRangeSerializer>(name);
			if (instance == null)
			{
				instance = new NumberedRecurrenceRangeSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public NumberedRecurrenceRangeSerializer(string name) : base(name)
		{
			rangeSerializer = RecurrenceRangeSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, jeccc range)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "NumberOfOccurrences")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToInt32 turns text such as 10 into 10. It throws
							// FormatException on non-numeric text and OverflowException above
							// Int32.MaxValue.
							string numberOfOccurrences = reader.Value;
							range.edini = Convert.ToInt32(numberOfOccurrences);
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
