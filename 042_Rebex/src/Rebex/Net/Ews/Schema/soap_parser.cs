/*
 * Converts exact schema text values into members of matching enum types, with one small static
 * class per enum. Each Parse method is a stateless switch on its input string. A match returns the
 * corresponding member. Anything else falls to a default branch that throws
 * InvalidOperationException naming the rejected text and the target enum; that includes null, the
 * empty string, a value differing only in letter case, or one with surrounding spaces. No class
 * holds state or calls another, so they can be used independently and in any order.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Rebex.Net.Ews.Schema {
	/// <summary>
	/// Maps rule field path strings to RuleFieldURIType. Top-level fields are bare names, while
	/// condition, exception and action fields carry a prefix followed by a colon.
	/// </summary>
	internal class RuleFieldURITypeParser {
		/// <summary>
		/// The member name is the prefix and field joined with the colon dropped: "Condition:IsNDR"
		/// returns ConditionIsNDR. Adding a field therefore means writing the colon form in the
		/// case label and the joined form in the return.
		/// </summary>
		public static RuleFieldURIType Parse(string p0) {
			switch (p0) {
				case "RuleId": return RuleFieldURIType.RuleId;
				case "DisplayName": return RuleFieldURIType.DisplayName;
				case "Priority": return RuleFieldURIType.Priority;
				case "IsNotSupported": return RuleFieldURIType.IsNotSupported;
				case "Actions": return RuleFieldURIType.Actions;
				// The Condition and Exception groups list the same field names in the same order
				// and differ only in prefix. "Exception:HasAttachments" gives
				// ExceptionHasAttachments, never the Condition member with the same field name.
				case "Condition:Categories": return RuleFieldURIType.ConditionCategories;
				case "Condition:ContainsBodyStrings": return RuleFieldURIType.ConditionContainsBodyStrings;
				case "Condition:ContainsHeaderStrings": return RuleFieldURIType.ConditionContainsHeaderStrings;
				case "Condition:ContainsRecipientStrings": return RuleFieldURIType.ConditionContainsRecipientStrings;
				case "Condition:ContainsSenderStrings": return RuleFieldURIType.ConditionContainsSenderStrings;
				case "Condition:ContainsSubjectOrBodyStrings": return RuleFieldURIType.ConditionContainsSubjectOrBodyStrings;
				case "Condition:ContainsSubjectStrings": return RuleFieldURIType.ConditionContainsSubjectStrings;
				case "Condition:FlaggedForAction": return RuleFieldURIType.ConditionFlaggedForAction;
				case "Condition:FromAddresses": return RuleFieldURIType.ConditionFromAddresses;
				case "Condition:FromConnectedAccounts": return RuleFieldURIType.ConditionFromConnectedAccounts;
				case "Condition:HasAttachments": return RuleFieldURIType.ConditionHasAttachments;
				case "Condition:Importance": return RuleFieldURIType.ConditionImportance;
				case "Condition:IsApprovalRequest": return RuleFieldURIType.ConditionIsApprovalRequest;
				case "Condition:IsAutomaticForward": return RuleFieldURIType.ConditionIsAutomaticForward;
				case "Condition:IsAutomaticReply": return RuleFieldURIType.ConditionIsAutomaticReply;
				case "Condition:IsEncrypted": return RuleFieldURIType.ConditionIsEncrypted;
				case "Condition:IsMeetingRequest": return RuleFieldURIType.ConditionIsMeetingRequest;
				case "Condition:IsMeetingResponse": return RuleFieldURIType.ConditionIsMeetingResponse;
				case "Condition:IsNDR": return RuleFieldURIType.ConditionIsNDR;
				case "Condition:IsPermissionControlled": return RuleFieldURIType.ConditionIsPermissionControlled;
				case "Condition:IsReadReceipt": return RuleFieldURIType.ConditionIsReadReceipt;
				case "Condition:IsSigned": return RuleFieldURIType.ConditionIsSigned;
				case "Condition:IsVoicemail": return RuleFieldURIType.ConditionIsVoicemail;
				case "Condition:ItemClasses": return RuleFieldURIType.ConditionItemClasses;
				case "Condition:MessageClassifications": return RuleFieldURIType.ConditionMessageClassifications;
				case "Condition:NotSentToMe": return RuleFieldURIType.ConditionNotSentToMe;
				case "Condition:SentCcMe": return RuleFieldURIType.ConditionSentCcMe;
				case "Condition:SentOnlyToMe": return RuleFieldURIType.ConditionSentOnlyToMe;
				case "Condition:SentToAddresses": return RuleFieldURIType.ConditionSentToAddresses;
				case "Condition:SentToMe": return RuleFieldURIType.ConditionSentToMe;
				case "Condition:SentToOrCcMe": return RuleFieldURIType.ConditionSentToOrCcMe;
				case "Condition:Sensitivity": return RuleFieldURIType.ConditionSensitivity;
				case "Condition:WithinDateRange": return RuleFieldURIType.ConditionWithinDateRange;
				case "Condition:WithinSizeRange": return RuleFieldURIType.ConditionWithinSizeRange;
				case "Exception:Categories": return RuleFieldURIType.ExceptionCategories;
				case "Exception:ContainsBodyStrings": return RuleFieldURIType.ExceptionContainsBodyStrings;
				case "Exception:ContainsHeaderStrings": return RuleFieldURIType.ExceptionContainsHeaderStrings;
				case "Exception:ContainsRecipientStrings": return RuleFieldURIType.ExceptionContainsRecipientStrings;
				case "Exception:ContainsSenderStrings": return RuleFieldURIType.ExceptionContainsSenderStrings;
				case "Exception:ContainsSubjectOrBodyStrings": return RuleFieldURIType.ExceptionContainsSubjectOrBodyStrings;
				case "Exception:ContainsSubjectStrings": return RuleFieldURIType.ExceptionContainsSubjectStrings;
				case "Exception:FlaggedForAction": return RuleFieldURIType.ExceptionFlaggedForAction;
				case "Exception:FromAddresses": return RuleFieldURIType.ExceptionFromAddresses;
				case "Exception:FromConnectedAccounts": return RuleFieldURIType.ExceptionFromConnectedAccounts;
				case "Exception:HasAttachments": return RuleFieldURIType.ExceptionHasAttachments;
				case "Exception:Importance": return RuleFieldURIType.ExceptionImportance;
				case "Exception:IsApprovalRequest": return RuleFieldURIType.ExceptionIsApprovalRequest;
				case "Exception:IsAutomaticForward": return RuleFieldURIType.ExceptionIsAutomaticForward;
				case "Exception:IsAutomaticReply": return RuleFieldURIType.ExceptionIsAutomaticReply;
				case "Exception:IsEncrypted": return RuleFieldURIType.ExceptionIsEncrypted;
				case "Exception:IsMeetingRequest": return RuleFieldURIType.ExceptionIsMeetingRequest;
				case "Exception:IsMeetingResponse": return RuleFieldURIType.ExceptionIsMeetingResponse;
				case "Exception:IsNDR": return RuleFieldURIType.ExceptionIsNDR;
				case "Exception:IsPermissionControlled": return RuleFieldURIType.ExceptionIsPermissionControlled;
				case "Exception:IsReadReceipt": return RuleFieldURIType.ExceptionIsReadReceipt;
				case "Exception:IsSigned": return RuleFieldURIType.ExceptionIsSigned;
				case "Exception:IsVoicemail": return RuleFieldURIType.ExceptionIsVoicemail;
				case "Exception:ItemClasses": return RuleFieldURIType.ExceptionItemClasses;
				case "Exception:MessageClassifications": return RuleFieldURIType.ExceptionMessageClassifications;
				case "Exception:NotSentToMe": return RuleFieldURIType.ExceptionNotSentToMe;
				case "Exception:SentCcMe": return RuleFieldURIType.ExceptionSentCcMe;
				case "Exception:SentOnlyToMe": return RuleFieldURIType.ExceptionSentOnlyToMe;
				case "Exception:SentToAddresses": return RuleFieldURIType.ExceptionSentToAddresses;
				case "Exception:SentToMe": return RuleFieldURIType.ExceptionSentToMe;
				case "Exception:SentToOrCcMe": return RuleFieldURIType.ExceptionSentToOrCcMe;
				case "Exception:Sensitivity": return RuleFieldURIType.ExceptionSensitivity;
				case "Exception:WithinDateRange": return RuleFieldURIType.ExceptionWithinDateRange;
				case "Exception:WithinSizeRange": return RuleFieldURIType.ExceptionWithinSizeRange;
				// Action paths use the singular "Action:" prefix, which is distinct from the bare
				// "Actions" field above. "Actions" returns Actions, while "Action:Delete" returns
				// ActionDelete.
				case "Action:AssignCategories": return RuleFieldURIType.ActionAssignCategories;
				case "Action:CopyToFolder": return RuleFieldURIType.ActionCopyToFolder;
				case "Action:Delete": return RuleFieldURIType.ActionDelete;
				case "Action:ForwardAsAttachmentToRecipients": return RuleFieldURIType.ActionForwardAsAttachmentToRecipients;
				case "Action:ForwardToRecipients": return RuleFieldURIType.ActionForwardToRecipients;
				case "Action:MarkImportance": return RuleFieldURIType.ActionMarkImportance;
				case "Action:MarkAsRead": return RuleFieldURIType.ActionMarkAsRead;
				case "Action:MoveToFolder": return RuleFieldURIType.ActionMoveToFolder;
				case "Action:PermanentDelete": return RuleFieldURIType.ActionPermanentDelete;
				case "Action:RedirectToRecipients": return RuleFieldURIType.ActionRedirectToRecipients;
				case "Action:SendSMSAlertToRecipients": return RuleFieldURIType.ActionSendSMSAlertToRecipients;
				case "Action:ServerReplyWithMessage": return RuleFieldURIType.ActionServerReplyWithMessage;
				case "Action:StopProcessingRules": return RuleFieldURIType.ActionStopProcessingRules;
				// These bare names have no prefix. "Conditions" and "Exceptions" (plural, no
				// colon) are separate members from every "Condition:..." or "Exception:..." entry.
				case "IsEnabled": return RuleFieldURIType.IsEnabled;
				case "IsInError": return RuleFieldURIType.IsInError;
				case "Conditions": return RuleFieldURIType.Conditions;
				case "Exceptions": return RuleFieldURIType.Exceptions;
				// Any other text throws. That includes a prefixed name whose case differs, such as
				// "condition:IsNDR", and a path with spaces around the colon. A null input also
				// lands here because no case label matches null.
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'RuleFieldURIType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Turns a rule validation error code string into RuleValidationErrorCodeType, one case per
	/// code. Matching is whole-string and case-sensitive, so "RuleNotFound" works but
	/// "rulenotfound" throws.
	/// </summary>
	internal class RuleValidationErrorCodeTypeParser {
		public static RuleValidationErrorCodeType Parse(string p0) {
			switch (p0) {
				// The upper-case "AD" at the start of this code must be given exactly;
				// "AdOperationFailure" reaches the default branch.
				case "ADOperationFailure": return RuleValidationErrorCodeType.ADOperationFailure;
				case "ConnectedAccountNotFound": return RuleValidationErrorCodeType.ConnectedAccountNotFound;
				case "CreateWithRuleId": return RuleValidationErrorCodeType.CreateWithRuleId;
				case "EmptyValueFound": return RuleValidationErrorCodeType.EmptyValueFound;
				case "DuplicatedPriority": return RuleValidationErrorCodeType.DuplicatedPriority;
				case "DuplicatedOperationOnTheSameRule": return RuleValidationErrorCodeType.DuplicatedOperationOnTheSameRule;
				case "FolderDoesNotExist": return RuleValidationErrorCodeType.FolderDoesNotExist;
				case "InvalidAddress": return RuleValidationErrorCodeType.InvalidAddress;
				case "InvalidDateRange": return RuleValidationErrorCodeType.InvalidDateRange;
				case "InvalidFolderId": return RuleValidationErrorCodeType.InvalidFolderId;
				case "InvalidSizeRange": return RuleValidationErrorCodeType.InvalidSizeRange;
				case "InvalidValue": return RuleValidationErrorCodeType.InvalidValue;
				case "MessageClassificationNotFound": return RuleValidationErrorCodeType.MessageClassificationNotFound;
				case "MissingAction": return RuleValidationErrorCodeType.MissingAction;
				case "MissingParameter": return RuleValidationErrorCodeType.MissingParameter;
				case "MissingRangeValue": return RuleValidationErrorCodeType.MissingRangeValue;
				case "NotSettable": return RuleValidationErrorCodeType.NotSettable;
				case "RecipientDoesNotExist": return RuleValidationErrorCodeType.RecipientDoesNotExist;
				case "RuleNotFound": return RuleValidationErrorCodeType.RuleNotFound;
				case "SizeLessThanZero": return RuleValidationErrorCodeType.SizeLessThanZero;
				case "StringValueTooBig": return RuleValidationErrorCodeType.StringValueTooBig;
				case "UnsupportedAddress": return RuleValidationErrorCodeType.UnsupportedAddress;
				case "UnexpectedError": return RuleValidationErrorCodeType.UnexpectedError;
				case "UnsupportedRule": return RuleValidationErrorCodeType.UnsupportedRule;
				// An unrecognised code raises InvalidOperationException rather than returning a
				// fallback member, so a caller that must tolerate unknown codes has to catch that
				// exception.
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'RuleValidationErrorCodeType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps flag action names to FlaggedForActionType. "Any" is accepted as an ordinary value
	/// alongside the specific actions, not as a wildcard for unmatched text.
	/// </summary>
	internal class FlaggedForActionTypeParser {
		public static FlaggedForActionType Parse(string p0) {
			switch (p0) {
				case "Any": return FlaggedForActionType.Any;
				case "Call": return FlaggedForActionType.Call;
				case "DoNotForward": return FlaggedForActionType.DoNotForward;
				case "FollowUp": return FlaggedForActionType.FollowUp;
				// "FYI" is all capitals; "Fyi" or "fyi" reaches the default branch and throws.
				case "FYI": return FlaggedForActionType.FYI;
				case "Forward": return FlaggedForActionType.Forward;
				case "NoResponseNecessary": return FlaggedForActionType.NoResponseNecessary;
				case "Read": return FlaggedForActionType.Read;
				case "Reply": return FlaggedForActionType.Reply;
				case "ReplyToAll": return FlaggedForActionType.ReplyToAll;
				case "Review": return FlaggedForActionType.Review;
				// Unknown action names, including the empty string, end here with the input echoed
				// in the message.
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'FlaggedForActionType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps five choice names to ItemsChoiceType3. ItemChoiceTypeParser below accepts the identical
	/// five strings but returns a different enum type, so each result is only usable where that
	/// specific type is expected.
	/// </summary>
	internal class ItemsChoiceType3Parser {
		public static ItemsChoiceType3 Parse(string p0) {
			switch (p0) {
				case "AllInternal": return ItemsChoiceType3.AllInternal;
				case "And": return ItemsChoiceType3.And;
				case "RecipientIs": return ItemsChoiceType3.RecipientIs;
				case "SenderDepartments": return ItemsChoiceType3.SenderDepartments;
				// "True" is compared as plain text like any other name here; lower-case "true"
				// does not match and throws.
				case "True": return ItemsChoiceType3.True;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType3\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts the same string set as ItemsChoiceType3Parser but returns ItemChoiceType members. A
	/// case added to one of these two switches is not picked up by the other.
	/// </summary>
	internal class ItemChoiceTypeParser {
		public static ItemChoiceType Parse(string p0) {
			switch (p0) {
				case "AllInternal": return ItemChoiceType.AllInternal;
				case "And": return ItemChoiceType.And;
				case "RecipientIs": return ItemChoiceType.RecipientIs;
				case "SenderDepartments": return ItemChoiceType.SenderDepartments;
				case "True": return ItemChoiceType.True;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ItemChoiceType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Only "RightsProtectMessage" is accepted. Every other input, including the empty string and
	/// null, throws.
	/// </summary>
	internal class ProtectionRuleActionKindTypeParser {
		public static ProtectionRuleActionKindType Parse(string p0) {
			switch (p0) {
				case "RightsProtectMessage": return ProtectionRuleActionKindType.RightsProtectMessage;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ProtectionRuleActionKindType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts "Calendar" and "Task" only, returning the matching ReminderGroupType. Plural or
	/// lower-case forms such as "Tasks" or "task" throw.
	/// </summary>
	internal class ReminderGroupTypeParser {
		public static ReminderGroupType Parse(string p0) {
			switch (p0) {
				case "Calendar": return ReminderGroupType.Calendar;
				case "Task": return ReminderGroupType.Task;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ReminderGroupType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps dictionary value type names to UserConfigurationDictionaryObjectTypesType. The accepted
	/// spellings are the ones listed, not .NET type names: "Integer32" is accepted but "Int32"
	/// throws. Array kinds ("StringArray", "ByteArray") are entries of their own, separate from the
	/// scalar "String" and "Byte".
	/// </summary>
	internal class UserConfigurationDictionaryObjectTypesTypeParser {
		public static UserConfigurationDictionaryObjectTypesType Parse(string p0) {
			switch (p0) {
				case "DateTime": return UserConfigurationDictionaryObjectTypesType.DateTime;
				case "Boolean": return UserConfigurationDictionaryObjectTypesType.Boolean;
				case "Byte": return UserConfigurationDictionaryObjectTypesType.Byte;
				case "String": return UserConfigurationDictionaryObjectTypesType.String;
				case "Integer32": return UserConfigurationDictionaryObjectTypesType.Integer32;
				// The signed and unsigned widths are separate cases: "UnsignedInteger32" never
				// falls through to the "Integer32" member.
				case "UnsignedInteger32": return UserConfigurationDictionaryObjectTypesType.UnsignedInteger32;
				case "Integer64": return UserConfigurationDictionaryObjectTypesType.Integer64;
				case "UnsignedInteger64": return UserConfigurationDictionaryObjectTypesType.UnsignedInteger64;
				case "StringArray": return UserConfigurationDictionaryObjectTypesType.StringArray;
				case "ByteArray": return UserConfigurationDictionaryObjectTypesType.ByteArray;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'UserConfigurationDictionaryObjectTypesType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps invalid-recipient response codes to InvalidRecipientResponseCodeType. "OtherError" is
	/// an ordinary listed value, not a fallback, so an unlisted code still throws instead of
	/// mapping to it.
	/// </summary>
	internal class InvalidRecipientResponseCodeTypeParser {
		public static InvalidRecipientResponseCodeType Parse(string p0) {
			switch (p0) {
				case "OtherError": return InvalidRecipientResponseCodeType.OtherError;
				case "RecipientOrganizationNotFederated": return InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated;
				case "CannotObtainTokenFromSTS": return InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS;
				case "SystemPolicyBlocksSharingWithThisRecipient": return InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient;
				case "RecipientOrganizationFederatedWithUnknownTokenIssuer": return InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'InvalidRecipientResponseCodeType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts exactly two names, "Default" and "Anonymous". Any other string throws rather than
	/// being passed through.
	/// </summary>
	internal class DistinguishedUserTypeParser {
		public static DistinguishedUserType Parse(string p0) {
			switch (p0) {
				case "Default": return DistinguishedUserType.Default;
				case "Anonymous": return DistinguishedUserType.Anonymous;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'DistinguishedUserType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps delegate folder permission levels. "None" is an explicit, parseable value and is
	/// distinct from an empty or null input, both of which throw.
	/// </summary>
	internal class DelegateFolderPermissionLevelTypeParser {
		public static DelegateFolderPermissionLevelType Parse(string p0) {
			switch (p0) {
				case "None": return DelegateFolderPermissionLevelType.None;
				case "Editor": return DelegateFolderPermissionLevelType.Editor;
				case "Reviewer": return DelegateFolderPermissionLevelType.Reviewer;
				case "Author": return DelegateFolderPermissionLevelType.Author;
				case "Custom": return DelegateFolderPermissionLevelType.Custom;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'DelegateFolderPermissionLevelType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps meeting-request delivery settings to DeliverMeetingRequestsType. "DelegatesAndMe" and
	/// "DelegatesAndSendInformationToMe" are separate cases, and because each label is compared to
	/// the whole input, neither acts as a prefix of the other.
	/// </summary>
	internal class DeliverMeetingRequestsTypeParser {
		public static DeliverMeetingRequestsType Parse(string p0) {
			switch (p0) {
				case "DelegatesOnly": return DeliverMeetingRequestsType.DelegatesOnly;
				case "DelegatesAndMe": return DeliverMeetingRequestsType.DelegatesAndMe;
				case "DelegatesAndSendInformationToMe": return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe;
				case "NoForward": return DeliverMeetingRequestsType.NoForward;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'DeliverMeetingRequestsType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps ID format names to IdFormatType. "EntryId" and "HexEntryId" are distinct members, and
	/// whole-string matching means "HexEntryId" never hits the "EntryId" case.
	/// </summary>
	internal class IdFormatTypeParser {
		public static IdFormatType Parse(string p0) {
			switch (p0) {
				case "EwsLegacyId": return IdFormatType.EwsLegacyId;
				case "EwsId": return IdFormatType.EwsId;
				case "EntryId": return IdFormatType.EntryId;
				case "HexEntryId": return IdFormatType.HexEntryId;
				case "StoreId": return IdFormatType.StoreId;
				case "OwaId": return IdFormatType.OwaId;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'IdFormatType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps change kinds to ItemsChoiceType2. Unlike ItemsChoiceType1Parser below, it also accepts
	/// "ReadFlagChange".
	/// </summary>
	internal class ItemsChoiceType2Parser {
		public static ItemsChoiceType2 Parse(string p0) {
			switch (p0) {
				case "Create": return ItemsChoiceType2.Create;
				case "Delete": return ItemsChoiceType2.Delete;
				case "ReadFlagChange": return ItemsChoiceType2.ReadFlagChange;
				case "Update": return ItemsChoiceType2.Update;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType2\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts four calendar read-access values. Folder permission level names such as "Reviewer"
	/// are not accepted here and throw.
	/// </summary>
	internal class CalendarPermissionReadAccessTypeParser {
		public static CalendarPermissionReadAccessType Parse(string p0) {
			switch (p0) {
				case "None": return CalendarPermissionReadAccessType.None;
				case "TimeOnly": return CalendarPermissionReadAccessType.TimeOnly;
				case "TimeAndSubjectAndLocation": return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation;
				case "FullDetails": return CalendarPermissionReadAccessType.FullDetails;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionReadAccessType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts every name that PermissionLevelTypeParser accepts, plus two free/busy levels,
	/// "FreeBusyTimeOnly" and "FreeBusyTimeAndSubjectAndLocation". Passing either of those two to
	/// PermissionLevelTypeParser throws.
	/// </summary>
	internal class CalendarPermissionLevelTypeParser {
		public static CalendarPermissionLevelType Parse(string p0) {
			switch (p0) {
				case "None": return CalendarPermissionLevelType.None;
				case "Owner": return CalendarPermissionLevelType.Owner;
				case "PublishingEditor": return CalendarPermissionLevelType.PublishingEditor;
				case "Editor": return CalendarPermissionLevelType.Editor;
				case "PublishingAuthor": return CalendarPermissionLevelType.PublishingAuthor;
				case "Author": return CalendarPermissionLevelType.Author;
				// "NoneditingAuthor" has a lower-case "e" after "None"; "NonEditingAuthor" does
				// not match and throws.
				case "NoneditingAuthor": return CalendarPermissionLevelType.NoneditingAuthor;
				case "Reviewer": return CalendarPermissionLevelType.Reviewer;
				case "Contributor": return CalendarPermissionLevelType.Contributor;
				case "FreeBusyTimeOnly": return CalendarPermissionLevelType.FreeBusyTimeOnly;
				case "FreeBusyTimeAndSubjectAndLocation": return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation;
				case "Custom": return CalendarPermissionLevelType.Custom;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionLevelType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps permission action scopes; exactly three values are accepted: "None", "Owned" and "All".
	/// </summary>
	internal class PermissionActionTypeParser {
		public static PermissionActionType Parse(string p0) {
			switch (p0) {
				case "None": return PermissionActionType.None;
				case "Owned": return PermissionActionType.Owned;
				case "All": return PermissionActionType.All;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionActionType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Only "None" and "FullDetails" are accepted. Unlike CalendarPermissionReadAccessTypeParser,
	/// this parser throws for "TimeOnly" and "TimeAndSubjectAndLocation".
	/// </summary>
	internal class PermissionReadAccessTypeParser {
		public static PermissionReadAccessType Parse(string p0) {
			switch (p0) {
				case "None": return PermissionReadAccessType.None;
				case "FullDetails": return PermissionReadAccessType.FullDetails;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionReadAccessType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Each of the ten accepted names is also accepted by CalendarPermissionLevelTypeParser, which
	/// maps it to the same-named member of a different enum.
	/// </summary>
	internal class PermissionLevelTypeParser {
		public static PermissionLevelType Parse(string p0) {
			switch (p0) {
				case "None": return PermissionLevelType.None;
				case "Owner": return PermissionLevelType.Owner;
				case "PublishingEditor": return PermissionLevelType.PublishingEditor;
				case "Editor": return PermissionLevelType.Editor;
				case "PublishingAuthor": return PermissionLevelType.PublishingAuthor;
				case "Author": return PermissionLevelType.Author;
				case "NoneditingAuthor": return PermissionLevelType.NoneditingAuthor;
				case "Reviewer": return PermissionLevelType.Reviewer;
				case "Contributor": return PermissionLevelType.Contributor;
				case "Custom": return PermissionLevelType.Custom;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionLevelType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps text-match modes to ContainmentModeType. Each label must equal the whole input, so
	/// "Prefixed" and "PrefixOnWords" never overlap.
	/// </summary>
	internal class ContainmentModeTypeParser {
		public static ContainmentModeType Parse(string p0) {
			switch (p0) {
				case "FullString": return ContainmentModeType.FullString;
				case "Prefixed": return ContainmentModeType.Prefixed;
				case "Substring": return ContainmentModeType.Substring;
				case "PrefixOnWords": return ContainmentModeType.PrefixOnWords;
				case "ExactPhrase": return ContainmentModeType.ExactPhrase;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ContainmentModeType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Combined comparison options arrive as single names rather than lists.
	/// "IgnoreCaseAndNonSpacingCharacters" is one value, while "IgnoreCase
	/// IgnoreNonSpacingCharacters" or a comma-joined pair throws. The suffixes differ between
	/// entries ("IgnoreNonSpacingCharacters" versus "LooseAndIgnoreNonSpace"), so each must be
	/// given exactly as written.
	/// </summary>
	internal class ContainmentComparisonTypeParser {
		public static ContainmentComparisonType Parse(string p0) {
			switch (p0) {
				case "Exact": return ContainmentComparisonType.Exact;
				case "IgnoreCase": return ContainmentComparisonType.IgnoreCase;
				case "IgnoreNonSpacingCharacters": return ContainmentComparisonType.IgnoreNonSpacingCharacters;
				case "Loose": return ContainmentComparisonType.Loose;
				case "IgnoreCaseAndNonSpacingCharacters": return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;
				case "LooseAndIgnoreCase": return ContainmentComparisonType.LooseAndIgnoreCase;
				case "LooseAndIgnoreNonSpace": return ContainmentComparisonType.LooseAndIgnoreNonSpace;
				case "LooseAndIgnoreCaseAndIgnoreNonSpace": return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ContainmentComparisonType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts the two traversal depths, "Shallow" and "Deep"; any other depth name throws.
	/// </summary>
	internal class SearchFolderTraversalTypeParser {
		public static SearchFolderTraversalType Parse(string p0) {
			switch (p0) {
				case "Shallow": return SearchFolderTraversalType.Shallow;
				case "Deep": return SearchFolderTraversalType.Deep;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'SearchFolderTraversalType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts three change kinds. "ReadFlagChange", which ItemsChoiceType2Parser accepts, throws
	/// here.
	/// </summary>
	internal class ItemsChoiceType1Parser {
		public static ItemsChoiceType1 Parse(string p0) {
			switch (p0) {
				case "Create": return ItemsChoiceType1.Create;
				case "Delete": return ItemsChoiceType1.Delete;
				case "Update": return ItemsChoiceType1.Update;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType1\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps notification event element names to ItemsChoiceType. Every name includes the "Event"
	/// suffix, so "NewMail" without it throws.
	/// </summary>
	internal class ItemsChoiceTypeParser {
		public static ItemsChoiceType Parse(string p0) {
			switch (p0) {
				case "CopiedEvent": return ItemsChoiceType.CopiedEvent;
				case "CreatedEvent": return ItemsChoiceType.CreatedEvent;
				case "DeletedEvent": return ItemsChoiceType.DeletedEvent;
				case "FreeBusyChangedEvent": return ItemsChoiceType.FreeBusyChangedEvent;
				case "ModifiedEvent": return ItemsChoiceType.ModifiedEvent;
				case "MovedEvent": return ItemsChoiceType.MovedEvent;
				case "NewMailEvent": return ItemsChoiceType.NewMailEvent;
				case "StatusEvent": return ItemsChoiceType.StatusEvent;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Accepts only "OK" and "Closed"; "OK" must be in upper case, so "Ok" throws.
	/// </summary>
	internal class ConnectionStatusTypeParser {
		public static ConnectionStatusType Parse(string p0) {
			switch (p0) {
				case "OK": return ConnectionStatusType.OK;
				case "Closed": return ConnectionStatusType.Closed;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ConnectionStatusType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps eight call state names one-to-one to PhoneCallStateType members.
	/// </summary>
	internal class PhoneCallStateTypeParser {
		public static PhoneCallStateType Parse(string p0) {
			switch (p0) {
				case "Idle": return PhoneCallStateType.Idle;
				case "Connecting": return PhoneCallStateType.Connecting;
				case "Alerted": return PhoneCallStateType.Alerted;
				case "Connected": return PhoneCallStateType.Connected;
				case "Disconnected": return PhoneCallStateType.Disconnected;
				case "Incoming": return PhoneCallStateType.Incoming;
				case "Transferring": return PhoneCallStateType.Transferring;
				case "Forwarding": return PhoneCallStateType.Forwarding;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'PhoneCallStateType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps connection failure causes. "None" is an accepted value in its own right, while an empty
	/// string throws.
	/// </summary>
	internal class ConnectionFailureCauseTypeParser {
		public static ConnectionFailureCauseType Parse(string p0) {
			switch (p0) {
				case "None": return ConnectionFailureCauseType.None;
				case "UserBusy": return ConnectionFailureCauseType.UserBusy;
				case "NoAnswer": return ConnectionFailureCauseType.NoAnswer;
				case "Unavailable": return ConnectionFailureCauseType.Unavailable;
				case "Other": return ConnectionFailureCauseType.Other;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ConnectionFailureCauseType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Mail tip kinds are parsed one name at a time. "All" is a single accepted value, and a space-
	/// or comma-separated list of names is not split, so it throws.
	/// </summary>
	internal class MailTipTypesParser {
		public static MailTipTypes Parse(string p0) {
			switch (p0) {
				case "All": return MailTipTypes.All;
				case "OutOfOfficeMessage": return MailTipTypes.OutOfOfficeMessage;
				case "MailboxFullStatus": return MailTipTypes.MailboxFullStatus;
				case "CustomMailTip": return MailTipTypes.CustomMailTip;
				case "ExternalMemberCount": return MailTipTypes.ExternalMemberCount;
				case "TotalMemberCount": return MailTipTypes.TotalMemberCount;
				case "MaxMessageSize": return MailTipTypes.MaxMessageSize;
				case "DeliveryRestriction": return MailTipTypes.DeliveryRestriction;
				case "ModerationStatus": return MailTipTypes.ModerationStatus;
				case "InvalidRecipient": return MailTipTypes.InvalidRecipient;
				case "Scope": return MailTipTypes.Scope;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'MailTipTypes\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps token kinds to ClientAccessTokenTypeType; the doubled "TypeType" in the enum name is
	/// part of its name and is spelled that way throughout.
	/// </summary>
	internal class ClientAccessTokenTypeTypeParser {
		public static ClientAccessTokenTypeType Parse(string p0) {
			switch (p0) {
				case "CallerIdentity": return ClientAccessTokenTypeType.CallerIdentity;
				case "ExtensionCallback": return ClientAccessTokenTypeType.ExtensionCallback;
				case "ScopedToken": return ClientAccessTokenTypeType.ScopedToken;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ClientAccessTokenTypeType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps group visibility names. "None" is one of the four accepted values.
	/// </summary>
	internal class FederatedDirectoryGroupTypeTypeParser {
		public static FederatedDirectoryGroupTypeType Parse(string p0) {
			switch (p0) {
				case "None": return FederatedDirectoryGroupTypeType.None;
				case "Private": return FederatedDirectoryGroupTypeType.Private;
				case "Secret": return FederatedDirectoryGroupTypeType.Secret;
				case "Public": return FederatedDirectoryGroupTypeType.Public;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'FederatedDirectoryGroupTypeType\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps out-of-office states. "Scheduled" is accepted alongside "Enabled" and "Disabled";
	/// anything else throws.
	/// </summary>
	internal class OofStateParser {
		public static OofState Parse(string p0) {
			switch (p0) {
				case "Disabled": return OofState.Disabled;
				case "Enabled": return OofState.Enabled;
				case "Scheduled": return OofState.Scheduled;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'OofState\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps external audience values: "None", "Known" and "All".
	/// </summary>
	internal class ExternalAudienceParser {
		public static ExternalAudience Parse(string p0) {
			switch (p0) {
				case "None": return ExternalAudience.None;
				case "Known": return ExternalAudience.Known;
				case "All": return ExternalAudience.All;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'ExternalAudience\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps the four suggestion grades by exact name.
	/// </summary>
	internal class SuggestionQualityParser {
		public static SuggestionQuality Parse(string p0) {
			switch (p0) {
				case "Excellent": return SuggestionQuality.Excellent;
				case "Good": return SuggestionQuality.Good;
				case "Fair": return SuggestionQuality.Fair;
				case "Poor": return SuggestionQuality.Poor;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'SuggestionQuality\'.", (object) p0));
			}
		}
	}

	/// <summary>
	/// Maps free/busy view kinds. Each "Merged" variant is its own value, so "FreeBusyMerged" never
	/// resolves to FreeBusy.
	/// </summary>
	internal class FreeBusyViewTypeParser {
		public static FreeBusyViewType Parse(string p0) {
			switch (p0) {
				case "None": return FreeBusyViewType.None;
				case "MergedOnly": return FreeBusyViewType.MergedOnly;
				case "FreeBusy": return FreeBusyViewType.FreeBusy;
				case "FreeBusyMerged": return FreeBusyViewType.FreeBusyMerged;
				case "Detailed": return FreeBusyViewType.Detailed;
				case "DetailedMerged": return FreeBusyViewType.DetailedMerged;
				default: throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value \'{0}\' to enum type \'FreeBusyViewType\'.", (object) p0));
			}
		}
	}
}
