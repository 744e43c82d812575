/*
 * Translates the enum fbjdz into text tokens, which WriteValue writes to an XmlWriter and
 * ToValueString returns. The 90 cases fall into four runs: nine tokens with no prefix, 34 with a
 * "Condition:" prefix, the same 34 names again with an "Exception:" prefix, and 13 with an
 * "Action:" prefix. The prefix and colon are part of each literal, so nothing here joins or splits
 * them. Both switches must list the same members with the same text; a member present in only one
 * makes the methods disagree, and a missing member throws ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    /// <summary>
    /// Holds no fields and exposes only static methods, so there is no instance state to set up,
    /// and the two methods can be called in any order.
    /// </summary>
    class RuleFieldSerializer
    {
        /// <summary>
        /// Emits exactly one token per call, as text at the writer's current position; the caller
        /// chooses the element or attribute that receives it. Example: fbjdz.tcvtp writes
        /// Condition:FromAddresses. The writer is used only inside a matching case, so a rejected
        /// value throws before any text is emitted.
        /// </summary>
        public static void WriteValue(XmlWriter writer, fbjdz value)
        {
            // Case order carries no meaning here. A switch on an enum matches by value, so cases
            // can be regrouped without changing output, as long as no member is listed twice,
            // which the compiler rejects.
            switch (value)
            {
                // ygpsx opens the first run of tokens without a prefix: RuleId, DisplayName,
                // Priority, IsNotSupported and Actions.
                case fbjdz.ygpsx:
                    writer.WriteValue("RuleId");
                    break;
                case fbjdz.rofcn:
                    writer.WriteValue("DisplayName");
                    break;
                case fbjdz.drngq:
                    writer.WriteValue("Priority");
                    break;
                case fbjdz.tucnh:
                    writer.WriteValue("IsNotSupported");
                    break;
                // tdmth gives the plural Actions with no colon. It is a separate token from the
                // thirteen Action: entries further down, and "Actions".StartsWith("Action:") is
                // false.
                case fbjdz.tdmth:
                    writer.WriteValue("Actions");
                    break;
                // From ekufh to paaqz every token begins with Condition:. The part after the colon
                // reappears word for word in the Exception: run below, in the same sequence, so a
                // name added to one run is usually matched in the other.
                case fbjdz.ekufh:
                    writer.WriteValue("Condition:Categories");
                    break;
                case fbjdz.tuged:
                    writer.WriteValue("Condition:ContainsBodyStrings");
                    break;
                case fbjdz.qexyt:
                    writer.WriteValue("Condition:ContainsHeaderStrings");
                    break;
                case fbjdz.nkwmv:
                    writer.WriteValue("Condition:ContainsRecipientStrings");
                    break;
                case fbjdz.iovtr:
                    writer.WriteValue("Condition:ContainsSenderStrings");
                    break;
                case fbjdz.lcizf:
                    writer.WriteValue("Condition:ContainsSubjectOrBodyStrings");
                    break;
                case fbjdz.ngkjv:
                    writer.WriteValue("Condition:ContainsSubjectStrings");
                    break;
                case fbjdz.bpqms:
                    writer.WriteValue("Condition:FlaggedForAction");
                    break;
                case fbjdz.tcvtp:
                    writer.WriteValue("Condition:FromAddresses");
                    break;
                case fbjdz.dnjni:
                    writer.WriteValue("Condition:FromConnectedAccounts");
                    break;
                case fbjdz.mndtt:
                    writer.WriteValue("Condition:HasAttachments");
                    break;
                case fbjdz.fwllk:
                    writer.WriteValue("Condition:Importance");
                    break;
                case fbjdz.hbzvo:
                    writer.WriteValue("Condition:IsApprovalRequest");
                    break;
                case fbjdz.aqfho:
                    writer.WriteValue("Condition:IsAutomaticForward");
                    break;
                case fbjdz.hypbv:
                    writer.WriteValue("Condition:IsAutomaticReply");
                    break;
                case fbjdz.wyrfu:
                    writer.WriteValue("Condition:IsEncrypted");
                    break;
                case fbjdz.cnoud:
                    writer.WriteValue("Condition:IsMeetingRequest");
                    break;
                case fbjdz.yeknm:
                    writer.WriteValue("Condition:IsMeetingResponse");
                    break;
                // Acronyms keep their casing inside the literal, so fbjdz.rcjjg writes
                // Condition:IsNDR, not IsNdr. The same holds for SMS in
                // Action:SendSMSAlertToRecipients.
                case fbjdz.rcjjg:
                    writer.WriteValue("Condition:IsNDR");
                    break;
                case fbjdz.ixoxg:
                    writer.WriteValue("Condition:IsPermissionControlled");
                    break;
                case fbjdz.spohv:
                    writer.WriteValue("Condition:IsReadReceipt");
                    break;
                case fbjdz.xgokt:
                    writer.WriteValue("Condition:IsSigned");
                    break;
                case fbjdz.tzpue:
                    writer.WriteValue("Condition:IsVoicemail");
                    break;
                case fbjdz.rxiiz:
                    writer.WriteValue("Condition:ItemClasses");
                    break;
                case fbjdz.vrwzj:
                    writer.WriteValue("Condition:MessageClassifications");
                    break;
                case fbjdz.wdniy:
                    writer.WriteValue("Condition:NotSentToMe");
                    break;
                // SentCcMe, SentOnlyToMe, SentToMe and SentToOrCcMe are four distinct tokens that
                // differ only in the middle. Each has its own member, so swapping two member names
                // changes the emitted text without raising any error.
                case fbjdz.rltqy:
                    writer.WriteValue("Condition:SentCcMe");
                    break;
                case fbjdz.yqtlt:
                    writer.WriteValue("Condition:SentOnlyToMe");
                    break;
                case fbjdz.qgyuz:
                    writer.WriteValue("Condition:SentToAddresses");
                    break;
                case fbjdz.endjq:
                    writer.WriteValue("Condition:SentToMe");
                    break;
                case fbjdz.vmpqb:
                    writer.WriteValue("Condition:SentToOrCcMe");
                    break;
                case fbjdz.yrwzn:
                    writer.WriteValue("Condition:Sensitivity");
                    break;
                case fbjdz.hphav:
                    writer.WriteValue("Condition:WithinDateRange");
                    break;
                // paaqz closes the condition run with Condition:WithinSizeRange, and the next case
                // starts the exception run.
                case fbjdz.paaqz:
                    writer.WriteValue("Condition:WithinSizeRange");
                    break;
                // The exception run starts here and holds the same 34 names as the condition run,
                // in the same order, behind Exception:. ekufh and usgqn both end in Categories but
                // are distinct members of fbjdz, and nothing here converts one into the other.
                case fbjdz.usgqn:
                    writer.WriteValue("Exception:Categories");
                    break;
                case fbjdz.vwfwo:
                    writer.WriteValue("Exception:ContainsBodyStrings");
                    break;
                case fbjdz.hyaua:
                    writer.WriteValue("Exception:ContainsHeaderStrings");
                    break;
                case fbjdz.zvbbs:
                    writer.WriteValue("Exception:ContainsRecipientStrings");
                    break;
                case fbjdz.sbmmr:
                    writer.WriteValue("Exception:ContainsSenderStrings");
                    break;
                case fbjdz.kwnnr:
                    writer.WriteValue("Exception:ContainsSubjectOrBodyStrings");
                    break;
                case fbjdz.kszbh:
                    writer.WriteValue("Exception:ContainsSubjectStrings");
                    break;
                // ricli writes Exception:FlaggedForAction, the counterpart of bpqms in the
                // condition run. The token names the field only; no ukonu value is involved here.
                case fbjdz.ricli:
                    writer.WriteValue("Exception:FlaggedForAction");
                    break;
                case fbjdz.boqsj:
                    writer.WriteValue("Exception:FromAddresses");
                    break;
                case fbjdz.ddylg:
                    writer.WriteValue("Exception:FromConnectedAccounts");
                    break;
                case fbjdz.fdcdq:
                    writer.WriteValue("Exception:HasAttachments");
                    break;
                case fbjdz.rdnsz:
                    writer.WriteValue("Exception:Importance");
                    break;
                case fbjdz.qkzdn:
                    writer.WriteValue("Exception:IsApprovalRequest");
                    break;
                case fbjdz.mvxuq:
                    writer.WriteValue("Exception:IsAutomaticForward");
                    break;
                case fbjdz.dovdr:
                    writer.WriteValue("Exception:IsAutomaticReply");
                    break;
                case fbjdz.socau:
                    writer.WriteValue("Exception:IsEncrypted");
                    break;
                case fbjdz.pwfpg:
                    writer.WriteValue("Exception:IsMeetingRequest");
                    break;
                case fbjdz.hblho:
                    writer.WriteValue("Exception:IsMeetingResponse");
                    break;
                // Trace: WriteValue(writer, fbjdz.zpebi) matches this case, writes Exception:IsNDR
                // and leaves the switch at break, so no other case runs.
                case fbjdz.zpebi:
                    writer.WriteValue("Exception:IsNDR");
                    break;
                case fbjdz.zwebw:
                    writer.WriteValue("Exception:IsPermissionControlled");
                    break;
                case fbjdz.dajwg:
                    writer.WriteValue("Exception:IsReadReceipt");
                    break;
                case fbjdz.rdden:
                    writer.WriteValue("Exception:IsSigned");
                    break;
                case fbjdz.zuump:
                    writer.WriteValue("Exception:IsVoicemail");
                    break;
                case fbjdz.oagfl:
                    writer.WriteValue("Exception:ItemClasses");
                    break;
                case fbjdz.ypodp:
                    writer.WriteValue("Exception:MessageClassifications");
                    break;
                case fbjdz.lbuin:
                    writer.WriteValue("Exception:NotSentToMe");
                    break;
                case fbjdz.cavsu:
                    writer.WriteValue("Exception:SentCcMe");
                    break;
                case fbjdz.qpvci:
                    writer.WriteValue("Exception:SentOnlyToMe");
                    break;
                case fbjdz.sgfsw:
                    writer.WriteValue("Exception:SentToAddresses");
                    break;
                case fbjdz.ckcdq:
                    writer.WriteValue("Exception:SentToMe");
                    break;
                case fbjdz.mdnie:
                    writer.WriteValue("Exception:SentToOrCcMe");
                    break;
                case fbjdz.olgws:
                    writer.WriteValue("Exception:Sensitivity");
                    break;
                case fbjdz.uvcpb:
                    writer.WriteValue("Exception:WithinDateRange");
                    break;
                // klfzs closes the exception run; its Exception:WithinSizeRange pairs with paaqz's
                // Condition:WithinSizeRange.
                case fbjdz.klfzs:
                    writer.WriteValue("Exception:WithinSizeRange");
                    break;
                // The action run begins here: thirteen tokens, from nkwwx to tpqxd, all with the
                // singular Action: prefix.
                case fbjdz.nkwwx:
                    writer.WriteValue("Action:AssignCategories");
                    break;
                case fbjdz.byvym:
                    writer.WriteValue("Action:CopyToFolder");
                    break;
                case fbjdz.hsifx:
                    writer.WriteValue("Action:Delete");
                    break;
                case fbjdz.skndh:
                    writer.WriteValue("Action:ForwardAsAttachmentToRecipients");
                    break;
                case fbjdz.tuwge:
                    writer.WriteValue("Action:ForwardToRecipients");
                    break;
                // Action:MarkImportance comes before Action:MarkAsRead, breaking alphabetical
                // order. Because matching is by value, this ordering has no effect on output.
                case fbjdz.bjefk:
                    writer.WriteValue("Action:MarkImportance");
                    break;
                case fbjdz.atkzq:
                    writer.WriteValue("Action:MarkAsRead");
                    break;
                case fbjdz.rnawh:
                    writer.WriteValue("Action:MoveToFolder");
                    break;
                // opdus writes Action:PermanentDelete, while hsifx writes Action:Delete. Each
                // member maps to exactly one token, and neither falls back to the other.
                case fbjdz.opdus:
                    writer.WriteValue("Action:PermanentDelete");
                    break;
                case fbjdz.cgyii:
                    writer.WriteValue("Action:RedirectToRecipients");
                    break;
                case fbjdz.vyzsr:
                    writer.WriteValue("Action:SendSMSAlertToRecipients");
                    break;
                case fbjdz.szozc:
                    writer.WriteValue("Action:ServerReplyWithMessage");
                    break;
                // tpqxd writes Action:StopProcessingRules, the last entry of the action run.
                case fbjdz.tpqxd:
                    writer.WriteValue("Action:StopProcessingRules");
                    break;
                // The last four tokens without a prefix follow the action run: IsEnabled,
                // IsInError, Conditions and Exceptions.
                case fbjdz.cixtu:
                    writer.WriteValue("IsEnabled");
                    break;
                case fbjdz.pdwan:
                    writer.WriteValue("IsInError");
                    break;
                // hlwvt and noyav give the plural Conditions and Exceptions with no colon. They
                // are distinct from every Condition: and Exception: token above.
                case fbjdz.hlwvt:
                    writer.WriteValue("Conditions");
                    break;
                case fbjdz.noyav:
                    writer.WriteValue("Exceptions");
                    break;
                // Reached for any fbjdz value without a case, including a number cast to the enum.
                // The exception names the parameter value and carries the message built by
                // bhyyi.koaov.
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the token instead of writing it, for callers that need the text itself. For each
        /// accepted member the result equals what WriteValue writes; for example, fbjdz.skndh gives
        /// "Action:ForwardAsAttachmentToRecipients". The result is never null or empty for an
        /// accepted value, since every case returns a non-empty literal.
        /// </summary>
        public static string ToValueString(fbjdz value)
        {
            // This switch is a second copy of the table in WriteValue rather than a call into it,
            // so a literal edited in one method must be edited in the other to keep both outputs
            // equal.
            switch (value)
            {
                case fbjdz.ygpsx:
                    return "RuleId";
                case fbjdz.rofcn:
                    return "DisplayName";
                case fbjdz.drngq:
                    return "Priority";
                case fbjdz.tucnh:
                    return "IsNotSupported";
                case fbjdz.tdmth:
                    return "Actions";
                // The condition run, matching WriteValue: fbjdz.ekufh returns
                // "Condition:Categories".
                case fbjdz.ekufh:
                    return "Condition:Categories";
                case fbjdz.tuged:
                    return "Condition:ContainsBodyStrings";
                case fbjdz.qexyt:
                    return "Condition:ContainsHeaderStrings";
                case fbjdz.nkwmv:
                    return "Condition:ContainsRecipientStrings";
                case fbjdz.iovtr:
                    return "Condition:ContainsSenderStrings";
                case fbjdz.lcizf:
                    return "Condition:ContainsSubjectOrBodyStrings";
                case fbjdz.ngkjv:
                    return "Condition:ContainsSubjectStrings";
                case fbjdz.bpqms:
                    return "Condition:FlaggedForAction";
                case fbjdz.tcvtp:
                    return "Condition:FromAddresses";
                case fbjdz.dnjni:
                    return "Condition:FromConnectedAccounts";
                case fbjdz.mndtt:
                    return "Condition:HasAttachments";
                case fbjdz.fwllk:
                    return "Condition:Importance";
                case fbjdz.hbzvo:
                    return "Condition:IsApprovalRequest";
                case fbjdz.aqfho:
                    return "Condition:IsAutomaticForward";
                case fbjdz.hypbv:
                    return "Condition:IsAutomaticReply";
                case fbjdz.wyrfu:
                    return "Condition:IsEncrypted";
                case fbjdz.cnoud:
                    return "Condition:IsMeetingRequest";
                case fbjdz.yeknm:
                    return "Condition:IsMeetingResponse";
                // Trace: ToValueString(fbjdz.rcjjg) lands here and returns "Condition:IsNDR" at
                // once. The return ends the method, so no break is needed.
                case fbjdz.rcjjg:
                    return "Condition:IsNDR";
                case fbjdz.ixoxg:
                    return "Condition:IsPermissionControlled";
                case fbjdz.spohv:
                    return "Condition:IsReadReceipt";
                case fbjdz.xgokt:
                    return "Condition:IsSigned";
                case fbjdz.tzpue:
                    return "Condition:IsVoicemail";
                case fbjdz.rxiiz:
                    return "Condition:ItemClasses";
                case fbjdz.vrwzj:
                    return "Condition:MessageClassifications";
                case fbjdz.wdniy:
                    return "Condition:NotSentToMe";
                case fbjdz.rltqy:
                    return "Condition:SentCcMe";
                case fbjdz.yqtlt:
                    return "Condition:SentOnlyToMe";
                case fbjdz.qgyuz:
                    return "Condition:SentToAddresses";
                case fbjdz.endjq:
                    return "Condition:SentToMe";
                case fbjdz.vmpqb:
                    return "Condition:SentToOrCcMe";
                case fbjdz.yrwzn:
                    return "Condition:Sensitivity";
                case fbjdz.hphav:
                    return "Condition:WithinDateRange";
                case fbjdz.paaqz:
                    return "Condition:WithinSizeRange";
                // The exception run, still paired by position with the condition run: usgqn
                // returns "Exception:Categories".
                case fbjdz.usgqn:
                    return "Exception:Categories";
                case fbjdz.vwfwo:
                    return "Exception:ContainsBodyStrings";
                case fbjdz.hyaua:
                    return "Exception:ContainsHeaderStrings";
                case fbjdz.zvbbs:
                    return "Exception:ContainsRecipientStrings";
                case fbjdz.sbmmr:
                    return "Exception:ContainsSenderStrings";
                case fbjdz.kwnnr:
                    return "Exception:ContainsSubjectOrBodyStrings";
                case fbjdz.kszbh:
                    return "Exception:ContainsSubjectStrings";
                case fbjdz.ricli:
                    return "Exception:FlaggedForAction";
                case fbjdz.boqsj:
                    return "Exception:FromAddresses";
                case fbjdz.ddylg:
                    return "Exception:FromConnectedAccounts";
                case fbjdz.fdcdq:
                    return "Exception:HasAttachments";
                case fbjdz.rdnsz:
                    return "Exception:Importance";
                case fbjdz.qkzdn:
                    return "Exception:IsApprovalRequest";
                case fbjdz.mvxuq:
                    return "Exception:IsAutomaticForward";
                case fbjdz.dovdr:
                    return "Exception:IsAutomaticReply";
                case fbjdz.socau:
                    return "Exception:IsEncrypted";
                case fbjdz.pwfpg:
                    return "Exception:IsMeetingRequest";
                case fbjdz.hblho:
                    return "Exception:IsMeetingResponse";
                case fbjdz.zpebi:
                    return "Exception:IsNDR";
                case fbjdz.zwebw:
                    return "Exception:IsPermissionControlled";
                case fbjdz.dajwg:
                    return "Exception:IsReadReceipt";
                case fbjdz.rdden:
                    return "Exception:IsSigned";
                case fbjdz.zuump:
                    return "Exception:IsVoicemail";
                case fbjdz.oagfl:
                    return "Exception:ItemClasses";
                case fbjdz.ypodp:
                    return "Exception:MessageClassifications";
                case fbjdz.lbuin:
                    return "Exception:NotSentToMe";
                case fbjdz.cavsu:
                    return "Exception:SentCcMe";
                case fbjdz.qpvci:
                    return "Exception:SentOnlyToMe";
                case fbjdz.sgfsw:
                    return "Exception:SentToAddresses";
                case fbjdz.ckcdq:
                    return "Exception:SentToMe";
                case fbjdz.mdnie:
                    return "Exception:SentToOrCcMe";
                case fbjdz.olgws:
                    return "Exception:Sensitivity";
                case fbjdz.uvcpb:
                    return "Exception:WithinDateRange";
                case fbjdz.klfzs:
                    return "Exception:WithinSizeRange";
                // The action run: nkwwx returns "Action:AssignCategories", and the thirteen
                // entries end at tpqxd.
                case fbjdz.nkwwx:
                    return "Action:AssignCategories";
                case fbjdz.byvym:
                    return "Action:CopyToFolder";
                case fbjdz.hsifx:
                    return "Action:Delete";
                case fbjdz.skndh:
                    return "Action:ForwardAsAttachmentToRecipients";
                case fbjdz.tuwge:
                    return "Action:ForwardToRecipients";
                case fbjdz.bjefk:
                    return "Action:MarkImportance";
                case fbjdz.atkzq:
                    return "Action:MarkAsRead";
                case fbjdz.rnawh:
                    return "Action:MoveToFolder";
                case fbjdz.opdus:
                    return "Action:PermanentDelete";
                case fbjdz.cgyii:
                    return "Action:RedirectToRecipients";
                case fbjdz.vyzsr:
                    return "Action:SendSMSAlertToRecipients";
                case fbjdz.szozc:
                    return "Action:ServerReplyWithMessage";
                case fbjdz.tpqxd:
                    return "Action:StopProcessingRules";
                // The trailing tokens without a prefix: cixtu returns "IsEnabled" and pdwan
                // returns "IsInError".
                case fbjdz.cixtu:
                    return "IsEnabled";
                case fbjdz.pdwan:
                    return "IsInError";
                case fbjdz.hlwvt:
                    return "Conditions";
                case fbjdz.noyav:
                    return "Exceptions";
                default:
                    // The same rejection as in WriteValue, so both methods accept exactly the same
                    // set of members and fail the same way on anything else.
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
