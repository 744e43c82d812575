/*
 * Maps values of twenty-two enumerations to fixed text tokens, either written straight into an
 * XmlWriter or returned as a string. Each serializer class pairs a static Write method with a
 * static GetString method over the same switch. Both methods give the same literal for each
 * member, so text produced one way matches text produced the other. No fields or shared state
 * exist, so the methods can be called in any order and from any thread without setup. Any value
 * that matches no listed member ends in an ArgumentOutOfRangeException for the parameter "value"
 * rather than in fallback text.
 */
using System;

#pragma warning disable 1591

namespace EwsInternal
{
	/// <summary>
	/// Handles the six IdFormat members, and both methods use the same literal for each member. For
	/// example, IdFormat.HexEntryId becomes "HexEntryId" in either method.
	/// </summary>
	internal class IdFormatSerializer
	{
		/// <summary>
		/// Writes the token as text through writer.WriteValue and returns at once, so the writer
		/// must already be at a point that accepts a value, such as inside an open element or
		/// attribute. An unmatched value throws before the writer is touched, so nothing partial is
		/// written.
		/// </summary>
		public static void Write(global::System.Xml.XmlWriter writer, IdFormat value)
		{
			// C# does not require a case for every member of an enum, so the default arm is the
			// only guard against values this switch does not list.
			switch (value)
			{
				// Each case writes a string literal instead of value.ToString(), so renaming an
				// enum member leaves the emitted token unchanged. Changing the literal does change
				// the output.
				case IdFormat.EwsLegacyId: writer.WriteValue("EwsLegacyId"); return;
				case IdFormat.EwsId: writer.WriteValue("EwsId"); return;
				case IdFormat.EntryId: writer.WriteValue("EntryId"); return;
				case IdFormat.HexEntryId: writer.WriteValue("HexEntryId"); return;
				case IdFormat.StoreId: writer.WriteValue("StoreId"); return;
				case IdFormat.OwaId: writer.WriteValue("OwaId"); return;
				// Reached for any value equal to none of the six members, for instance an integer
				// cast to IdFormat. The exception names the parameter "value", and its message
				// comes from StringHelper.Format with the value placed in {0}.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same literal that Write would emit and throws in the same cases. Use it
		/// where the token is needed as a string rather than written to a writer.
		/// </summary>
		public static string GetString(IdFormat value)
		{
			switch (value)
			{
				case IdFormat.EwsLegacyId: return "EwsLegacyId";
				case IdFormat.EwsId: return "EwsId";
				case IdFormat.EntryId: return "EntryId";
				case IdFormat.HexEntryId: return "HexEntryId";
				case IdFormat.StoreId: return "StoreId";
				case IdFormat.OwaId: return "OwaId";
				// Keep this default in step with the one in Write. If a member gets a case in only
				// one method, that member succeeds through one path and throws through the other.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles four SyncChangeKind tokens. Three of them, Create, Delete and Update, are spelled
	/// the same as the ChangeAction tokens further down, but the two enums are separate types and
	/// cannot be passed to each other's serializer.
	/// </summary>
	internal class SyncChangeKindSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, SyncChangeKind value)
		{
			switch (value)
			{
				case SyncChangeKind.Create: writer.WriteValue("Create"); return;
				case SyncChangeKind.Delete: writer.WriteValue("Delete"); return;
				// ReadFlagChange is the one token here with no counterpart in
				// ChangeActionSerializer.
				case SyncChangeKind.ReadFlagChange: writer.WriteValue("ReadFlagChange"); return;
				case SyncChangeKind.Update: writer.WriteValue("Update"); return;
				// A SyncChangeKind value outside these four cases, such as an unnamed numeric
				// value, throws here instead of writing anything.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Mirrors Write case by case. A new SyncChangeKind member needs a case in both methods, or
		/// it will throw from the default arm of whichever method lacks one.
		/// </summary>
		public static string GetString(SyncChangeKind value)
		{
			switch (value)
			{
				case SyncChangeKind.Create: return "Create";
				case SyncChangeKind.Delete: return "Delete";
				case SyncChangeKind.ReadFlagChange: return "ReadFlagChange";
				case SyncChangeKind.Update: return "Update";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles four CalendarReadAccess levels. None is an ordinary member with its own token,
	/// "None", and is not a fallback for unknown values.
	/// </summary>
	internal class CalendarReadAccessSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, CalendarReadAccess value)
		{
			switch (value)
			{
				case CalendarReadAccess.None: writer.WriteValue("None"); return;
				case CalendarReadAccess.TimeOnly: writer.WriteValue("TimeOnly"); return;
				// TimeAndSubjectAndLocation is a single token written as one literal, not built by
				// joining smaller tokens.
				case CalendarReadAccess.TimeAndSubjectAndLocation: writer.WriteValue("TimeAndSubjectAndLocation"); return;
				case CalendarReadAccess.FullDetails: writer.WriteValue("FullDetails"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same four literals as Write. For example, CalendarReadAccess.FullDetails
		/// returns "FullDetails".
		/// </summary>
		public static string GetString(CalendarReadAccess value)
		{
			switch (value)
			{
				case CalendarReadAccess.None: return "None";
				case CalendarReadAccess.TimeOnly: return "TimeOnly";
				case CalendarReadAccess.TimeAndSubjectAndLocation: return "TimeAndSubjectAndLocation";
				case CalendarReadAccess.FullDetails: return "FullDetails";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles twelve CalendarPermissionLevel tokens. These are the ten tokens of
	/// PermissionLevelSerializer plus FreeBusyTimeOnly and FreeBusyTimeAndSubjectAndLocation.
	/// </summary>
	internal class CalendarPermissionLevelSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, CalendarPermissionLevel value)
		{
			switch (value)
			{
				case CalendarPermissionLevel.None: writer.WriteValue("None"); return;
				case CalendarPermissionLevel.Owner: writer.WriteValue("Owner"); return;
				case CalendarPermissionLevel.PublishingEditor: writer.WriteValue("PublishingEditor"); return;
				case CalendarPermissionLevel.Editor: writer.WriteValue("Editor"); return;
				case CalendarPermissionLevel.PublishingAuthor: writer.WriteValue("PublishingAuthor"); return;
				case CalendarPermissionLevel.Author: writer.WriteValue("Author"); return;
				// The token is spelled "NoneditingAuthor" with a lower-case e.
				// PermissionLevelSerializer uses the same spelling, and the literal must stay
				// exactly as written to keep the output the same.
				case CalendarPermissionLevel.NoneditingAuthor: writer.WriteValue("NoneditingAuthor"); return;
				case CalendarPermissionLevel.Reviewer: writer.WriteValue("Reviewer"); return;
				case CalendarPermissionLevel.Contributor: writer.WriteValue("Contributor"); return;
				// These two free/busy tokens appear only in the calendar variant. A
				// PermissionLevel value cannot reach them because the parameter types differ.
				case CalendarPermissionLevel.FreeBusyTimeOnly: writer.WriteValue("FreeBusyTimeOnly"); return;
				case CalendarPermissionLevel.FreeBusyTimeAndSubjectAndLocation: writer.WriteValue("FreeBusyTimeAndSubjectAndLocation"); return;
				// Custom is an ordinary case listed last and writes "Custom". It is not used for
				// unmatched values, which throw below.
				case CalendarPermissionLevel.Custom: writer.WriteValue("Custom"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same twelve literals as Write. For example, CalendarPermissionLevel.Reviewer
		/// gives "Reviewer", and an unlisted value throws.
		/// </summary>
		public static string GetString(CalendarPermissionLevel value)
		{
			switch (value)
			{
				case CalendarPermissionLevel.None: return "None";
				case CalendarPermissionLevel.Owner: return "Owner";
				case CalendarPermissionLevel.PublishingEditor: return "PublishingEditor";
				case CalendarPermissionLevel.Editor: return "Editor";
				case CalendarPermissionLevel.PublishingAuthor: return "PublishingAuthor";
				case CalendarPermissionLevel.Author: return "Author";
				case CalendarPermissionLevel.NoneditingAuthor: return "NoneditingAuthor";
				case CalendarPermissionLevel.Reviewer: return "Reviewer";
				case CalendarPermissionLevel.Contributor: return "Contributor";
				case CalendarPermissionLevel.FreeBusyTimeOnly: return "FreeBusyTimeOnly";
				case CalendarPermissionLevel.FreeBusyTimeAndSubjectAndLocation: return "FreeBusyTimeAndSubjectAndLocation";
				case CalendarPermissionLevel.Custom: return "Custom";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles three PermissionAction tokens: None, Owned and All. ExternalAudienceSerializer below
	/// also writes "None" and "All", but for its own enum type.
	/// </summary>
	internal class PermissionActionSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, PermissionAction value)
		{
			switch (value)
			{
				case PermissionAction.None: writer.WriteValue("None"); return;
				case PermissionAction.Owned: writer.WriteValue("Owned"); return;
				// "All" is written as a plain token like the others and gets no special treatment
				// here.
				case PermissionAction.All: writer.WriteValue("All"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same three literals as Write, with the same exception for anything else.
		/// </summary>
		public static string GetString(PermissionAction value)
		{
			switch (value)
			{
				case PermissionAction.None: return "None";
				case PermissionAction.Owned: return "Owned";
				case PermissionAction.All: return "All";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles only two PermissionReadAccess members. Levels found in CalendarReadAccess, such as
	/// TimeOnly, have no case here.
	/// </summary>
	internal class PermissionReadAccessSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, PermissionReadAccess value)
		{
			switch (value)
			{
				case PermissionReadAccess.None: writer.WriteValue("None"); return;
				case PermissionReadAccess.FullDetails: writer.WriteValue("FullDetails"); return;
				// Any PermissionReadAccess value other than None or FullDetails lands here.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns "None" or "FullDetails" and otherwise throws, matching Write exactly.
		/// </summary>
		public static string GetString(PermissionReadAccess value)
		{
			switch (value)
			{
				case PermissionReadAccess.None: return "None";
				case PermissionReadAccess.FullDetails: return "FullDetails";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles ten PermissionLevel tokens, the same literals and order as the first ten cases of
	/// CalendarPermissionLevelSerializer.
	/// </summary>
	internal class PermissionLevelSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, PermissionLevel value)
		{
			switch (value)
			{
				case PermissionLevel.None: writer.WriteValue("None"); return;
				case PermissionLevel.Owner: writer.WriteValue("Owner"); return;
				case PermissionLevel.PublishingEditor: writer.WriteValue("PublishingEditor"); return;
				case PermissionLevel.Editor: writer.WriteValue("Editor"); return;
				case PermissionLevel.PublishingAuthor: writer.WriteValue("PublishingAuthor"); return;
				case PermissionLevel.Author: writer.WriteValue("Author"); return;
				case PermissionLevel.NoneditingAuthor: writer.WriteValue("NoneditingAuthor"); return;
				case PermissionLevel.Reviewer: writer.WriteValue("Reviewer"); return;
				case PermissionLevel.Contributor: writer.WriteValue("Contributor"); return;
				// Custom follows Contributor directly here. The two free/busy levels of the
				// calendar variant have no case.
				case PermissionLevel.Custom: writer.WriteValue("Custom"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same ten literals as Write. For example, PermissionLevel.PublishingAuthor
		/// gives "PublishingAuthor".
		/// </summary>
		public static string GetString(PermissionLevel value)
		{
			switch (value)
			{
				case PermissionLevel.None: return "None";
				case PermissionLevel.Owner: return "Owner";
				case PermissionLevel.PublishingEditor: return "PublishingEditor";
				case PermissionLevel.Editor: return "Editor";
				case PermissionLevel.PublishingAuthor: return "PublishingAuthor";
				case PermissionLevel.Author: return "Author";
				case PermissionLevel.NoneditingAuthor: return "NoneditingAuthor";
				case PermissionLevel.Reviewer: return "Reviewer";
				case PermissionLevel.Contributor: return "Contributor";
				case PermissionLevel.Custom: return "Custom";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles five ContainmentMode tokens, each written as its own literal.
	/// </summary>
	internal class ContainmentModeSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, ContainmentMode value)
		{
			switch (value)
			{
				case ContainmentMode.FullString: writer.WriteValue("FullString"); return;
				case ContainmentMode.Prefixed: writer.WriteValue("Prefixed"); return;
				case ContainmentMode.Substring: writer.WriteValue("Substring"); return;
				case ContainmentMode.PrefixOnWords: writer.WriteValue("PrefixOnWords"); return;
				// ExactPhrase is the last case, and any value after it in the enum, if one
				// existed, would throw.
				case ContainmentMode.ExactPhrase: writer.WriteValue("ExactPhrase"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same five literals as Write. For example, ContainmentMode.PrefixOnWords
		/// returns "PrefixOnWords".
		/// </summary>
		public static string GetString(ContainmentMode value)
		{
			switch (value)
			{
				case ContainmentMode.FullString: return "FullString";
				case ContainmentMode.Prefixed: return "Prefixed";
				case ContainmentMode.Substring: return "Substring";
				case ContainmentMode.PrefixOnWords: return "PrefixOnWords";
				case ContainmentMode.ExactPhrase: return "ExactPhrase";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles eight ContainmentComparison tokens. The combined forms are separate literals, so
	/// LooseAndIgnoreCase is one token and not "Loose" joined to "IgnoreCase".
	/// </summary>
	internal class ContainmentComparisonSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, ContainmentComparison value)
		{
			switch (value)
			{
				case ContainmentComparison.Exact: writer.WriteValue("Exact"); return;
				case ContainmentComparison.IgnoreCase: writer.WriteValue("IgnoreCase"); return;
				case ContainmentComparison.IgnoreNonSpacingCharacters: writer.WriteValue("IgnoreNonSpacingCharacters"); return;
				case ContainmentComparison.Loose: writer.WriteValue("Loose"); return;
				// This token uses the long form "NonSpacingCharacters".
				case ContainmentComparison.IgnoreCaseAndNonSpacingCharacters: writer.WriteValue("IgnoreCaseAndNonSpacingCharacters"); return;
				case ContainmentComparison.LooseAndIgnoreCase: writer.WriteValue("LooseAndIgnoreCase"); return;
				// The Loose combinations switch to the short form "NonSpace". Each literal must be
				// kept as written, because the two spellings give different output.
				case ContainmentComparison.LooseAndIgnoreNonSpace: writer.WriteValue("LooseAndIgnoreNonSpace"); return;
				case ContainmentComparison.LooseAndIgnoreCaseAndIgnoreNonSpace: writer.WriteValue("LooseAndIgnoreCaseAndIgnoreNonSpace"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same eight literals as Write. For example,
		/// ContainmentComparison.LooseAndIgnoreCaseAndIgnoreNonSpace gives that exact string.
		/// </summary>
		public static string GetString(ContainmentComparison value)
		{
			switch (value)
			{
				case ContainmentComparison.Exact: return "Exact";
				case ContainmentComparison.IgnoreCase: return "IgnoreCase";
				case ContainmentComparison.IgnoreNonSpacingCharacters: return "IgnoreNonSpacingCharacters";
				case ContainmentComparison.Loose: return "Loose";
				case ContainmentComparison.IgnoreCaseAndNonSpacingCharacters: return "IgnoreCaseAndNonSpacingCharacters";
				case ContainmentComparison.LooseAndIgnoreCase: return "LooseAndIgnoreCase";
				case ContainmentComparison.LooseAndIgnoreNonSpace: return "LooseAndIgnoreNonSpace";
				case ContainmentComparison.LooseAndIgnoreCaseAndIgnoreNonSpace: return "LooseAndIgnoreCaseAndIgnoreNonSpace";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles two Traversal tokens, Shallow and Deep.
	/// </summary>
	internal class TraversalSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, Traversal value)
		{
			switch (value)
			{
				case Traversal.Shallow: writer.WriteValue("Shallow"); return;
				case Traversal.Deep: writer.WriteValue("Deep"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns "Shallow" or "Deep" and throws for any other Traversal value.
		/// </summary>
		public static string GetString(Traversal value)
		{
			switch (value)
			{
				case Traversal.Shallow: return "Shallow";
				case Traversal.Deep: return "Deep";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles three ChangeAction tokens. Unlike SyncChangeKindSerializer, it has no ReadFlagChange
	/// case.
	/// </summary>
	internal class ChangeActionSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, ChangeAction value)
		{
			switch (value)
			{
				case ChangeAction.Create: writer.WriteValue("Create"); return;
				case ChangeAction.Delete: writer.WriteValue("Delete"); return;
				case ChangeAction.Update: writer.WriteValue("Update"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same literals as Write. For example, ChangeAction.Update returns "Update".
		/// </summary>
		public static string GetString(ChangeAction value)
		{
			switch (value)
			{
				case ChangeAction.Create: return "Create";
				case ChangeAction.Delete: return "Delete";
				case ChangeAction.Update: return "Update";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles eight NotificationEventType tokens, each a literal ending in "Event", such as
	/// NewMailEvent.
	/// </summary>
	internal class NotificationEventTypeSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, NotificationEventType value)
		{
			switch (value)
			{
				case NotificationEventType.CopiedEvent: writer.WriteValue("CopiedEvent"); return;
				case NotificationEventType.CreatedEvent: writer.WriteValue("CreatedEvent"); return;
				case NotificationEventType.DeletedEvent: writer.WriteValue("DeletedEvent"); return;
				case NotificationEventType.FreeBusyChangedEvent: writer.WriteValue("FreeBusyChangedEvent"); return;
				case NotificationEventType.ModifiedEvent: writer.WriteValue("ModifiedEvent"); return;
				case NotificationEventType.MovedEvent: writer.WriteValue("MovedEvent"); return;
				case NotificationEventType.NewMailEvent: writer.WriteValue("NewMailEvent"); return;
				// StatusEvent is an ordinary case, written like the other seven.
				case NotificationEventType.StatusEvent: writer.WriteValue("StatusEvent"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same eight literals as Write and throws for anything else.
		/// </summary>
		public static string GetString(NotificationEventType value)
		{
			switch (value)
			{
				case NotificationEventType.CopiedEvent: return "CopiedEvent";
				case NotificationEventType.CreatedEvent: return "CreatedEvent";
				case NotificationEventType.DeletedEvent: return "DeletedEvent";
				case NotificationEventType.FreeBusyChangedEvent: return "FreeBusyChangedEvent";
				case NotificationEventType.ModifiedEvent: return "ModifiedEvent";
				case NotificationEventType.MovedEvent: return "MovedEvent";
				case NotificationEventType.NewMailEvent: return "NewMailEvent";
				case NotificationEventType.StatusEvent: return "StatusEvent";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles two SubscriptionStatus tokens. "OK" is written in upper case, exactly as the literal
	/// shows.
	/// </summary>
	internal class SubscriptionStatusSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, SubscriptionStatus value)
		{
			switch (value)
			{
				case SubscriptionStatus.OK: writer.WriteValue("OK"); return;
				case SubscriptionStatus.Closed: writer.WriteValue("Closed"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns "OK" or "Closed", matching Write, and throws for any other value.
		/// </summary>
		public static string GetString(SubscriptionStatus value)
		{
			switch (value)
			{
				case SubscriptionStatus.OK: return "OK";
				case SubscriptionStatus.Closed: return "Closed";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles eight PhoneCallState tokens from Idle to Forwarding. The order of the cases has no
	/// effect, because each value matches at most one case.
	/// </summary>
	internal class PhoneCallStateSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, PhoneCallState value)
		{
			switch (value)
			{
				case PhoneCallState.Idle: writer.WriteValue("Idle"); return;
				case PhoneCallState.Connecting: writer.WriteValue("Connecting"); return;
				case PhoneCallState.Alerted: writer.WriteValue("Alerted"); return;
				case PhoneCallState.Connected: writer.WriteValue("Connected"); return;
				case PhoneCallState.Disconnected: writer.WriteValue("Disconnected"); return;
				case PhoneCallState.Incoming: writer.WriteValue("Incoming"); return;
				case PhoneCallState.Transferring: writer.WriteValue("Transferring"); return;
				case PhoneCallState.Forwarding: writer.WriteValue("Forwarding"); return;
				// A PhoneCallState value outside these eight throws, and nothing is written.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same eight literals as Write. For example, PhoneCallState.Alerted gives
		/// "Alerted".
		/// </summary>
		public static string GetString(PhoneCallState value)
		{
			switch (value)
			{
				case PhoneCallState.Idle: return "Idle";
				case PhoneCallState.Connecting: return "Connecting";
				case PhoneCallState.Alerted: return "Alerted";
				case PhoneCallState.Connected: return "Connected";
				case PhoneCallState.Disconnected: return "Disconnected";
				case PhoneCallState.Incoming: return "Incoming";
				case PhoneCallState.Transferring: return "Transferring";
				case PhoneCallState.Forwarding: return "Forwarding";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles five ConnectionFailureCause tokens. None and Other are ordinary members with their
	/// own tokens.
	/// </summary>
	internal class ConnectionFailureCauseSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, ConnectionFailureCause value)
		{
			switch (value)
			{
				case ConnectionFailureCause.None: writer.WriteValue("None"); return;
				case ConnectionFailureCause.UserBusy: writer.WriteValue("UserBusy"); return;
				case ConnectionFailureCause.NoAnswer: writer.WriteValue("NoAnswer"); return;
				case ConnectionFailureCause.Unavailable: writer.WriteValue("Unavailable"); return;
				case ConnectionFailureCause.Other: writer.WriteValue("Other"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same five literals as Write, with the same exception for unlisted values.
		/// </summary>
		public static string GetString(ConnectionFailureCause value)
		{
			switch (value)
			{
				case ConnectionFailureCause.None: return "None";
				case ConnectionFailureCause.UserBusy: return "UserBusy";
				case ConnectionFailureCause.NoAnswer: return "NoAnswer";
				case ConnectionFailureCause.Unavailable: return "Unavailable";
				case ConnectionFailureCause.Other: return "Other";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles eleven MailTipType tokens. All is a separate token of its own and is not expanded
	/// into the other ten.
	/// </summary>
	internal class MailTipTypeSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, MailTipType value)
		{
			switch (value)
			{
				case MailTipType.All: writer.WriteValue("All"); return;
				case MailTipType.OutOfOfficeMessage: writer.WriteValue("OutOfOfficeMessage"); return;
				case MailTipType.MailboxFullStatus: writer.WriteValue("MailboxFullStatus"); return;
				case MailTipType.CustomMailTip: writer.WriteValue("CustomMailTip"); return;
				case MailTipType.ExternalMemberCount: writer.WriteValue("ExternalMemberCount"); return;
				case MailTipType.TotalMemberCount: writer.WriteValue("TotalMemberCount"); return;
				case MailTipType.MaxMessageSize: writer.WriteValue("MaxMessageSize"); return;
				case MailTipType.DeliveryRestriction: writer.WriteValue("DeliveryRestriction"); return;
				case MailTipType.ModerationStatus: writer.WriteValue("ModerationStatus"); return;
				case MailTipType.InvalidRecipient: writer.WriteValue("InvalidRecipient"); return;
				case MailTipType.Scope: writer.WriteValue("Scope"); return;
				// Any value equal to none of the eleven members lands here, for example an unnamed
				// numeric value cast to MailTipType.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same eleven literals as Write. For example, MailTipType.MaxMessageSize gives
		/// "MaxMessageSize".
		/// </summary>
		public static string GetString(MailTipType value)
		{
			switch (value)
			{
				case MailTipType.All: return "All";
				case MailTipType.OutOfOfficeMessage: return "OutOfOfficeMessage";
				case MailTipType.MailboxFullStatus: return "MailboxFullStatus";
				case MailTipType.CustomMailTip: return "CustomMailTip";
				case MailTipType.ExternalMemberCount: return "ExternalMemberCount";
				case MailTipType.TotalMemberCount: return "TotalMemberCount";
				case MailTipType.MaxMessageSize: return "MaxMessageSize";
				case MailTipType.DeliveryRestriction: return "DeliveryRestriction";
				case MailTipType.ModerationStatus: return "ModerationStatus";
				case MailTipType.InvalidRecipient: return "InvalidRecipient";
				case MailTipType.Scope: return "Scope";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles three TokenType tokens: CallerIdentity, ExtensionCallback and ScopedToken.
	/// </summary>
	internal class TokenTypeSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, TokenType value)
		{
			switch (value)
			{
				case TokenType.CallerIdentity: writer.WriteValue("CallerIdentity"); return;
				case TokenType.ExtensionCallback: writer.WriteValue("ExtensionCallback"); return;
				case TokenType.ScopedToken: writer.WriteValue("ScopedToken"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same three literals as Write and throws for any other TokenType value.
		/// </summary>
		public static string GetString(TokenType value)
		{
			switch (value)
			{
				case TokenType.CallerIdentity: return "CallerIdentity";
				case TokenType.ExtensionCallback: return "ExtensionCallback";
				case TokenType.ScopedToken: return "ScopedToken";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles four VisibilityLevel tokens: None, Private, Secret and Public.
	/// </summary>
	internal class VisibilityLevelSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, VisibilityLevel value)
		{
			switch (value)
			{
				case VisibilityLevel.None: writer.WriteValue("None"); return;
				case VisibilityLevel.Private: writer.WriteValue("Private"); return;
				case VisibilityLevel.Secret: writer.WriteValue("Secret"); return;
				case VisibilityLevel.Public: writer.WriteValue("Public"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same literals as Write. For example, VisibilityLevel.Secret returns "Secret".
		/// </summary>
		public static string GetString(VisibilityLevel value)
		{
			switch (value)
			{
				case VisibilityLevel.None: return "None";
				case VisibilityLevel.Private: return "Private";
				case VisibilityLevel.Secret: return "Secret";
				case VisibilityLevel.Public: return "Public";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles three OofState tokens: Disabled, Enabled and Scheduled.
	/// </summary>
	internal class OofStateSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, OofState value)
		{
			switch (value)
			{
				case OofState.Disabled: writer.WriteValue("Disabled"); return;
				case OofState.Enabled: writer.WriteValue("Enabled"); return;
				case OofState.Scheduled: writer.WriteValue("Scheduled"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same three literals as Write and throws for anything else.
		/// </summary>
		public static string GetString(OofState value)
		{
			switch (value)
			{
				case OofState.Disabled: return "Disabled";
				case OofState.Enabled: return "Enabled";
				case OofState.Scheduled: return "Scheduled";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles three ExternalAudience tokens: None, Known and All.
	/// </summary>
	internal class ExternalAudienceSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, ExternalAudience value)
		{
			switch (value)
			{
				case ExternalAudience.None: writer.WriteValue("None"); return;
				case ExternalAudience.Known: writer.WriteValue("Known"); return;
				case ExternalAudience.All: writer.WriteValue("All"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Gives the same literals as Write. For example, ExternalAudience.Known returns "Known".
		/// </summary>
		public static string GetString(ExternalAudience value)
		{
			switch (value)
			{
				case ExternalAudience.None: return "None";
				case ExternalAudience.Known: return "Known";
				case ExternalAudience.All: return "All";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles four SuggestionQuality tokens, listed from Excellent down to Poor. The order of the
	/// cases does not affect the output.
	/// </summary>
	internal class SuggestionQualitySerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, SuggestionQuality value)
		{
			switch (value)
			{
				case SuggestionQuality.Excellent: writer.WriteValue("Excellent"); return;
				case SuggestionQuality.Good: writer.WriteValue("Good"); return;
				case SuggestionQuality.Fair: writer.WriteValue("Fair"); return;
				case SuggestionQuality.Poor: writer.WriteValue("Poor"); return;
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same four literals as Write and throws for any other value.
		/// </summary>
		public static string GetString(SuggestionQuality value)
		{
			switch (value)
			{
				case SuggestionQuality.Excellent: return "Excellent";
				case SuggestionQuality.Good: return "Good";
				case SuggestionQuality.Fair: return "Fair";
				case SuggestionQuality.Poor: return "Poor";
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Handles six FreeBusyViewType tokens, including the separate combined literals FreeBusyMerged
	/// and DetailedMerged.
	/// </summary>
	internal class FreeBusyViewTypeSerializer
	{
		public static void Write(global::System.Xml.XmlWriter writer, FreeBusyViewType value)
		{
			switch (value)
			{
				case FreeBusyViewType.None: writer.WriteValue("None"); return;
				case FreeBusyViewType.MergedOnly: writer.WriteValue("MergedOnly"); return;
				case FreeBusyViewType.FreeBusy: writer.WriteValue("FreeBusy"); return;
				case FreeBusyViewType.FreeBusyMerged: writer.WriteValue("FreeBusyMerged"); return;
				case FreeBusyViewType.Detailed: writer.WriteValue("Detailed"); return;
				case FreeBusyViewType.DetailedMerged: writer.WriteValue("DetailedMerged"); return;
				// A FreeBusyViewType value equal to none of the six members throws here, and
				// nothing is written.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Mirrors Write for all six members. For example, FreeBusyViewType.MergedOnly returns
		/// "MergedOnly".
		/// </summary>
		public static string GetString(FreeBusyViewType value)
		{
			switch (value)
			{
				case FreeBusyViewType.None: return "None";
				case FreeBusyViewType.MergedOnly: return "MergedOnly";
				case FreeBusyViewType.FreeBusy: return "FreeBusy";
				case FreeBusyViewType.FreeBusyMerged: return "FreeBusyMerged";
				case FreeBusyViewType.Detailed: return "Detailed";
				case FreeBusyViewType.DetailedMerged: return "DetailedMerged";
				// Same default as in Write, so both methods reject exactly the same values.
				default: throw new global::System.ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}

#pragma warning restore 1591
