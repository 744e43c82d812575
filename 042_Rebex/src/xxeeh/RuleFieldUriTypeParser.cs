/*
 * Translates a rule field name string into an oojif member through one string switch, so a caller
 * holding the field text gets back a single member or an exception. The names fall into four
 * groups: "Condition:" entries, "Exception:" entries with the same suffixes, "Action:" entries,
 * and names with no prefix. Matching is ordinal and case-sensitive on the whole string, with no
 * trimming and no splitting at the colon.
 */
namespace xxeeh;

internal class RuleFieldUriTypeParser
{
    /// <summary>
    /// C# rejects duplicate case labels at compile time, so each accepted string yields exactly one
    /// member. Case order has no effect on the result, so a new entry can go anywhere in the
    /// switch.
    /// </summary>
    public static oojif Parse(string value)
    {
        // A null value matches no case label and reaches the default branch, so it throws like any
        // unknown name rather than raising a null reference error.
        switch (value)
        {
            // The prefix is part of the key: "Condition:Categories" gives oojif.hdtov, while
            // "Exception:Categories" further down gives oojif.anngb. A caller must keep the prefix
            // to get the right member.
            case "Condition:Categories": return oojif.hdtov;

            case "Condition:ContainsBodyStrings": return oojif.pvprt;

            case "Condition:ContainsHeaderStrings": return oojif.sdpcv; 

            case "Condition:ContainsRecipientStrings": return oojif.eqecy; 

            case "Condition:ContainsSenderStrings": return oojif.pgtrx; 

            case "Condition:ContainsSubjectOrBodyStrings": return oojif.hzuuo; 

            case "Condition:ContainsSubjectStrings": return oojif.iqtgp; 

            case "Condition:FlaggedForAction": return oojif.othhe; 

            case "Condition:FromAddresses": return oojif.arsmu; 

            case "Condition:FromConnectedAccounts": return oojif.sejzw; 

            case "Condition:HasAttachments": return oojif.bpjir;

            case "Condition:Importance": return oojif.wcluo;

            case "Condition:IsApprovalRequest": return oojif.lazyx;

            case "Condition:IsAutomaticForward": return oojif.kswxn;

            case "Condition:IsAutomaticReply": return oojif.czpvk;

            case "Condition:IsEncrypted": return oojif.befvw;

            case "Condition:IsMeetingRequest": return oojif.xlzup;

            case "Condition:IsMeetingResponse": return oojif.raflh;

            case "Condition:IsNDR": return oojif.tylcn;

            case "Condition:IsPermissionControlled": return oojif.zigfl;

            case "Condition:IsReadReceipt": return oojif.cbbeq;

            case "Condition:IsSigned": return oojif.gttwj;

            case "Condition:IsVoicemail": return oojif.tktga;

            case "Condition:ItemClasses": return oojif.fwxsh;

            case "Condition:MessageClassifications": return oojif.jgqhs;

            case "Condition:NotSentToMe": return oojif.zsddl;

            case "Condition:SentCcMe": return oojif.mcvsb;

            case "Condition:SentOnlyToMe": return oojif.bdmpx;

            case "Condition:SentToAddresses": return oojif.ngxbf;

            case "Condition:SentToMe": return oojif.cpdpz;

            case "Condition:SentToOrCcMe": return oojif.iyyam;

            case "Condition:Sensitivity": return oojif.nkkzm;

            case "Condition:WithinDateRange": return oojif.kkles;

            case "Condition:WithinSizeRange": return oojif.dzejm;

            // Each of the 34 suffixes listed under "Condition:" appears again here under
            // "Exception:" with its own member. A suffix sent with neither prefix, such as
            // "Categories" alone, is not recognized and throws.
            case "Exception:Categories": return oojif.anngb; 

            case "Exception:ContainsBodyStrings": return oojif.avvzr; 

            case "Exception:ContainsHeaderStrings": return oojif.ojplf; 

            case "Exception:ContainsRecipientStrings": return oojif.ayhff; 

            case "Exception:ContainsSenderStrings": return oojif.ptulw; 

            case "Exception:ContainsSubjectOrBodyStrings": return oojif.dsrxq; 

            case "Exception:ContainsSubjectStrings": return oojif.qltrd; 

            case "Exception:FlaggedForAction": return oojif.dgxpe; 

            case "Exception:FromAddresses": return oojif.iefkb; 

            case "Exception:FromConnectedAccounts": return oojif.coiri; 

            case "Exception:HasAttachments": return oojif.kxhqn;

            case "Exception:Importance": return oojif.aptiy;

            case "Exception:IsApprovalRequest": return oojif.wjjvj;

            case "Exception:IsAutomaticForward": return oojif.fnflx;

            case "Exception:IsAutomaticReply": return oojif.jnxci;

            case "Exception:IsEncrypted": return oojif.xynkj;

            case "Exception:IsMeetingRequest": return oojif.mhtbn;

            case "Exception:IsMeetingResponse": return oojif.fxyac;

            case "Exception:IsNDR": return oojif.ofpfk;

            case "Exception:IsPermissionControlled": return oojif.qkfha;

            case "Exception:IsReadReceipt": return oojif.yeuwd;

            case "Exception:IsSigned": return oojif.eqydm;

            case "Exception:IsVoicemail": return oojif.dyctz;

            case "Exception:ItemClasses": return oojif.pcvux;

            case "Exception:MessageClassifications": return oojif.kttgy;

            case "Exception:NotSentToMe": return oojif.yxvmm;

            case "Exception:SentCcMe": return oojif.zzjsd;

            case "Exception:SentOnlyToMe": return oojif.ffzws;

            case "Exception:SentToAddresses": return oojif.ykhsn;

            case "Exception:SentToMe": return oojif.yqhtd;

            case "Exception:SentToOrCcMe": return oojif.tcrcu;

            case "Exception:Sensitivity": return oojif.ywout;

            case "Exception:WithinDateRange": return oojif.iuqop;

            case "Exception:WithinSizeRange": return oojif.hemlp;

            // Action names form a separate set of thirteen entries with no counterpart under the
            // other prefixes. For example, "Action:Delete" gives oojif.kuhqn, but
            // "Condition:Delete" is not listed and throws.
            case "Action:AssignCategories": return oojif.nhatq;

            case "Action:CopyToFolder": return oojif.mwaas;

            case "Action:Delete": return oojif.kuhqn;

            case "Action:ForwardAsAttachmentToRecipients": return oojif.ctfjk;

            case "Action:ForwardToRecipients": return oojif.sooaa;

            case "Action:MarkImportance": return oojif.ayigm;

            case "Action:MarkAsRead": return oojif.oyurc;

            case "Action:MoveToFolder": return oojif.ihlrz;

            case "Action:PermanentDelete": return oojif.ufpke;

            case "Action:RedirectToRecipients": return oojif.gssrq;

            case "Action:SendSMSAlertToRecipients": return oojif.ettyy;

            case "Action:ServerReplyWithMessage": return oojif.exrbb;

            case "Action:StopProcessingRules": return oojif.fcmms;

            // Names with no prefix are matched whole, so "Priority" gives oojif.thfaa while
            // "Priority " with a trailing space throws.
            case "IsEnabled": return oojif.oumds;

            case "IsInError": return oojif.pupqv;

            // These plural names differ from the prefixed entries by the final "s" and the missing
            // colon. "Condition" or "Conditions:" matches neither form and throws.
            case "Conditions": return oojif.bgdsc;

            case "Exceptions": return oojif.srxks;

            case "RuleId": return oojif.zdjjb;

            case "DisplayName": return oojif.ijyqs;

            case "Priority": return oojif.thfaa;

            case "IsNotSupported": return oojif.ahuqn;

            case "Actions": return oojif.cuipg;

            // The exception message comes from ujacn.ovpqj, given the template and the rejected
            // value. No fallback member is returned, so an unknown field name always surfaces to
            // the caller as InvalidOperationException.
            default: throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'RuleFieldURIType'.", value));
        }
    }
}
