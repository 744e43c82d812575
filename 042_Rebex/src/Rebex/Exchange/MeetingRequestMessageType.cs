/*
 * Meeting request message extending MeetingMessageType with nearly the same meeting fields as
 * CalendarItemType, plus ChangeHighlights. The fields are declared again here rather than shared,
 * so a change to one type's field list does not reach the other. As elsewhere, value-typed members
 * pair with Specified flags because they cannot be null.
 */
using System;


namespace Rebex.Exchange
{
	internal class MeetingRequestMessageType:MeetingMessageType
	{
		/// <summary>
		/// The request kind, distinct from CalendarItemKind further down; each has its own
		/// Specified flag.
		/// </summary>
		public MeetingRequestTypeType MeetingRequestType;

		public bool MeetingRequestTypeSpecified;

		/// <summary>
		/// IntendedFreeBusyStatus and LegacyFreeBusyStatus use the same LegacyFreeBusyType but hold
		/// separate values.
		/// </summary>
		public LegacyFreeBusyType IntendedFreeBusyStatus;

		public bool IntendedFreeBusyStatusSpecified;

		public DateTime Start;

		public bool StartSpecified;

		public DateTime End;

		public bool EndSpecified;

		public DateTime OriginalStart;

		public bool OriginalStartSpecified;

		public bool IsAllDayEvent;

		public bool IsAllDayEventSpecified;

		public LegacyFreeBusyType LegacyFreeBusyStatus;

		public bool LegacyFreeBusyStatusSpecified;

		public string Location;

		public string When;

		public bool IsMeeting;

		public bool IsMeetingSpecified;

		public bool IsCancelled;

		public bool IsCancelledSpecified;

		public bool IsRecurring;

		public bool IsRecurringSpecified;

		public bool MeetingRequestWasSent;

		public bool MeetingRequestWasSentSpecified;

		public CalendarItemTypeType CalendarItemKind;

		public bool CalendarItemKindSpecified;

		public ResponseTypeType MyResponseType;

		public bool MyResponseTypeSpecified;

		public SingleRecipientType Organizer;

		public AttendeeType[] RequiredAttendees;

		public AttendeeType[] OptionalAttendees;

		public AttendeeType[] Resources;

		public int ConflictingMeetingCount;

		public bool ConflictingMeetingCountSpecified;

		public int AdjacentMeetingCount;

		public bool AdjacentMeetingCountSpecified;

		public ItemArrayType ConflictingMeetings;

		public ItemArrayType AdjacentMeetings;

		/// <summary>
		/// Duration stays a raw string; nothing here checks it against Start and End.
		/// </summary>
		public string Duration;

		public string TimeZone;

		public DateTime AppointmentReplyTime;

		public bool AppointmentReplyTimeSpecified;

		public int AppointmentSequenceNumber;

		public bool AppointmentSequenceNumberSpecified;

		public int AppointmentState;

		public bool AppointmentStateSpecified;

		public RecurrenceType Recurrence;

		public OccurrenceInfoType FirstOccurrence;

		public OccurrenceInfoType LastOccurrence;

		public OccurrenceInfoType[] ModifiedOccurrences;

		public DeletedOccurrenceInfoType[] DeletedOccurrences;

		/// <summary>
		/// MeetingTimeZone and the StartTimeZone and EndTimeZone definitions can be set side by
		/// side.
		/// </summary>
		public TimeZoneType MeetingTimeZone;

		public TimeZoneDefinitionType StartTimeZone;

		public TimeZoneDefinitionType EndTimeZone;

		public int ConferenceType;

		public bool ConferenceTypeSpecified;

		public bool AllowNewTimeProposal;

		public bool AllowNewTimeProposalSpecified;

		public bool IsOnlineMeeting;

		public bool IsOnlineMeetingSpecified;

		public string MeetingWorkspaceUrl;

		public string NetShowUrl;

		public EnhancedLocationType EnhancedLocation;

		/// <summary>
		/// Summary of which details changed, with its own Specified flag for each change.
		/// </summary>
		public ChangeHighlightsType ChangeHighlights;

		public DateTime StartWallClock;

		public bool StartWallClockSpecified;

		public DateTime EndWallClock;

		public bool EndWallClockSpecified;

		/// <summary>
		/// Plain id strings, kept apart from the TimeZoneDefinitionType objects above.
		/// </summary>
		public string StartTimeZoneId;

		public string EndTimeZoneId;
	}
}
