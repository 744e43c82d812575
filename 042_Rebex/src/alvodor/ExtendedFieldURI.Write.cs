/*
 * Emits the field URI text for a wrqzm value straight into an XmlWriter, using the same
 * "group:Name" literals that GetString returns, for example "item:Subject" for bnapj. Write has
 * its own switch with one WriteValue call and a return for each listed member. It does not call
 * GetString, so both switches must be edited together when a member is added, renamed or
 * retargeted. Otherwise one method would throw where the other succeeds, or the two would emit
 * different text. The method writes only a value. Whatever element or attribute receives it must
 * already be open on the writer, and closing it is left to the caller. An unlisted value throws
 * before anything reaches the writer.
 */
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Rebex.Mail;
using Rebex.Net;
using wrqzm = alvodor.wrqzm;

namespace alvodor
{
	partial class FieldUriSerializer
	{
        /// <summary>
        /// Writes enumeration value.
        /// </summary>
        public static void Write(XmlWriter writer, wrqzm value)
        {
            // wrqzm is an enum, a value type, so fieldUri is a copy of the argument. The writer
            // parameter is used only inside a matching case. If writer is null and the value is
            // listed, the instance call WriteValue throws NullReferenceException. If the value is
            // not listed, the default branch throws ArgumentOutOfRangeException first and never
            // touches writer.
            var fieldUri = value;
            // Each case writes one string and returns, so there is no fall-through. A call emits
            // at most one value, and the order of the cases does not change the output. C# allows
            // each constant as a label only once, so every member listed here has its own
            // underlying number, just as in GetString.
            switch (fieldUri)
            {
                // The folder group has fifteen cases. Example: Write(writer, wrqzm.opgaa) emits
                // "folder:FolderId" and returns without testing later labels. WriteValue writes
                // this text as content rather than as an XML name. The colon is therefore not read
                // as a namespace prefix and needs no namespace declaration on the writer.
                case wrqzm.opgaa: writer.WriteValue("folder:FolderId"); return;
                case wrqzm.sukmf: writer.WriteValue("folder:ParentFolderId"); return;
                case wrqzm.egjng: writer.WriteValue("folder:DisplayName"); return;
                case wrqzm.bmnan: writer.WriteValue("folder:UnreadCount"); return;
                case wrqzm.rlahp: writer.WriteValue("folder:TotalCount"); return;
                case wrqzm.exprj: writer.WriteValue("folder:ChildFolderCount"); return;
                case wrqzm.byawe: writer.WriteValue("folder:FolderClass"); return;
                case wrqzm.imkfl: writer.WriteValue("folder:SearchParameters"); return;
                case wrqzm.blllz: writer.WriteValue("folder:ManagedFolderInformation"); return;
                case wrqzm.szhaa: writer.WriteValue("folder:PermissionSet"); return;
                case wrqzm.rzgyx: writer.WriteValue("folder:EffectiveRights"); return;
                case wrqzm.yqgzg: writer.WriteValue("folder:SharingEffectiveRights"); return;
                case wrqzm.tpnsm: writer.WriteValue("folder:DistinguishedFolderId"); return;
                case wrqzm.cqihu: writer.WriteValue("folder:PolicyTag"); return;
                case wrqzm.piifk: writer.WriteValue("folder:ArchiveTag"); return;
                // The item group has 56 cases, ending at "item:IconIndex". The literals contain
                // only letters, digits and one colon. XmlWriter escaping of characters such as "<"
                // or "&" never alters them, so the text in the output matches GetString's return
                // for the same member.
                case wrqzm.hlrgm: writer.WriteValue("item:ItemId"); return;
                // sdvdt writes "item:ParentFolderId", while sukmf above writes
                // "folder:ParentFolderId". A reader of the produced XML can tell them apart only
                // by the prefix, so both halves of the string are part of the value.
                case wrqzm.sdvdt: writer.WriteValue("item:ParentFolderId"); return;
                case wrqzm.awzyv: writer.WriteValue("item:ItemClass"); return;
                case wrqzm.bwqrs: writer.WriteValue("item:MimeContent"); return;
                case wrqzm.gjmdv: writer.WriteValue("item:Attachments"); return;
                case wrqzm.bnapj: writer.WriteValue("item:Subject"); return;
                case wrqzm.dhjwd: writer.WriteValue("item:DateTimeReceived"); return;
                case wrqzm.qodvj: writer.WriteValue("item:Size"); return;
                case wrqzm.ikqln: writer.WriteValue("item:Categories"); return;
                case wrqzm.tlihe: writer.WriteValue("item:HasAttachments"); return;
                case wrqzm.djqeg: writer.WriteValue("item:Importance"); return;
                case wrqzm.updio: writer.WriteValue("item:InReplyTo"); return;
                case wrqzm.zhsqq: writer.WriteValue("item:InternetMessageHeaders"); return;
                case wrqzm.bjnwr: writer.WriteValue("item:IsAssociated"); return;
                case wrqzm.jbsys: writer.WriteValue("item:IsDraft"); return;
                case wrqzm.qxyzs: writer.WriteValue("item:IsFromMe"); return;
                case wrqzm.kqnai: writer.WriteValue("item:IsResend"); return;
                case wrqzm.irqrg: writer.WriteValue("item:IsSubmitted"); return;
                case wrqzm.ltksr: writer.WriteValue("item:IsUnmodified"); return;
                case wrqzm.afdhf: writer.WriteValue("item:DateTimeSent"); return;
                case wrqzm.umrhz: writer.WriteValue("item:DateTimeCreated"); return;
                // hrmrs writes "item:Body". yycpn ("item:UniqueBody"), futgv
                // ("item:NormalizedBody") and njppi ("item:TextBody") are separate members with
                // separate literals, even though their names share the "Body" ending.
                case wrqzm.hrmrs: writer.WriteValue("item:Body"); return;
                case wrqzm.tyngd: writer.WriteValue("item:ResponseObjects"); return;
                case wrqzm.opktn: writer.WriteValue("item:Sensitivity"); return;
                case wrqzm.ldpjj: writer.WriteValue("item:ReminderDueBy"); return;
                case wrqzm.pzzcm: writer.WriteValue("item:ReminderIsSet"); return;
                case wrqzm.sgxqh: writer.WriteValue("item:ReminderNextTime"); return;
                case wrqzm.ufose: writer.WriteValue("item:ReminderMinutesBeforeStart"); return;
                case wrqzm.gofam: writer.WriteValue("item:DisplayTo"); return;
                case wrqzm.icdsq: writer.WriteValue("item:DisplayCc"); return;
                case wrqzm.dkgvk: writer.WriteValue("item:Culture"); return;
                case wrqzm.wonjt: writer.WriteValue("item:EffectiveRights"); return;
                case wrqzm.pmkrt: writer.WriteValue("item:LastModifiedName"); return;
                case wrqzm.lvumg: writer.WriteValue("item:LastModifiedTime"); return;
                // tcnzc writes "item:ConversationId", and kmdvg writes
                // "conversation:ConversationId" further down. Choosing the wrong member changes
                // the prefix in the output, not only the field name.
                case wrqzm.tcnzc: writer.WriteValue("item:ConversationId"); return;
                case wrqzm.yycpn: writer.WriteValue("item:UniqueBody"); return;
                case wrqzm.ozhlf: writer.WriteValue("item:Flag"); return;
                case wrqzm.qlszf: writer.WriteValue("item:StoreEntryId"); return;
                case wrqzm.sxjnm: writer.WriteValue("item:InstanceKey"); return;
                case wrqzm.futgv: writer.WriteValue("item:NormalizedBody"); return;
                case wrqzm.kxhnj: writer.WriteValue("item:EntityExtractionResult"); return;
                // ysdxm writes "item:PolicyTag" and cqihu writes "folder:PolicyTag". ibsud and
                // piifk pair up the same way for "ArchiveTag".
                case wrqzm.ysdxm: writer.WriteValue("item:PolicyTag"); return;
                case wrqzm.ibsud: writer.WriteValue("item:ArchiveTag"); return;
                case wrqzm.kwlxi: writer.WriteValue("item:RetentionDate"); return;
                case wrqzm.cgyub: writer.WriteValue("item:Preview"); return;
                case wrqzm.tkqgy: writer.WriteValue("item:NextPredictedAction"); return;
                case wrqzm.baweg: writer.WriteValue("item:GroupingAction"); return;
                case wrqzm.kcflq: writer.WriteValue("item:PredictedActionReasons"); return;
                case wrqzm.plnes: writer.WriteValue("item:IsClutter"); return;
                case wrqzm.whmvf: writer.WriteValue("item:RightsManagementLicenseData"); return;
                case wrqzm.vgaku: writer.WriteValue("item:BlockStatus"); return;
                case wrqzm.erfth: writer.WriteValue("item:HasBlockedImages"); return;
                // guvjt and lthgh write names that differ only in "Read" versus "Edit" in the
                // middle of the literal. Each stays bound to its own member.
                case wrqzm.guvjt: writer.WriteValue("item:WebClientReadFormQueryString"); return;
                case wrqzm.lthgh: writer.WriteValue("item:WebClientEditFormQueryString"); return;
                case wrqzm.njppi: writer.WriteValue("item:TextBody"); return;
                case wrqzm.skvnc: writer.WriteValue("item:IconIndex"); return;
                // The message group has 19 cases, ending at "message:ReminderMessageData".
                // Example: Write(writer, wrqzm.cpyha) emits "message:IsRead". The recipient fields
                // gyhoz, vwqnb and zokcp write the To, Cc and Bcc names in that order.
                case wrqzm.ocxfj: writer.WriteValue("message:ConversationIndex"); return;
                case wrqzm.ygdqi: writer.WriteValue("message:ConversationTopic"); return;
                case wrqzm.peqnj: writer.WriteValue("message:InternetMessageId"); return;
                case wrqzm.cpyha: writer.WriteValue("message:IsRead"); return;
                // hmbuw writes "message:IsResponseRequested", and kzevt in the calendar group
                // writes "calendar:IsResponseRequested". The two texts share their field name and
                // differ only in prefix.
                case wrqzm.hmbuw: writer.WriteValue("message:IsResponseRequested"); return;
                case wrqzm.ytgbp: writer.WriteValue("message:IsReadReceiptRequested"); return;
                case wrqzm.bdytf: writer.WriteValue("message:IsDeliveryReceiptRequested"); return;
                case wrqzm.vwwns: writer.WriteValue("message:ReceivedBy"); return;
                case wrqzm.rjyvp: writer.WriteValue("message:ReceivedRepresenting"); return;
                case wrqzm.vjbii: writer.WriteValue("message:References"); return;
                case wrqzm.mqxdc: writer.WriteValue("message:ReplyTo"); return;
                case wrqzm.qccyz: writer.WriteValue("message:From"); return;
                case wrqzm.hdpdw: writer.WriteValue("message:Sender"); return;
                case wrqzm.gyhoz: writer.WriteValue("message:ToRecipients"); return;
                case wrqzm.vwqnb: writer.WriteValue("message:CcRecipients"); return;
                case wrqzm.zokcp: writer.WriteValue("message:BccRecipients"); return;
                case wrqzm.bztyj: writer.WriteValue("message:ApprovalRequestData"); return;
                case wrqzm.feaob: writer.WriteValue("message:VotingInformation"); return;
                case wrqzm.wajim: writer.WriteValue("message:ReminderMessageData"); return;
                // The meeting group has seven cases, ending at "meeting:ProposedEnd". Example:
                // logrp writes "meeting:ResponseType", which differs from piqld's
                // "calendar:MyResponseType" in both prefix and name.
                case wrqzm.dyvzg: writer.WriteValue("meeting:AssociatedCalendarItemId"); return;
                case wrqzm.zekkj: writer.WriteValue("meeting:IsDelegated"); return;
                case wrqzm.rfddq: writer.WriteValue("meeting:IsOutOfDate"); return;
                case wrqzm.zeacx: writer.WriteValue("meeting:HasBeenProcessed"); return;
                case wrqzm.logrp: writer.WriteValue("meeting:ResponseType"); return;
                case wrqzm.xfrwk: writer.WriteValue("meeting:ProposedStart"); return;
                case wrqzm.nugbw: writer.WriteValue("meeting:ProposedEnd"); return;
                // The meetingRequest group has three cases. Its prefix is the only one here with
                // an inner capital letter. Any step that lowercases prefixes before writing would
                // produce text that no longer equals these literals or GetString's results.
                case wrqzm.tioff: writer.WriteValue("meetingRequest:MeetingRequestType"); return;
                case wrqzm.fjqpn: writer.WriteValue("meetingRequest:IntendedFreeBusyStatus"); return;
                case wrqzm.yuetr: writer.WriteValue("meetingRequest:ChangeHighlights"); return;
                // The calendar group has 51 cases, ending at "calendar:IsOrganizer". Example:
                // Write(writer, wrqzm.cdgud) emits "calendar:Start". Its pair bxmxj emits
                // "calendar:End".
                case wrqzm.cdgud: writer.WriteValue("calendar:Start"); return;
                case wrqzm.bxmxj: writer.WriteValue("calendar:End"); return;
                case wrqzm.dslus: writer.WriteValue("calendar:OriginalStart"); return;
                // tnbeb and xhvfy write the wall-clock forms of start and end. These are distinct
                // from cdgud and bxmxj above and from the time-zone fields below, so each of the
                // six start/end members emits its own text.
                case wrqzm.tnbeb: writer.WriteValue("calendar:StartWallClock"); return;
                case wrqzm.xhvfy: writer.WriteValue("calendar:EndWallClock"); return;
                // iujcd writes "calendar:StartTimeZoneId" and bcadu writes
                // "calendar:StartTimeZone". The texts differ only by the trailing "Id", so a
                // reader matching text by prefix could confuse them. hqodd and sfliu split the end
                // time zone the same way.
                case wrqzm.iujcd: writer.WriteValue("calendar:StartTimeZoneId"); return;
                case wrqzm.hqodd: writer.WriteValue("calendar:EndTimeZoneId"); return;
                case wrqzm.ksxfz: writer.WriteValue("calendar:IsAllDayEvent"); return;
                case wrqzm.sbpwx: writer.WriteValue("calendar:LegacyFreeBusyStatus"); return;
                case wrqzm.jagrb: writer.WriteValue("calendar:Location"); return;
                case wrqzm.jcazw: writer.WriteValue("calendar:EnhancedLocation"); return;
                case wrqzm.ovykw: writer.WriteValue("calendar:When"); return;
                case wrqzm.uolzq: writer.WriteValue("calendar:IsMeeting"); return;
                case wrqzm.afuip: writer.WriteValue("calendar:IsCancelled"); return;
                case wrqzm.zizkh: writer.WriteValue("calendar:IsRecurring"); return;
                case wrqzm.qiwan: writer.WriteValue("calendar:MeetingRequestWasSent"); return;
                case wrqzm.kzevt: writer.WriteValue("calendar:IsResponseRequested"); return;
                case wrqzm.sdbra: writer.WriteValue("calendar:CalendarItemType"); return;
                case wrqzm.piqld: writer.WriteValue("calendar:MyResponseType"); return;
                case wrqzm.adyxc: writer.WriteValue("calendar:Organizer"); return;
                case wrqzm.lacci: writer.WriteValue("calendar:RequiredAttendees"); return;
                case wrqzm.blrgo: writer.WriteValue("calendar:OptionalAttendees"); return;
                case wrqzm.gtuyg: writer.WriteValue("calendar:Resources"); return;
                case wrqzm.brlvr: writer.WriteValue("calendar:ConflictingMeetingCount"); return;
                case wrqzm.fsegn: writer.WriteValue("calendar:AdjacentMeetingCount"); return;
                case wrqzm.eeibo: writer.WriteValue("calendar:ConflictingMeetings"); return;
                case wrqzm.xnjtm: writer.WriteValue("calendar:AdjacentMeetings"); return;
                case wrqzm.dmmxn: writer.WriteValue("calendar:Duration"); return;
                case wrqzm.zmxmi: writer.WriteValue("calendar:TimeZone"); return;
                case wrqzm.ouwpz: writer.WriteValue("calendar:AppointmentReplyTime"); return;
                case wrqzm.povhm: writer.WriteValue("calendar:AppointmentSequenceNumber"); return;
                case wrqzm.swari: writer.WriteValue("calendar:AppointmentState"); return;
                // mckoh writes "calendar:Recurrence" and zwtwz writes "task:Recurrence". zizkh and
                // spjom likewise split "IsRecurring" between the calendar and task prefixes.
                case wrqzm.mckoh: writer.WriteValue("calendar:Recurrence"); return;
                case wrqzm.rrkwi: writer.WriteValue("calendar:FirstOccurrence"); return;
                case wrqzm.zonvf: writer.WriteValue("calendar:LastOccurrence"); return;
                case wrqzm.yrncb: writer.WriteValue("calendar:ModifiedOccurrences"); return;
                case wrqzm.pgqwj: writer.WriteValue("calendar:DeletedOccurrences"); return;
                case wrqzm.vgxjx: writer.WriteValue("calendar:MeetingTimeZone"); return;
                case wrqzm.rojon: writer.WriteValue("calendar:ConferenceType"); return;
                case wrqzm.fttlh: writer.WriteValue("calendar:AllowNewTimeProposal"); return;
                case wrqzm.yriwl: writer.WriteValue("calendar:IsOnlineMeeting"); return;
                case wrqzm.xecvj: writer.WriteValue("calendar:MeetingWorkspaceUrl"); return;
                case wrqzm.xdshu: writer.WriteValue("calendar:NetShowUrl"); return;
                // The field name here is written in capitals ("UID"), unlike the PascalCase names
                // around it, and it is emitted exactly as written.
                case wrqzm.xiqoo: writer.WriteValue("calendar:UID"); return;
                case wrqzm.jzezt: writer.WriteValue("calendar:RecurrenceId"); return;
                case wrqzm.woqpg: writer.WriteValue("calendar:DateTimeStamp"); return;
                case wrqzm.bcadu: writer.WriteValue("calendar:StartTimeZone"); return;
                case wrqzm.sfliu: writer.WriteValue("calendar:EndTimeZone"); return;
                case wrqzm.yklnx: writer.WriteValue("calendar:JoinOnlineMeetingUrl"); return;
                case wrqzm.teqvl: writer.WriteValue("calendar:OnlineMeetingSettings"); return;
                case wrqzm.fvktr: writer.WriteValue("calendar:IsOrganizer"); return;
                // The task group has 22 cases, ending at "task:TotalWork". Example: Write(writer,
                // wrqzm.crhoo) emits "task:DueDate".
                case wrqzm.hyngv: writer.WriteValue("task:ActualWork"); return;
                case wrqzm.qafiu: writer.WriteValue("task:AssignedTime"); return;
                case wrqzm.wjpju: writer.WriteValue("task:BillingInformation"); return;
                case wrqzm.jzrvo: writer.WriteValue("task:ChangeCount"); return;
                case wrqzm.hlwir: writer.WriteValue("task:Companies"); return;
                case wrqzm.unhoi: writer.WriteValue("task:CompleteDate"); return;
                case wrqzm.ceagz: writer.WriteValue("task:Contacts"); return;
                case wrqzm.vnsqn: writer.WriteValue("task:DelegationState"); return;
                case wrqzm.ugolf: writer.WriteValue("task:Delegator"); return;
                case wrqzm.crhoo: writer.WriteValue("task:DueDate"); return;
                case wrqzm.jdhbw: writer.WriteValue("task:IsAssignmentEditable"); return;
                case wrqzm.kjjwy: writer.WriteValue("task:IsComplete"); return;
                case wrqzm.spjom: writer.WriteValue("task:IsRecurring"); return;
                case wrqzm.ztedh: writer.WriteValue("task:IsTeamTask"); return;
                // igdwd writes "task:Mileage" and mvmxc writes "contacts:Mileage". hlwir and cpkjf
                // split "Companies" between the same two prefixes, so the field name alone does
                // not identify the member.
                case wrqzm.igdwd: writer.WriteValue("task:Mileage"); return;
                case wrqzm.mktug: writer.WriteValue("task:Owner"); return;
                case wrqzm.mjxuu: writer.WriteValue("task:PercentComplete"); return;
                case wrqzm.zwtwz: writer.WriteValue("task:Recurrence"); return;
                case wrqzm.pyisn: writer.WriteValue("task:StartDate"); return;
                case wrqzm.xdkzc: writer.WriteValue("task:Status"); return;
                case wrqzm.xppgm: writer.WriteValue("task:StatusDescription"); return;
                case wrqzm.dctid: writer.WriteValue("task:TotalWork"); return;
                // The contacts group has 43 cases, ending at "contacts:HasPicture". Its prefix is
                // plural, unlike every other prefix in this switch. Example: lkepi writes
                // "contacts:Alias".
                case wrqzm.lkepi: writer.WriteValue("contacts:Alias"); return;
                case wrqzm.scigx: writer.WriteValue("contacts:AssistantName"); return;
                case wrqzm.qpxkd: writer.WriteValue("contacts:Birthday"); return;
                case wrqzm.jauyz: writer.WriteValue("contacts:BusinessHomePage"); return;
                case wrqzm.erlpe: writer.WriteValue("contacts:Children"); return;
                case wrqzm.cpkjf: writer.WriteValue("contacts:Companies"); return;
                case wrqzm.xhpul: writer.WriteValue("contacts:CompanyName"); return;
                case wrqzm.rhnko: writer.WriteValue("contacts:CompleteName"); return;
                case wrqzm.qtjnl: writer.WriteValue("contacts:ContactSource"); return;
                case wrqzm.svcjb: writer.WriteValue("contacts:Culture"); return;
                case wrqzm.kygnl: writer.WriteValue("contacts:Department"); return;
                case wrqzm.wnqcq: writer.WriteValue("contacts:DisplayName"); return;
                case wrqzm.fubgg: writer.WriteValue("contacts:DirectoryId"); return;
                case wrqzm.hjzin: writer.WriteValue("contacts:DirectReports"); return;
                case wrqzm.vfqbv: writer.WriteValue("contacts:EmailAddresses"); return;
                case wrqzm.jwosp: writer.WriteValue("contacts:FileAs"); return;
                case wrqzm.eehyx: writer.WriteValue("contacts:FileAsMapping"); return;
                case wrqzm.olvbn: writer.WriteValue("contacts:Generation"); return;
                case wrqzm.esszm: writer.WriteValue("contacts:GivenName"); return;
                case wrqzm.axcdc: writer.WriteValue("contacts:ImAddresses"); return;
                case wrqzm.rkuvc: writer.WriteValue("contacts:Initials"); return;
                case wrqzm.ztpbd: writer.WriteValue("contacts:JobTitle"); return;
                case wrqzm.rpvdm: writer.WriteValue("contacts:Manager"); return;
                case wrqzm.myeqv: writer.WriteValue("contacts:ManagerMailbox"); return;
                case wrqzm.kqnwz: writer.WriteValue("contacts:MiddleName"); return;
                case wrqzm.mvmxc: writer.WriteValue("contacts:Mileage"); return;
                case wrqzm.mkqtn: writer.WriteValue("contacts:MSExchangeCertificate"); return;
                case wrqzm.gimgp: writer.WriteValue("contacts:Nickname"); return;
                case wrqzm.zlkgx: writer.WriteValue("contacts:Notes"); return;
                case wrqzm.bngiq: writer.WriteValue("contacts:OfficeLocation"); return;
                case wrqzm.ruszn: writer.WriteValue("contacts:PhoneNumbers"); return;
                case wrqzm.lhfrz: writer.WriteValue("contacts:PhoneticFullName"); return;
                case wrqzm.dvqtd: writer.WriteValue("contacts:PhoneticFirstName"); return;
                case wrqzm.mefty: writer.WriteValue("contacts:PhoneticLastName"); return;
                case wrqzm.jhfdy: writer.WriteValue("contacts:Photo"); return;
                case wrqzm.ojtzi: writer.WriteValue("contacts:PhysicalAddresses"); return;
                case wrqzm.xajep: writer.WriteValue("contacts:PostalAddressIndex"); return;
                case wrqzm.bquok: writer.WriteValue("contacts:Profession"); return;
                case wrqzm.qanui: writer.WriteValue("contacts:SpouseName"); return;
                case wrqzm.ingvs: writer.WriteValue("contacts:Surname"); return;
                case wrqzm.aehgb: writer.WriteValue("contacts:WeddingAnniversary"); return;
                case wrqzm.xvzbr: writer.WriteValue("contacts:UserSMIMECertificate"); return;
                case wrqzm.wzufh: writer.WriteValue("contacts:HasPicture"); return;
                // distributionlist has this single case, and postitem has one on the next line.
                // Both prefixes join two words but stay all lowercase, so kikwt writes
                // "distributionlist:Members" exactly.
                case wrqzm.kikwt: writer.WriteValue("distributionlist:Members"); return;
                case wrqzm.mgxwz: writer.WriteValue("postitem:PostedTime"); return;
                // The conversation group has 39 cases, ending at "conversation:HasClutter".
                // Example: Write(writer, wrqzm.kmdvg) emits "conversation:ConversationId".
                case wrqzm.kmdvg: writer.WriteValue("conversation:ConversationId"); return;
                case wrqzm.sisrg: writer.WriteValue("conversation:ConversationTopic"); return;
                case wrqzm.lrvtg: writer.WriteValue("conversation:UniqueRecipients"); return;
                case wrqzm.bxwww: writer.WriteValue("conversation:GlobalUniqueRecipients"); return;
                case wrqzm.xtudc: writer.WriteValue("conversation:UniqueUnreadSenders"); return;
                case wrqzm.xqajl: writer.WriteValue("conversation:GlobalUniqueUnreadSenders"); return;
                case wrqzm.txtda: writer.WriteValue("conversation:UniqueSenders"); return;
                case wrqzm.knjea: writer.WriteValue("conversation:GlobalUniqueSenders"); return;
                case wrqzm.asfbu: writer.WriteValue("conversation:LastDeliveryTime"); return;
                case wrqzm.xyrtk: writer.WriteValue("conversation:GlobalLastDeliveryTime"); return;
                case wrqzm.tuxnm: writer.WriteValue("conversation:Categories"); return;
                case wrqzm.sgsai: writer.WriteValue("conversation:GlobalCategories"); return;
                case wrqzm.nipgv: writer.WriteValue("conversation:FlagStatus"); return;
                case wrqzm.eehmu: writer.WriteValue("conversation:GlobalFlagStatus"); return;
                case wrqzm.vrqmk: writer.WriteValue("conversation:HasAttachments"); return;
                case wrqzm.upepn: writer.WriteValue("conversation:GlobalHasAttachments"); return;
                case wrqzm.waztr: writer.WriteValue("conversation:HasIrm"); return;
                case wrqzm.jecxb: writer.WriteValue("conversation:GlobalHasIrm"); return;
                case wrqzm.vtzvr: writer.WriteValue("conversation:MessageCount"); return;
                case wrqzm.hxyfb: writer.WriteValue("conversation:GlobalMessageCount"); return;
                // jdjoo writes "conversation:UnreadCount" and uudiz writes
                // "conversation:GlobalUnreadCount". Many fields in this group come as such a
                // plain/Global pair, so swapping the two members of a pair changes which field the
                // XML names.
                case wrqzm.jdjoo: writer.WriteValue("conversation:UnreadCount"); return;
                case wrqzm.uudiz: writer.WriteValue("conversation:GlobalUnreadCount"); return;
                case wrqzm.sxhxa: writer.WriteValue("conversation:Size"); return;
                case wrqzm.rkzqs: writer.WriteValue("conversation:GlobalSize"); return;
                case wrqzm.ahord: writer.WriteValue("conversation:ItemClasses"); return;
                case wrqzm.ynlrr: writer.WriteValue("conversation:GlobalItemClasses"); return;
                case wrqzm.kbyhh: writer.WriteValue("conversation:Importance"); return;
                case wrqzm.nkikf: writer.WriteValue("conversation:GlobalImportance"); return;
                case wrqzm.bpzvd: writer.WriteValue("conversation:ItemIds"); return;
                case wrqzm.yprfp: writer.WriteValue("conversation:GlobalItemIds"); return;
                case wrqzm.jmmbn: writer.WriteValue("conversation:LastModifiedTime"); return;
                case wrqzm.oqgel: writer.WriteValue("conversation:InstanceKey"); return;
                case wrqzm.zjxki: writer.WriteValue("conversation:Preview"); return;
                case wrqzm.tnnaw: writer.WriteValue("conversation:NextPredictedAction"); return;
                case wrqzm.yxzqe: writer.WriteValue("conversation:GroupingAction"); return;
                case wrqzm.snkau: writer.WriteValue("conversation:IconIndex"); return;
                case wrqzm.akwzy: writer.WriteValue("conversation:GlobalIconIndex"); return;
                case wrqzm.hwikw: writer.WriteValue("conversation:DraftItemIds"); return;
                case wrqzm.swntz: writer.WriteValue("conversation:HasClutter"); return;
                // The persona group is the largest, with 83 cases, ending at "persona:Bodies".
                // Example: Write(writer, wrqzm.agbzm) emits "persona:DisplayName". That text
                // differs from the folder and contacts DisplayName literals only in its prefix.
                case wrqzm.qkxta: writer.WriteValue("persona:PersonaId"); return;
                case wrqzm.arubb: writer.WriteValue("persona:PersonaType"); return;
                case wrqzm.sdvwb: writer.WriteValue("persona:GivenName"); return;
                case wrqzm.wjyqu: writer.WriteValue("persona:CompanyName"); return;
                case wrqzm.cfmtb: writer.WriteValue("persona:Surname"); return;
                case wrqzm.agbzm: writer.WriteValue("persona:DisplayName"); return;
                case wrqzm.vpimi: writer.WriteValue("persona:EmailAddress"); return;
                case wrqzm.ewrth: writer.WriteValue("persona:FileAs"); return;
                case wrqzm.lvyws: writer.WriteValue("persona:HomeCity"); return;
                case wrqzm.anoga: writer.WriteValue("persona:CreationTime"); return;
                case wrqzm.wcjzz: writer.WriteValue("persona:RelevanceScore"); return;
                case wrqzm.dqltq: writer.WriteValue("persona:WorkCity"); return;
                case wrqzm.xpivn: writer.WriteValue("persona:PersonaObjectStatus"); return;
                case wrqzm.qawav: writer.WriteValue("persona:FileAsId"); return;
                case wrqzm.xrfuv: writer.WriteValue("persona:DisplayNamePrefix"); return;
                case wrqzm.obwqe: writer.WriteValue("persona:YomiCompanyName"); return;
                case wrqzm.natyf: writer.WriteValue("persona:YomiFirstName"); return;
                case wrqzm.hrsop: writer.WriteValue("persona:YomiLastName"); return;
                case wrqzm.vldvo: writer.WriteValue("persona:Title"); return;
                case wrqzm.vuyeq: writer.WriteValue("persona:EmailAddresses"); return;
                case wrqzm.lerqt: writer.WriteValue("persona:PhoneNumber"); return;
                case wrqzm.tmzci: writer.WriteValue("persona:ImAddress"); return;
                case wrqzm.zmkff: writer.WriteValue("persona:ImAddresses"); return;
                // ygcom writes "persona:ImAddresses2" and vibof writes "persona:ImAddresses3".
                // They differ from zmkff's "persona:ImAddresses" only by the trailing digit, which
                // is written as part of the text.
                case wrqzm.ygcom: writer.WriteValue("persona:ImAddresses2"); return;
                case wrqzm.vibof: writer.WriteValue("persona:ImAddresses3"); return;
                case wrqzm.nfghd: writer.WriteValue("persona:FolderIds"); return;
                case wrqzm.quttx: writer.WriteValue("persona:Attributions"); return;
                case wrqzm.slizn: writer.WriteValue("persona:DisplayNames"); return;
                case wrqzm.hfqel: writer.WriteValue("persona:Initials"); return;
                case wrqzm.vpbqx: writer.WriteValue("persona:FileAses"); return;
                case wrqzm.peqvz: writer.WriteValue("persona:FileAsIds"); return;
                case wrqzm.hepcr: writer.WriteValue("persona:DisplayNamePrefixes"); return;
                case wrqzm.eulpx: writer.WriteValue("persona:GivenNames"); return;
                case wrqzm.rgymp: writer.WriteValue("persona:MiddleNames"); return;
                case wrqzm.uatpx: writer.WriteValue("persona:Surnames"); return;
                case wrqzm.bkfqt: writer.WriteValue("persona:Generations"); return;
                case wrqzm.wrkhk: writer.WriteValue("persona:Nicknames"); return;
                case wrqzm.ztcbo: writer.WriteValue("persona:YomiCompanyNames"); return;
                case wrqzm.wchsx: writer.WriteValue("persona:YomiFirstNames"); return;
                case wrqzm.dvzej: writer.WriteValue("persona:YomiLastNames"); return;
                // ymwhj and qexkq write "persona:BusinessPhoneNumbers" and its "2" form. The
                // HomePhones and MobilePhones pairs follow the same unnumbered-then-"2" pattern.
                case wrqzm.ymwhj: writer.WriteValue("persona:BusinessPhoneNumbers"); return;
                case wrqzm.qexkq: writer.WriteValue("persona:BusinessPhoneNumbers2"); return;
                case wrqzm.sngtu: writer.WriteValue("persona:HomePhones"); return;
                case wrqzm.qfsvn: writer.WriteValue("persona:HomePhones2"); return;
                case wrqzm.plwnq: writer.WriteValue("persona:MobilePhones"); return;
                case wrqzm.nnumf: writer.WriteValue("persona:MobilePhones2"); return;
                case wrqzm.gfwpz: writer.WriteValue("persona:AssistantPhoneNumbers"); return;
                case wrqzm.wifng: writer.WriteValue("persona:CallbackPhones"); return;
                case wrqzm.cziow: writer.WriteValue("persona:CarPhones"); return;
                case wrqzm.eazgm: writer.WriteValue("persona:HomeFaxes"); return;
                case wrqzm.idalk: writer.WriteValue("persona:OrganizationMainPhones"); return;
                case wrqzm.vzygk: writer.WriteValue("persona:OtherFaxes"); return;
                case wrqzm.gsfnj: writer.WriteValue("persona:OtherTelephones"); return;
                case wrqzm.qhndt: writer.WriteValue("persona:OtherPhones2"); return;
                case wrqzm.arwtv: writer.WriteValue("persona:Pagers"); return;
                case wrqzm.bnpkq: writer.WriteValue("persona:RadioPhones"); return;
                case wrqzm.nnfgf: writer.WriteValue("persona:TelexNumbers"); return;
                case wrqzm.ekpyf: writer.WriteValue("persona:WorkFaxes"); return;
                // The Emails series begins at "persona:Emails1" and ends at "persona:Emails3". No
                // case writes an unnumbered "persona:Emails", so the digit cannot be dropped from
                // any of the three.
                case wrqzm.pmtii: writer.WriteValue("persona:Emails1"); return;
                case wrqzm.ptdnf: writer.WriteValue("persona:Emails2"); return;
                case wrqzm.ctyfh: writer.WriteValue("persona:Emails3"); return;
                case wrqzm.cqtbn: writer.WriteValue("persona:BusinessHomePages"); return;
                case wrqzm.oekmu: writer.WriteValue("persona:School"); return;
                case wrqzm.mgapi: writer.WriteValue("persona:PersonalHomePages"); return;
                case wrqzm.ubcxz: writer.WriteValue("persona:OfficeLocations"); return;
                case wrqzm.sdfbj: writer.WriteValue("persona:BusinessAddresses"); return;
                case wrqzm.lqrcv: writer.WriteValue("persona:HomeAddresses"); return;
                case wrqzm.dspxn: writer.WriteValue("persona:OtherAddresses"); return;
                case wrqzm.rlekj: writer.WriteValue("persona:Titles"); return;
                case wrqzm.kxvhp: writer.WriteValue("persona:Departments"); return;
                case wrqzm.wkejj: writer.WriteValue("persona:CompanyNames"); return;
                case wrqzm.ududt: writer.WriteValue("persona:Managers"); return;
                case wrqzm.cjbae: writer.WriteValue("persona:AssistantNames"); return;
                case wrqzm.poomv: writer.WriteValue("persona:Professions"); return;
                case wrqzm.fzdkq: writer.WriteValue("persona:SpouseNames"); return;
                case wrqzm.mppyc: writer.WriteValue("persona:Hobbies"); return;
                case wrqzm.ygtjf: writer.WriteValue("persona:WeddingAnniversaries"); return;
                case wrqzm.ksgyo: writer.WriteValue("persona:Birthdays"); return;
                case wrqzm.cyvag: writer.WriteValue("persona:Children"); return;
                case wrqzm.zpdty: writer.WriteValue("persona:Locations"); return;
                case wrqzm.zzybd: writer.WriteValue("persona:ExtendedProperties"); return;
                case wrqzm.ovvcq: writer.WriteValue("persona:PostalAddress"); return;
                case wrqzm.uhsgk: writer.WriteValue("persona:Bodies"); return;
                // Any value no case lists reaches this branch, for example a wrqzm cast from an
                // integer that equals no listed member. The throw happens before any WriteValue
                // call, so this method has put nothing on the writer. The exception names
                // parameter "value". Its message is what bhyyi.koaov returns for the template and
                // the offending value, the same as in GetString.
                default: throw new System.ArgumentOutOfRangeException(nameof(value), bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
