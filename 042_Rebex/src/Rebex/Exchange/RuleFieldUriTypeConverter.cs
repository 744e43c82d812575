/*
 * Turns each of the 90 RuleFieldURIType values into the text that names a rule field in XML,
 * either by writing through an XmlWriter or by returning a string. The names fall into four kinds:
 * plain fields written unchanged, 34 Condition fields, 34 Exception fields and 13 Action fields.
 * For the last three kinds the enum name's leading word becomes a "Word:" prefix, so the text
 * cannot come from Enum.ToString and both methods list it explicitly. Write and ToXmlString repeat
 * the table independently, and each throws ArgumentOutOfRangeException for a value it has no case
 * for.
 */
namespace Rebex.Exchange {
    internal class RuleFieldUriTypeConverter {
        /// <summary>
        /// All members are static, so an instance holds no state and is not needed for either
        /// conversion.
        /// </summary>
        public RuleFieldUriTypeConverter() {
        }
        /// <summary>
        /// Writes text content at the writer's current position without opening an element or
        /// attribute, so the caller must already be inside one. If the value has no case, the
        /// method throws before it calls the writer, so nothing partial is written.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, RuleFieldURIType value) {
            RuleFieldURIType item = value;
            // The order of the cases has no effect on the result. C# rejects two case labels with
            // the same constant, so each listed member has a distinct underlying value.
            switch (item) {
                // The first five fields carry no prefix, so their text is identical to the member
                // name; for example, RuleId writes "RuleId".
                case RuleFieldURIType.RuleId:
                    writer.WriteValue("RuleId");
                    return;
                case RuleFieldURIType.DisplayName:
                    writer.WriteValue("DisplayName");
                    return;
                case RuleFieldURIType.Priority:
                    writer.WriteValue("Priority");
                    return;
                case RuleFieldURIType.IsNotSupported:
                    writer.WriteValue("IsNotSupported");
                    return;
                // Actions, in the plural and without a colon, is a separate value from the
                // Action-prefixed entries further down. It writes the bare word "Actions", while
                // for example ActionDelete writes "Action:Delete".
                case RuleFieldURIType.Actions:
                    writer.WriteValue("Actions");
                    return;
                // Condition entries drop the leading word from the member name and insert
                // "Condition:" in its place. ConditionCategories therefore writes
                // "Condition:Categories", and the text keeps the rest of the member name exactly,
                // including its casing.
                case RuleFieldURIType.ConditionCategories:
                    writer.WriteValue("Condition:Categories");
                    return;
                case RuleFieldURIType.ConditionContainsBodyStrings:
                    writer.WriteValue("Condition:ContainsBodyStrings");
                    return;
                case RuleFieldURIType.ConditionContainsHeaderStrings:
                    writer.WriteValue("Condition:ContainsHeaderStrings");
                    return;
                case RuleFieldURIType.ConditionContainsRecipientStrings:
                    writer.WriteValue("Condition:ContainsRecipientStrings");
                    return;
                case RuleFieldURIType.ConditionContainsSenderStrings:
                    writer.WriteValue("Condition:ContainsSenderStrings");
                    return;
                case RuleFieldURIType.ConditionContainsSubjectOrBodyStrings:
                    writer.WriteValue("Condition:ContainsSubjectOrBodyStrings");
                    return;
                case RuleFieldURIType.ConditionContainsSubjectStrings:
                    writer.WriteValue("Condition:ContainsSubjectStrings");
                    return;
                case RuleFieldURIType.ConditionFlaggedForAction:
                    writer.WriteValue("Condition:FlaggedForAction");
                    return;
                case RuleFieldURIType.ConditionFromAddresses:
                    writer.WriteValue("Condition:FromAddresses");
                    return;
                case RuleFieldURIType.ConditionFromConnectedAccounts:
                    writer.WriteValue("Condition:FromConnectedAccounts");
                    return;
                case RuleFieldURIType.ConditionHasAttachments:
                    writer.WriteValue("Condition:HasAttachments");
                    return;
                case RuleFieldURIType.ConditionImportance:
                    writer.WriteValue("Condition:Importance");
                    return;
                case RuleFieldURIType.ConditionIsApprovalRequest:
                    writer.WriteValue("Condition:IsApprovalRequest");
                    return;
                case RuleFieldURIType.ConditionIsAutomaticForward:
                    writer.WriteValue("Condition:IsAutomaticForward");
                    return;
                case RuleFieldURIType.ConditionIsAutomaticReply:
                    writer.WriteValue("Condition:IsAutomaticReply");
                    return;
                case RuleFieldURIType.ConditionIsEncrypted:
                    writer.WriteValue("Condition:IsEncrypted");
                    return;
                case RuleFieldURIType.ConditionIsMeetingRequest:
                    writer.WriteValue("Condition:IsMeetingRequest");
                    return;
                case RuleFieldURIType.ConditionIsMeetingResponse:
                    writer.WriteValue("Condition:IsMeetingResponse");
                    return;
                // The casing of the suffix is copied as written, so this entry writes
                // "Condition:IsNDR" in capitals. A different casing would give a different string.
                case RuleFieldURIType.ConditionIsNDR:
                    writer.WriteValue("Condition:IsNDR");
                    return;
                case RuleFieldURIType.ConditionIsPermissionControlled:
                    writer.WriteValue("Condition:IsPermissionControlled");
                    return;
                case RuleFieldURIType.ConditionIsReadReceipt:
                    writer.WriteValue("Condition:IsReadReceipt");
                    return;
                case RuleFieldURIType.ConditionIsSigned:
                    writer.WriteValue("Condition:IsSigned");
                    return;
                case RuleFieldURIType.ConditionIsVoicemail:
                    writer.WriteValue("Condition:IsVoicemail");
                    return;
                case RuleFieldURIType.ConditionItemClasses:
                    writer.WriteValue("Condition:ItemClasses");
                    return;
                case RuleFieldURIType.ConditionMessageClassifications:
                    writer.WriteValue("Condition:MessageClassifications");
                    return;
                case RuleFieldURIType.ConditionNotSentToMe:
                    writer.WriteValue("Condition:NotSentToMe");
                    return;
                case RuleFieldURIType.ConditionSentCcMe:
                    writer.WriteValue("Condition:SentCcMe");
                    return;
                case RuleFieldURIType.ConditionSentOnlyToMe:
                    writer.WriteValue("Condition:SentOnlyToMe");
                    return;
                case RuleFieldURIType.ConditionSentToAddresses:
                    writer.WriteValue("Condition:SentToAddresses");
                    return;
                case RuleFieldURIType.ConditionSentToMe:
                    writer.WriteValue("Condition:SentToMe");
                    return;
                // SentToOrCcMe, SentToMe, SentCcMe and SentOnlyToMe are four separate values with
                // four separate strings. Mapping one of them onto another would silently change
                // which field is named.
                case RuleFieldURIType.ConditionSentToOrCcMe:
                    writer.WriteValue("Condition:SentToOrCcMe");
                    return;
                case RuleFieldURIType.ConditionSensitivity:
                    writer.WriteValue("Condition:Sensitivity");
                    return;
                case RuleFieldURIType.ConditionWithinDateRange:
                    writer.WriteValue("Condition:WithinDateRange");
                    return;
                // This is the last of the 34 Condition entries; the block that follows repeats the
                // same 34 suffixes in the same order.
                case RuleFieldURIType.ConditionWithinSizeRange:
                    writer.WriteValue("Condition:WithinSizeRange");
                    return;
                // Exception entries use the same suffixes as the Condition block, in the same
                // order, with "Exception:" in place of "Condition:". ExceptionCategories therefore
                // writes "Exception:Categories". Keeping the two blocks aligned line for line
                // makes it easy to see when one has an entry the other lacks.
                case RuleFieldURIType.ExceptionCategories:
                    writer.WriteValue("Exception:Categories");
                    return;
                case RuleFieldURIType.ExceptionContainsBodyStrings:
                    writer.WriteValue("Exception:ContainsBodyStrings");
                    return;
                case RuleFieldURIType.ExceptionContainsHeaderStrings:
                    writer.WriteValue("Exception:ContainsHeaderStrings");
                    return;
                case RuleFieldURIType.ExceptionContainsRecipientStrings:
                    writer.WriteValue("Exception:ContainsRecipientStrings");
                    return;
                case RuleFieldURIType.ExceptionContainsSenderStrings:
                    writer.WriteValue("Exception:ContainsSenderStrings");
                    return;
                case RuleFieldURIType.ExceptionContainsSubjectOrBodyStrings:
                    writer.WriteValue("Exception:ContainsSubjectOrBodyStrings");
                    return;
                case RuleFieldURIType.ExceptionContainsSubjectStrings:
                    writer.WriteValue("Exception:ContainsSubjectStrings");
                    return;
                case RuleFieldURIType.ExceptionFlaggedForAction:
                    writer.WriteValue("Exception:FlaggedForAction");
                    return;
                case RuleFieldURIType.ExceptionFromAddresses:
                    writer.WriteValue("Exception:FromAddresses");
                    return;
                case RuleFieldURIType.ExceptionFromConnectedAccounts:
                    writer.WriteValue("Exception:FromConnectedAccounts");
                    return;
                case RuleFieldURIType.ExceptionHasAttachments:
                    writer.WriteValue("Exception:HasAttachments");
                    return;
                case RuleFieldURIType.ExceptionImportance:
                    writer.WriteValue("Exception:Importance");
                    return;
                case RuleFieldURIType.ExceptionIsApprovalRequest:
                    writer.WriteValue("Exception:IsApprovalRequest");
                    return;
                case RuleFieldURIType.ExceptionIsAutomaticForward:
                    writer.WriteValue("Exception:IsAutomaticForward");
                    return;
                case RuleFieldURIType.ExceptionIsAutomaticReply:
                    writer.WriteValue("Exception:IsAutomaticReply");
                    return;
                case RuleFieldURIType.ExceptionIsEncrypted:
                    writer.WriteValue("Exception:IsEncrypted");
                    return;
                case RuleFieldURIType.ExceptionIsMeetingRequest:
                    writer.WriteValue("Exception:IsMeetingRequest");
                    return;
                case RuleFieldURIType.ExceptionIsMeetingResponse:
                    writer.WriteValue("Exception:IsMeetingResponse");
                    return;
                // Like its Condition counterpart, this entry keeps the capitalised suffix and
                // writes "Exception:IsNDR".
                case RuleFieldURIType.ExceptionIsNDR:
                    writer.WriteValue("Exception:IsNDR");
                    return;
                case RuleFieldURIType.ExceptionIsPermissionControlled:
                    writer.WriteValue("Exception:IsPermissionControlled");
                    return;
                case RuleFieldURIType.ExceptionIsReadReceipt:
                    writer.WriteValue("Exception:IsReadReceipt");
                    return;
                case RuleFieldURIType.ExceptionIsSigned:
                    writer.WriteValue("Exception:IsSigned");
                    return;
                case RuleFieldURIType.ExceptionIsVoicemail:
                    writer.WriteValue("Exception:IsVoicemail");
                    return;
                case RuleFieldURIType.ExceptionItemClasses:
                    writer.WriteValue("Exception:ItemClasses");
                    return;
                case RuleFieldURIType.ExceptionMessageClassifications:
                    writer.WriteValue("Exception:MessageClassifications");
                    return;
                case RuleFieldURIType.ExceptionNotSentToMe:
                    writer.WriteValue("Exception:NotSentToMe");
                    return;
                case RuleFieldURIType.ExceptionSentCcMe:
                    writer.WriteValue("Exception:SentCcMe");
                    return;
                case RuleFieldURIType.ExceptionSentOnlyToMe:
                    writer.WriteValue("Exception:SentOnlyToMe");
                    return;
                case RuleFieldURIType.ExceptionSentToAddresses:
                    writer.WriteValue("Exception:SentToAddresses");
                    return;
                case RuleFieldURIType.ExceptionSentToMe:
                    writer.WriteValue("Exception:SentToMe");
                    return;
                case RuleFieldURIType.ExceptionSentToOrCcMe:
                    writer.WriteValue("Exception:SentToOrCcMe");
                    return;
                case RuleFieldURIType.ExceptionSensitivity:
                    writer.WriteValue("Exception:Sensitivity");
                    return;
                case RuleFieldURIType.ExceptionWithinDateRange:
                    writer.WriteValue("Exception:WithinDateRange");
                    return;
                // This is the last of the 34 Exception entries; the Action block that follows has
                // its own, shorter set of 13 suffixes.
                case RuleFieldURIType.ExceptionWithinSizeRange:
                    writer.WriteValue("Exception:WithinSizeRange");
                    return;
                // Action entries replace the leading word with "Action:". ActionAssignCategories
                // therefore writes "Action:AssignCategories", and
                // ActionForwardAsAttachmentToRecipients writes
                // "Action:ForwardAsAttachmentToRecipients".
                case RuleFieldURIType.ActionAssignCategories:
                    writer.WriteValue("Action:AssignCategories");
                    return;
                case RuleFieldURIType.ActionCopyToFolder:
                    writer.WriteValue("Action:CopyToFolder");
                    return;
                case RuleFieldURIType.ActionDelete:
                    writer.WriteValue("Action:Delete");
                    return;
                case RuleFieldURIType.ActionForwardAsAttachmentToRecipients:
                    writer.WriteValue("Action:ForwardAsAttachmentToRecipients");
                    return;
                case RuleFieldURIType.ActionForwardToRecipients:
                    writer.WriteValue("Action:ForwardToRecipients");
                    return;
                case RuleFieldURIType.ActionMarkImportance:
                    writer.WriteValue("Action:MarkImportance");
                    return;
                case RuleFieldURIType.ActionMarkAsRead:
                    writer.WriteValue("Action:MarkAsRead");
                    return;
                case RuleFieldURIType.ActionMoveToFolder:
                    writer.WriteValue("Action:MoveToFolder");
                    return;
                case RuleFieldURIType.ActionPermanentDelete:
                    writer.WriteValue("Action:PermanentDelete");
                    return;
                case RuleFieldURIType.ActionRedirectToRecipients:
                    writer.WriteValue("Action:RedirectToRecipients");
                    return;
                // Writes "Action:SendSMSAlertToRecipients" with "SMS" in capitals, copied letter
                // for letter from the member name.
                case RuleFieldURIType.ActionSendSMSAlertToRecipients:
                    writer.WriteValue("Action:SendSMSAlertToRecipients");
                    return;
                case RuleFieldURIType.ActionServerReplyWithMessage:
                    writer.WriteValue("Action:ServerReplyWithMessage");
                    return;
                // StopProcessingRules is the last of the 13 Action entries.
                case RuleFieldURIType.ActionStopProcessingRules:
                    writer.WriteValue("Action:StopProcessingRules");
                    return;
                // The last four fields have no prefix and are written exactly as named; for
                // example, IsEnabled writes "IsEnabled".
                case RuleFieldURIType.IsEnabled:
                    writer.WriteValue("IsEnabled");
                    return;
                case RuleFieldURIType.IsInError:
                    writer.WriteValue("IsInError");
                    return;
                // Conditions and Exceptions, in the plural, write the bare words "Conditions" and
                // "Exceptions". They are not "Condition:" or "Exception:" entries.
                case RuleFieldURIType.Conditions:
                    writer.WriteValue("Conditions");
                    return;
                case RuleFieldURIType.Exceptions:
                    writer.WriteValue("Exceptions");
                    return;
                // Reached for a value with no case, such as an integer cast to RuleFieldURIType.
                // For (RuleFieldURIType)500 the message reads "Argument value '500' is out of
                // range of valid values.", because an undefined enum value formats as its number.
                // A defined member that is missing from this switch would appear by its enum name,
                // without a colon, rather than as XML text.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        /// <summary>
        /// Returns the same text that Write emits for each of the 90 values, without involving a
        /// writer. The result is never null, since every path either returns a literal or throws.
        /// </summary>
        public static string ToXmlString(RuleFieldURIType value) {
            RuleFieldURIType item = value;
            // This switch is a second, independent copy of the table in Write. A value added to or
            // respelled in one switch but not the other makes the two methods disagree, or leaves
            // one of them throwing.
            switch (item) {
                case RuleFieldURIType.RuleId:
                    return "RuleId";
                case RuleFieldURIType.DisplayName:
                    return "DisplayName";
                case RuleFieldURIType.Priority:
                    return "Priority";
                case RuleFieldURIType.IsNotSupported:
                    return "IsNotSupported";
                case RuleFieldURIType.Actions:
                    return "Actions";
                // The Condition block here must match Write's block string for string; for
                // example, ConditionIsAutomaticReply returns "Condition:IsAutomaticReply".
                case RuleFieldURIType.ConditionCategories:
                    return "Condition:Categories";
                case RuleFieldURIType.ConditionContainsBodyStrings:
                    return "Condition:ContainsBodyStrings";
                case RuleFieldURIType.ConditionContainsHeaderStrings:
                    return "Condition:ContainsHeaderStrings";
                case RuleFieldURIType.ConditionContainsRecipientStrings:
                    return "Condition:ContainsRecipientStrings";
                case RuleFieldURIType.ConditionContainsSenderStrings:
                    return "Condition:ContainsSenderStrings";
                case RuleFieldURIType.ConditionContainsSubjectOrBodyStrings:
                    return "Condition:ContainsSubjectOrBodyStrings";
                case RuleFieldURIType.ConditionContainsSubjectStrings:
                    return "Condition:ContainsSubjectStrings";
                case RuleFieldURIType.ConditionFlaggedForAction:
                    return "Condition:FlaggedForAction";
                case RuleFieldURIType.ConditionFromAddresses:
                    return "Condition:FromAddresses";
                case RuleFieldURIType.ConditionFromConnectedAccounts:
                    return "Condition:FromConnectedAccounts";
                case RuleFieldURIType.ConditionHasAttachments:
                    return "Condition:HasAttachments";
                case RuleFieldURIType.ConditionImportance:
                    return "Condition:Importance";
                case RuleFieldURIType.ConditionIsApprovalRequest:
                    return "Condition:IsApprovalRequest";
                case RuleFieldURIType.ConditionIsAutomaticForward:
                    return "Condition:IsAutomaticForward";
                case RuleFieldURIType.ConditionIsAutomaticReply:
                    return "Condition:IsAutomaticReply";
                case RuleFieldURIType.ConditionIsEncrypted:
                    return "Condition:IsEncrypted";
                case RuleFieldURIType.ConditionIsMeetingRequest:
                    return "Condition:IsMeetingRequest";
                case RuleFieldURIType.ConditionIsMeetingResponse:
                    return "Condition:IsMeetingResponse";
                case RuleFieldURIType.ConditionIsNDR:
                    return "Condition:IsNDR";
                case RuleFieldURIType.ConditionIsPermissionControlled:
                    return "Condition:IsPermissionControlled";
                case RuleFieldURIType.ConditionIsReadReceipt:
                    return "Condition:IsReadReceipt";
                case RuleFieldURIType.ConditionIsSigned:
                    return "Condition:IsSigned";
                case RuleFieldURIType.ConditionIsVoicemail:
                    return "Condition:IsVoicemail";
                case RuleFieldURIType.ConditionItemClasses:
                    return "Condition:ItemClasses";
                case RuleFieldURIType.ConditionMessageClassifications:
                    return "Condition:MessageClassifications";
                case RuleFieldURIType.ConditionNotSentToMe:
                    return "Condition:NotSentToMe";
                case RuleFieldURIType.ConditionSentCcMe:
                    return "Condition:SentCcMe";
                case RuleFieldURIType.ConditionSentOnlyToMe:
                    return "Condition:SentOnlyToMe";
                case RuleFieldURIType.ConditionSentToAddresses:
                    return "Condition:SentToAddresses";
                case RuleFieldURIType.ConditionSentToMe:
                    return "Condition:SentToMe";
                case RuleFieldURIType.ConditionSentToOrCcMe:
                    return "Condition:SentToOrCcMe";
                case RuleFieldURIType.ConditionSensitivity:
                    return "Condition:Sensitivity";
                case RuleFieldURIType.ConditionWithinDateRange:
                    return "Condition:WithinDateRange";
                case RuleFieldURIType.ConditionWithinSizeRange:
                    return "Condition:WithinSizeRange";
                // The Exception block uses the same 34 suffixes as the Condition block above, with
                // "Exception:" as the prefix.
                case RuleFieldURIType.ExceptionCategories:
                    return "Exception:Categories";
                case RuleFieldURIType.ExceptionContainsBodyStrings:
                    return "Exception:ContainsBodyStrings";
                case RuleFieldURIType.ExceptionContainsHeaderStrings:
                    return "Exception:ContainsHeaderStrings";
                case RuleFieldURIType.ExceptionContainsRecipientStrings:
                    return "Exception:ContainsRecipientStrings";
                case RuleFieldURIType.ExceptionContainsSenderStrings:
                    return "Exception:ContainsSenderStrings";
                case RuleFieldURIType.ExceptionContainsSubjectOrBodyStrings:
                    return "Exception:ContainsSubjectOrBodyStrings";
                case RuleFieldURIType.ExceptionContainsSubjectStrings:
                    return "Exception:ContainsSubjectStrings";
                case RuleFieldURIType.ExceptionFlaggedForAction:
                    return "Exception:FlaggedForAction";
                case RuleFieldURIType.ExceptionFromAddresses:
                    return "Exception:FromAddresses";
                case RuleFieldURIType.ExceptionFromConnectedAccounts:
                    return "Exception:FromConnectedAccounts";
                case RuleFieldURIType.ExceptionHasAttachments:
                    return "Exception:HasAttachments";
                case RuleFieldURIType.ExceptionImportance:
                    return "Exception:Importance";
                case RuleFieldURIType.ExceptionIsApprovalRequest:
                    return "Exception:IsApprovalRequest";
                case RuleFieldURIType.ExceptionIsAutomaticForward:
                    return "Exception:IsAutomaticForward";
                case RuleFieldURIType.ExceptionIsAutomaticReply:
                    return "Exception:IsAutomaticReply";
                case RuleFieldURIType.ExceptionIsEncrypted:
                    return "Exception:IsEncrypted";
                case RuleFieldURIType.ExceptionIsMeetingRequest:
                    return "Exception:IsMeetingRequest";
                case RuleFieldURIType.ExceptionIsMeetingResponse:
                    return "Exception:IsMeetingResponse";
                case RuleFieldURIType.ExceptionIsNDR:
                    return "Exception:IsNDR";
                case RuleFieldURIType.ExceptionIsPermissionControlled:
                    return "Exception:IsPermissionControlled";
                case RuleFieldURIType.ExceptionIsReadReceipt:
                    return "Exception:IsReadReceipt";
                case RuleFieldURIType.ExceptionIsSigned:
                    return "Exception:IsSigned";
                case RuleFieldURIType.ExceptionIsVoicemail:
                    return "Exception:IsVoicemail";
                case RuleFieldURIType.ExceptionItemClasses:
                    return "Exception:ItemClasses";
                case RuleFieldURIType.ExceptionMessageClassifications:
                    return "Exception:MessageClassifications";
                case RuleFieldURIType.ExceptionNotSentToMe:
                    return "Exception:NotSentToMe";
                case RuleFieldURIType.ExceptionSentCcMe:
                    return "Exception:SentCcMe";
                case RuleFieldURIType.ExceptionSentOnlyToMe:
                    return "Exception:SentOnlyToMe";
                case RuleFieldURIType.ExceptionSentToAddresses:
                    return "Exception:SentToAddresses";
                case RuleFieldURIType.ExceptionSentToMe:
                    return "Exception:SentToMe";
                case RuleFieldURIType.ExceptionSentToOrCcMe:
                    return "Exception:SentToOrCcMe";
                case RuleFieldURIType.ExceptionSensitivity:
                    return "Exception:Sensitivity";
                case RuleFieldURIType.ExceptionWithinDateRange:
                    return "Exception:WithinDateRange";
                case RuleFieldURIType.ExceptionWithinSizeRange:
                    return "Exception:WithinSizeRange";
                // The 13 Action entries return "Action:" followed by the rest of the member name;
                // for example, ActionPermanentDelete returns "Action:PermanentDelete".
                case RuleFieldURIType.ActionAssignCategories:
                    return "Action:AssignCategories";
                case RuleFieldURIType.ActionCopyToFolder:
                    return "Action:CopyToFolder";
                case RuleFieldURIType.ActionDelete:
                    return "Action:Delete";
                case RuleFieldURIType.ActionForwardAsAttachmentToRecipients:
                    return "Action:ForwardAsAttachmentToRecipients";
                case RuleFieldURIType.ActionForwardToRecipients:
                    return "Action:ForwardToRecipients";
                case RuleFieldURIType.ActionMarkImportance:
                    return "Action:MarkImportance";
                case RuleFieldURIType.ActionMarkAsRead:
                    return "Action:MarkAsRead";
                case RuleFieldURIType.ActionMoveToFolder:
                    return "Action:MoveToFolder";
                case RuleFieldURIType.ActionPermanentDelete:
                    return "Action:PermanentDelete";
                case RuleFieldURIType.ActionRedirectToRecipients:
                    return "Action:RedirectToRecipients";
                case RuleFieldURIType.ActionSendSMSAlertToRecipients:
                    return "Action:SendSMSAlertToRecipients";
                case RuleFieldURIType.ActionServerReplyWithMessage:
                    return "Action:ServerReplyWithMessage";
                case RuleFieldURIType.ActionStopProcessingRules:
                    return "Action:StopProcessingRules";
                // These four unprefixed fields return their member names unchanged, just as Write
                // emits them.
                case RuleFieldURIType.IsEnabled:
                    return "IsEnabled";
                case RuleFieldURIType.IsInError:
                    return "IsInError";
                case RuleFieldURIType.Conditions:
                    return "Conditions";
                case RuleFieldURIType.Exceptions:
                    return "Exceptions";
                default:
                    // Throws the same exception type and message as Write for an unhandled value,
                    // so a bad value fails the same way on either path.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
