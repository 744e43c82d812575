/*
 * Turns a text value into the matching RuleFieldURIType member through one static Parse method,
 * and keeps no state between calls, so calls can come in any order. Matching is an exact,
 * case-sensitive comparison against fixed strings, with no trimming, prefix matching or fallback.
 * Names with a "Condition:", "Exception:" or "Action:" prefix map to the member spelled with the
 * colon removed, and plain names map to the member of the same spelling. Any input not listed,
 * null included, ends in an InvalidOperationException rather than a default member, so callers get
 * either an exact match or an exception.
 */
namespace Rebex.Net.Ews
{
    using System;

    /// <summary>
    /// Has no fields, so the static Parse keeps no state and can be called from anywhere without
    /// setup.
    /// </summary>
    internal class RuleFieldURITypeParser
    {
        /// <summary>
        /// Returns the member whose case label equals value exactly, otherwise throws; it never
        /// returns a fallback member, so every string the caller may see needs its own case label
        /// here.
        /// </summary>
        public static RuleFieldURIType Parse(string value)
        {
            // A C# switch on a string compares with ordinal string equality, so "ruleid" or "
            // RuleId" with a leading space does not match and goes to default; a null value
            // matches no label and also goes to default.
            switch (value)
            {
                // Plain names without a prefix map to the member of the same spelling, for example
                // "RuleId" returns RuleFieldURIType.RuleId.
                case "RuleId":
                    return RuleFieldURIType.RuleId;
                case "DisplayName":
                    return RuleFieldURIType.DisplayName;
                case "Priority":
                    return RuleFieldURIType.Priority;
                case "IsNotSupported":
                    return RuleFieldURIType.IsNotSupported;
                // "Actions" in the plural, without a colon, is a separate label from every
                // "Action:" name below, and it returns a separate member.
                case "Actions":
                    return RuleFieldURIType.Actions;
                // For prefixed names the member is the prefix and suffix joined without the colon:
                // "Condition:Categories" returns ConditionCategories. The joined form is not
                // accepted as input, so "ConditionCategories" goes to default and throws.
                case "Condition:Categories":
                    return RuleFieldURIType.ConditionCategories;
                case "Condition:ContainsBodyStrings":
                    return RuleFieldURIType.ConditionContainsBodyStrings;
                case "Condition:ContainsHeaderStrings":
                    return RuleFieldURIType.ConditionContainsHeaderStrings;
                case "Condition:ContainsRecipientStrings":
                    return RuleFieldURIType.ConditionContainsRecipientStrings;
                case "Condition:ContainsSenderStrings":
                    return RuleFieldURIType.ConditionContainsSenderStrings;
                case "Condition:ContainsSubjectOrBodyStrings":
                    return RuleFieldURIType.ConditionContainsSubjectOrBodyStrings;
                case "Condition:ContainsSubjectStrings":
                    return RuleFieldURIType.ConditionContainsSubjectStrings;
                case "Condition:FlaggedForAction":
                    return RuleFieldURIType.ConditionFlaggedForAction;
                case "Condition:FromAddresses":
                    return RuleFieldURIType.ConditionFromAddresses;
                case "Condition:FromConnectedAccounts":
                    return RuleFieldURIType.ConditionFromConnectedAccounts;
                case "Condition:HasAttachments":
                    return RuleFieldURIType.ConditionHasAttachments;
                case "Condition:Importance":
                    return RuleFieldURIType.ConditionImportance;
                case "Condition:IsApprovalRequest":
                    return RuleFieldURIType.ConditionIsApprovalRequest;
                case "Condition:IsAutomaticForward":
                    return RuleFieldURIType.ConditionIsAutomaticForward;
                case "Condition:IsAutomaticReply":
                    return RuleFieldURIType.ConditionIsAutomaticReply;
                case "Condition:IsEncrypted":
                    return RuleFieldURIType.ConditionIsEncrypted;
                case "Condition:IsMeetingRequest":
                    return RuleFieldURIType.ConditionIsMeetingRequest;
                case "Condition:IsMeetingResponse":
                    return RuleFieldURIType.ConditionIsMeetingResponse;
                // The suffix must keep its exact capitals: "Condition:IsNDR" matches, but
                // "Condition:IsNdr" goes to default because the comparison is case-sensitive.
                case "Condition:IsNDR":
                    return RuleFieldURIType.ConditionIsNDR;
                case "Condition:IsPermissionControlled":
                    return RuleFieldURIType.ConditionIsPermissionControlled;
                case "Condition:IsReadReceipt":
                    return RuleFieldURIType.ConditionIsReadReceipt;
                case "Condition:IsSigned":
                    return RuleFieldURIType.ConditionIsSigned;
                case "Condition:IsVoicemail":
                    return RuleFieldURIType.ConditionIsVoicemail;
                case "Condition:ItemClasses":
                    return RuleFieldURIType.ConditionItemClasses;
                case "Condition:MessageClassifications":
                    return RuleFieldURIType.ConditionMessageClassifications;
                case "Condition:NotSentToMe":
                    return RuleFieldURIType.ConditionNotSentToMe;
                case "Condition:SentCcMe":
                    return RuleFieldURIType.ConditionSentCcMe;
                case "Condition:SentOnlyToMe":
                    return RuleFieldURIType.ConditionSentOnlyToMe;
                case "Condition:SentToAddresses":
                    return RuleFieldURIType.ConditionSentToAddresses;
                case "Condition:SentToMe":
                    return RuleFieldURIType.ConditionSentToMe;
                case "Condition:SentToOrCcMe":
                    return RuleFieldURIType.ConditionSentToOrCcMe;
                case "Condition:Sensitivity":
                    return RuleFieldURIType.ConditionSensitivity;
                case "Condition:WithinDateRange":
                    return RuleFieldURIType.ConditionWithinDateRange;
                case "Condition:WithinSizeRange":
                    return RuleFieldURIType.ConditionWithinSizeRange;
                // Each "Exception:" label uses the same suffix as a "Condition:" label above it
                // and maps to the member starting with Exception instead of Condition, for example
                // "Exception:Categories" returns ExceptionCategories. A new suffix added to one
                // group is not picked up by the other unless it gets its own case.
                case "Exception:Categories":
                    return RuleFieldURIType.ExceptionCategories;
                case "Exception:ContainsBodyStrings":
                    return RuleFieldURIType.ExceptionContainsBodyStrings;
                case "Exception:ContainsHeaderStrings":
                    return RuleFieldURIType.ExceptionContainsHeaderStrings;
                case "Exception:ContainsRecipientStrings":
                    return RuleFieldURIType.ExceptionContainsRecipientStrings;
                case "Exception:ContainsSenderStrings":
                    return RuleFieldURIType.ExceptionContainsSenderStrings;
                case "Exception:ContainsSubjectOrBodyStrings":
                    return RuleFieldURIType.ExceptionContainsSubjectOrBodyStrings;
                case "Exception:ContainsSubjectStrings":
                    return RuleFieldURIType.ExceptionContainsSubjectStrings;
                case "Exception:FlaggedForAction":
                    return RuleFieldURIType.ExceptionFlaggedForAction;
                case "Exception:FromAddresses":
                    return RuleFieldURIType.ExceptionFromAddresses;
                case "Exception:FromConnectedAccounts":
                    return RuleFieldURIType.ExceptionFromConnectedAccounts;
                case "Exception:HasAttachments":
                    return RuleFieldURIType.ExceptionHasAttachments;
                case "Exception:Importance":
                    return RuleFieldURIType.ExceptionImportance;
                case "Exception:IsApprovalRequest":
                    return RuleFieldURIType.ExceptionIsApprovalRequest;
                case "Exception:IsAutomaticForward":
                    return RuleFieldURIType.ExceptionIsAutomaticForward;
                case "Exception:IsAutomaticReply":
                    return RuleFieldURIType.ExceptionIsAutomaticReply;
                case "Exception:IsEncrypted":
                    return RuleFieldURIType.ExceptionIsEncrypted;
                case "Exception:IsMeetingRequest":
                    return RuleFieldURIType.ExceptionIsMeetingRequest;
                case "Exception:IsMeetingResponse":
                    return RuleFieldURIType.ExceptionIsMeetingResponse;
                case "Exception:IsNDR":
                    return RuleFieldURIType.ExceptionIsNDR;
                case "Exception:IsPermissionControlled":
                    return RuleFieldURIType.ExceptionIsPermissionControlled;
                case "Exception:IsReadReceipt":
                    return RuleFieldURIType.ExceptionIsReadReceipt;
                case "Exception:IsSigned":
                    return RuleFieldURIType.ExceptionIsSigned;
                case "Exception:IsVoicemail":
                    return RuleFieldURIType.ExceptionIsVoicemail;
                case "Exception:ItemClasses":
                    return RuleFieldURIType.ExceptionItemClasses;
                case "Exception:MessageClassifications":
                    return RuleFieldURIType.ExceptionMessageClassifications;
                case "Exception:NotSentToMe":
                    return RuleFieldURIType.ExceptionNotSentToMe;
                case "Exception:SentCcMe":
                    return RuleFieldURIType.ExceptionSentCcMe;
                case "Exception:SentOnlyToMe":
                    return RuleFieldURIType.ExceptionSentOnlyToMe;
                case "Exception:SentToAddresses":
                    return RuleFieldURIType.ExceptionSentToAddresses;
                case "Exception:SentToMe":
                    return RuleFieldURIType.ExceptionSentToMe;
                case "Exception:SentToOrCcMe":
                    return RuleFieldURIType.ExceptionSentToOrCcMe;
                case "Exception:Sensitivity":
                    return RuleFieldURIType.ExceptionSensitivity;
                case "Exception:WithinDateRange":
                    return RuleFieldURIType.ExceptionWithinDateRange;
                case "Exception:WithinSizeRange":
                    return RuleFieldURIType.ExceptionWithinSizeRange;
                // The action group uses the singular prefix "Action:", so "Actions:Delete" matches
                // nothing and throws, while "Action:Delete" returns ActionDelete.
                case "Action:AssignCategories":
                    return RuleFieldURIType.ActionAssignCategories;
                case "Action:CopyToFolder":
                    return RuleFieldURIType.ActionCopyToFolder;
                case "Action:Delete":
                    return RuleFieldURIType.ActionDelete;
                case "Action:ForwardAsAttachmentToRecipients":
                    return RuleFieldURIType.ActionForwardAsAttachmentToRecipients;
                case "Action:ForwardToRecipients":
                    return RuleFieldURIType.ActionForwardToRecipients;
                case "Action:MarkImportance":
                    return RuleFieldURIType.ActionMarkImportance;
                case "Action:MarkAsRead":
                    return RuleFieldURIType.ActionMarkAsRead;
                case "Action:MoveToFolder":
                    return RuleFieldURIType.ActionMoveToFolder;
                case "Action:PermanentDelete":
                    return RuleFieldURIType.ActionPermanentDelete;
                case "Action:RedirectToRecipients":
                    return RuleFieldURIType.ActionRedirectToRecipients;
                // Here too the letters must match exactly: "Action:SendSmsAlertToRecipients"
                // throws, and only "Action:SendSMSAlertToRecipients" returns
                // ActionSendSMSAlertToRecipients.
                case "Action:SendSMSAlertToRecipients":
                    return RuleFieldURIType.ActionSendSMSAlertToRecipients;
                case "Action:ServerReplyWithMessage":
                    return RuleFieldURIType.ActionServerReplyWithMessage;
                case "Action:StopProcessingRules":
                    return RuleFieldURIType.ActionStopProcessingRules;
                // These plain names come after the prefixed groups, but the order of case labels
                // does not change any result, because all labels are distinct constants and at
                // most one can match.
                case "IsEnabled":
                    return RuleFieldURIType.IsEnabled;
                case "IsInError":
                    return RuleFieldURIType.IsInError;
                // "Conditions" and "Exceptions" without a colon are whole names in their own right
                // and return the collection members, not any ConditionX or ExceptionX member.
                case "Conditions":
                    return RuleFieldURIType.Conditions;
                case "Exceptions":
                    return RuleFieldURIType.Exceptions;
                // Reached for null, the empty string, wrong letter case, extra whitespace and any
                // name with no label, so unknown input is never silently mapped to some member.
                default:
                    // The rejected value and the target type name are formatted into the message,
                    // so a failure shows which string could not be mapped.
                    throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'RuleFieldURIType'.", value));
            }
        }
    }
}
