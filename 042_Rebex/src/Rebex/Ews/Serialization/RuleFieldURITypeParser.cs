/*
 * Converts a rule field path string into a RuleFieldURIType member through one large switch. Paths
 * come in three prefixed groups, "Condition:", "Exception:" and "Action:", plus a few plain names
 * for whole-rule properties. The member name is the path with the colon removed, so
 * "Condition:IsNDR" becomes ConditionIsNDR. Matching is exact and case-sensitive, and any text not
 * listed, null included, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    /// <summary>
    /// Has no fields, so each call to Parse depends only on its argument.
    /// </summary>
    internal class RuleFieldURITypeParser
    {
        /// <summary>
        /// Returns the member for p0 or throws; there is no fallback value. For example,
        /// "Action:Delete" returns ActionDelete, while "Delete" alone matches no case, because the
        /// prefix is part of every grouped literal.
        /// </summary>
        public static RuleFieldURIType Parse(string p0) {
            // C# compares string cases with ordinal equality, so neither "condition:isndr" nor
            // "Condition: IsNDR" (with a space) matches. A null p0 matches no case and falls
            // through to the throw.
            switch (p0) { 
                // Plain names without a prefix map to members of the same name. "RuleId",
                // "DisplayName", "Priority", "IsNotSupported" and "Actions" come first, and
                // "IsEnabled", "IsInError", "Conditions" and "Exceptions" sit at the end of the
                // switch.
                case "RuleId": return RuleFieldURIType.RuleId; 
                case "DisplayName": return RuleFieldURIType.DisplayName; 
                case "Priority": return RuleFieldURIType.Priority; 
                case "IsNotSupported": return RuleFieldURIType.IsNotSupported; 
                // "Actions", the plural without a colon, is a different case from the "Action:"
                // paths; only the prefixed forms return the Action* members.
                case "Actions": return RuleFieldURIType.Actions; 
                // Condition group: each "Condition:X" returns ConditionX. A condition name without
                // a case here makes Parse throw, even if the enum has a member for it.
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
                // Acronyms stay upper case in both the path and the member: "Condition:IsNDR"
                // returns ConditionIsNDR, and "Condition:IsNdr" throws.
                case "Condition:IsNDR": return RuleFieldURIType.ConditionIsNDR;
                case "Condition:IsPermissionControlled": return RuleFieldURIType.ConditionIsPermissionControlled; 
                case "Condition:IsReadReceipt": return RuleFieldURIType.ConditionIsReadReceipt; 
                case "Condition:IsSigned": return RuleFieldURIType.ConditionIsSigned; 
                case "Condition:IsVoicemail": return RuleFieldURIType.ConditionIsVoicemail; 
                case "Condition:ItemClasses": return RuleFieldURIType.ConditionItemClasses; 
                case "Condition:MessageClassifications": return RuleFieldURIType.ConditionMessageClassifications; 
                case "Condition:NotSentToMe": return RuleFieldURIType.ConditionNotSentToMe; 
                // The four sent-to-me conditions differ only in wording ("SentCcMe",
                // "SentOnlyToMe", "SentToMe", "SentToOrCcMe"). Each maps to its own member, and
                // none is treated as a synonym of another.
                case "Condition:SentCcMe": return RuleFieldURIType.ConditionSentCcMe; 
                case "Condition:SentOnlyToMe": return RuleFieldURIType.ConditionSentOnlyToMe; 
                case "Condition:SentToAddresses": return RuleFieldURIType.ConditionSentToAddresses; 
                case "Condition:SentToMe": return RuleFieldURIType.ConditionSentToMe; 
                case "Condition:SentToOrCcMe": return RuleFieldURIType.ConditionSentToOrCcMe; 
                case "Condition:Sensitivity": return RuleFieldURIType.ConditionSensitivity; 
                // The range conditions return a field identifier only; this method reads no date
                // or size bounds.
                case "Condition:WithinDateRange": return RuleFieldURIType.ConditionWithinDateRange; 
                case "Condition:WithinSizeRange": return RuleFieldURIType.ConditionWithinSizeRange; 
                // Exception group: it repeats the condition names one for one with the
                // "Exception:" prefix and returns Exception* members. So
                // "Exception:HasAttachments" yields ExceptionHasAttachments, not
                // ConditionHasAttachments.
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
                // The acronym rule of the condition group holds here too: "Exception:IsNDR" must
                // keep NDR in upper case.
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
                // Action group: "Action:X" returns ActionX. The list holds thirteen actions, from
                // "Action:AssignCategories" to "Action:StopProcessingRules".
                case "Action:AssignCategories": return RuleFieldURIType.ActionAssignCategories; 
                case "Action:CopyToFolder": return RuleFieldURIType.ActionCopyToFolder; 
                // "Action:Delete" and "Action:PermanentDelete" are separate cases with separate
                // members. The shorter name does not match the longer one by prefix, since only
                // whole strings compare equal.
                case "Action:Delete": return RuleFieldURIType.ActionDelete; 
                case "Action:ForwardAsAttachmentToRecipients": return RuleFieldURIType.ActionForwardAsAttachmentToRecipients; 
                case "Action:ForwardToRecipients": return RuleFieldURIType.ActionForwardToRecipients; 
                case "Action:MarkImportance": return RuleFieldURIType.ActionMarkImportance; 
                case "Action:MarkAsRead": return RuleFieldURIType.ActionMarkAsRead;
                case "Action:MoveToFolder": return RuleFieldURIType.ActionMoveToFolder; 
                case "Action:PermanentDelete": return RuleFieldURIType.ActionPermanentDelete; 
                case "Action:RedirectToRecipients": return RuleFieldURIType.ActionRedirectToRecipients; 
                // "SMS" is upper case inside "Action:SendSMSAlertToRecipients"; any other casing
                // throws.
                case "Action:SendSMSAlertToRecipients": return RuleFieldURIType.ActionSendSMSAlertToRecipients; 
                case "Action:ServerReplyWithMessage": return RuleFieldURIType.ActionServerReplyWithMessage; 
                case "Action:StopProcessingRules": return RuleFieldURIType.ActionStopProcessingRules;
                // Whole-rule names appear again after the action group. Case order has no effect,
                // because every case returns directly and duplicate labels would not compile.
                case "IsEnabled": return RuleFieldURIType.IsEnabled; 
                case "IsInError": return RuleFieldURIType.IsInError; 
                // "Conditions" and "Exceptions" name the whole collections. They differ from any
                // single "Condition:" or "Exception:" path by the plural and the missing colon.
                case "Conditions": return RuleFieldURIType.Conditions; 
                case "Exceptions": return RuleFieldURIType.Exceptions; 
            } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'RuleFieldURIType\'.", p0)); }
    }
}
