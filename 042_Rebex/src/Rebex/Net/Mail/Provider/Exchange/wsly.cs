/*
 * Converts exact string tokens into members of several enum types, with one static Parse method
 * per target enum. Each Parse uses a switch on the incoming string, so matching is ordinal and
 * case-sensitive. A recognised token returns its member; anything else throws
 * InvalidOperationException with the rejected value in its message. The parsers share no state and
 * never call one another, so any of them can be used alone and in any order.
 */
using System;

namespace Rebex.Net.Mail.Provider.Exchange {
	/// <summary>
	/// Accepts exactly three tokens. Parse is static, so callers use the class name and need no
	/// instance.
	/// </summary>
	internal class ResponseClassTypeParser {
		public static ResponseClassType Parse(string value) {
			// For example, "Success" returns Success, but "success", "Success " and the empty
			// string reach the default branch. A null value matches no case label, so it also
			// falls to default and throws.
			switch (value) {
				case "Success":
					return ResponseClassType.Success;
				case "Warning":
					return ResponseClassType.Warning;
				case "Error":
					return ResponseClassType.Error;
				default:
					// The message embeds the rejected value, so "Ok" produces "...value 'Ok' to
					// enum type 'ResponseClassType'." No fallback member is returned, so an
					// unrecognised string cannot pass as a valid result.
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ResponseClassType'.", value));
			}
		}
	}

	/// <summary>
	/// "Unknown" is an ordinary accepted token that maps to its own member. It is separate from an
	/// unrecognised string such as "Pending", which throws.
	/// </summary>
	internal class UMMailboxTranscriptionEnabledSettingParser {
		public static UMMailboxTranscriptionEnabledSetting Parse(string value) {
			switch (value) {
				case "Disabled":
					return UMMailboxTranscriptionEnabledSetting.Disabled;
				case "Enabled":
					return UMMailboxTranscriptionEnabledSetting.Enabled;
				case "Unknown":
					return UMMailboxTranscriptionEnabledSetting.Unknown;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'UMMailboxTranscriptionEnabledSetting'.", value));
			}
		}
	}

	/// <summary>
	/// Each of the nine tokens is spelled exactly like its member name, so a token is the member
	/// name as written. A single-letter case change, such as "reviveMeeting", is rejected.
	/// </summary>
	internal class ClientIntentMeetingInquiryActionTypeParser {
		public static ClientIntentMeetingInquiryActionType Parse(string value) {
			switch (value) {
				case "SendCancellation":
					return ClientIntentMeetingInquiryActionType.SendCancellation;
				case "ReviveMeeting":
					return ClientIntentMeetingInquiryActionType.ReviveMeeting;
				case "SendUpdateForMaster":
					return ClientIntentMeetingInquiryActionType.SendUpdateForMaster;
				case "MeetingAlreadyExists":
					return ClientIntentMeetingInquiryActionType.MeetingAlreadyExists;
				case "ExistingOccurrence":
					return ClientIntentMeetingInquiryActionType.ExistingOccurrence;
				case "HasDelegates":
					return ClientIntentMeetingInquiryActionType.HasDelegates;
				case "DeletedVersionNotFound":
					return ClientIntentMeetingInquiryActionType.DeletedVersionNotFound;
				case "PairedCancellationFound":
					return ClientIntentMeetingInquiryActionType.PairedCancellationFound;
				case "FailedToRevive":
					return ClientIntentMeetingInquiryActionType.FailedToRevive;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientIntentMeetingInquiryActionType'.", value));
			}
		}
	}

