/*
 * Turns members of several enumeration types into the exact text used for them in XML, with one
 * serializer class per enum type. Each class pairs a static Write, which sends the text to an
 * XmlWriter as the current value, with a static Format, which returns the same text as a string,
 * so both paths spell a given member identically. The tables are written out case by case, and in
 * each class both methods throw ArgumentOutOfRangeException for a value that matches none of the
 * listed cases. No class keeps state, so calls need no set order as long as the writer is at a
 * point where a value may be written.
 */
using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Maps the eight call states to their literal names; Write and Format hold the same table and
	/// must be edited together, or written XML and formatted strings will disagree.
	/// </summary>
	internal class PhoneCallStateTypeSerializer
	{
		/// <summary>
		/// Empty constructor; every working member is static, so an instance carries nothing and is
		/// not needed to serialize.
		/// </summary>
		public PhoneCallStateTypeSerializer()
		{
		}
		/// <summary>
		/// Writes one value and returns at once, so each call adds exactly one text value; the
		/// caller must already have opened the element or attribute that should hold it, because
		/// WriteValue writes at the writer's current position.
		/// </summary>
		public static void Write(XmlWriter writer, PhoneCallStateType value)
		{
			// Copies the argument into a local that the switch reads; the exception below reports
			// the parameter itself, which holds the same value.
			PhoneCallStateType phoneCallStateType = value;
			switch (phoneCallStateType)
			{
			case PhoneCallStateType.Idle:
				writer.WriteValue("Idle");
				return;
			case PhoneCallStateType.Connecting:
				writer.WriteValue("Connecting");
				return;
			case PhoneCallStateType.Alerted:
				writer.WriteValue("Alerted");
				return;
			case PhoneCallStateType.Connected:
				writer.WriteValue("Connected");
				return;
			case PhoneCallStateType.Disconnected:
				writer.WriteValue("Disconnected");
				return;
			case PhoneCallStateType.Incoming:
				writer.WriteValue("Incoming");
				return;
			case PhoneCallStateType.Transferring:
				writer.WriteValue("Transferring");
				return;
			case PhoneCallStateType.Forwarding:
				writer.WriteValue("Forwarding");
				return;
			default:
				// Reached for any value equal to none of the cases, such as an integer cast to the
				// enum; it throws before anything is written, so the writer's output is unchanged.
				// An undefined value formats as its number, so (PhoneCallStateType)99, if 99 names
				// no member, yields the message "Argument value '99' is out of range of valid
				// values."
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same text Write would emit for the value, for callers that need it as a
		/// string, for example to build an attribute or a query value themselves.
		/// </summary>
		public static string Format(PhoneCallStateType value)
		{
			PhoneCallStateType phoneCallStateType = value;
			switch (phoneCallStateType)
			{
			case PhoneCallStateType.Idle:
				return "Idle";
			case PhoneCallStateType.Connecting:
				return "Connecting";
			case PhoneCallStateType.Alerted:
				return "Alerted";
			case PhoneCallStateType.Connected:
				return "Connected";
			case PhoneCallStateType.Disconnected:
				return "Disconnected";
			case PhoneCallStateType.Incoming:
				return "Incoming";
			case PhoneCallStateType.Transferring:
				return "Transferring";
			case PhoneCallStateType.Forwarding:
				return "Forwarding";
			default:
				// Same rejection as in Write: any value matched by no case throws instead of
				// returning a fallback string.
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps the five failure causes to their literal names, with Write and Format kept as parallel
	/// tables.
	/// </summary>
	internal class ConnectionFailureCauseTypeSerializer
	{
		public ConnectionFailureCauseTypeSerializer()
		{
		}
		/// <summary>
		/// Emits the cause name as one XML text value; "None" is written out like any other member
		/// rather than being skipped.
		/// </summary>
		public static void Write(XmlWriter writer, ConnectionFailureCauseType value)
		{
			ConnectionFailureCauseType connectionFailureCauseType = value;
			switch (connectionFailureCauseType)
			{
			case ConnectionFailureCauseType.None:
				writer.WriteValue("None");
				return;
			case ConnectionFailureCauseType.UserBusy:
				writer.WriteValue("UserBusy");
				return;
			case ConnectionFailureCauseType.NoAnswer:
				writer.WriteValue("NoAnswer");
				return;
			case ConnectionFailureCauseType.Unavailable:
				writer.WriteValue("Unavailable");
				return;
			case ConnectionFailureCauseType.Other:
				writer.WriteValue("Other");
				return;
			default:
				// Values outside the five cases throw before the writer is touched.
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// String twin of Write; returns the identical spelling for each of the five cases.
		/// </summary>
		public static string Format(ConnectionFailureCauseType value)
		{
			ConnectionFailureCauseType connectionFailureCauseType = value;
			switch (connectionFailureCauseType)
			{
			case ConnectionFailureCauseType.None:
				return "None";
			case ConnectionFailureCauseType.UserBusy:
				return "UserBusy";
			case ConnectionFailureCauseType.NoAnswer:
				return "NoAnswer";
			case ConnectionFailureCauseType.Unavailable:
				return "Unavailable";
			case ConnectionFailureCauseType.Other:
				return "Other";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps eleven members, including "All" and "Scope", to their literal names, each emitted as a
	/// single token.
	/// </summary>
	internal class MailTipTypesSerializer
	{
		public MailTipTypesSerializer()
		{
		}
		/// <summary>
		/// The switch compares the whole value for equality, so a bitwise combination that equals
		/// no single listed member does not produce a list of names; it reaches the default branch
		/// and throws.
		/// </summary>
		public static void Write(XmlWriter writer, MailTipTypes value)
		{
			MailTipTypes mailTipTypes = value;
			switch (mailTipTypes)
			{
			case MailTipTypes.All:
				writer.WriteValue("All");
				return;
			case MailTipTypes.OutOfOfficeMessage:
				writer.WriteValue("OutOfOfficeMessage");
				return;
			case MailTipTypes.MailboxFullStatus:
				writer.WriteValue("MailboxFullStatus");
				return;
			case MailTipTypes.CustomMailTip:
				writer.WriteValue("CustomMailTip");
				return;
			case MailTipTypes.ExternalMemberCount:
				writer.WriteValue("ExternalMemberCount");
				return;
			case MailTipTypes.TotalMemberCount:
				writer.WriteValue("TotalMemberCount");
				return;
			case MailTipTypes.MaxMessageSize:
				writer.WriteValue("MaxMessageSize");
				return;
			case MailTipTypes.DeliveryRestriction:
				writer.WriteValue("DeliveryRestriction");
				return;
			case MailTipTypes.ModerationStatus:
				writer.WriteValue("ModerationStatus");
				return;
			case MailTipTypes.InvalidRecipient:
				writer.WriteValue("InvalidRecipient");
				return;
			case MailTipTypes.Scope:
				writer.WriteValue("Scope");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns one name per value by the same equality match as Write, so the same combinations
		/// are rejected here too.
		/// </summary>
		public static string Format(MailTipTypes value)
		{
			MailTipTypes mailTipTypes = value;
			switch (mailTipTypes)
			{
			case MailTipTypes.All:
				return "All";
			case MailTipTypes.OutOfOfficeMessage:
				return "OutOfOfficeMessage";
			case MailTipTypes.MailboxFullStatus:
				return "MailboxFullStatus";
			case MailTipTypes.CustomMailTip:
				return "CustomMailTip";
			case MailTipTypes.ExternalMemberCount:
				return "ExternalMemberCount";
			case MailTipTypes.TotalMemberCount:
				return "TotalMemberCount";
			case MailTipTypes.MaxMessageSize:
				return "MaxMessageSize";
			case MailTipTypes.DeliveryRestriction:
				return "DeliveryRestriction";
			case MailTipTypes.ModerationStatus:
				return "ModerationStatus";
			case MailTipTypes.InvalidRecipient:
				return "InvalidRecipient";
			case MailTipTypes.Scope:
				return "Scope";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps the three token kinds to their literal names; anything else is rejected by both
	/// methods.
	/// </summary>
	internal class ClientAccessTokenTypeTypeSerializer
	{
		public ClientAccessTokenTypeTypeSerializer()
		{
		}
		/// <summary>
		/// Writes one of three names; the check happens before the write, so a bad value leaves the
		/// XML as it was.
		/// </summary>
		public static void Write(XmlWriter writer, ClientAccessTokenTypeType value)
		{
			ClientAccessTokenTypeType clientAccessTokenTypeType = value;
			switch (clientAccessTokenTypeType)
			{
			case ClientAccessTokenTypeType.CallerIdentity:
				writer.WriteValue("CallerIdentity");
				return;
			case ClientAccessTokenTypeType.ExtensionCallback:
				writer.WriteValue("ExtensionCallback");
				return;
			case ClientAccessTokenTypeType.ScopedToken:
				writer.WriteValue("ScopedToken");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string Format(ClientAccessTokenTypeType value)
		{
			ClientAccessTokenTypeType clientAccessTokenTypeType = value;
			switch (clientAccessTokenTypeType)
			{
			case ClientAccessTokenTypeType.CallerIdentity:
				return "CallerIdentity";
			case ClientAccessTokenTypeType.ExtensionCallback:
				return "ExtensionCallback";
			case ClientAccessTokenTypeType.ScopedToken:
				return "ScopedToken";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps four group kinds to their literal names, where "None" is a real value that is written,
	/// not an omission.
	/// </summary>
	internal class FederatedDirectoryGroupTypeTypeSerializer
	{
		public FederatedDirectoryGroupTypeTypeSerializer()
		{
		}
		/// <summary>
		/// Writes the group kind as one text value at the writer's current position.
		/// </summary>
		public static void Write(XmlWriter writer, FederatedDirectoryGroupTypeType value)
		{
			FederatedDirectoryGroupTypeType federatedDirectoryGroupTypeType = value;
			switch (federatedDirectoryGroupTypeType)
			{
			case FederatedDirectoryGroupTypeType.None:
				writer.WriteValue("None");
				return;
			case FederatedDirectoryGroupTypeType.Private:
				writer.WriteValue("Private");
				return;
			case FederatedDirectoryGroupTypeType.Secret:
				writer.WriteValue("Secret");
				return;
			case FederatedDirectoryGroupTypeType.Public:
				writer.WriteValue("Public");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string Format(FederatedDirectoryGroupTypeType value)
		{
			FederatedDirectoryGroupTypeType federatedDirectoryGroupTypeType = value;
			switch (federatedDirectoryGroupTypeType)
			{
			case FederatedDirectoryGroupTypeType.None:
				return "None";
			case FederatedDirectoryGroupTypeType.Private:
				return "Private";
			case FederatedDirectoryGroupTypeType.Secret:
				return "Secret";
			case FederatedDirectoryGroupTypeType.Public:
				return "Public";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps the three out-of-office states, Disabled, Enabled and Scheduled, to their literal
	/// names.
	/// </summary>
	internal class OofStateSerializer
	{
		public OofStateSerializer()
		{
		}
		/// <summary>
		/// Writes the state name; an unlisted value throws rather than writing a default.
		/// </summary>
		public static void Write(XmlWriter writer, OofState value)
		{
			OofState oofState = value;
			switch (oofState)
			{
			case OofState.Disabled:
				writer.WriteValue("Disabled");
				return;
			case OofState.Enabled:
				writer.WriteValue("Enabled");
				return;
			case OofState.Scheduled:
				writer.WriteValue("Scheduled");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string Format(OofState value)
		{
			OofState oofState = value;
			switch (oofState)
			{
			case OofState.Disabled:
				return "Disabled";
			case OofState.Enabled:
				return "Enabled";
			case OofState.Scheduled:
				return "Scheduled";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps the three audience settings to their names; None and All are ordinary members here and
	/// are written like Known.
	/// </summary>
	internal class ExternalAudienceSerializer
	{
		public ExternalAudienceSerializer()
		{
		}
		/// <summary>
		/// Emits one of the three audience names through the supplied writer.
		/// </summary>
		public static void Write(XmlWriter writer, ExternalAudience value)
		{
			ExternalAudience externalAudience = value;
			switch (externalAudience)
			{
			case ExternalAudience.None:
				writer.WriteValue("None");
				return;
			case ExternalAudience.Known:
				writer.WriteValue("Known");
				return;
			case ExternalAudience.All:
				writer.WriteValue("All");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string Format(ExternalAudience value)
		{
			ExternalAudience externalAudience = value;
			switch (externalAudience)
			{
			case ExternalAudience.None:
				return "None";
			case ExternalAudience.Known:
				return "Known";
			case ExternalAudience.All:
				return "All";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps four quality grades, Excellent down to Poor, to their literal names.
	/// </summary>
	internal class SuggestionQualitySerializer
	{
		public SuggestionQualitySerializer()
		{
		}
		/// <summary>
		/// Writes the grade name; the case order only mirrors the enum and has no effect on the
		/// result, since each case returns on its own.
		/// </summary>
		public static void Write(XmlWriter writer, SuggestionQuality value)
		{
			SuggestionQuality suggestionQuality = value;
			switch (suggestionQuality)
			{
			case SuggestionQuality.Excellent:
				writer.WriteValue("Excellent");
				return;
			case SuggestionQuality.Good:
				writer.WriteValue("Good");
				return;
			case SuggestionQuality.Fair:
				writer.WriteValue("Fair");
				return;
			case SuggestionQuality.Poor:
				writer.WriteValue("Poor");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string Format(SuggestionQuality value)
		{
			SuggestionQuality suggestionQuality = value;
			switch (suggestionQuality)
			{
			case SuggestionQuality.Excellent:
				return "Excellent";
			case SuggestionQuality.Good:
				return "Good";
			case SuggestionQuality.Fair:
				return "Fair";
			case SuggestionQuality.Poor:
				return "Poor";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
	/// <summary>
	/// Maps six view kinds, from None to DetailedMerged, to their literal names, with identical
	/// tables in Write and Format.
	/// </summary>
	internal class FreeBusyViewTypeSerializer
	{
		public FreeBusyViewTypeSerializer()
		{
		}
		/// <summary>
		/// Writes the view name as a single text value; an unlisted value throws before any output.
		/// </summary>
		public static void Write(XmlWriter writer, FreeBusyViewType value)
		{
			FreeBusyViewType freeBusyViewType = value;
			switch (freeBusyViewType)
			{
			case FreeBusyViewType.None:
				writer.WriteValue("None");
				return;
			case FreeBusyViewType.MergedOnly:
				writer.WriteValue("MergedOnly");
				return;
			case FreeBusyViewType.FreeBusy:
				writer.WriteValue("FreeBusy");
				return;
			case FreeBusyViewType.FreeBusyMerged:
				writer.WriteValue("FreeBusyMerged");
				return;
			case FreeBusyViewType.Detailed:
				writer.WriteValue("Detailed");
				return;
			case FreeBusyViewType.DetailedMerged:
				writer.WriteValue("DetailedMerged");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same six spellings as Write; a member added to the enum needs a case in both
		/// methods, or it throws from each.
		/// </summary>
		public static string Format(FreeBusyViewType value)
		{
			FreeBusyViewType freeBusyViewType = value;
			switch (freeBusyViewType)
			{
			case FreeBusyViewType.None:
				return "None";
			case FreeBusyViewType.MergedOnly:
				return "MergedOnly";
			case FreeBusyViewType.FreeBusy:
				return "FreeBusy";
			case FreeBusyViewType.FreeBusyMerged:
				return "FreeBusyMerged";
			case FreeBusyViewType.Detailed:
				return "Detailed";
			case FreeBusyViewType.DetailedMerged:
				return "DetailedMerged";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
