/*
 * Cancellation message extending MeetingMessageType with time, location and recurrence;
 * CalendarItemKind is a string here but an enum on CalendarItemType.
 */
using System;

namespace Rebex.Exchange
{
	internal class MeetingCancellationMessageType:MeetingMessageType
	{
		public DateTime Start;

		public bool StartSpecified;

		public DateTime End;

		public bool EndSpecified;

		public string Location;

		public RecurrenceType Recurrence;

		public string CalendarItemKind;

		public EnhancedLocationType EnhancedLocation;
	}
}
