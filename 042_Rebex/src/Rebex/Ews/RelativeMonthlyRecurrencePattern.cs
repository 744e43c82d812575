#pragma warning disable 1591
#nullable disable

using System;

using System.Xml;

namespace Rebex.Ews;

/// <summary>
/// Recurrence element that writes the appointment's start date.
/// </summary>
internal class RelativeMonthlyRecurrencePattern : RecurrencePattern
{
	/// <summary>
	/// Returns the cached instance for this path, creating and storing one on first request so
	/// later calls share it.
	/// </summary>
	public static RelativeMonthlyRecurrencePattern Get(string data, string parent)
	{
		// The cache key is the parent path and the name joined by a slash.
		RelativeMonthlyRecurrencePattern value = EwsMessage.GetValue<RelativeMonthlyRecurrencePattern>(parent + "/" + data);
		if (value == null)
		{
			value = new RelativeMonthlyRecurrencePattern(data, parent);
			EwsMessage.Store(value);
		}
		return value;
	}

	/// <summary>
	/// Creates an instance of the object.
	/// </summary>
	/// <param name="data"></param>
	/// <param name="parent"></param>
	public RelativeMonthlyRecurrencePattern(string data, string parent)
		: base(data, parent)
	{
	}

	/// <summary>
	/// Serializes object to the EWS XML format.
	/// </summary>
	/// <param name="writer"></param>
	/// <param name="appointment"></param>
	public void Serialize(XmlWriter writer, Appointment appointment)
	{
		// The end check below must test the same condition so the elements stay balanced.
		if (tag != null)
		{
			writer.WriteStartElement(Obj.Encode(tagName), tag, tagName);
		}
		XMLW.WriteElementString(writer, appointment.startDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", Converter.DateToXsDateTime);
		if (tag != null)
		{
			writer.WriteEndElement();
		}
	}
}