	/// <summary>
	/// "All" is matched like any other token and returns the single member ElcFolderType.All. It is
	/// not expanded into the other folder types here.
	/// </summary>
	internal class ElcFolderTypeParser {
		public static ElcFolderType Parse(string value) {
			switch (value) {
				case "Calendar":
					return ElcFolderType.Calendar;
				case "Contacts":
					return ElcFolderType.Contacts;
				case "DeletedItems":
					return ElcFolderType.DeletedItems;
				case "Drafts":
					return ElcFolderType.Drafts;
				case "Inbox":
					return ElcFolderType.Inbox;
				case "JunkEmail":
					return ElcFolderType.JunkEmail;
				case "Journal":
					return ElcFolderType.Journal;
				case "Notes":
					return ElcFolderType.Notes;
				case "Outbox":
					return ElcFolderType.Outbox;
				case "SentItems":
					return ElcFolderType.SentItems;
				case "Tasks":
					return ElcFolderType.Tasks;
				case "All":
					return ElcFolderType.All;
				case "ManagedCustomFolder":
					return ElcFolderType.ManagedCustomFolder;
				case "RssSubscriptions":
					return ElcFolderType.RssSubscriptions;
				case "SyncIssues":
					return ElcFolderType.SyncIssues;
				case "ConversationHistory":
					return ElcFolderType.ConversationHistory;
				case "Personal":
					return ElcFolderType.Personal;
				case "RecoverableItems":
					return ElcFolderType.RecoverableItems;
				case "NonIpmRoot":
					return ElcFolderType.NonIpmRoot;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ElcFolderType'.", value));
			}
		}
	}

	/// <summary>
	/// "None" parses to RetentionActionType.None rather than being treated as a missing value. A
	/// missing or empty value still throws.
	/// </summary>
	internal class RetentionActionTypeParser {
		public static RetentionActionType Parse(string value) {
			switch (value) {
				case "None":
					return RetentionActionType.None;
				case "MoveToDeletedItems":
					return RetentionActionType.MoveToDeletedItems;
				case "MoveToFolder":
					return RetentionActionType.MoveToFolder;
				case "DeleteAndAllowRecovery":
					return RetentionActionType.DeleteAndAllowRecovery;
				case "PermanentlyDelete":
					return RetentionActionType.PermanentlyDelete;
				case "MarkAsPastRetentionLimit":
					return RetentionActionType.MarkAsPastRetentionLimit;
				case "MoveToArchive":
					return RetentionActionType.MoveToArchive;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'RetentionActionType'.", value));
			}
		}
	}

	/// <summary>
	/// Same pattern with ten tokens, each equal to its member name. Adding a member to
	/// DistinguishedPropertySetType needs a matching case here, or parsing its name will throw.
	/// </summary>
	internal class DistinguishedPropertySetTypeParser {
		public static DistinguishedPropertySetType Parse(string value) {
			switch (value) {
				case "Meeting":
					return DistinguishedPropertySetType.Meeting;
				case "Appointment":
					return DistinguishedPropertySetType.Appointment;
				case "Common":
					return DistinguishedPropertySetType.Common;
				case "PublicStrings":
					return DistinguishedPropertySetType.PublicStrings;
				case "Address":
					return DistinguishedPropertySetType.Address;
				case "InternetHeaders":
					return DistinguishedPropertySetType.InternetHeaders;
				case "CalendarAssistant":
					return DistinguishedPropertySetType.CalendarAssistant;
				case "UnifiedMessaging":
					return DistinguishedPropertySetType.UnifiedMessaging;
				case "Task":
					return DistinguishedPropertySetType.Task;
				case "Sharing":
					return DistinguishedPropertySetType.Sharing;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedPropertySetType'.", value));
			}
		}
	}

