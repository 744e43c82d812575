/*
 * Parses a property URI string from the attachment, recurrence or timezone groups into the
 * ExceptionPropertyURIType member whose name joins the prefix and the field, for example
 * "recurrence:Interval" to RecurrenceInterval.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// ExceptionPropertyURIType
	internal class ExceptionPropertyURITypeParser
	{
		public static ExceptionPropertyURIType Parse(string value)
		{
			switch (value)
			{
				case "attachment:Name":
					return ExceptionPropertyURIType.AttachmentName;
				case "attachment:ContentType":
					return ExceptionPropertyURIType.AttachmentContentType;
				case "attachment:Content":
					return ExceptionPropertyURIType.AttachmentContent;
				case "recurrence:Month":
					return ExceptionPropertyURIType.RecurrenceMonth;
				case "recurrence:DayOfWeekIndex":
					return ExceptionPropertyURIType.RecurrenceDayOfWeekIndex;
				case "recurrence:DaysOfWeek":
					return ExceptionPropertyURIType.RecurrenceDaysOfWeek;
				case "recurrence:DayOfMonth":
					return ExceptionPropertyURIType.RecurrenceDayOfMonth;
				case "recurrence:Interval":
					return ExceptionPropertyURIType.RecurrenceInterval;
				case "recurrence:NumberOfOccurrences":
					return ExceptionPropertyURIType.RecurrenceNumberOfOccurrences;
				// The lowercase "timezone" prefix maps to the member TimeZoneOffset, whose casing
				// differs from the token.
				case "timezone:Offset":
					return ExceptionPropertyURIType.TimeZoneOffset;
			}
			// Any string outside the ten exact tokens, null included, ends in this exception.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ExceptionPropertyURIType'.", value));
		}
	}
}
