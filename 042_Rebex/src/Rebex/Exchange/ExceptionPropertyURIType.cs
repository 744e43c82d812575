/*
 * Defines ten exception property URI values covering attachment, recurrence and time zone fields,
 * and maps each to its prefixed XML text. XmlEnumAttribute supplies that text to XmlSerializer.
 * The serializer class repeats the same literals for direct XmlWriter output through Write, or as
 * a string from ToXmlString. The attribute and both switch cases must carry one spelling per
 * member.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Names join prefix and field without the colon that C# forbids in identifiers, so
	/// recurrenceDayOfMonth maps to "recurrence:DayOfMonth". Numbering runs 0 to 9, and
	/// attachmentName is the default.
	/// </summary>
	public enum ExceptionPropertyURIType {
		
		[System.Xml.Serialization.XmlEnumAttribute("attachment:Name")]
		attachmentName,
		
		[System.Xml.Serialization.XmlEnumAttribute("attachment:ContentType")]
		attachmentContentType,
		
		[System.Xml.Serialization.XmlEnumAttribute("attachment:Content")]
		attachmentContent,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:Month")]
		recurrenceMonth,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:DayOfWeekIndex")]
		recurrenceDayOfWeekIndex,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:DaysOfWeek")]
		recurrenceDaysOfWeek,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:DayOfMonth")]
		recurrenceDayOfMonth,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:Interval")]
		recurrenceInterval,
		
		[System.Xml.Serialization.XmlEnumAttribute("recurrence:NumberOfOccurrences")]
		recurrenceNumberOfOccurrences,
		
		[System.Xml.Serialization.XmlEnumAttribute("timezone:Offset")]
		timezoneOffset,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Each case maps one member to one literal. No prefix is built from parts, so a typo in a
	/// single case changes only that member's output.
	/// </summary>
	internal class ExceptionPropertyURITypeSerializer {
		public ExceptionPropertyURITypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, ExceptionPropertyURIType value) {
			switch (value) {
				case ExceptionPropertyURIType.attachmentName: {
					writer.WriteValue("attachment:Name");
					break;
				}
				case ExceptionPropertyURIType.attachmentContentType: {
					writer.WriteValue("attachment:ContentType");
					break;
				}
				case ExceptionPropertyURIType.attachmentContent: {
					writer.WriteValue("attachment:Content");
					break;
				}
				case ExceptionPropertyURIType.recurrenceMonth: {
					writer.WriteValue("recurrence:Month");
					break;
				}
				// The singular DayOfWeekIndex here and the plural DaysOfWeek below are separate
				// members with separate texts; swapping their cases would write the other field's
				// URI.
				case ExceptionPropertyURIType.recurrenceDayOfWeekIndex: {
					writer.WriteValue("recurrence:DayOfWeekIndex");
					break;
				}
				case ExceptionPropertyURIType.recurrenceDaysOfWeek: {
					writer.WriteValue("recurrence:DaysOfWeek");
					break;
				}
				case ExceptionPropertyURIType.recurrenceDayOfMonth: {
					writer.WriteValue("recurrence:DayOfMonth");
					break;
				}
				case ExceptionPropertyURIType.recurrenceInterval: {
					writer.WriteValue("recurrence:Interval");
					break;
				}
				case ExceptionPropertyURIType.recurrenceNumberOfOccurrences: {
					writer.WriteValue("recurrence:NumberOfOccurrences");
					break;
				}
				case ExceptionPropertyURIType.timezoneOffset: {
					writer.WriteValue("timezone:Offset");
					break;
				}
				default: {
					// Any value outside 0 to 9 throws before anything is written, and the caller
					// gets the numeric value in the message.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		/// <summary>
		/// Gives the same strings as Write, e.g. timezoneOffset returns "timezone:Offset".
		/// </summary>
		public static string ToXmlString(ExceptionPropertyURIType value) {
			switch (value) {
				case ExceptionPropertyURIType.attachmentName: {
					return "attachment:Name";
				}
				case ExceptionPropertyURIType.attachmentContentType: {
					return "attachment:ContentType";
				}
				case ExceptionPropertyURIType.attachmentContent: {
					return "attachment:Content";
				}
				case ExceptionPropertyURIType.recurrenceMonth: {
					return "recurrence:Month";
				}
				case ExceptionPropertyURIType.recurrenceDayOfWeekIndex: {
					return "recurrence:DayOfWeekIndex";
				}
				case ExceptionPropertyURIType.recurrenceDaysOfWeek: {
					return "recurrence:DaysOfWeek";
				}
				case ExceptionPropertyURIType.recurrenceDayOfMonth: {
					return "recurrence:DayOfMonth";
				}
				case ExceptionPropertyURIType.recurrenceInterval: {
					return "recurrence:Interval";
				}
				case ExceptionPropertyURIType.recurrenceNumberOfOccurrences: {
					return "recurrence:NumberOfOccurrences";
				}
				case ExceptionPropertyURIType.timezoneOffset: {
					return "timezone:Offset";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
