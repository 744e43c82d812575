/*
 * Maps fixed text tokens onto enum-like members: each class has one static method that takes a
 * string and returns the matching member. Each method switches on the exact string, so matching is
 * ordinal and case-sensitive; for example, "success" or " Success" finds no case. Any other input
 * ends in an InvalidOperationException, including null and the empty string. Its message is built
 * by ujacn.ovpqj from a template that names the target type and the rejected input. The classes
 * share no state and need no call order.
 */
using System;

namespace xxeeh
{
    /// <summary>
    /// Three tokens, "Success", "Warning" and "Error", each return their own bzqiv member;
    /// gqtpr("Warning") returns bzqiv.vksru, while gqtpr("warning") throws because the case
    /// differs.
    /// </summary>
    internal class ummwe { public static bzqiv gqtpr(string p0) { switch (p0) { case "Success": return bzqiv.vgtte; case "Warning": return bzqiv.vksru; case "Error": return bzqiv.lxoja; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ResponseClassType'.", p0)); } }
    /// <summary>
    /// Accepts "Disabled", "Enabled" and "Unknown"; "Unknown" is an ordinary case returning
    /// yxvko.ojdsi, not a fallback, so any unlisted text still throws.
    /// </summary>
    internal class sqzmm { public static yxvko xnwzg(string p0) { switch (p0) { case "Disabled": return yxvko.flzrf; case "Enabled": return yxvko.iqcrt; case "Unknown": return yxvko.ojdsi; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'UMMailboxTranscriptionEnabledSetting'.", p0)); } }
    /// <summary>
    /// Nine action tokens, each returning its own jiqdv member; a new token needs a new case here,
    /// or parsing it throws.
    /// </summary>
    internal class vdzxa { public static jiqdv keywi(string p0) { switch (p0) { case "SendCancellation": return jiqdv.uakwh; case "ReviveMeeting": return jiqdv.rdzqh; case "SendUpdateForMaster": return jiqdv.jidfq; case "MeetingAlreadyExists": return jiqdv.lffyf; case "ExistingOccurrence": return jiqdv.xexxb; case "HasDelegates": return jiqdv.dfrie; case "DeletedVersionNotFound": return jiqdv.fhtgy; case "PairedCancellationFound": return jiqdv.rdpku; case "FailedToRevive": return jiqdv.xnxqq; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ClientIntentMeetingInquiryActionType'.", p0)); } }
    /// <summary>
    /// Nineteen folder tokens. "All" is matched like any other string and returns zeqwa.nmqds;
    /// nothing is split or combined.
    /// </summary>
    internal class gxkym { public static zeqwa kverk(string p0) { switch (p0) { case "Calendar": return zeqwa.nadcg; case "Contacts": return zeqwa.dlhsv; case "DeletedItems": return zeqwa.dmmnn; case "Drafts": return zeqwa.fqphz; case "Inbox": return zeqwa.eysdc; case "Journal": return zeqwa.axugf; case "JunkEmail": return zeqwa.djkef; case "Notes": return zeqwa.jcdad; case "Outbox": return zeqwa.wjkup; case "SentItems": return zeqwa.ooels; case "Tasks": return zeqwa.kylfx; case "All": return zeqwa.nmqds; case "ManagedCustomFolder": return zeqwa.pmpbn; case "RssSubscriptions": return zeqwa.mrfaa; case "SyncIssues": return zeqwa.ewexf; case "ConversationHistory": return zeqwa.scdvl; case "Personal": return zeqwa.dbfqu; case "RecoverableItems": return zeqwa.imvpc; case "NonIpmRoot": return zeqwa.hbxjm; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ElcFolderType'.", p0)); } }
    /// <summary>
    /// Seven tokens. "None" is an explicit case returning zgdzs.djizv, so the absence of an action
    /// must arrive as the text "None", since null throws.
    /// </summary>
    internal class evxdz { public static zgdzs lpaap(string p0) { switch (p0) { case "None": return zgdzs.djizv; case "MoveToDeletedItems": return zgdzs.sjmpa; case "MoveToFolder": return zgdzs.dljji; case "DeleteAndAllowRecovery": return zgdzs.aiaec; case "PermanentlyDelete": return zgdzs.ishqh; case "MarkAsPastRetentionLimit": return zgdzs.bgbjw; case "MoveToArchive": return zgdzs.ifaky; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'RetentionActionType'.", p0)); } }
    /// <summary>
    /// Ten property-set tokens, each returning one fllqq member; for example, tgfrz("Task") returns
    /// fllqq.tcskp and tgfrz("Tasks") throws.
    /// </summary>
    internal class nvwxd { public static fllqq tgfrz(string p0) { switch (p0) { case "Meeting": return fllqq.xnltu; case "Appointment": return fllqq.uwpyq; case "Common": return fllqq.cfouk; case "PublicStrings": return fllqq.xwjrh; case "Address": return fllqq.evxxt; case "InternetHeaders": return fllqq.xjgpy; case "CalendarAssistant": return fllqq.zocfu; case "UnifiedMessaging": return fllqq.iwvxo; case "Task": return fllqq.tcskp; case "Sharing": return fllqq.vgwnc; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'DistinguishedPropertySetType'.", p0)); } }
    /// <summary>
    /// Twenty-seven type tokens. Most scalar names have a paired "...Array" name that returns a
    /// separate member; for example, "Binary" gives gpdvk.yqcba and "BinaryArray" gives
    /// gpdvk.hcjec. "Null" and "Error" are ordinary tokens here and do not trigger the exception.
    /// </summary>
    internal class axvkv { public static gpdvk bmkoa(string p0) { switch (p0) { case "ApplicationTime": return gpdvk.trghf; case "ApplicationTimeArray": return gpdvk.wiaay; case "Binary": return gpdvk.yqcba; case "BinaryArray": return gpdvk.hcjec; case "Boolean": return gpdvk.lrnyn; case "CLSID": return gpdvk.jlhwq; case "CLSIDArray": return gpdvk.vmwej; case "Currency": return gpdvk.jufel; case "CurrencyArray": return gpdvk.vfxcx; case "Double": return gpdvk.cwdal; case "DoubleArray": return gpdvk.dewbw; case "Error": return gpdvk.nbfbi; case "Float": return gpdvk.olmfi; case "FloatArray": return gpdvk.cldsb; case "Integer": return gpdvk.cjlps; case "IntegerArray": return gpdvk.ghjvf; case "Long": return gpdvk.mfhzv; case "LongArray": return gpdvk.gxmjz; case "Null": return gpdvk.lrpvo; case "Object": return gpdvk.gnlzy; case "ObjectArray": return gpdvk.ncnmh; case "Short": return gpdvk.xhvox; case "ShortArray": return gpdvk.vahcv; case "SystemTime": return gpdvk.rpxxo; case "SystemTimeArray": return gpdvk.xtrcm; case "String": return gpdvk.xukod; case "StringArray": return gpdvk.nypzu; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MapiPropertyTypeType'.", p0)); } }
    /// <summary>
    /// Tokens carry a prefix and a colon, such as "recurrence:Interval". The whole string must
    /// match, so "Interval" alone, or a different prefix, throws.
    /// </summary>
    internal class oixxu { public static eullq sfynq(string p0) { switch (p0) { case "attachment:Name": return eullq.jllfl; case "attachment:ContentType": return eullq.sdwwc; case "attachment:Content": return eullq.cjlva; case "recurrence:Month": return eullq.bzslk; case "recurrence:DayOfWeekIndex": return eullq.pmyba; case "recurrence:DaysOfWeek": return eullq.lotdk; case "recurrence:DayOfMonth": return eullq.fxlhe; case "recurrence:Interval": return eullq.wafig; case "recurrence:NumberOfOccurrences": return eullq.qnlin; case "timezone:Offset": return eullq.cmdqo; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ExceptionPropertyURIType'.", p0)); } }
    /// <summary>
    /// Ten prefixed tokens, some with two colons, such as "contacts:PhysicalAddress:City". Each
    /// full path is its own case and no part of it is parsed separately, so
    /// "contacts:PhysicalAddress" alone throws.
    /// </summary>
    internal class hvvui { public static qahgz nwcyb(string p0) { switch (p0) { case "contacts:EmailAddress": return qahgz.fuhxk; case "item:InternetMessageHeader": return qahgz.obqpc; case "contacts:ImAddress": return qahgz.rjrno; case "contacts:PhysicalAddress:Street": return qahgz.trjtj; case "contacts:PhysicalAddress:City": return qahgz.pbdzb; case "contacts:PhysicalAddress:State": return qahgz.hjpqk; case "contacts:PhysicalAddress:CountryOrRegion": return qahgz.gcust; case "contacts:PhysicalAddress:PostalCode": return qahgz.yirtq; case "contacts:PhoneNumber": return qahgz.ksfxq; case "distributionlist:Members:Member": return qahgz.bvtuw; } throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'DictionaryURIType'.", p0)); } }
}
