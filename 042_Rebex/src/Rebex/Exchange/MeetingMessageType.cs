/*
 * Base for meeting request, response and cancellation messages, adding calendar linkage and state
 * to MessageType. Bool and DateTime members pair with Specified flags, while
 * AssociatedCalendarItemId and UID are references and use null instead.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class MeetingMessageType:MessageType
	{
		public ItemIdType AssociatedCalendarItemId;

		public bool IsDelegated;

		public bool IsDelegatedSpecified;

		public bool IsOutOfDate;

		public bool IsOutOfDateSpecified;

		public bool HasBeenProcessed;

		public bool HasBeenProcessedSpecified;

		public ResponseTypeType ResponseType;

		public bool ResponseTypeSpecified;

		public string UID;

		public DateTime RecurrenceId;

		public bool RecurrenceIdSpecified;

		public DateTime DateTimeStamp;

		public bool DateTimeStampSpecified;

		public bool IsOrganizer;

		public bool IsOrganizerSpecified;
	}
}
