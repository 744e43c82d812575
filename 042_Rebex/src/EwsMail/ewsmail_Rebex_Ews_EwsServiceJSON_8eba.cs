/*
 * Declares ten internal enums and no behavior; none assigns explicit values, so each member's
 * underlying int is its zero-based position in declaration order.
 */
namespace EwsMail
{
	internal enum FolderFilter
	{
		AllItems,
		RootInboxSentDeleted,
		InboxCalendarContacts,
		InboxCalendar,
		RootInbox,
		InboxDeleted,
		DeletedOnly,
		SentOnly,
		PublicFolders,
	}

	internal enum RetrievalElement
	{
		Folders,
		Headers,
		Bodies,
		MimeBodies,
		Contacts,
		Details,
	}

	internal enum SubfolderDepth
	{
		/// <summary>
		/// None is zero, so an unset SubfolderDepth field reads as None.
		/// </summary>
		None,
		Children,
		Recursive,
	}

	internal enum CertificateRequestMode
	{
		OnRequest,
		OnRequestAutoSelect,
		OnSpecifiedAutoSelect,
		Always,
		AcceptableAuthorities,
	}

	internal enum ItemChangeKind
	{
		Added,
		Removed,
		Replaced,
		Changed,
		MessageIdChanged,
		MarkedRead,
		MarkedUnread,
		Modified,
	}

	internal enum AuthenticationCallback
	{
		/// <summary>
		/// Default is the only member and equals zero.
		/// </summary>
		Default,
	}

	internal enum RecurrencePattern
	{
		Daily,
		Weekly,
		Monthly,
		RelativeMonthly,
		Yearly,
		RelativeYearly,
		SingleDay,
		AllDay,
	}

	internal enum AppointmentOption
	{
		/// <summary>
		/// ModifyLast is the only member and equals zero.
		/// </summary>
		ModifyLast,
	}

	internal enum MailboxAuthentication
	{
		Plain,
		Spa,
		Digest,
	}

	internal enum BookingConflictMode
	{
		Default,
		AllowConflicts,
		PreventConflicts,
	}
}
