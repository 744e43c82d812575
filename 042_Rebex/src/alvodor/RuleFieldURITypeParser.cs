/*
 * Converts rule field path text into an alvodor.fbjdz member through one static switch of ninety
 * exact cases. Each "Condition:" path has an "Exception:" path with the same suffix, mapped to a
 * different member, so the prefix decides which one a caller gets. Unprefixed names sit at the
 * start and end of the switch. Unmatched text, null included, throws InvalidOperationException.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a rule field path to alvodor.fbjdz. The set holds plain fields, plus prefixed fields
    /// under "Condition:", "Exception:" and "Action:".
    /// </summary>
    internal class RuleFieldURITypeParser
    {

        /// <summary>
        /// Holds no state, so the result depends only on the text: the same input always yields the
        /// same member or the same exception type.
        /// </summary>
        public static alvodor.fbjdz Parse(string value)
        {
            // A C# string switch compares ordinally and case-sensitively, so the colon, its
            // position and letter case must all match. "condition:Categories" and "Condition:
            // Categories" with a space both throw.
            switch (value)
            {
                // These plain names carry no prefix, so "Condition:RuleId" is not a case.
                case "RuleId":
                    return alvodor.fbjdz.ygpsx;
                case "DisplayName":
                    return alvodor.fbjdz.rofcn;
                case "Priority":
                    return alvodor.fbjdz.drngq;
                case "IsNotSupported":
                    return alvodor.fbjdz.tucnh;
                // "Actions" without a prefix is a separate member from every "Action:" path, and
                // "Action" alone matches nothing.
                case "Actions":
                    return alvodor.fbjdz.tdmth;
                // The 34 "Condition:" paths start here; "Condition:Categories" returns
                // fbjdz.ekufh, while "Exception:Categories" further down returns fbjdz.usgqn.
                case "Condition:Categories":
                    return alvodor.fbjdz.ekufh;
                case "Condition:ContainsBodyStrings":
                    return alvodor.fbjdz.tuged;
                case "Condition:ContainsHeaderStrings":
                    return alvodor.fbjdz.qexyt;
                case "Condition:ContainsRecipientStrings":
                    return alvodor.fbjdz.nkwmv;
                case "Condition:ContainsSenderStrings":
                    return alvodor.fbjdz.iovtr;
                // "ContainsSubjectOrBodyStrings" is its own case with its own member, separate
                // from the subject-only and body-only cases.
                case "Condition:ContainsSubjectOrBodyStrings":
                    return alvodor.fbjdz.lcizf;
                case "Condition:ContainsSubjectStrings":
                    return alvodor.fbjdz.ngkjv;
                case "Condition:FlaggedForAction":
                    return alvodor.fbjdz.bpqms;
                case "Condition:FromAddresses":
                    return alvodor.fbjdz.tcvtp;
                case "Condition:FromConnectedAccounts":
                    return alvodor.fbjdz.dnjni;
                case "Condition:HasAttachments":
                    return alvodor.fbjdz.mndtt;
                case "Condition:Importance":
                    return alvodor.fbjdz.fwllk;
                case "Condition:IsApprovalRequest":
                    return alvodor.fbjdz.hbzvo;
                case "Condition:IsAutomaticForward":
                    return alvodor.fbjdz.aqfho;
                case "Condition:IsAutomaticReply":
                    return alvodor.fbjdz.hypbv;
                case "Condition:IsEncrypted":
                    return alvodor.fbjdz.wyrfu;
                case "Condition:IsMeetingRequest":
                    return alvodor.fbjdz.cnoud;
                case "Condition:IsMeetingResponse":
                    return alvodor.fbjdz.yeknm;
                // "IsNDR" keeps the abbreviation in upper case, so "IsNdr" fails.
                case "Condition:IsNDR":
                    return alvodor.fbjdz.rcjjg;
                case "Condition:IsPermissionControlled":
                    return alvodor.fbjdz.ixoxg;
                case "Condition:IsReadReceipt":
                    return alvodor.fbjdz.spohv;
                case "Condition:IsSigned":
                    return alvodor.fbjdz.xgokt;
                case "Condition:IsVoicemail":
                    return alvodor.fbjdz.tzpue;
                case "Condition:ItemClasses":
                    return alvodor.fbjdz.rxiiz;
                case "Condition:MessageClassifications":
                    return alvodor.fbjdz.vrwzj;
                case "Condition:NotSentToMe":
                    return alvodor.fbjdz.wdniy;
                // The sent-to names differ by small words: "SentCcMe", "SentOnlyToMe", "SentToMe",
                // "SentToOrCcMe" and "NotSentToMe" are five distinct members. A mixed spelling
                // such as "SentToCcMe" throws.
                case "Condition:SentCcMe":
                    return alvodor.fbjdz.rltqy;
                case "Condition:SentOnlyToMe":
                    return alvodor.fbjdz.yqtlt;
                case "Condition:SentToAddresses":
                    return alvodor.fbjdz.qgyuz;
                case "Condition:SentToMe":
                    return alvodor.fbjdz.endjq;
                case "Condition:SentToOrCcMe":
                    return alvodor.fbjdz.vmpqb;
                case "Condition:Sensitivity":
                    return alvodor.fbjdz.yrwzn;
                // Each range path names the whole range; the switch has no separate cases for a
                // lower or upper bound.
                case "Condition:WithinDateRange":
                    return alvodor.fbjdz.hphav;
                case "Condition:WithinSizeRange":
                    return alvodor.fbjdz.paaqz;
                // The exception paths mirror the condition list one for one and in the same order.
                // For example, "Exception:IsSigned" returns fbjdz.rdden where "Condition:IsSigned"
                // returns fbjdz.xgokt.
                case "Exception:Categories":
                    return alvodor.fbjdz.usgqn;
                case "Exception:ContainsBodyStrings":
                    return alvodor.fbjdz.vwfwo;
                case "Exception:ContainsHeaderStrings":
                    return alvodor.fbjdz.hyaua;
                case "Exception:ContainsRecipientStrings":
                    return alvodor.fbjdz.zvbbs;
                case "Exception:ContainsSenderStrings":
                    return alvodor.fbjdz.sbmmr;
                case "Exception:ContainsSubjectOrBodyStrings":
                    return alvodor.fbjdz.kwnnr;
                case "Exception:ContainsSubjectStrings":
                    return alvodor.fbjdz.kszbh;
                case "Exception:FlaggedForAction":
                    return alvodor.fbjdz.ricli;
                case "Exception:FromAddresses":
                    return alvodor.fbjdz.boqsj;
                case "Exception:FromConnectedAccounts":
                    return alvodor.fbjdz.ddylg;
                case "Exception:HasAttachments":
                    return alvodor.fbjdz.fdcdq;
                case "Exception:Importance":
                    return alvodor.fbjdz.rdnsz;
                case "Exception:IsApprovalRequest":
                    return alvodor.fbjdz.qkzdn;
                case "Exception:IsAutomaticForward":
                    return alvodor.fbjdz.mvxuq;
                case "Exception:IsAutomaticReply":
                    return alvodor.fbjdz.dovdr;
                case "Exception:IsEncrypted":
                    return alvodor.fbjdz.socau;
                case "Exception:IsMeetingRequest":
                    return alvodor.fbjdz.pwfpg;
                case "Exception:IsMeetingResponse":
                    return alvodor.fbjdz.hblho;
                case "Exception:IsNDR":
                    return alvodor.fbjdz.zpebi;
                case "Exception:IsPermissionControlled":
                    return alvodor.fbjdz.zwebw;
                case "Exception:IsReadReceipt":
                    return alvodor.fbjdz.dajwg;
                case "Exception:IsSigned":
                    return alvodor.fbjdz.rdden;
                case "Exception:IsVoicemail":
                    return alvodor.fbjdz.zuump;
                case "Exception:ItemClasses":
                    return alvodor.fbjdz.oagfl;
                case "Exception:MessageClassifications":
                    return alvodor.fbjdz.ypodp;
                case "Exception:NotSentToMe":
                    return alvodor.fbjdz.lbuin;
                case "Exception:SentCcMe":
                    return alvodor.fbjdz.cavsu;
                case "Exception:SentOnlyToMe":
                    return alvodor.fbjdz.qpvci;
                case "Exception:SentToAddresses":
                    return alvodor.fbjdz.sgfsw;
                case "Exception:SentToMe":
                    return alvodor.fbjdz.ckcdq;
                case "Exception:SentToOrCcMe":
                    return alvodor.fbjdz.mdnie;
                case "Exception:Sensitivity":
                    return alvodor.fbjdz.olgws;
                case "Exception:WithinDateRange":
                    return alvodor.fbjdz.uvcpb;
                case "Exception:WithinSizeRange":
                    return alvodor.fbjdz.klfzs;
                // The 13 "Action:" paths have no "Condition:" or "Exception:" counterparts, so
                // text such as "Exception:Delete" throws.
                case "Action:AssignCategories":
                    return alvodor.fbjdz.nkwwx;
                case "Action:CopyToFolder":
                    return alvodor.fbjdz.byvym;
                case "Action:Delete":
                    return alvodor.fbjdz.hsifx;
                case "Action:ForwardAsAttachmentToRecipients":
                    return alvodor.fbjdz.skndh;
                case "Action:ForwardToRecipients":
                    return alvodor.fbjdz.tuwge;
                case "Action:MarkImportance":
                    return alvodor.fbjdz.bjefk;
                case "Action:MarkAsRead":
                    return alvodor.fbjdz.atkzq;
                case "Action:MoveToFolder":
                    return alvodor.fbjdz.rnawh;
                // "Action:PermanentDelete" and "Action:Delete" map to separate members.
                case "Action:PermanentDelete":
                    return alvodor.fbjdz.opdus;
                case "Action:RedirectToRecipients":
                    return alvodor.fbjdz.cgyii;
                // Letter case inside a name must match too: "SMS" is upper case here, so
                // "Action:SendSmsAlertToRecipients" throws.
                case "Action:SendSMSAlertToRecipients":
                    return alvodor.fbjdz.vyzsr;
                case "Action:ServerReplyWithMessage":
                    return alvodor.fbjdz.szozc;
                case "Action:StopProcessingRules":
                    return alvodor.fbjdz.tpqxd;
                // These four unprefixed names close the switch. The plurals "Conditions" and
                // "Exceptions" differ from every prefixed path, and "Condition" or "Exception"
                // alone matches nothing.
                case "IsEnabled":
                    return alvodor.fbjdz.cixtu;
                case "IsInError":
                    return alvodor.fbjdz.pdwan;
                case "Conditions":
                    return alvodor.fbjdz.hlwvt;
                case "Exceptions":
                    return alvodor.fbjdz.noyav;
                default:
                    // Null, empty text, an unknown suffix, a wrong prefix or any case or spacing
                    // variant all reach this throw. The template and the text go to bhyyi.koaov to
                    // build the message.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'RuleFieldURIType'.", value));
            }
        }
    }
}
