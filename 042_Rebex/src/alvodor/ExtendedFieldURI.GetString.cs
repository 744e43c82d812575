/*
 * Turns a wrqzm value into its field URI text, a string of the form "group:Name" such as
 * "folder:DisplayName" or "calendar:Start". GetString is one static switch with a return for each
 * listed member. It keeps no state and needs no setup or call order. The members fall into twelve
 * prefix groups: folder, item, message, meeting, meetingRequest, calendar, task, contacts,
 * distributionlist, postitem, conversation and persona. A value that no case lists ends in an
 * ArgumentOutOfRangeException rather than a null or empty string, so every string the method
 * returns is one of the literals below. Write, in the same partial class, emits the same texts to
 * an XmlWriter.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex.Mail;
using Rebex.Net;
using wrqzm = alvodor.wrqzm;

namespace alvodor
{
	partial class FieldUriSerializer
	{
        /// <summary>
        /// Gets enumeration value.
        /// </summary>
        public static string GetString(wrqzm value)
        {
            // wrqzm is an enum, which is a value type, so fieldUri is a copy of the argument. The
            // exception in the default branch still names the parameter "value" through nameof,
            // not this local, so renaming the local leaves the reported parameter name unchanged.
            var fieldUri = value;
            // Every case returns at once, so there is no fall-through and the order of the cases
            // has no effect on the result. Only which member a label names matters. C# rejects two
            // labels with the same constant, so each listed member has its own underlying number.
            // Adding a label for a member that shares a number with one already listed will not
            // compile.
            switch (fieldUri)
            {
                // The folder group has fifteen cases, ending at "folder:ArchiveTag". For example,
                // GetString(wrqzm.opgaa) matches this first label and returns "folder:FolderId"
                // without testing any later label. The prefix is lowercase and the field name is
                // PascalCase. The literal comes back exactly as written, so a case-sensitive
                // comparison treats "Folder:FolderId" as a different string.
                case wrqzm.opgaa: return "folder:FolderId";
                case wrqzm.sukmf: return "folder:ParentFolderId";
                case wrqzm.egjng: return "folder:DisplayName";
                case wrqzm.bmnan: return "folder:UnreadCount";
                case wrqzm.rlahp: return "folder:TotalCount";
                case wrqzm.exprj: return "folder:ChildFolderCount";
                case wrqzm.byawe: return "folder:FolderClass";
                case wrqzm.imkfl: return "folder:SearchParameters";
                case wrqzm.blllz: return "folder:ManagedFolderInformation";
                case wrqzm.szhaa: return "folder:PermissionSet";
                case wrqzm.rzgyx: return "folder:EffectiveRights";
                case wrqzm.yqgzg: return "folder:SharingEffectiveRights";
                case wrqzm.tpnsm: return "folder:DistinguishedFolderId";
                case wrqzm.cqihu: return "folder:PolicyTag";
                case wrqzm.piifk: return "folder:ArchiveTag";
                // The item group has 56 cases and runs down to "item:IconIndex". Example:
                // GetString(wrqzm.bnapj) falls past the fifteen folder labels and five item labels
                // and returns "item:Subject".
                case wrqzm.hlrgm: return "item:ItemId";
                // This field name repeats across groups. sdvdt yields "item:ParentFolderId" while
                // sukmf yields "folder:ParentFolderId", so only the prefix tells them apart. A
                // caller that keeps just the part after the colon can't map the text back to one
                // member.
                case wrqzm.sdvdt: return "item:ParentFolderId";
                case wrqzm.awzyv: return "item:ItemClass";
                case wrqzm.bwqrs: return "item:MimeContent";
                case wrqzm.gjmdv: return "item:Attachments";
                case wrqzm.bnapj: return "item:Subject";
                case wrqzm.dhjwd: return "item:DateTimeReceived";
                case wrqzm.qodvj: return "item:Size";
                case wrqzm.ikqln: return "item:Categories";
                case wrqzm.tlihe: return "item:HasAttachments";
                case wrqzm.djqeg: return "item:Importance";
                case wrqzm.updio: return "item:InReplyTo";
                case wrqzm.zhsqq: return "item:InternetMessageHeaders";
                case wrqzm.bjnwr: return "item:IsAssociated";
                case wrqzm.jbsys: return "item:IsDraft";
                case wrqzm.qxyzs: return "item:IsFromMe";
                case wrqzm.kqnai: return "item:IsResend";
                case wrqzm.irqrg: return "item:IsSubmitted";
                case wrqzm.ltksr: return "item:IsUnmodified";
                case wrqzm.afdhf: return "item:DateTimeSent";
                case wrqzm.umrhz: return "item:DateTimeCreated";
                // In tyngd, "item:ResponseObjects" is a single literal, even though the name is
                // plural. The method returns one string per member and never a list.
                case wrqzm.hrmrs: return "item:Body";
                case wrqzm.tyngd: return "item:ResponseObjects";
                case wrqzm.opktn: return "item:Sensitivity";
                case wrqzm.ldpjj: return "item:ReminderDueBy";
                case wrqzm.pzzcm: return "item:ReminderIsSet";
                case wrqzm.sgxqh: return "item:ReminderNextTime";
                case wrqzm.ufose: return "item:ReminderMinutesBeforeStart";
                case wrqzm.gofam: return "item:DisplayTo";
                case wrqzm.icdsq: return "item:DisplayCc";
                case wrqzm.dkgvk: return "item:Culture";
                case wrqzm.wonjt: return "item:EffectiveRights";
                case wrqzm.pmkrt: return "item:LastModifiedName";
                case wrqzm.lvumg: return "item:LastModifiedTime";
                // tcnzc yields "item:ConversationId", and kmdvg in the conversation group yields
                // "conversation:ConversationId". They are different members with different texts,
                // so picking the wrong one changes the prefix the receiver sees, not just the
                // field.
                case wrqzm.tcnzc: return "item:ConversationId";
                case wrqzm.yycpn: return "item:UniqueBody";
                case wrqzm.ozhlf: return "item:Flag";
                case wrqzm.qlszf: return "item:StoreEntryId";
                case wrqzm.sxjnm: return "item:InstanceKey";
                case wrqzm.futgv: return "item:NormalizedBody";
                case wrqzm.kxhnj: return "item:EntityExtractionResult";
                // Tags pair up the same way. cqihu gives "folder:PolicyTag" and ysdxm gives
                // "item:PolicyTag". piifk and ibsud split "ArchiveTag" between the same two
                // prefixes.
                case wrqzm.ysdxm: return "item:PolicyTag";
                case wrqzm.ibsud: return "item:ArchiveTag";
                case wrqzm.kwlxi: return "item:RetentionDate";
                case wrqzm.cgyub: return "item:Preview";
                case wrqzm.tkqgy: return "item:NextPredictedAction";
                case wrqzm.baweg: return "item:GroupingAction";
                case wrqzm.kcflq: return "item:PredictedActionReasons";
                case wrqzm.plnes: return "item:IsClutter";
                case wrqzm.whmvf: return "item:RightsManagementLicenseData";
                case wrqzm.vgaku: return "item:BlockStatus";
                case wrqzm.erfth: return "item:HasBlockedImages";
                case wrqzm.guvjt: return "item:WebClientReadFormQueryString";
                case wrqzm.lthgh: return "item:WebClientEditFormQueryString";
                case wrqzm.njppi: return "item:TextBody";
                case wrqzm.skvnc: return "item:IconIndex";
                // The message group has 19 cases and ends at "message:ReminderMessageData".
                // Example: GetString(wrqzm.cpyha) returns "message:IsRead". hmbuw returns
                // "message:IsResponseRequested", which differs from kzevt's
                // "calendar:IsResponseRequested" only in its prefix.
                case wrqzm.ocxfj: return "message:ConversationIndex";
                case wrqzm.ygdqi: return "message:ConversationTopic";
                case wrqzm.peqnj: return "message:InternetMessageId";
                case wrqzm.cpyha: return "message:IsRead";
                case wrqzm.hmbuw: return "message:IsResponseRequested";
                case wrqzm.ytgbp: return "message:IsReadReceiptRequested";
                case wrqzm.bdytf: return "message:IsDeliveryReceiptRequested";
                case wrqzm.vwwns: return "message:ReceivedBy";
                case wrqzm.rjyvp: return "message:ReceivedRepresenting";
                case wrqzm.vjbii: return "message:References";
                case wrqzm.mqxdc: return "message:ReplyTo";
                case wrqzm.qccyz: return "message:From";
                case wrqzm.hdpdw: return "message:Sender";
                case wrqzm.gyhoz: return "message:ToRecipients";
                case wrqzm.vwqnb: return "message:CcRecipients";
                case wrqzm.zokcp: return "message:BccRecipients";
                case wrqzm.bztyj: return "message:ApprovalRequestData";
                case wrqzm.feaob: return "message:VotingInformation";
                case wrqzm.wajim: return "message:ReminderMessageData";
                // The meeting group has seven cases, ending at "meeting:ProposedEnd". It is
                // directly followed by the three-case meetingRequest group, so the two prefixes
                // sit next to each other but stay separate strings.
                case wrqzm.dyvzg: return "meeting:AssociatedCalendarItemId";
                case wrqzm.zekkj: return "meeting:IsDelegated";
                case wrqzm.rfddq: return "meeting:IsOutOfDate";
                case wrqzm.zeacx: return "meeting:HasBeenProcessed";
                case wrqzm.logrp: return "meeting:ResponseType";
                case wrqzm.xfrwk: return "meeting:ProposedStart";
                case wrqzm.nugbw: return "meeting:ProposedEnd";
                // "meetingRequest" is the only prefix here with a capital letter inside it. Code
                // that lowercases or otherwise normalises prefixes would no longer produce a
                // string equal to these three literals.
                case wrqzm.tioff: return "meetingRequest:MeetingRequestType";
                case wrqzm.fjqpn: return "meetingRequest:IntendedFreeBusyStatus";
                case wrqzm.yuetr: return "meetingRequest:ChangeHighlights";
                // The calendar group has 51 cases, ending at "calendar:IsOrganizer". Example:
                // GetString(wrqzm.cdgud) returns "calendar:Start" and bxmxj returns
                // "calendar:End". These are separate members from the wall-clock and time-zone
                // variants further down.
                case wrqzm.cdgud: return "calendar:Start";
                case wrqzm.bxmxj: return "calendar:End";
                case wrqzm.dslus: return "calendar:OriginalStart";
                case wrqzm.tnbeb: return "calendar:StartWallClock";
                case wrqzm.xhvfy: return "calendar:EndWallClock";
                // iujcd gives "calendar:StartTimeZoneId", and bcadu further down gives
                // "calendar:StartTimeZone". The two texts differ only by a trailing "Id", so a
                // prefix match on the text would confuse them; only the full string picks one
                // member.
                case wrqzm.iujcd: return "calendar:StartTimeZoneId";
                case wrqzm.hqodd: return "calendar:EndTimeZoneId";
                case wrqzm.ksxfz: return "calendar:IsAllDayEvent";
                case wrqzm.sbpwx: return "calendar:LegacyFreeBusyStatus";
                case wrqzm.jagrb: return "calendar:Location";
                case wrqzm.jcazw: return "calendar:EnhancedLocation";
                case wrqzm.ovykw: return "calendar:When";
                case wrqzm.uolzq: return "calendar:IsMeeting";
                case wrqzm.afuip: return "calendar:IsCancelled";
                case wrqzm.zizkh: return "calendar:IsRecurring";
                case wrqzm.qiwan: return "calendar:MeetingRequestWasSent";
                case wrqzm.kzevt: return "calendar:IsResponseRequested";
                case wrqzm.sdbra: return "calendar:CalendarItemType";
                case wrqzm.piqld: return "calendar:MyResponseType";
                case wrqzm.adyxc: return "calendar:Organizer";
                case wrqzm.lacci: return "calendar:RequiredAttendees";
                case wrqzm.blrgo: return "calendar:OptionalAttendees";
                case wrqzm.gtuyg: return "calendar:Resources";
                case wrqzm.brlvr: return "calendar:ConflictingMeetingCount";
                case wrqzm.fsegn: return "calendar:AdjacentMeetingCount";
                case wrqzm.eeibo: return "calendar:ConflictingMeetings";
                case wrqzm.xnjtm: return "calendar:AdjacentMeetings";
                case wrqzm.dmmxn: return "calendar:Duration";
                case wrqzm.zmxmi: return "calendar:TimeZone";
                case wrqzm.ouwpz: return "calendar:AppointmentReplyTime";
                case wrqzm.povhm: return "calendar:AppointmentSequenceNumber";
                case wrqzm.swari: return "calendar:AppointmentState";
                // mckoh gives "calendar:Recurrence" and zwtwz gives "task:Recurrence". zizkh and
                // spjom split "IsRecurring" the same way, so the group prefix carries the
                // difference.
                case wrqzm.mckoh: return "calendar:Recurrence";
                case wrqzm.rrkwi: return "calendar:FirstOccurrence";
                case wrqzm.zonvf: return "calendar:LastOccurrence";
                case wrqzm.yrncb: return "calendar:ModifiedOccurrences";
                case wrqzm.pgqwj: return "calendar:DeletedOccurrences";
                case wrqzm.vgxjx: return "calendar:MeetingTimeZone";
                case wrqzm.rojon: return "calendar:ConferenceType";
                case wrqzm.fttlh: return "calendar:AllowNewTimeProposal";
                case wrqzm.yriwl: return "calendar:IsOnlineMeeting";
                case wrqzm.xecvj: return "calendar:MeetingWorkspaceUrl";
                case wrqzm.xdshu: return "calendar:NetShowUrl";
                // The name after the colon is all capitals here ("UID"), unlike the PascalCase
                // names around it, and it is returned unchanged.
                case wrqzm.xiqoo: return "calendar:UID";
                case wrqzm.jzezt: return "calendar:RecurrenceId";
                case wrqzm.woqpg: return "calendar:DateTimeStamp";
                case wrqzm.bcadu: return "calendar:StartTimeZone";
                case wrqzm.sfliu: return "calendar:EndTimeZone";
                case wrqzm.yklnx: return "calendar:JoinOnlineMeetingUrl";
                case wrqzm.teqvl: return "calendar:OnlineMeetingSettings";
                case wrqzm.fvktr: return "calendar:IsOrganizer";
                // The task group has 22 cases, ending at "task:TotalWork". Example:
                // GetString(wrqzm.crhoo) returns "task:DueDate". igdwd ("task:Mileage") and hlwir
                // ("task:Companies") share their names with mvmxc and cpkjf in the contacts group.
                case wrqzm.hyngv: return "task:ActualWork";
                case wrqzm.qafiu: return "task:AssignedTime";
                case wrqzm.wjpju: return "task:BillingInformation";
                case wrqzm.jzrvo: return "task:ChangeCount";
                case wrqzm.hlwir: return "task:Companies";
                case wrqzm.unhoi: return "task:CompleteDate";
                case wrqzm.ceagz: return "task:Contacts";
                case wrqzm.vnsqn: return "task:DelegationState";
                case wrqzm.ugolf: return "task:Delegator";
                case wrqzm.crhoo: return "task:DueDate";
                case wrqzm.jdhbw: return "task:IsAssignmentEditable";
                case wrqzm.kjjwy: return "task:IsComplete";
                case wrqzm.spjom: return "task:IsRecurring";
                case wrqzm.ztedh: return "task:IsTeamTask";
                case wrqzm.igdwd: return "task:Mileage";
                case wrqzm.mktug: return "task:Owner";
                case wrqzm.mjxuu: return "task:PercentComplete";
                case wrqzm.zwtwz: return "task:Recurrence";
                case wrqzm.pyisn: return "task:StartDate";
                case wrqzm.xdkzc: return "task:Status";
                case wrqzm.xppgm: return "task:StatusDescription";
                case wrqzm.dctid: return "task:TotalWork";
                // The contacts group has 43 cases, ending at "contacts:HasPicture". Its prefix is
                // plural, while every other group prefix here is singular. A string built from a
                // singular "contact:" form would therefore never equal these literals.
                case wrqzm.lkepi: return "contacts:Alias";
                case wrqzm.scigx: return "contacts:AssistantName";
                case wrqzm.qpxkd: return "contacts:Birthday";
                case wrqzm.jauyz: return "contacts:BusinessHomePage";
                case wrqzm.erlpe: return "contacts:Children";
                case wrqzm.cpkjf: return "contacts:Companies";
                case wrqzm.xhpul: return "contacts:CompanyName";
                case wrqzm.rhnko: return "contacts:CompleteName";
                case wrqzm.qtjnl: return "contacts:ContactSource";
                case wrqzm.svcjb: return "contacts:Culture";
                case wrqzm.kygnl: return "contacts:Department";
                case wrqzm.wnqcq: return "contacts:DisplayName";
                case wrqzm.fubgg: return "contacts:DirectoryId";
                case wrqzm.hjzin: return "contacts:DirectReports";
                case wrqzm.vfqbv: return "contacts:EmailAddresses";
                case wrqzm.jwosp: return "contacts:FileAs";
                case wrqzm.eehyx: return "contacts:FileAsMapping";
                case wrqzm.olvbn: return "contacts:Generation";
                case wrqzm.esszm: return "contacts:GivenName";
                case wrqzm.axcdc: return "contacts:ImAddresses";
                case wrqzm.rkuvc: return "contacts:Initials";
                case wrqzm.ztpbd: return "contacts:JobTitle";
                case wrqzm.rpvdm: return "contacts:Manager";
                case wrqzm.myeqv: return "contacts:ManagerMailbox";
                case wrqzm.kqnwz: return "contacts:MiddleName";
                case wrqzm.mvmxc: return "contacts:Mileage";
                case wrqzm.mkqtn: return "contacts:MSExchangeCertificate";
                case wrqzm.gimgp: return "contacts:Nickname";
                case wrqzm.zlkgx: return "contacts:Notes";
                case wrqzm.bngiq: return "contacts:OfficeLocation";
                case wrqzm.ruszn: return "contacts:PhoneNumbers";
                case wrqzm.lhfrz: return "contacts:PhoneticFullName";
                case wrqzm.dvqtd: return "contacts:PhoneticFirstName";
                case wrqzm.mefty: return "contacts:PhoneticLastName";
                case wrqzm.jhfdy: return "contacts:Photo";
                case wrqzm.ojtzi: return "contacts:PhysicalAddresses";
                case wrqzm.xajep: return "contacts:PostalAddressIndex";
                case wrqzm.bquok: return "contacts:Profession";
                case wrqzm.qanui: return "contacts:SpouseName";
                case wrqzm.ingvs: return "contacts:Surname";
                case wrqzm.aehgb: return "contacts:WeddingAnniversary";
                case wrqzm.xvzbr: return "contacts:UserSMIMECertificate";
                case wrqzm.wzufh: return "contacts:HasPicture";
                // distributionlist and postitem (next line) each hold a single case. Both prefixes
                // join two words yet stay all lowercase, unlike meetingRequest.
                case wrqzm.kikwt: return "distributionlist:Members";
                case wrqzm.mgxwz: return "postitem:PostedTime";
                // The conversation group has 39 cases. Many fields come as a plain name and a
                // "Global" name. For example, jdjoo gives "conversation:UnreadCount" and uudiz
                // gives "conversation:GlobalUnreadCount", so swapping the two members changes
                // which count is named.
                case wrqzm.kmdvg: return "conversation:ConversationId";
                case wrqzm.sisrg: return "conversation:ConversationTopic";
                case wrqzm.lrvtg: return "conversation:UniqueRecipients";
                case wrqzm.bxwww: return "conversation:GlobalUniqueRecipients";
                case wrqzm.xtudc: return "conversation:UniqueUnreadSenders";
                case wrqzm.xqajl: return "conversation:GlobalUniqueUnreadSenders";
                case wrqzm.txtda: return "conversation:UniqueSenders";
                case wrqzm.knjea: return "conversation:GlobalUniqueSenders";
                case wrqzm.asfbu: return "conversation:LastDeliveryTime";
                case wrqzm.xyrtk: return "conversation:GlobalLastDeliveryTime";
                case wrqzm.tuxnm: return "conversation:Categories";
                case wrqzm.sgsai: return "conversation:GlobalCategories";
                case wrqzm.nipgv: return "conversation:FlagStatus";
                case wrqzm.eehmu: return "conversation:GlobalFlagStatus";
                case wrqzm.vrqmk: return "conversation:HasAttachments";
                case wrqzm.upepn: return "conversation:GlobalHasAttachments";
                case wrqzm.waztr: return "conversation:HasIrm";
                case wrqzm.jecxb: return "conversation:GlobalHasIrm";
                case wrqzm.vtzvr: return "conversation:MessageCount";
                case wrqzm.hxyfb: return "conversation:GlobalMessageCount";
                case wrqzm.jdjoo: return "conversation:UnreadCount";
                case wrqzm.uudiz: return "conversation:GlobalUnreadCount";
                case wrqzm.sxhxa: return "conversation:Size";
                case wrqzm.rkzqs: return "conversation:GlobalSize";
                case wrqzm.ahord: return "conversation:ItemClasses";
                case wrqzm.ynlrr: return "conversation:GlobalItemClasses";
                case wrqzm.kbyhh: return "conversation:Importance";
                case wrqzm.nkikf: return "conversation:GlobalImportance";
                case wrqzm.bpzvd: return "conversation:ItemIds";
                case wrqzm.yprfp: return "conversation:GlobalItemIds";
                case wrqzm.jmmbn: return "conversation:LastModifiedTime";
                case wrqzm.oqgel: return "conversation:InstanceKey";
                case wrqzm.zjxki: return "conversation:Preview";
                case wrqzm.tnnaw: return "conversation:NextPredictedAction";
                case wrqzm.yxzqe: return "conversation:GroupingAction";
                case wrqzm.snkau: return "conversation:IconIndex";
                case wrqzm.akwzy: return "conversation:GlobalIconIndex";
                case wrqzm.hwikw: return "conversation:DraftItemIds";
                case wrqzm.swntz: return "conversation:HasClutter";
                // The persona group is the largest, with 83 cases, and ends at "persona:Bodies".
                // Example: GetString(wrqzm.agbzm) returns "persona:DisplayName". That text differs
                // from egjng's "folder:DisplayName" and wnqcq's "contacts:DisplayName" only in its
                // prefix.
                case wrqzm.qkxta: return "persona:PersonaId";
                case wrqzm.arubb: return "persona:PersonaType";
                case wrqzm.sdvwb: return "persona:GivenName";
                case wrqzm.wjyqu: return "persona:CompanyName";
                case wrqzm.cfmtb: return "persona:Surname";
                case wrqzm.agbzm: return "persona:DisplayName";
                case wrqzm.vpimi: return "persona:EmailAddress";
                case wrqzm.ewrth: return "persona:FileAs";
                case wrqzm.lvyws: return "persona:HomeCity";
                case wrqzm.anoga: return "persona:CreationTime";
                case wrqzm.wcjzz: return "persona:RelevanceScore";
                case wrqzm.dqltq: return "persona:WorkCity";
                case wrqzm.xpivn: return "persona:PersonaObjectStatus";
                case wrqzm.qawav: return "persona:FileAsId";
                case wrqzm.xrfuv: return "persona:DisplayNamePrefix";
                case wrqzm.obwqe: return "persona:YomiCompanyName";
                case wrqzm.natyf: return "persona:YomiFirstName";
                case wrqzm.hrsop: return "persona:YomiLastName";
                case wrqzm.vldvo: return "persona:Title";
                case wrqzm.vuyeq: return "persona:EmailAddresses";
                case wrqzm.lerqt: return "persona:PhoneNumber";
                case wrqzm.tmzci: return "persona:ImAddress";
                case wrqzm.zmkff: return "persona:ImAddresses";
                // ygcom gives "persona:ImAddresses2", and vibof on the next line gives
                // "persona:ImAddresses3". They differ from zmkff's "persona:ImAddresses" only by
                // the trailing digit, which is part of the literal.
                case wrqzm.ygcom: return "persona:ImAddresses2";
                case wrqzm.vibof: return "persona:ImAddresses3";
                case wrqzm.nfghd: return "persona:FolderIds";
                case wrqzm.quttx: return "persona:Attributions";
                case wrqzm.slizn: return "persona:DisplayNames";
                case wrqzm.hfqel: return "persona:Initials";
                case wrqzm.vpbqx: return "persona:FileAses";
                case wrqzm.peqvz: return "persona:FileAsIds";
                case wrqzm.hepcr: return "persona:DisplayNamePrefixes";
                case wrqzm.eulpx: return "persona:GivenNames";
                case wrqzm.rgymp: return "persona:MiddleNames";
                case wrqzm.uatpx: return "persona:Surnames";
                case wrqzm.bkfqt: return "persona:Generations";
                case wrqzm.wrkhk: return "persona:Nicknames";
                case wrqzm.ztcbo: return "persona:YomiCompanyNames";
                case wrqzm.wchsx: return "persona:YomiFirstNames";
                case wrqzm.dvzej: return "persona:YomiLastNames";
                case wrqzm.ymwhj: return "persona:BusinessPhoneNumbers";
                case wrqzm.qexkq: return "persona:BusinessPhoneNumbers2";
                case wrqzm.sngtu: return "persona:HomePhones";
                case wrqzm.qfsvn: return "persona:HomePhones2";
                case wrqzm.plwnq: return "persona:MobilePhones";
                case wrqzm.nnumf: return "persona:MobilePhones2";
                case wrqzm.gfwpz: return "persona:AssistantPhoneNumbers";
                case wrqzm.wifng: return "persona:CallbackPhones";
                case wrqzm.cziow: return "persona:CarPhones";
                case wrqzm.eazgm: return "persona:HomeFaxes";
                case wrqzm.idalk: return "persona:OrganizationMainPhones";
                case wrqzm.vzygk: return "persona:OtherFaxes";
                case wrqzm.gsfnj: return "persona:OtherTelephones";
                case wrqzm.qhndt: return "persona:OtherPhones2";
                case wrqzm.arwtv: return "persona:Pagers";
                case wrqzm.bnpkq: return "persona:RadioPhones";
                case wrqzm.nnfgf: return "persona:TelexNumbers";
                case wrqzm.ekpyf: return "persona:WorkFaxes";
                // The Emails series starts at "persona:Emails1" and runs to "persona:Emails3". No
                // case returns an unnumbered "persona:Emails", so the digit can't be dropped.
                case wrqzm.pmtii: return "persona:Emails1";
                case wrqzm.ptdnf: return "persona:Emails2";
                case wrqzm.ctyfh: return "persona:Emails3";
                case wrqzm.cqtbn: return "persona:BusinessHomePages";
                case wrqzm.oekmu: return "persona:School";
                case wrqzm.mgapi: return "persona:PersonalHomePages";
                case wrqzm.ubcxz: return "persona:OfficeLocations";
                case wrqzm.sdfbj: return "persona:BusinessAddresses";
                case wrqzm.lqrcv: return "persona:HomeAddresses";
                case wrqzm.dspxn: return "persona:OtherAddresses";
                case wrqzm.rlekj: return "persona:Titles";
                case wrqzm.kxvhp: return "persona:Departments";
                case wrqzm.wkejj: return "persona:CompanyNames";
                case wrqzm.ududt: return "persona:Managers";
                case wrqzm.cjbae: return "persona:AssistantNames";
                case wrqzm.poomv: return "persona:Professions";
                case wrqzm.fzdkq: return "persona:SpouseNames";
                case wrqzm.mppyc: return "persona:Hobbies";
                case wrqzm.ygtjf: return "persona:WeddingAnniversaries";
                case wrqzm.ksgyo: return "persona:Birthdays";
                case wrqzm.cyvag: return "persona:Children";
                case wrqzm.zpdty: return "persona:Locations";
                case wrqzm.zzybd: return "persona:ExtendedProperties";
                case wrqzm.ovvcq: return "persona:PostalAddress";
                case wrqzm.uhsgk: return "persona:Bodies";
                // Any value that no case lists lands here, for example a wrqzm cast from an
                // integer that equals no listed member. The exception carries "value" as its
                // parameter name. Its message is whatever bhyyi.koaov returns for the template and
                // the offending value. Nothing is returned on this path.
                default: throw new System.ArgumentOutOfRangeException(nameof(value), bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