	/// <summary>
	/// Scalar and array types are separate exact tokens: "Long" returns Long and "LongArray"
	/// returns LongArray. Nothing strips or adds an "Array" suffix, so "LongArrays" or "Longarray"
	/// throws.
	/// </summary>
	internal class MapiPropertyTypeTypeParser {
		public static MapiPropertyTypeType Parse(string value) {
			switch (value) {
				case "ApplicationTime":
					return MapiPropertyTypeType.ApplicationTime;
				case "ApplicationTimeArray":
					return MapiPropertyTypeType.ApplicationTimeArray;
				case "Binary":
					return MapiPropertyTypeType.Binary;
				case "BinaryArray":
					return MapiPropertyTypeType.BinaryArray;
				case "Boolean":
					return MapiPropertyTypeType.Boolean;
				case "CLSID":
					return MapiPropertyTypeType.CLSID;
				case "CLSIDArray":
					return MapiPropertyTypeType.CLSIDArray;
				case "Currency":
					return MapiPropertyTypeType.Currency;
				case "CurrencyArray":
					return MapiPropertyTypeType.CurrencyArray;
				case "Double":
					return MapiPropertyTypeType.Double;
				case "DoubleArray":
					return MapiPropertyTypeType.DoubleArray;
				// This "Error" yields MapiPropertyTypeType.Error. The same string passed to
				// ResponseClassTypeParser yields ResponseClassType.Error, because each parser
				// knows only its own table.
				case "Error":
					return MapiPropertyTypeType.Error;
				case "Float":
					return MapiPropertyTypeType.Float;
				case "FloatArray":
					return MapiPropertyTypeType.FloatArray;
				case "Integer":
					return MapiPropertyTypeType.Integer;
				case "IntegerArray":
					return MapiPropertyTypeType.IntegerArray;
				case "Long":
					return MapiPropertyTypeType.Long;
				case "LongArray":
					return MapiPropertyTypeType.LongArray;
				case "Null":
					return MapiPropertyTypeType.Null;
				case "Object":
					return MapiPropertyTypeType.Object;
				case "ObjectArray":
					return MapiPropertyTypeType.ObjectArray;
				case "Short":
					return MapiPropertyTypeType.Short;
				case "ShortArray":
					return MapiPropertyTypeType.ShortArray;
				case "SystemTime":
					return MapiPropertyTypeType.SystemTime;
				case "SystemTimeArray":
					return MapiPropertyTypeType.SystemTimeArray;
				case "String":
					return MapiPropertyTypeType.String;
				case "StringArray":
					return MapiPropertyTypeType.StringArray;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MapiPropertyTypeType'.", value));
			}
		}
	}

	/// <summary>
	/// Tokens carry a lowercase prefix and a colon that the member names drop:
	/// "recurrence:Interval" returns RecurrenceInterval. Passing the member name
	/// "RecurrenceInterval" itself throws.
	/// </summary>
	internal class ExceptionPropertyURITypeParser {
		public static ExceptionPropertyURIType Parse(string value) {
			switch (value) {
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
				// The token's lowercase "timezone" prefix becomes "Timezone" in the member name.
				// "TimeZone:Offset" or "timezone:offset" does not match and throws.
				case "timezone:Offset":
					return ExceptionPropertyURIType.TimezoneOffset;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ExceptionPropertyURIType'.", value));
			}
		}
	}

	/// <summary>
	/// Tokens may have two or three colon-separated segments, and the member name joins them:
	/// "contacts:PhysicalAddress:City" returns ContactsPhysicalAddressCity. A shorter form such as
	/// "contacts:PhysicalAddress" is not in the table and throws, because no prefix matching is
	/// done.
	/// </summary>
	internal class DictionaryURITypeParser {
		public static DictionaryURIType Parse(string value) {
			switch (value) {
				case "item:InternetMessageHeader":
					return DictionaryURIType.ItemInternetMessageHeader;
				case "contacts:ImAddress":
					return DictionaryURIType.ContactsImAddress;
				case "contacts:PhysicalAddress:Street":
					return DictionaryURIType.ContactsPhysicalAddressStreet;
				case "contacts:PhysicalAddress:City":
					return DictionaryURIType.ContactsPhysicalAddressCity;
				case "contacts:PhysicalAddress:State":
					return DictionaryURIType.ContactsPhysicalAddressState;
				case "contacts:PhysicalAddress:CountryOrRegion":
					return DictionaryURIType.ContactsPhysicalAddressCountryOrRegion;
				case "contacts:PhysicalAddress:PostalCode":
					return DictionaryURIType.ContactsPhysicalAddressPostalCode;
				case "contacts:PhoneNumber":
					return DictionaryURIType.ContactsPhoneNumber;
				case "contacts:EmailAddress":
					return DictionaryURIType.ContactsEmailAddress;
				// The lowercase token segment "distributionlist" maps to the member prefix
				// DistributionList. Writing it as "distributionList:Members:Member" fails the
				// case-sensitive match and throws.
				case "distributionlist:Members:Member":
					return DictionaryURIType.DistributionListMembersMember;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DictionaryURIType'.", value));
			}
		}
	}
}
