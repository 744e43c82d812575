/*
 * Calendar item extending ItemType with meeting times, attendees, recurrence and time zone data.
 * Value-typed members come in pairs with a bool Specified flag, because a DateTime, bool, int or
 * enum cannot be null; when the flag is false, the paired field holds only its default.
 */
using System;

namespace Rebex.Exchange
{
	internal class CalendarItemType:ItemType
	{
		public string UID;

		public DateTime RecurrenceId;

		public bool RecurrenceIdSpecified;

		public DateTime DateTimeStamp;

		public bool DateTimeStampSpecified;

		/// <summary>
		/// Start and End are separate from StartWallClock and EndWallClock further down, and each
		/// pair has its own Specified flags.
		/// </summary>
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

		public bool IsResponseRequested;

		public bool IsResponseRequestedSpecified;

		public CalendarItemTypeType CalendarItemKind;

		public bool CalendarItemKindSpecified;

		public ResponseTypeType MyResponseType;

		public bool MyResponseTypeSpecified;

		/// <summary>
		/// SingleRecipientType wraps one EmailAddressType Mailbox.
		/// </summary>
		public SingleRecipientType Organizer;

		/// <summary>
		/// Attendee arrays stay null when nothing is assigned; Resources uses the same
		/// AttendeeType.
		/// </summary>
		public AttendeeType[] RequiredAttendees;

		public AttendeeType[] OptionalAttendees;

		public AttendeeType[] Resources;

		/// <summary>
		/// The count fields hold only numbers; the meetings themselves are in ConflictingMeetings
		/// and AdjacentMeetings as ItemArrayType.
		/// </summary>
		public int ConflictingMeetingCount;

		public bool ConflictingMeetingCountSpecified;

		public int AdjacentMeetingCount;

		public bool AdjacentMeetingCountSpecified;

		public ItemArrayType ConflictingMeetings;

		public ItemArrayType AdjacentMeetings;

		/// <summary>
		/// Duration and TimeZone are kept as raw strings and are not parsed here.
		/// </summary>
		public string Duration;

		public string TimeZone;

		public DateTime AppointmentReplyTime;

		public bool AppointmentReplyTimeSpecified;

		public int AppointmentSequenceNumber;

		public bool AppointmentSequenceNumberSpecified;

		public int AppointmentState;

		public bool AppointmentStateSpecified;

		/// <summary>
		/// Combines one pattern subclass with one range subclass, for example
		/// WeeklyRecurrencePatternType with NumberedRecurrenceRangeType.
		/// </summary>
		public RecurrenceType Recurrence;

		public OccurrenceInfoType FirstOccurrence;

		public OccurrenceInfoType LastOccurrence;

		public OccurrenceInfoType[] ModifiedOccurrences;

		/// <summary>
		/// Deleted occurrences keep only their Start, while OccurrenceInfoType entries also keep
		/// ItemId, End and OriginalStart.
		/// </summary>
		public DeletedOccurrenceInfoType[] DeletedOccurrences;

		/// <summary>
		/// Two time zone forms sit side by side: TimeZoneType with a base offset and standard and
		/// daylight changes, and TimeZoneDefinitionType with periods and transitions.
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

		public DateTime StartWallClock;

		public bool StartWallClockSpecified;

		public DateTime EndWallClock;

		public bool EndWallClockSpecified;

		/// <summary>
		/// Plain id strings, separate from the StartTimeZone and EndTimeZone definition objects.
		/// </summary>
		public string StartTimeZoneId;

		public string EndTimeZoneId;

		public LegacyFreeBusyType IntendedFreeBusyStatus;

		public bool IntendedFreeBusyStatusSpecified;

		public string JoinOnlineMeetingUrl;

		public OnlineMeetingSettingsType OnlineMeetingSettings;

		public bool IsOrganizer;

		public bool IsOrganizerSpecified;
	}
}
