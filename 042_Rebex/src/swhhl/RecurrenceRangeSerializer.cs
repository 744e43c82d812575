/*
 * Reads the start date shared by the recurrence range kinds into a wzsxq. The end-date, no-end and
 * numbered range readers call ReadRecurrenceRange with their own objects. Only StartDate is
 * recognized, and a self-closing StartDate leaves wssud unchanged.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RecurrenceRangeSerializer : iimfm
	{
		public static RecurrenceRangeSerializer GetInstance(string name)
		{
			RecurrenceRangeSerializer instance = sjlds.unyqj<RecurrenceRangeSerializer>(name);
			if (instance == null)
			{
				instance = new RecurrenceRangeSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RecurrenceRangeSerializer(string name) : base(name)
		{
		}

		/// <summary>
		/// This is a plain public method rather than an override, so callers pass in the object
		/// they are already filling.
		/// </summary>
		public void ReadRecurrenceRange(XmlReader reader, wzsxq range)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "StartDate" && !reader.IsEmptyElement)
				{
					reader.Read();
					string startDate = reader.Value;
					// XmlConvert.ToDateTime reads the XML date format independent of culture and
					// throws FormatException on text it cannot parse.
					range.wssud = XmlConvert.ToDateTime(startDate,
						XmlDateTimeSerializationMode.RoundtripKind);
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
