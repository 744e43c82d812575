/*
 * Meeting response message extending MeetingMessageType with meeting time, location and
 * recurrence, plus an optional proposed start and end; each DateTime is gated by a Specified flag.
 */
using System;

namespace Rebex.Exchange
{
	internal class MeetingResponseMessageType:MeetingMessageType
	{
		public DateTime Start;

		public bool StartSpecified;

		public DateTime End;

		public bool EndSpecified;

		public string Location;

		public RecurrenceType Recurrence;

		public string CalendarItemKind;

		public DateTime ProposedStart;

		public bool ProposedStartSpecified;

		public DateTime ProposedEnd;

		public bool ProposedEndSpecified;

		public EnhancedLocationType EnhancedLocation;
	}
}
