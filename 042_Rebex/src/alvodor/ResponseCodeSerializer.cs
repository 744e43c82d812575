/*
 * Turns each listed member of the mijvl enumeration into a fixed response-code text, either by
 * writing that text into an XmlWriter or by returning it as a string. Both paths are plain switch
 * statements over the same 455 members, in the same order and with the same literals, so a member
 * passed to WriteResponseCode produces exactly the text that ToResponseCodeString returns for it.
 * Nothing is stored between calls and neither method calls the other, so they may be used in any
 * order. A value that matches no case throws ArgumentOutOfRangeException in both methods.
 */
namespace alvodor {
    using System;
	using System.Xml;

	using Rebex;
	using Rebex.Mail;
	using Rebex.Net;
    
    /// <summary>
    /// The class is internal and not marked static, yet it has no fields and only static methods,
    /// so an instance would carry nothing and callers use the methods through the type name. Since
    /// nothing is stored here, concurrent calls share no data inside this class. The only shared
    /// object is the XmlWriter a caller passes in, and XmlWriter instances are not safe for use by
    /// two threads at once, so each thread needs its own writer.
    /// </summary>
    internal class ResponseCodeSerializer {
        /// <summary>
        /// Writes the text for value at the writer's current position with a single
        /// WriteValue(string) call. The caller must already have opened the element or attribute
        /// that should hold the text and must close it afterwards. For example, mijvl.jxppf makes
        /// the writer receive the characters ErrorAccessDenied and nothing else: no tags and no
        /// whitespace. The writer is never flushed or closed here, so it stays in the caller's
        /// control.
        /// </summary>
        public static void WriteResponseCode(System.Xml.XmlWriter xmlWriter, mijvl value) {
            // The switch compares value against the case constants. C# rejects two case labels
            // with the same constant, so every listed member must have a distinct underlying value
            // for this to compile. Because of that, the order of the cases never changes which
            // text a member gets. Order only matters to a reader who compares this list with the
            // one in ToResponseCodeString.
            switch (value) {
                // qfabe is the only case whose text does not begin with Error; every later case
                // writes a text with that prefix. A prefix test on the written text therefore
                // picks out this member alone among those listed.
                case mijvl.qfabe: xmlWriter.WriteValue("NoError"); return;
                // Each case returns right after its write instead of breaking out, so exactly one
                // value reaches the writer per call and a matched value never reaches the default
                // branch. C# forbids falling from one case into the next, so a case left without
                // return or break would fail to compile rather than write two texts.
                case mijvl.jxppf: xmlWriter.WriteValue("ErrorAccessDenied"); return;
                case mijvl.damls: xmlWriter.WriteValue("ErrorAccessModeSpecified"); return;
                case mijvl.tloqd: xmlWriter.WriteValue("ErrorAccountDisabled"); return;
                case mijvl.edrkm: xmlWriter.WriteValue("ErrorAddDelegatesFailed"); return;
                case mijvl.tfwlv: xmlWriter.WriteValue("ErrorAddressSpaceNotFound"); return;
                // The AD texts keep their upper-case pair, as in ErrorADOperation. WriteValue
                // writes the literal exactly as given, so changing its capitalization here changes
                // the XML output. It would also stop matching the text ToResponseCodeString
                // returns for hbzkz.
                case mijvl.hbzkz: xmlWriter.WriteValue("ErrorADOperation"); return;
                case mijvl.gvsvo: xmlWriter.WriteValue("ErrorADSessionFilter"); return;
                case mijvl.qtjte: xmlWriter.WriteValue("ErrorADUnavailable"); return;
                // Entries are not strictly alphabetical. ErrorAutoDiscoverFailed comes before
                // ErrorAffectedTaskOccurrencesRequired, and the Archive texts follow the
                // Attachment ones. Since switch order has no effect on the result, search for a
                // text rather than rely on its position. A new member can be placed anywhere, as
                // long as the matching case goes into both switches.
                case mijvl.fylwb: xmlWriter.WriteValue("ErrorAutoDiscoverFailed"); return;
                case mijvl.qnqpk: xmlWriter.WriteValue("ErrorAffectedTaskOccurrencesRequired"); return;
                case mijvl.bvnpd: xmlWriter.WriteValue("ErrorAttachmentNestLevelLimitExceeded"); return;
                case mijvl.lswpd: xmlWriter.WriteValue("ErrorAttachmentSizeLimitExceeded"); return;
                // The three Archive cases, qyogu, kbqpc and bvvbj, write texts that share the
                // ErrorArchive stem and differ only after it. No text is assembled from a stem
                // plus a suffix. Each literal stands whole, so an edit must keep every character,
                // or two members can end up with texts that differ in ways a reader of the XML
                // would not expect.
                case mijvl.qyogu: xmlWriter.WriteValue("ErrorArchiveFolderPathCreation"); return;
                case mijvl.kbqpc: xmlWriter.WriteValue("ErrorArchiveMailboxNotEnabled"); return;
                case mijvl.bvvbj: xmlWriter.WriteValue("ErrorArchiveMailboxServiceDiscoveryFailed"); return;
                case mijvl.zdoqu: xmlWriter.WriteValue("ErrorAvailabilityConfigNotFound"); return;
                case mijvl.zcvvs: xmlWriter.WriteValue("ErrorBatchProcessingStopped"); return;
                // The Calendar run begins here, and the texts up to lapod all start with
                // ErrorCalendar. Worked example: value aituj enters the switch, fails every
                // earlier label, matches this one and writes
                // ErrorCalendarCannotMoveOrCopyOccurrence. The method then returns without looking
                // at any later label.
                case mijvl.aituj: xmlWriter.WriteValue("ErrorCalendarCannotMoveOrCopyOccurrence"); return;
                case mijvl.jhryc: xmlWriter.WriteValue("ErrorCalendarCannotUpdateDeletedItem"); return;
                case mijvl.hynsy: xmlWriter.WriteValue("ErrorCalendarCannotUseIdForOccurrenceId"); return;
                case mijvl.vjsbt: xmlWriter.WriteValue("ErrorCalendarCannotUseIdForRecurringMasterId"); return;
                case mijvl.cqhdh: xmlWriter.WriteValue("ErrorCalendarDurationIsTooLong"); return;
                case mijvl.ckkgk: xmlWriter.WriteValue("ErrorCalendarEndDateIsEarlierThanStartDate"); return;
                case mijvl.vygem: xmlWriter.WriteValue("ErrorCalendarFolderIsInvalidForCalendarView"); return;
                case mijvl.zbtrz: xmlWriter.WriteValue("ErrorCalendarInvalidAttributeValue"); return;
                case mijvl.eyoht: xmlWriter.WriteValue("ErrorCalendarInvalidDayForTimeChangePattern"); return;
                case mijvl.rxgsz: xmlWriter.WriteValue("ErrorCalendarInvalidDayForWeeklyRecurrence"); return;
                case mijvl.wfxub: xmlWriter.WriteValue("ErrorCalendarInvalidPropertyState"); return;
                case mijvl.ihzdk: xmlWriter.WriteValue("ErrorCalendarInvalidPropertyValue"); return;
                case mijvl.fstdz: xmlWriter.WriteValue("ErrorCalendarInvalidRecurrence"); return;
                case mijvl.errju: xmlWriter.WriteValue("ErrorCalendarInvalidTimeZone"); return;
                // Two sets of four follow, each ending in ForAccept, ForDecline, ForRemove and
                // ForTentative. suqpu, bpgxx, bqics and yleaq form the Cancelled set; iyvwa,
                // tvrli, cvjbc and xlszd form the Delegated set. Within one set the suffix is the
                // only difference between texts, so it is the part most easily lost when cases are
                // copied and edited.
                case mijvl.suqpu: xmlWriter.WriteValue("ErrorCalendarIsCancelledForAccept"); return;
                case mijvl.bpgxx: xmlWriter.WriteValue("ErrorCalendarIsCancelledForDecline"); return;
                case mijvl.bqics: xmlWriter.WriteValue("ErrorCalendarIsCancelledForRemove"); return;
                case mijvl.yleaq: xmlWriter.WriteValue("ErrorCalendarIsCancelledForTentative"); return;
                case mijvl.iyvwa: xmlWriter.WriteValue("ErrorCalendarIsDelegatedForAccept"); return;
                case mijvl.tvrli: xmlWriter.WriteValue("ErrorCalendarIsDelegatedForDecline"); return;
                case mijvl.cvjbc: xmlWriter.WriteValue("ErrorCalendarIsDelegatedForRemove"); return;
                case mijvl.xlszd: xmlWriter.WriteValue("ErrorCalendarIsDelegatedForTentative"); return;
                // bjkim stands alone before the Organizer set (vzzpb, uhogm, haswl and emzsr),
                // whose texts repeat the Accept, Decline, Remove and Tentative endings. Each
                // member maps to exactly one literal. Nothing derives a text from a shared base,
                // so each literal has to be spelled out in full in both methods.
                case mijvl.bjkim: xmlWriter.WriteValue("ErrorCalendarIsNotOrganizer"); return;
                case mijvl.vzzpb: xmlWriter.WriteValue("ErrorCalendarIsOrganizerForAccept"); return;
                case mijvl.uhogm: xmlWriter.WriteValue("ErrorCalendarIsOrganizerForDecline"); return;
                case mijvl.haswl: xmlWriter.WriteValue("ErrorCalendarIsOrganizerForRemove"); return;
                case mijvl.emzsr: xmlWriter.WriteValue("ErrorCalendarIsOrganizerForTentative"); return;
                // The Calendar entries from kgvxi to lapod are not alphabetical either:
                // ErrorCalendarOutOfRange sits before ErrorCalendarMeetingRequestIsOutOfDate. Only
                // the pairing of member and literal counts, so reordering these lines would not
                // change any output.
                case mijvl.kgvxi: xmlWriter.WriteValue("ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange"); return;
                case mijvl.byuxz: xmlWriter.WriteValue("ErrorCalendarOccurrenceIsDeletedFromRecurrence"); return;
                case mijvl.yoyab: xmlWriter.WriteValue("ErrorCalendarOutOfRange"); return;
                case mijvl.cbsnv: xmlWriter.WriteValue("ErrorCalendarMeetingRequestIsOutOfDate"); return;
                case mijvl.lapod: xmlWriter.WriteValue("ErrorCalendarViewRangeTooBig"); return;
                case mijvl.zemje: xmlWriter.WriteValue("ErrorCallerIsInvalidADAccount"); return;
                // The Cannot group runs from zrcoo to xpngu. zrcoo writes a text ending in
                // Exception, the only literal in this group with that ending. WriteValue treats it
                // as ordinary characters, and nothing is thrown because of it.
                case mijvl.zrcoo: xmlWriter.WriteValue("ErrorCannotArchiveCalendarContactTaskFolderException"); return;
                case mijvl.ushzd: xmlWriter.WriteValue("ErrorCannotArchiveItemsInPublicFolders"); return;
                case mijvl.idpix: xmlWriter.WriteValue("ErrorCannotArchiveItemsInArchiveMailbox"); return;
                case mijvl.ioikg: xmlWriter.WriteValue("ErrorCannotCreateCalendarItemInNonCalendarFolder"); return;
                case mijvl.wxorl: xmlWriter.WriteValue("ErrorCannotCreateContactInNonContactFolder"); return;
                case mijvl.gnbzv: xmlWriter.WriteValue("ErrorCannotCreatePostItemInNonMailFolder"); return;
                case mijvl.najng: xmlWriter.WriteValue("ErrorCannotCreateTaskInNonTaskFolder"); return;
                case mijvl.zrqof: xmlWriter.WriteValue("ErrorCannotDeleteObject"); return;
                case mijvl.yqpog: xmlWriter.WriteValue("ErrorCannotDisableMandatoryExtension"); return;
                case mijvl.ehpbg: xmlWriter.WriteValue("ErrorCannotGetSourceFolderPath"); return;
                case mijvl.wayxa: xmlWriter.WriteValue("ErrorCannotGetExternalEcpUrl"); return;
                case mijvl.ebnbs: xmlWriter.WriteValue("ErrorCannotOpenFileAttachment"); return;
                case mijvl.ywpfc: xmlWriter.WriteValue("ErrorCannotDeleteTaskOccurrence"); return;
                case mijvl.mocxd: xmlWriter.WriteValue("ErrorCannotEmptyFolder"); return;
                // ledjh and ismlf write texts that mirror each other: calendar permission on a
                // non-calendar folder, and the reverse. Swapping the two literals would still
                // compile and still produce well-formed output. Check any change here against both
                // members at once.
                case mijvl.ledjh: xmlWriter.WriteValue("ErrorCannotSetCalendarPermissionOnNonCalendarFolder"); return;
                case mijvl.ismlf: xmlWriter.WriteValue("ErrorCannotSetNonCalendarPermissionOnCalendarFolder"); return;
                case mijvl.vbono: xmlWriter.WriteValue("ErrorCannotSetPermissionUnknownEntries"); return;
                case mijvl.tuwda: xmlWriter.WriteValue("ErrorCannotSpecifySearchFolderAsSourceFolder"); return;
                case mijvl.elial: xmlWriter.WriteValue("ErrorCannotUseFolderIdForItemId"); return;
                case mijvl.xpngu: xmlWriter.WriteValue("ErrorCannotUseItemIdForFolderId"); return;
                // mmyzx and drknc share the ErrorChangeKeyRequired stem; the second text is the
                // first with ForWriteOperations appended. A comparison on the output must use the
                // whole text, because a prefix test for ErrorChangeKeyRequired matches both
                // members.
                case mijvl.mmyzx: xmlWriter.WriteValue("ErrorChangeKeyRequired"); return;
                case mijvl.drknc: xmlWriter.WriteValue("ErrorChangeKeyRequiredForWriteOperations"); return;
                case mijvl.rrkrh: xmlWriter.WriteValue("ErrorClientDisconnected"); return;
                case mijvl.trqfv: xmlWriter.WriteValue("ErrorClientIntentInvalidStateDefinition"); return;
                case mijvl.femop: xmlWriter.WriteValue("ErrorClientIntentNotFound"); return;
                // Example trace: value xfcdw matches none of the earlier labels, reaches this one
                // and writes ErrorConnectionFailed. Whatever the path through the switch, one case
                // runs for a listed member and the writer sees one string.
                case mijvl.xfcdw: xmlWriter.WriteValue("ErrorConnectionFailed"); return;
                case mijvl.ydgbl: xmlWriter.WriteValue("ErrorContainsFilterWrongType"); return;
                case mijvl.npevc: xmlWriter.WriteValue("ErrorContentConversionFailed"); return;
                case mijvl.aewei: xmlWriter.WriteValue("ErrorContentIndexingNotEnabled"); return;
                case mijvl.ksfzi: xmlWriter.WriteValue("ErrorCorruptData"); return;
                case mijvl.zkxyf: xmlWriter.WriteValue("ErrorCreateItemAccessDenied"); return;
                case mijvl.ndays: xmlWriter.WriteValue("ErrorCreateManagedFolderPartialCompletion"); return;
                case mijvl.hwwxo: xmlWriter.WriteValue("ErrorCreateSubfolderAccessDenied"); return;
                case mijvl.vojzm: xmlWriter.WriteValue("ErrorCrossMailboxMoveCopy"); return;
                case mijvl.nnggg: xmlWriter.WriteValue("ErrorCrossSiteRequest"); return;
                case mijvl.rrmgr: xmlWriter.WriteValue("ErrorDataSizeLimitExceeded"); return;
                case mijvl.eqhdp: xmlWriter.WriteValue("ErrorDataSourceOperation"); return;
                // The five Delegate cases from deddc to bhglt each map to their own ErrorDelegate
                // text. An unlisted value never falls back to any of these. It reaches default and
                // throws before anything is written.
                case mijvl.deddc: xmlWriter.WriteValue("ErrorDelegateAlreadyExists"); return;
                case mijvl.qljqv: xmlWriter.WriteValue("ErrorDelegateCannotAddOwner"); return;
                case mijvl.ampbe: xmlWriter.WriteValue("ErrorDelegateMissingConfiguration"); return;
                case mijvl.gvcmc: xmlWriter.WriteValue("ErrorDelegateNoUser"); return;
                case mijvl.bhglt: xmlWriter.WriteValue("ErrorDelegateValidationFailed"); return;
                case mijvl.hndhb: xmlWriter.WriteValue("ErrorDeleteDistinguishedFolder"); return;
                case mijvl.svbmn: xmlWriter.WriteValue("ErrorDeleteItemsFailed"); return;
                case mijvl.edeeu: xmlWriter.WriteValue("ErrorDeleteUnifiedMessagingPromptFailed"); return;
                case mijvl.lchtu: xmlWriter.WriteValue("ErrorDistinguishedUserNotSupported"); return;
                case mijvl.sixzz: xmlWriter.WriteValue("ErrorDistributionListMemberNotExist"); return;
                // umakx and psale both write texts beginning ErrorDuplicate, followed by what was
                // duplicated. These literals contain only letters, so they need no escaping.
                // WriteValue would still escape markup characters such as < or & if a literal ever
                // held any.
                case mijvl.umakx: xmlWriter.WriteValue("ErrorDuplicateInputFolderNames"); return;
                case mijvl.psale: xmlWriter.WriteValue("ErrorDuplicateUserIdsSpecified"); return;
                case mijvl.nzrbw: xmlWriter.WriteValue("ErrorEmailAddressMismatch"); return;
                case mijvl.tqrmt: xmlWriter.WriteValue("ErrorEventNotFound"); return;
                // upyqa, pfdwv and tybft form the Exceeded trio. The third text,
                // ErrorExceededFindCountLimit, follows the two Count texts rather than preceding
                // them, another place where position does not follow alphabetical order.
                case mijvl.upyqa: xmlWriter.WriteValue("ErrorExceededConnectionCount"); return;
                case mijvl.pfdwv: xmlWriter.WriteValue("ErrorExceededSubscriptionCount"); return;
                case mijvl.tybft: xmlWriter.WriteValue("ErrorExceededFindCountLimit"); return;
                case mijvl.thoyy: xmlWriter.WriteValue("ErrorExpiredSubscription"); return;
                case mijvl.fbppy: xmlWriter.WriteValue("ErrorExtensionNotFound"); return;
                // The Folder group runs from ledrf to yfpnn. faudi, bxrcq and wwgqg write three
                // texts built on ErrorFolderSave, and that text is a prefix of the other two. A
                // reader of the output that matches by prefix instead of equality would merge
                // three distinct members into one.
                case mijvl.ledrf: xmlWriter.WriteValue("ErrorFolderCorrupt"); return;
                case mijvl.kflsu: xmlWriter.WriteValue("ErrorFolderNotFound"); return;
                case mijvl.bqung: xmlWriter.WriteValue("ErrorFolderPropertRequestFailed"); return;
                case mijvl.faudi: xmlWriter.WriteValue("ErrorFolderSave"); return;
                case mijvl.bxrcq: xmlWriter.WriteValue("ErrorFolderSaveFailed"); return;
                case mijvl.wwgqg: xmlWriter.WriteValue("ErrorFolderSavePropertyError"); return;
                case mijvl.yfpnn: xmlWriter.WriteValue("ErrorFolderExists"); return;
                case mijvl.thafk: xmlWriter.WriteValue("ErrorFreeBusyGenerationFailed"); return;
                case mijvl.nhktv: xmlWriter.WriteValue("ErrorGetServerSecurityDescriptorFailed"); return;
                // knjui, gkeyi and yoqwi write texts with the mixed-case Im stem, and the three
                // Impersonat texts follow them. Both spellings start with the same letters, so
                // ErrorIm is a prefix of ErrorImpersonationDenied as well. Only a full comparison
                // separates these six members.
                case mijvl.knjui: xmlWriter.WriteValue("ErrorImContactLimitReached"); return;
                case mijvl.gkeyi: xmlWriter.WriteValue("ErrorImGroupDisplayNameAlreadyExists"); return;
                case mijvl.yoqwi: xmlWriter.WriteValue("ErrorImGroupLimitReached"); return;
                case mijvl.xzrou: xmlWriter.WriteValue("ErrorImpersonateUserDenied"); return;
                case mijvl.lhokt: xmlWriter.WriteValue("ErrorImpersonationDenied"); return;
                case mijvl.xxqxu: xmlWriter.WriteValue("ErrorImpersonationFailed"); return;
                case mijvl.bivii: xmlWriter.WriteValue("ErrorIncorrectSchemaVersion"); return;
                case mijvl.zymtm: xmlWriter.WriteValue("ErrorIncorrectUpdatePropertyCount"); return;
                case mijvl.uhtwu: xmlWriter.WriteValue("ErrorIndividualMailboxLimitReached"); return;
                case mijvl.gsqso: xmlWriter.WriteValue("ErrorInsufficientResources"); return;
                // ygrfw and iwyky differ only by the word Transient in the middle. Worked example:
                // ygrfw writes ErrorInternalServerError, 24 characters, while iwyky writes
                // ErrorInternalServerTransientError, 33 characters, the extra 9 being Transient.
                case mijvl.ygrfw: xmlWriter.WriteValue("ErrorInternalServerError"); return;
                case mijvl.iwyky: xmlWriter.WriteValue("ErrorInternalServerTransientError"); return;
                // From xhrcw the Invalid group begins; it is the longest run of related texts in
                // the switch and ends at ssdhn. It is roughly alphabetical, with exceptions. For
                // example, crpdy's ErrorInvalidUserInfo sits between the phone-number and property
                // entries instead of beside the other User texts further down.
                case mijvl.xhrcw: xmlWriter.WriteValue("ErrorInvalidAccessLevel"); return;
                case mijvl.dozxi: xmlWriter.WriteValue("ErrorInvalidArgument"); return;
                case mijvl.vpnyt: xmlWriter.WriteValue("ErrorInvalidAttachmentId"); return;
                case mijvl.ixheu: xmlWriter.WriteValue("ErrorInvalidAttachmentSubfilter"); return;
                case mijvl.rvgdm: xmlWriter.WriteValue("ErrorInvalidAttachmentSubfilterTextFilter"); return;
                case mijvl.kcwjc: xmlWriter.WriteValue("ErrorInvalidAuthorizationContext"); return;
                case mijvl.nbyfw: xmlWriter.WriteValue("ErrorInvalidChangeKey"); return;
                case mijvl.ztaso: xmlWriter.WriteValue("ErrorInvalidClientSecurityContext"); return;
                case mijvl.fmqeu: xmlWriter.WriteValue("ErrorInvalidCompleteDate"); return;
                case mijvl.nwikm: xmlWriter.WriteValue("ErrorInvalidContactEmailAddress"); return;
                case mijvl.zbeff: xmlWriter.WriteValue("ErrorInvalidContactEmailIndex"); return;
                case mijvl.iabzf: xmlWriter.WriteValue("ErrorInvalidCrossForestCredentials"); return;
                case mijvl.pnmkb: xmlWriter.WriteValue("ErrorInvalidDelegatePermission"); return;
                case mijvl.tgcsp: xmlWriter.WriteValue("ErrorInvalidDelegateUserId"); return;
                case mijvl.pcnel: xmlWriter.WriteValue("ErrorInvalidExcludesRestriction"); return;
                case mijvl.feniq: xmlWriter.WriteValue("ErrorInvalidExpressionTypeForSubFilter"); return;
                case mijvl.zuqog: xmlWriter.WriteValue("ErrorInvalidExtendedProperty"); return;
                case mijvl.spvjv: xmlWriter.WriteValue("ErrorInvalidExtendedPropertyValue"); return;
                case mijvl.tjloe: xmlWriter.WriteValue("ErrorInvalidFolderId"); return;
                case mijvl.bglzj: xmlWriter.WriteValue("ErrorInvalidFolderTypeForOperation"); return;
                case mijvl.cetxk: xmlWriter.WriteValue("ErrorInvalidFractionalPagingParameters"); return;
                case mijvl.evkda: xmlWriter.WriteValue("ErrorInvalidFreeBusyViewType"); return;
                // vthzg writes the base ErrorInvalidId, 14 characters. The nine cases after it,
                // rodoq through vlflq, extend that base with a reason; rodoq, for example, writes
                // ErrorInvalidIdEmpty, 19 characters. Since the base is a prefix of all ten texts,
                // only an exact comparison tells vthzg apart from the others.
                case mijvl.vthzg: xmlWriter.WriteValue("ErrorInvalidId"); return;
                case mijvl.rodoq: xmlWriter.WriteValue("ErrorInvalidIdEmpty"); return;
                case mijvl.tttxf: xmlWriter.WriteValue("ErrorInvalidIdMalformed"); return;
                case mijvl.jttjt: xmlWriter.WriteValue("ErrorInvalidIdMalformedEwsLegacyIdFormat"); return;
                case mijvl.tcmiv: xmlWriter.WriteValue("ErrorInvalidIdMonikerTooLong"); return;
                case mijvl.potvn: xmlWriter.WriteValue("ErrorInvalidIdNotAnItemAttachmentId"); return;
                case mijvl.ktdft: xmlWriter.WriteValue("ErrorInvalidIdReturnedByResolveNames"); return;
                case mijvl.jgtxg: xmlWriter.WriteValue("ErrorInvalidIdStoreObjectIdTooLong"); return;
                case mijvl.pzsvl: xmlWriter.WriteValue("ErrorInvalidIdTooManyAttachmentLevels"); return;
                case mijvl.vlflq: xmlWriter.WriteValue("ErrorInvalidIdXml"); return;
                case mijvl.mnnvv: xmlWriter.WriteValue("ErrorInvalidImContactId"); return;
                case mijvl.aigzr: xmlWriter.WriteValue("ErrorInvalidImDistributionGroupSmtpAddress"); return;
                case mijvl.zoiyb: xmlWriter.WriteValue("ErrorInvalidImGroupId"); return;
                // hlufo writes the indexed-paging text and cetxk, earlier, the fractional-paging
                // one. sewjk, further on, writes the max-rows paging text. Paging-related members
                // are spread across the switch rather than grouped, so all three must be found
                // separately when the paging cases are edited.
                case mijvl.hlufo: xmlWriter.WriteValue("ErrorInvalidIndexedPagingParameters"); return;
                case mijvl.gzcbq: xmlWriter.WriteValue("ErrorInvalidInternetHeaderChildNodes"); return;
                // Ten cases from iqczm to epwry write ErrorInvalidItemForOperation followed by an
                // operation name. They are not sorted by operation: ArchiveItem comes first, then
                // CreateItemAttachment, CreateItem and AcceptItem. kctug and epwry end in ExpandDL
                // and Tentative rather than in Item, so a pattern that expects every text here to
                // end in Item would miss them.
                case mijvl.iqczm: xmlWriter.WriteValue("ErrorInvalidItemForOperationArchiveItem"); return;
                case mijvl.yytfs: xmlWriter.WriteValue("ErrorInvalidItemForOperationCreateItemAttachment"); return;
                case mijvl.ypucp: xmlWriter.WriteValue("ErrorInvalidItemForOperationCreateItem"); return;
                case mijvl.vmedc: xmlWriter.WriteValue("ErrorInvalidItemForOperationAcceptItem"); return;
                case mijvl.xppmo: xmlWriter.WriteValue("ErrorInvalidItemForOperationDeclineItem"); return;
                case mijvl.bgipa: xmlWriter.WriteValue("ErrorInvalidItemForOperationCancelItem"); return;
                case mijvl.kctug: xmlWriter.WriteValue("ErrorInvalidItemForOperationExpandDL"); return;
                case mijvl.qtzhj: xmlWriter.WriteValue("ErrorInvalidItemForOperationRemoveItem"); return;
                case mijvl.evxmk: xmlWriter.WriteValue("ErrorInvalidItemForOperationSendItem"); return;
                case mijvl.epwry: xmlWriter.WriteValue("ErrorInvalidItemForOperationTentative"); return;
                case mijvl.jibfd: xmlWriter.WriteValue("ErrorInvalidLogonType"); return;
                case mijvl.galju: xmlWriter.WriteValue("ErrorInvalidMailbox"); return;
                case mijvl.qgmgs: xmlWriter.WriteValue("ErrorInvalidManagedFolderProperty"); return;
                case mijvl.eetgl: xmlWriter.WriteValue("ErrorInvalidManagedFolderQuota"); return;
                case mijvl.sibgl: xmlWriter.WriteValue("ErrorInvalidManagedFolderSize"); return;
                case mijvl.lwtkb: xmlWriter.WriteValue("ErrorInvalidMergedFreeBusyInterval"); return;
                case mijvl.fzwua: xmlWriter.WriteValue("ErrorInvalidNameForNameResolution"); return;
                case mijvl.bfwto: xmlWriter.WriteValue("ErrorInvalidOperation"); return;
                case mijvl.zhbou: xmlWriter.WriteValue("ErrorInvalidNetworkServiceContext"); return;
                case mijvl.zhjjk: xmlWriter.WriteValue("ErrorInvalidOofParameter"); return;
                case mijvl.sewjk: xmlWriter.WriteValue("ErrorInvalidPagingMaxRows"); return;
                case mijvl.rgwbj: xmlWriter.WriteValue("ErrorInvalidParentFolder"); return;
                case mijvl.adkns: xmlWriter.WriteValue("ErrorInvalidPercentCompleteValue"); return;
                case mijvl.taend: xmlWriter.WriteValue("ErrorInvalidPermissionSettings"); return;
                case mijvl.frvsw: xmlWriter.WriteValue("ErrorInvalidPhoneCallId"); return;
                case mijvl.bfpbk: xmlWriter.WriteValue("ErrorInvalidPhoneNumber"); return;
                case mijvl.crpdy: xmlWriter.WriteValue("ErrorInvalidUserInfo"); return;
                // The seven InvalidProperty cases from hvshi to zzzrn all begin
                // ErrorInvalidProperty. pbppa and ojjza differ only in their last word, Request
                // versus Set, so a slip in that word silently moves output from one member to the
                // other.
                case mijvl.hvshi: xmlWriter.WriteValue("ErrorInvalidPropertyAppend"); return;
                case mijvl.phion: xmlWriter.WriteValue("ErrorInvalidPropertyDelete"); return;
                case mijvl.owlau: xmlWriter.WriteValue("ErrorInvalidPropertyForExists"); return;
                case mijvl.ryevk: xmlWriter.WriteValue("ErrorInvalidPropertyForOperation"); return;
                case mijvl.pbppa: xmlWriter.WriteValue("ErrorInvalidPropertyRequest"); return;
                case mijvl.ojjza: xmlWriter.WriteValue("ErrorInvalidPropertySet"); return;
                case mijvl.zzzrn: xmlWriter.WriteValue("ErrorInvalidPropertyUpdateSentMessage"); return;
                // hgpvk, mjkji and uyclz carry different stems: Proxy, Pull and Push. hgpvk writes
                // ErrorInvalidProxySecurityContext, which shares its SecurityContext ending with
                // ztaso's ErrorInvalidClientSecurityContext earlier in the group, so searching by
                // the ending alone finds both.
                case mijvl.hgpvk: xmlWriter.WriteValue("ErrorInvalidProxySecurityContext"); return;
                case mijvl.mjkji: xmlWriter.WriteValue("ErrorInvalidPullSubscriptionId"); return;
                case mijvl.uyclz: xmlWriter.WriteValue("ErrorInvalidPushSubscriptionUrl"); return;
                // rgltj writes ErrorInvalidRecipients. The four cases that follow write
                // ErrorInvalidRecipientSubfilter and three extensions of it. The final s in
                // rgltj's text is part of the literal; without it, rgltj's output would become a
                // prefix of the next text instead of a separate word.
                case mijvl.rgltj: xmlWriter.WriteValue("ErrorInvalidRecipients"); return;
                case mijvl.vshzw: xmlWriter.WriteValue("ErrorInvalidRecipientSubfilter"); return;
                case mijvl.amkpm: xmlWriter.WriteValue("ErrorInvalidRecipientSubfilterComparison"); return;
                case mijvl.wujmh: xmlWriter.WriteValue("ErrorInvalidRecipientSubfilterOrder"); return;
                case mijvl.jhelr: xmlWriter.WriteValue("ErrorInvalidRecipientSubfilterTextFilter"); return;
                case mijvl.zvfvv: xmlWriter.WriteValue("ErrorInvalidReferenceItem"); return;
                case mijvl.huwsf: xmlWriter.WriteValue("ErrorInvalidRequest"); return;
                case mijvl.bcsrs: xmlWriter.WriteValue("ErrorInvalidRestriction"); return;
                // Four retention-tag texts run from uqbzl to erbdw. A fifth, ynyvq's
                // ErrorInvalidRetentionTagNone, appears much later near the end of the switch, so
                // a check limited to this block would miss that member.
                case mijvl.uqbzl: xmlWriter.WriteValue("ErrorInvalidRetentionTagTypeMismatch"); return;
                case mijvl.wjezp: xmlWriter.WriteValue("ErrorInvalidRetentionTagInvisible"); return;
                case mijvl.yexxr: xmlWriter.WriteValue("ErrorInvalidRetentionTagInheritance"); return;
                case mijvl.erbdw: xmlWriter.WriteValue("ErrorInvalidRetentionTagIdGuid"); return;
                case mijvl.offcs: xmlWriter.WriteValue("ErrorInvalidRoutingType"); return;
                case mijvl.hfqdb: xmlWriter.WriteValue("ErrorInvalidScheduledOofDuration"); return;
                case mijvl.vyqxp: xmlWriter.WriteValue("ErrorInvalidSchemaVersionForMailboxVersion"); return;
                case mijvl.haded: xmlWriter.WriteValue("ErrorInvalidSecurityDescriptor"); return;
                case mijvl.yxtoy: xmlWriter.WriteValue("ErrorInvalidSendItemSaveSettings"); return;
                case mijvl.itruz: xmlWriter.WriteValue("ErrorInvalidSerializedAccessToken"); return;
                case mijvl.gniln: xmlWriter.WriteValue("ErrorInvalidServerVersion"); return;
                // ixhya and ombiu keep mixed capitalization: ErrorInvalidSid and
                // ErrorInvalidSIPUri. agggu and syitr later write ErrorInvalidUserSid and
                // ErrorInvalidUserSidMissingUPN. Each literal is used exactly as typed, and
                // nothing here normalizes case.
                case mijvl.ixhya: xmlWriter.WriteValue("ErrorInvalidSid"); return;
                case mijvl.ombiu: xmlWriter.WriteValue("ErrorInvalidSIPUri"); return;
                case mijvl.aqcrn: xmlWriter.WriteValue("ErrorInvalidSmtpAddress"); return;
                // teaid writes the base ErrorInvalidSubfilterType, and pgtly and vtfei extend it
                // with NotAttendeeType and NotRecipientType. Only a whole-text comparison
                // separates the three members, as with the other families where one text is a
                // prefix of the next.
                case mijvl.teaid: xmlWriter.WriteValue("ErrorInvalidSubfilterType"); return;
                case mijvl.pgtly: xmlWriter.WriteValue("ErrorInvalidSubfilterTypeNotAttendeeType"); return;
                case mijvl.vtfei: xmlWriter.WriteValue("ErrorInvalidSubfilterTypeNotRecipientType"); return;
                case mijvl.qozyf: xmlWriter.WriteValue("ErrorInvalidSubscription"); return;
                case mijvl.rppai: xmlWriter.WriteValue("ErrorInvalidSubscriptionRequest"); return;
                case mijvl.ljcws: xmlWriter.WriteValue("ErrorInvalidSyncStateData"); return;
                case mijvl.kekzz: xmlWriter.WriteValue("ErrorInvalidTimeInterval"); return;
                case mijvl.tfpdm: xmlWriter.WriteValue("ErrorInvalidUserOofSettings"); return;
                case mijvl.rptte: xmlWriter.WriteValue("ErrorInvalidUserPrincipalName"); return;
                case mijvl.agggu: xmlWriter.WriteValue("ErrorInvalidUserSid"); return;
                case mijvl.syitr: xmlWriter.WriteValue("ErrorInvalidUserSidMissingUPN"); return;
                case mijvl.ggqph: xmlWriter.WriteValue("ErrorInvalidValueForProperty"); return;
                case mijvl.ssdhn: xmlWriter.WriteValue("ErrorInvalidWatermark"); return;
                // rltgr and rkkty come before the Item group: hychx, nwxuf, kazgt, aijiy and
                // ucnwn. ErrorItemSave is a prefix of ErrorItemSavePropertyError, the same pattern
                // as the Folder save texts above, so aijiy and ucnwn are told apart only by full
                // comparison.
                case mijvl.rltgr: xmlWriter.WriteValue("ErrorIPGatewayNotFound"); return;
                case mijvl.rkkty: xmlWriter.WriteValue("ErrorIrresolvableConflict"); return;
                case mijvl.hychx: xmlWriter.WriteValue("ErrorItemCorrupt"); return;
                case mijvl.nwxuf: xmlWriter.WriteValue("ErrorItemNotFound"); return;
                case mijvl.kazgt: xmlWriter.WriteValue("ErrorItemPropertyRequestFailed"); return;
                case mijvl.aijiy: xmlWriter.WriteValue("ErrorItemSave"); return;
                case mijvl.ucnwn: xmlWriter.WriteValue("ErrorItemSavePropertyError"); return;
                case mijvl.rgtjv: xmlWriter.WriteValue("ErrorLegacyMailboxFreeBusyViewTypeNotMerged"); return;
                case mijvl.gktdn: xmlWriter.WriteValue("ErrorLocalServerObjectNotFound"); return;
                case mijvl.mywjs: xmlWriter.WriteValue("ErrorLogonAsNetworkServiceFailed"); return;
                // Seven Mailbox cases follow, from qswsk to txocr. zphle and oedqq form a pair,
                // Empty versus TooBig. Nothing in this method inspects any array or size; it only
                // writes the literal chosen by the value the caller supplies.
                case mijvl.qswsk: xmlWriter.WriteValue("ErrorMailboxConfiguration"); return;
                case mijvl.zphle: xmlWriter.WriteValue("ErrorMailboxDataArrayEmpty"); return;
                case mijvl.oedqq: xmlWriter.WriteValue("ErrorMailboxDataArrayTooBig"); return;
                case mijvl.dqtsk: xmlWriter.WriteValue("ErrorMailboxHoldNotFound"); return;
                case mijvl.rbvqe: xmlWriter.WriteValue("ErrorMailboxLogonFailed"); return;
                case mijvl.yqwww: xmlWriter.WriteValue("ErrorMailboxMoveInProgress"); return;
                case mijvl.txocr: xmlWriter.WriteValue("ErrorMailboxStoreUnavailable"); return;
                // dgueq writes ErrorMailRecipientNotFound, while obfww near the end writes the
                // shorter ErrorRecipientNotFound. The two are distinct members with distinct
                // literals, and the shorter text is not a prefix of the longer one because of the
                // Mail in between.
                case mijvl.dgueq: xmlWriter.WriteValue("ErrorMailRecipientNotFound"); return;
                case mijvl.wjsfj: xmlWriter.WriteValue("ErrorMailTipsDisabled"); return;
                case mijvl.wezie: xmlWriter.WriteValue("ErrorManagedFolderAlreadyExists"); return;
                case mijvl.hauyn: xmlWriter.WriteValue("ErrorManagedFolderNotFound"); return;
                case mijvl.izrva: xmlWriter.WriteValue("ErrorManagedFoldersRootFailure"); return;
                case mijvl.bnhsh: xmlWriter.WriteValue("ErrorMeetingSuggestionGenerationFailed"); return;
                case mijvl.vmmzp: xmlWriter.WriteValue("ErrorMessageDispositionRequired"); return;
                case mijvl.upkdf: xmlWriter.WriteValue("ErrorMessageSizeExceeded"); return;
                case mijvl.ykelb: xmlWriter.WriteValue("ErrorMimeContentConversionFailed"); return;
                case mijvl.saakg: xmlWriter.WriteValue("ErrorMimeContentInvalid"); return;
                case mijvl.ygqla: xmlWriter.WriteValue("ErrorMimeContentInvalidBase64String"); return;
                // The Missing cases from qrfsb to mnwsb begin ErrorMissing. csint, much later,
                // writes ErrorMissingInformationSharingFolderId. By text it belongs with cwcft and
                // sxftn, but it sits elsewhere in the list.
                case mijvl.qrfsb: xmlWriter.WriteValue("ErrorMissingArgument"); return;
                case mijvl.iswwc: xmlWriter.WriteValue("ErrorMissingEmailAddress"); return;
                case mijvl.eeobz: xmlWriter.WriteValue("ErrorMissingEmailAddressForManagedFolder"); return;
                case mijvl.cwcft: xmlWriter.WriteValue("ErrorMissingInformationEmailAddress"); return;
                case mijvl.sxftn: xmlWriter.WriteValue("ErrorMissingInformationReferenceItemId"); return;
                case mijvl.jmwvt: xmlWriter.WriteValue("ErrorMissingItemForCreateItemAttachment"); return;
                case mijvl.gtmwr: xmlWriter.WriteValue("ErrorMissingManagedFolderId"); return;
                case mijvl.chmym: xmlWriter.WriteValue("ErrorMissingRecipients"); return;
                case mijvl.mnwsb: xmlWriter.WriteValue("ErrorMissingUserIdInformation"); return;
                case mijvl.dqfju: xmlWriter.WriteValue("ErrorMoreThanOneAccessModeSpecified"); return;
                case mijvl.ntfdf: xmlWriter.WriteValue("ErrorMoveCopyFailed"); return;
                case mijvl.egtjh: xmlWriter.WriteValue("ErrorMoveDistinguishedFolder"); return;
                case mijvl.hrykp: xmlWriter.WriteValue("ErrorMultiLegacyMailboxAccess"); return;
                // olgwx, szncg and qxkaf write the three NameResolution texts: MultipleResults,
                // NoMailbox and NoResults. szncg and qxkaf share ErrorNameResolutionNo, so the
                // word after No is the only difference between their outputs.
                case mijvl.olgwx: xmlWriter.WriteValue("ErrorNameResolutionMultipleResults"); return;
                case mijvl.szncg: xmlWriter.WriteValue("ErrorNameResolutionNoMailbox"); return;
                case mijvl.qxkaf: xmlWriter.WriteValue("ErrorNameResolutionNoResults"); return;
                // ifjmk, mcfzc and bnita each write ErrorNoDestinationCASDueTo plus a reason.
                // ewvni before them and ivzdr after them also contain CAS in upper case as part of
                // the literal, so CAS must keep its capitals wherever these texts are compared.
                case mijvl.ewvni: xmlWriter.WriteValue("ErrorNoApplicableProxyCASServersAvailable"); return;
                case mijvl.eiqnj: xmlWriter.WriteValue("ErrorNoCalendar"); return;
                case mijvl.ifjmk: xmlWriter.WriteValue("ErrorNoDestinationCASDueToKerberosRequirements"); return;
                case mijvl.mcfzc: xmlWriter.WriteValue("ErrorNoDestinationCASDueToSSLRequirements"); return;
                case mijvl.bnita: xmlWriter.WriteValue("ErrorNoDestinationCASDueToVersionMismatch"); return;
                case mijvl.tamgd: xmlWriter.WriteValue("ErrorNoFolderClassOverride"); return;
                case mijvl.yytva: xmlWriter.WriteValue("ErrorNoFreeBusyAccess"); return;
                // djrmx and yfwzn write texts beginning ErrorNon, between neighbours that begin
                // ErrorNo. This order matches a case-insensitive sort. An ordinal sort, where
                // upper-case letters come before lower-case ones, would place both after ivzdr's
                // ErrorNoRespondingCASInDestinationSite, since the capital R sorts before the
                // lower-case n.
                case mijvl.djrmx: xmlWriter.WriteValue("ErrorNonExistentMailbox"); return;
                case mijvl.yfwzn: xmlWriter.WriteValue("ErrorNonPrimarySmtpAddress"); return;
                case mijvl.xawho: xmlWriter.WriteValue("ErrorNoPropertyTagForCustomProperties"); return;
                case mijvl.phlcv: xmlWriter.WriteValue("ErrorNoPublicFolderReplicaAvailable"); return;
                case mijvl.zulgr: xmlWriter.WriteValue("ErrorNoPublicFolderServerAvailable"); return;
                case mijvl.ivzdr: xmlWriter.WriteValue("ErrorNoRespondingCASInDestinationSite"); return;
                case mijvl.vzyop: xmlWriter.WriteValue("ErrorNotDelegate"); return;
                case mijvl.nspqa: xmlWriter.WriteValue("ErrorNotEnoughMemory"); return;
                case mijvl.ccluj: xmlWriter.WriteValue("ErrorObjectTypeChanged"); return;
                case mijvl.aqpdj: xmlWriter.WriteValue("ErrorOccurrenceCrossingBoundary"); return;
                case mijvl.iselj: xmlWriter.WriteValue("ErrorOccurrenceTimeSpanTooBig"); return;
                case mijvl.ooebk: xmlWriter.WriteValue("ErrorOperationNotAllowedWithPublicFolderRoot"); return;
                case mijvl.crurr: xmlWriter.WriteValue("ErrorParentFolderIdRequired"); return;
                case mijvl.areoy: xmlWriter.WriteValue("ErrorParentFolderNotFound"); return;
                // tdjjo and ingxw are the two password texts. The output for each is a fixed
                // literal, so the method reports only which member it was given and writes no
                // details alongside it.
                case mijvl.tdjjo: xmlWriter.WriteValue("ErrorPasswordChangeRequired"); return;
                case mijvl.ingxw: xmlWriter.WriteValue("ErrorPasswordExpired"); return;
                case mijvl.bbxsk: xmlWriter.WriteValue("ErrorPhoneNumberNotDialable"); return;
                // bhncu's ErrorPropertyUpdate comes before wlifm's
                // ErrorPromptPublishingOperationFailed, which comes before npzli's
                // ErrorPropertyValidationFailure. The two Property texts are split by a Prompt
                // text, so the listing is not sorted at this point.
                case mijvl.bhncu: xmlWriter.WriteValue("ErrorPropertyUpdate"); return;
                case mijvl.wlifm: xmlWriter.WriteValue("ErrorPromptPublishingOperationFailed"); return;
                case mijvl.npzli: xmlWriter.WriteValue("ErrorPropertyValidationFailure"); return;
                case mijvl.tarfk: xmlWriter.WriteValue("ErrorProxiedSubscriptionCallFailure"); return;
                // Six cases from vtrcz to veoti write texts beginning ErrorProxy. They are
                // preceded by tarfk's ErrorProxiedSubscriptionCallFailure, whose stem does not
                // match a prefix test for ErrorProxy because it continues with i where the others
                // continue with y.
                case mijvl.vtrcz: xmlWriter.WriteValue("ErrorProxyCallFailed"); return;
                case mijvl.kxbee: xmlWriter.WriteValue("ErrorProxyGroupSidLimitExceeded"); return;
                case mijvl.lszne: xmlWriter.WriteValue("ErrorProxyRequestNotAllowed"); return;
                case mijvl.hcotl: xmlWriter.WriteValue("ErrorProxyRequestProcessingFailed"); return;
                case mijvl.mpakp: xmlWriter.WriteValue("ErrorProxyServiceDiscoveryFailed"); return;
                case mijvl.veoti: xmlWriter.WriteValue("ErrorProxyTokenExpired"); return;
                // Five PublicFolder cases run from jpnmd to eiwio. jpnmd's text contains
                // MailboxDiscoveryFailed, and mpakp and objpp elsewhere end in
                // ServiceDiscoveryFailed. Searching for DiscoveryFailed alone would therefore
                // return members from three different groups.
                case mijvl.jpnmd: xmlWriter.WriteValue("ErrorPublicFolderMailboxDiscoveryFailed"); return;
                case mijvl.rczup: xmlWriter.WriteValue("ErrorPublicFolderOperationFailed"); return;
                case mijvl.psako: xmlWriter.WriteValue("ErrorPublicFolderRequestProcessingFailed"); return;
                case mijvl.rwoqn: xmlWriter.WriteValue("ErrorPublicFolderServerNotFound"); return;
                case mijvl.eiwio: xmlWriter.WriteValue("ErrorPublicFolderSyncException"); return;
                case mijvl.wuvif: xmlWriter.WriteValue("ErrorQueryFilterTooLong"); return;
                case mijvl.styal: xmlWriter.WriteValue("ErrorQuotaExceeded"); return;
                case mijvl.vudgx: xmlWriter.WriteValue("ErrorReadEventsFailed"); return;
                case mijvl.fkhhz: xmlWriter.WriteValue("ErrorReadReceiptNotPending"); return;
                case mijvl.ekjvv: xmlWriter.WriteValue("ErrorRecurrenceEndDateTooBig"); return;
                case mijvl.xznrq: xmlWriter.WriteValue("ErrorRecurrenceHasNoOccurrence"); return;
                case mijvl.bosku: xmlWriter.WriteValue("ErrorRemoveDelegatesFailed"); return;
                // ouxpc and hdpvr start the Request texts, and huwsf's ErrorInvalidRequest appears
                // far above in the Invalid group. Each is a separate member, so output containing
                // the word Request can come from several unrelated cases.
                case mijvl.ouxpc: xmlWriter.WriteValue("ErrorRequestAborted"); return;
                case mijvl.hdpvr: xmlWriter.WriteValue("ErrorRequestStreamTooBig"); return;
                case mijvl.bevxl: xmlWriter.WriteValue("ErrorRequiredPropertyMissing"); return;
                case mijvl.avgdq: xmlWriter.WriteValue("ErrorResolveNamesInvalidFolderType"); return;
                case mijvl.xijul: xmlWriter.WriteValue("ErrorResolveNamesOnlyOneContactsFolderAllowed"); return;
                // rlejc writes ErrorResponseSchemaValidation, and pqkny, a few cases later, writes
                // ErrorSchemaValidation. The shorter text is not a prefix of the longer one,
                // because Response stands between Error and Schema, so a suffix test would be
                // needed to catch both.
                case mijvl.rlejc: xmlWriter.WriteValue("ErrorResponseSchemaValidation"); return;
                case mijvl.mijnz: xmlWriter.WriteValue("ErrorRestrictionTooLong"); return;
                case mijvl.jraqd: xmlWriter.WriteValue("ErrorRestrictionTooComplex"); return;
                case mijvl.vkouj: xmlWriter.WriteValue("ErrorResultSetTooBig"); return;
                // ezehm writes ErrorInvalidExchangeImpersonationHeaderData, a text that begins
                // ErrorInvalid yet sits among the Result and Saved texts rather than in the
                // Invalid group. The switch does not depend on its position. Anyone checking that
                // every Invalid text is present must look beyond the Invalid block.
                case mijvl.ezehm: xmlWriter.WriteValue("ErrorInvalidExchangeImpersonationHeaderData"); return;
                case mijvl.bazfm: xmlWriter.WriteValue("ErrorSavedItemFolderNotFound"); return;
                case mijvl.pqkny: xmlWriter.WriteValue("ErrorSchemaValidation"); return;
                case mijvl.iqbrf: xmlWriter.WriteValue("ErrorSearchFolderNotInitialized"); return;
                case mijvl.wyuoh: xmlWriter.WriteValue("ErrorSendAsDenied"); return;
                // ncnnf, fmytq and zexbj write three SendMeeting texts. fmytq's literal joins the
                // words of the other two with Or, so it contains both InvitationsRequired and
                // CancellationsRequired only as parts of one longer string, never on its own.
                case mijvl.ncnnf: xmlWriter.WriteValue("ErrorSendMeetingCancellationsRequired"); return;
                case mijvl.fmytq: xmlWriter.WriteValue("ErrorSendMeetingInvitationsOrCancellationsRequired"); return;
                case mijvl.zexbj: xmlWriter.WriteValue("ErrorSendMeetingInvitationsRequired"); return;
                case mijvl.goprd: xmlWriter.WriteValue("ErrorSentMeetingRequestUpdate"); return;
                case mijvl.uwmlk: xmlWriter.WriteValue("ErrorSentTaskRequestUpdate"); return;
                // hzmed, objpp and zgaxn write ErrorServerBusy, ErrorServiceDiscoveryFailed and
                // ErrorStaleObject. They sit between the Sent and Subscription texts in roughly
                // sorted order. Like every case, each returns right after writing.
                case mijvl.hzmed: xmlWriter.WriteValue("ErrorServerBusy"); return;
                case mijvl.objpp: xmlWriter.WriteValue("ErrorServiceDiscoveryFailed"); return;
                case mijvl.zgaxn: xmlWriter.WriteValue("ErrorStaleObject"); return;
                case mijvl.pwuqh: xmlWriter.WriteValue("ErrorSubmissionQuotaExceeded"); return;
                // The four Subscription cases from ftirz to bcduv write texts beginning
                // ErrorSubscription. Related texts such as ErrorExpiredSubscription,
                // ErrorExceededSubscriptionCount and the two InvalidSubscription texts live in
                // other groups, because the list follows the text and not the subject.
                case mijvl.ftirz: xmlWriter.WriteValue("ErrorSubscriptionAccessDenied"); return;
                case mijvl.ysmgv: xmlWriter.WriteValue("ErrorSubscriptionDelegateAccessNotSupported"); return;
                case mijvl.vpefa: xmlWriter.WriteValue("ErrorSubscriptionNotFound"); return;
                case mijvl.bcduv: xmlWriter.WriteValue("ErrorSubscriptionUnsubscribed"); return;
                case mijvl.ynmad: xmlWriter.WriteValue("ErrorSyncFolderNotFound"); return;
                // Seven TeamMailbox cases run from bsuig to kiqqc. kiqqc writes
                // ErrorTeamMailboxErrorUnknown, so its text contains Error twice. Removing a
                // leading Error from it would leave TeamMailboxErrorUnknown, which still contains
                // the word.
                case mijvl.bsuig: xmlWriter.WriteValue("ErrorTeamMailboxNotFound"); return;
                case mijvl.ywjfv: xmlWriter.WriteValue("ErrorTeamMailboxNotLinkedToSharePoint"); return;
                case mijvl.idyyu: xmlWriter.WriteValue("ErrorTeamMailboxUrlValidationFailed"); return;
                case mijvl.ppgje: xmlWriter.WriteValue("ErrorTeamMailboxNotAuthorizedOwner"); return;
                case mijvl.gybxn: xmlWriter.WriteValue("ErrorTeamMailboxActiveToPendingDelete"); return;
                case mijvl.xhxxn: xmlWriter.WriteValue("ErrorTeamMailboxFailedSendingNotifications"); return;
                case mijvl.kiqqc: xmlWriter.WriteValue("ErrorTeamMailboxErrorUnknown"); return;
                // ywmdg, ivxgs and trviw write time-related texts. kekzz's
                // ErrorInvalidTimeInterval, in the Invalid group, and ywmdg's
                // ErrorTimeIntervalTooBig both contain TimeInterval but are separate members with
                // separate literals.
                case mijvl.ywmdg: xmlWriter.WriteValue("ErrorTimeIntervalTooBig"); return;
                case mijvl.ivxgs: xmlWriter.WriteValue("ErrorTimeoutExpired"); return;
                case mijvl.trviw: xmlWriter.WriteValue("ErrorTimeZone"); return;
                case mijvl.ztgbj: xmlWriter.WriteValue("ErrorToFolderNotFound"); return;
                case mijvl.xjfsb: xmlWriter.WriteValue("ErrorTokenSerializationDenied"); return;
                case mijvl.psxvq: xmlWriter.WriteValue("ErrorTooManyObjectsOpened"); return;
                // aynwm's ErrorUpdatePropertyMismatch comes before the UnifiedMessaging texts, and
                // nsetc's ErrorUpdateDelegatesFailed comes after the Unsupported group. The two
                // Update texts are seventeen cases apart.
                case mijvl.aynwm: xmlWriter.WriteValue("ErrorUpdatePropertyMismatch"); return;
                // Five UnifiedMessaging cases run from ldmrd to tbhyz. edeeu earlier, ojsnm later
                // and aaedg near the end use the same words, and aaedg's text abbreviates them to
                // UM. A search for UnifiedMessaging alone would therefore miss aaedg.
                case mijvl.ldmrd: xmlWriter.WriteValue("ErrorUnifiedMessagingDialPlanNotFound"); return;
                case mijvl.coetv: xmlWriter.WriteValue("ErrorUnifiedMessagingReportDataNotFound"); return;
                case mijvl.kvoqj: xmlWriter.WriteValue("ErrorUnifiedMessagingPromptNotFound"); return;
                case mijvl.qtwlt: xmlWriter.WriteValue("ErrorUnifiedMessagingRequestFailed"); return;
                case mijvl.tbhyz: xmlWriter.WriteValue("ErrorUnifiedMessagingServerNotFound"); return;
                case mijvl.nnbln: xmlWriter.WriteValue("ErrorUnableToGetUserOofSettings"); return;
                case mijvl.lriiu: xmlWriter.WriteValue("ErrorUnableToRemoveImContactFromGroup"); return;
                // Ten Unsupported cases run from ecejf to wclbb. ecejf's text ends in SubFilter
                // with a capital F, while the Invalid group writes Subfilter with a lower-case f.
                // These spellings are distinct literals and must be copied exactly as they are.
                case mijvl.ecejf: xmlWriter.WriteValue("ErrorUnsupportedSubFilter"); return;
                case mijvl.elzal: xmlWriter.WriteValue("ErrorUnsupportedCulture"); return;
                case mijvl.lmzoh: xmlWriter.WriteValue("ErrorUnsupportedMapiPropertyType"); return;
                case mijvl.yarkc: xmlWriter.WriteValue("ErrorUnsupportedMimeConversion"); return;
                case mijvl.ukqfy: xmlWriter.WriteValue("ErrorUnsupportedPathForQuery"); return;
                case mijvl.pzyqy: xmlWriter.WriteValue("ErrorUnsupportedPathForSortGroup"); return;
                case mijvl.wmjox: xmlWriter.WriteValue("ErrorUnsupportedPropertyDefinition"); return;
                case mijvl.lrmwe: xmlWriter.WriteValue("ErrorUnsupportedQueryFilter"); return;
                case mijvl.lkvbf: xmlWriter.WriteValue("ErrorUnsupportedRecurrence"); return;
                case mijvl.wclbb: xmlWriter.WriteValue("ErrorUnsupportedTypeForConversion"); return;
                case mijvl.nsetc: xmlWriter.WriteValue("ErrorUpdateDelegatesFailed"); return;
                case mijvl.ojsnm: xmlWriter.WriteValue("ErrorUserNotUnifiedMessagingEnabled"); return;
                // rbuyv's ErrorVoiceMailNotImplemented comes before ecnhl's ErrorValueOutOfRange,
                // although Value would sort first. This is one more place where the order is not
                // alphabetical; it has no effect on output.
                case mijvl.rbuyv: xmlWriter.WriteValue("ErrorVoiceMailNotImplemented"); return;
                case mijvl.ecnhl: xmlWriter.WriteValue("ErrorValueOutOfRange"); return;
                case mijvl.cujou: xmlWriter.WriteValue("ErrorVirusDetected"); return;
                case mijvl.yarpy: xmlWriter.WriteValue("ErrorVirusMessageDeleted"); return;
                // cqggw's text contains the digits 32. Like every literal here, it is written with
                // WriteValue(string), so the digits are ordinary characters and no number
                // formatting is involved.
                case mijvl.rhogz: xmlWriter.WriteValue("ErrorWebRequestInInvalidState"); return;
                case mijvl.cqggw: xmlWriter.WriteValue("ErrorWin32InteropError"); return;
                case mijvl.mtjso: xmlWriter.WriteValue("ErrorWorkingHoursSaveFailed"); return;
                case mijvl.qdhrv: xmlWriter.WriteValue("ErrorWorkingHoursXmlMalformed"); return;
                // xlvzu and dfxrx close the run that goes roughly from A to W; dfxrx's text is
                // xlvzu's text followed by Delegate. After them the list starts again with
                // unrelated stems, so the alphabetical pattern above does not hold beyond this
                // point.
                case mijvl.xlvzu: xmlWriter.WriteValue("ErrorWrongServerVersion"); return;
                case mijvl.dfxrx: xmlWriter.WriteValue("ErrorWrongServerVersionDelegate"); return;
                // From csint on, the texts no longer continue the sorted run. Missing, Duplicate,
                // Sharing and FreeBusy texts appear here after the W entries. Order has no effect
                // on results, so further members can follow the same pattern, as long as both
                // switches receive the same case.
                case mijvl.csint: xmlWriter.WriteValue("ErrorMissingInformationSharingFolderId"); return;
                case mijvl.mquhg: xmlWriter.WriteValue("ErrorDuplicateSOAPHeader"); return;
                case mijvl.joymc: xmlWriter.WriteValue("ErrorSharingSynchronizationFailed"); return;
                case mijvl.cjjhy: xmlWriter.WriteValue("ErrorSharingNoExternalEwsAvailable"); return;
                case mijvl.mijtm: xmlWriter.WriteValue("ErrorFreeBusyDLLimitReached"); return;
                case mijvl.fibri: xmlWriter.WriteValue("ErrorInvalidGetSharingFolderRequest"); return;
                // yxebb, wudrt and oklxr each write a text ending in ByPolicy. The word before
                // ByPolicy is what distinguishes them, so any edit here should keep that middle
                // part intact in both switches.
                case mijvl.yxebb: xmlWriter.WriteValue("ErrorNotAllowedExternalSharingByPolicy"); return;
                case mijvl.wudrt: xmlWriter.WriteValue("ErrorUserNotAllowedByPolicy"); return;
                case mijvl.oklxr: xmlWriter.WriteValue("ErrorPermissionNotAllowedByPolicy"); return;
                case mijvl.zfqvh: xmlWriter.WriteValue("ErrorOrganizationNotFederated"); return;
                case mijvl.girrk: xmlWriter.WriteValue("ErrorMailboxFailover"); return;
                case mijvl.eqdvp: xmlWriter.WriteValue("ErrorInvalidExternalSharingInitiator"); return;
                // rxmhy, wcxkn and cjnml write the three MessageTracking texts. rxmhy and wcxkn
                // differ only by Permanent versus Transient; iwyky's
                // ErrorInternalServerTransientError above uses the same word in a different group.
                case mijvl.rxmhy: xmlWriter.WriteValue("ErrorMessageTrackingPermanentError"); return;
                case mijvl.wcxkn: xmlWriter.WriteValue("ErrorMessageTrackingTransientError"); return;
                case mijvl.cjnml: xmlWriter.WriteValue("ErrorMessageTrackingNoSuchDomain"); return;
                case mijvl.lcdin: xmlWriter.WriteValue("ErrorUserWithoutFederatedProxyAddress"); return;
                // dniyy and qknrr write two more Invalid texts, about an organization relationship
                // and a federated organization id. They sit far from the main Invalid block, so a
                // count of Invalid texts taken from that block alone would be short.
                case mijvl.dniyy: xmlWriter.WriteValue("ErrorInvalidOrganizationRelationshipForFreeBusy"); return;
                case mijvl.qknrr: xmlWriter.WriteValue("ErrorInvalidFederatedOrganizationId"); return;
                case mijvl.dqdzi: xmlWriter.WriteValue("ErrorInvalidExternalSharingSubscriber"); return;
                case mijvl.bqegd: xmlWriter.WriteValue("ErrorInvalidSharingData"); return;
                case mijvl.qcptx: xmlWriter.WriteValue("ErrorInvalidSharingMessage"); return;
                case mijvl.uqzzb: xmlWriter.WriteValue("ErrorNotSupportedSharingMessage"); return;
                // ztcaq writes ErrorInboxRulesValidationError, which, like kiqqc's text, contains
                // Error twice. kjmou and bblgi follow with two more Rule texts, so the three
                // rule-related members stand together at this point.
                case mijvl.ydluj: xmlWriter.WriteValue("ErrorApplyConversationActionFailed"); return;
                case mijvl.ztcaq: xmlWriter.WriteValue("ErrorInboxRulesValidationError"); return;
                case mijvl.kjmou: xmlWriter.WriteValue("ErrorOutlookRuleBlobExists"); return;
                case mijvl.bblgi: xmlWriter.WriteValue("ErrorRulesOverQuota"); return;
                // gylqd and jdzmc write two event texts: a new stream connection opened, and
                // missed notification events. tqrmt's ErrorEventNotFound and vudgx's
                // ErrorReadEventsFailed appear much earlier in the list.
                case mijvl.gylqd: xmlWriter.WriteValue("ErrorNewEventStreamConnectionOpened"); return;
                case mijvl.jdzmc: xmlWriter.WriteValue("ErrorMissedNotificationEvents"); return;
                case mijvl.ezovp: xmlWriter.WriteValue("ErrorDuplicateLegacyDistinguishedName"); return;
                case mijvl.onccn: xmlWriter.WriteValue("ErrorInvalidClientAccessTokenRequest"); return;
                // ggjvy, aaedg, obfww, vsrdt and ewsuw form a mixed run. ewsuw's text ends in
                // Error, so it too contains the word twice. Each is still one member mapped to one
                // fixed literal.
                case mijvl.ggjvy: xmlWriter.WriteValue("ErrorNoSpeechDetected"); return;
                case mijvl.aaedg: xmlWriter.WriteValue("ErrorUMServerUnavailable"); return;
                case mijvl.obfww: xmlWriter.WriteValue("ErrorRecipientNotFound"); return;
                case mijvl.vsrdt: xmlWriter.WriteValue("ErrorRecognizerNotInstalled"); return;
                case mijvl.ewsuw: xmlWriter.WriteValue("ErrorSpeechGrammarError"); return;
                case mijvl.spfdf: xmlWriter.WriteValue("ErrorInvalidManagementRoleHeader"); return;
                // Four LocationServices cases run from rhvyp to iaeml, and ihtxg's WeatherService
                // text follows them. zsbwf and iaeml differ in word order: RequestFailed versus
                // InvalidRequest.
                case mijvl.rhvyp: xmlWriter.WriteValue("ErrorLocationServicesDisabled"); return;
                case mijvl.asfib: xmlWriter.WriteValue("ErrorLocationServicesRequestTimedOut"); return;
                case mijvl.zsbwf: xmlWriter.WriteValue("ErrorLocationServicesRequestFailed"); return;
                case mijvl.iaeml: xmlWriter.WriteValue("ErrorLocationServicesInvalidRequest"); return;
                case mijvl.ihtxg: xmlWriter.WriteValue("ErrorWeatherServiceDisabled"); return;
                case mijvl.xrcvh: xmlWriter.WriteValue("ErrorMailboxScopeNotAllowedWithoutQueryString"); return;
                // tnhzf through zdwsi write remote-archive and archive-search texts. Four of them
                // contain RemoteArchive. zdwsi's text uses the plural Items where mjtsa's uses
                // Item, so the two are not interchangeable.
                case mijvl.tnhzf: xmlWriter.WriteValue("ErrorArchiveMailboxSearchFailed"); return;
                case mijvl.cwfjr: xmlWriter.WriteValue("ErrorGetRemoteArchiveFolderFailed"); return;
                case mijvl.hxesb: xmlWriter.WriteValue("ErrorFindRemoteArchiveFolderFailed"); return;
                case mijvl.mjtsa: xmlWriter.WriteValue("ErrorGetRemoteArchiveItemFailed"); return;
                case mijvl.zdwsi: xmlWriter.WriteValue("ErrorExportRemoteArchiveItemsFailed"); return;
                // chluc, bmgqu, wcwqt, ynyvq and mrhay are unrelated texts placed together. ynyvq
                // completes the retention-tag family started in the Invalid group, which is why a
                // search limited to that group finds only four of the five.
                case mijvl.chluc: xmlWriter.WriteValue("ErrorInvalidPhotoSize"); return;
                case mijvl.bmgqu: xmlWriter.WriteValue("ErrorSearchQueryHasTooManyKeywords"); return;
                case mijvl.wcwqt: xmlWriter.WriteValue("ErrorSearchTooManyMailboxes"); return;
                case mijvl.ynyvq: xmlWriter.WriteValue("ErrorInvalidRetentionTagNone"); return;
                case mijvl.mrhay: xmlWriter.WriteValue("ErrorDiscoverySearchesDisabled"); return;
                // qslhf precedes the GroupMailbox set: whdws, pbzpn, pljvs and cmdgj. Their
                // endings are ForAccept, ForDecline, ForTentative and ForSuppressReadReceipt.
                // Unlike the Cancelled, Delegated and Organizer sets, this set has no ForRemove
                // text.
                case mijvl.qslhf: xmlWriter.WriteValue("ErrorCalendarSeekToConditionNotSupported"); return;
                case mijvl.whdws: xmlWriter.WriteValue("ErrorCalendarIsGroupMailboxForAccept"); return;
                case mijvl.pbzpn: xmlWriter.WriteValue("ErrorCalendarIsGroupMailboxForDecline"); return;
                case mijvl.pljvs: xmlWriter.WriteValue("ErrorCalendarIsGroupMailboxForTentative"); return;
                case mijvl.cmdgj: xmlWriter.WriteValue("ErrorCalendarIsGroupMailboxForSuppressReadReceipt"); return;
                // Reached only when value matches no label, for example when an integer that
                // equals no listed member is cast to mijvl. The exception is created before
                // anything is written, so the writer is left as it was. The parameter name given
                // is value. The message is whatever bhyyi.koaov returns for the format text and
                // the value boxed to object. A null xmlWriter with such a value also ends here,
                // because the writer is used only in matching cases.
                default: throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        
        /// <summary>
        /// Returns, as a string literal, the same text that WriteResponseCode writes for value, and
        /// needs no writer. C# string literals are interned, so repeated calls for one member
        /// return the same string instance. Compare results with string equality anyway. Example:
        /// ToResponseCodeString(mijvl.nwxuf) returns ErrorItemNotFound.
        /// </summary>
        public static string ToResponseCodeString(mijvl value) {
            // No case has side effects and none allocates, so calling this repeatedly costs only
            // the switch itself. Only an unmatched value allocates anything: the exception and its
            // message.
            switch (value) {
                // As in the writer method, qfabe maps to NoError and is the only member whose
                // returned text lacks the Error prefix. A StartsWith check for Error is therefore
                // false for this member alone among those listed.
                case mijvl.qfabe: return "NoError";
                // Each case here pairs with its twin in WriteResponseCode. The two lists run in
                // the same order, so the nth case here matches the nth case there, and a
                // side-by-side comparison is the quickest check after an edit.
                case mijvl.jxppf: return "ErrorAccessDenied";
                case mijvl.damls: return "ErrorAccessModeSpecified";
                case mijvl.tloqd: return "ErrorAccountDisabled";
                case mijvl.edrkm: return "ErrorAddDelegatesFailed";
                case mijvl.tfwlv: return "ErrorAddressSpaceNotFound";
                case mijvl.hbzkz: return "ErrorADOperation";
                case mijvl.gvsvo: return "ErrorADSessionFilter";
                case mijvl.qtjte: return "ErrorADUnavailable";
                case mijvl.fylwb: return "ErrorAutoDiscoverFailed";
                case mijvl.qnqpk: return "ErrorAffectedTaskOccurrencesRequired";
                case mijvl.bvnpd: return "ErrorAttachmentNestLevelLimitExceeded";
                case mijvl.lswpd: return "ErrorAttachmentSizeLimitExceeded";
                case mijvl.qyogu: return "ErrorArchiveFolderPathCreation";
                case mijvl.kbqpc: return "ErrorArchiveMailboxNotEnabled";
                case mijvl.bvvbj: return "ErrorArchiveMailboxServiceDiscoveryFailed";
                case mijvl.zdoqu: return "ErrorAvailabilityConfigNotFound";
                case mijvl.zcvvs: return "ErrorBatchProcessingStopped";
                case mijvl.aituj: return "ErrorCalendarCannotMoveOrCopyOccurrence";
                case mijvl.jhryc: return "ErrorCalendarCannotUpdateDeletedItem";
                case mijvl.hynsy: return "ErrorCalendarCannotUseIdForOccurrenceId";
                case mijvl.vjsbt: return "ErrorCalendarCannotUseIdForRecurringMasterId";
                case mijvl.cqhdh: return "ErrorCalendarDurationIsTooLong";
                case mijvl.ckkgk: return "ErrorCalendarEndDateIsEarlierThanStartDate";
                case mijvl.vygem: return "ErrorCalendarFolderIsInvalidForCalendarView";
                case mijvl.zbtrz: return "ErrorCalendarInvalidAttributeValue";
                case mijvl.eyoht: return "ErrorCalendarInvalidDayForTimeChangePattern";
                case mijvl.rxgsz: return "ErrorCalendarInvalidDayForWeeklyRecurrence";
                case mijvl.wfxub: return "ErrorCalendarInvalidPropertyState";
                case mijvl.ihzdk: return "ErrorCalendarInvalidPropertyValue";
                case mijvl.fstdz: return "ErrorCalendarInvalidRecurrence";
                case mijvl.errju: return "ErrorCalendarInvalidTimeZone";
                case mijvl.suqpu: return "ErrorCalendarIsCancelledForAccept";
                case mijvl.bpgxx: return "ErrorCalendarIsCancelledForDecline";
                case mijvl.bqics: return "ErrorCalendarIsCancelledForRemove";
                case mijvl.yleaq: return "ErrorCalendarIsCancelledForTentative";
                case mijvl.iyvwa: return "ErrorCalendarIsDelegatedForAccept";
                case mijvl.tvrli: return "ErrorCalendarIsDelegatedForDecline";
                case mijvl.cvjbc: return "ErrorCalendarIsDelegatedForRemove";
                case mijvl.xlszd: return "ErrorCalendarIsDelegatedForTentative";
                case mijvl.bjkim: return "ErrorCalendarIsNotOrganizer";
                case mijvl.vzzpb: return "ErrorCalendarIsOrganizerForAccept";
                case mijvl.uhogm: return "ErrorCalendarIsOrganizerForDecline";
                case mijvl.haswl: return "ErrorCalendarIsOrganizerForRemove";
                case mijvl.emzsr: return "ErrorCalendarIsOrganizerForTentative";
                case mijvl.kgvxi: return "ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange";
                case mijvl.byuxz: return "ErrorCalendarOccurrenceIsDeletedFromRecurrence";
                case mijvl.yoyab: return "ErrorCalendarOutOfRange";
                case mijvl.cbsnv: return "ErrorCalendarMeetingRequestIsOutOfDate";
                case mijvl.lapod: return "ErrorCalendarViewRangeTooBig";
                case mijvl.zemje: return "ErrorCallerIsInvalidADAccount";
                case mijvl.zrcoo: return "ErrorCannotArchiveCalendarContactTaskFolderException";
                case mijvl.ushzd: return "ErrorCannotArchiveItemsInPublicFolders";
                case mijvl.idpix: return "ErrorCannotArchiveItemsInArchiveMailbox";
                // The four Cannot Create texts from ioikg to najng each name the item kind and the
                // folder kind that do not match. Returning the literal gives the caller the exact
                // text, so a mismatch between this list and the writer's shows up as differing
                // strings for the same member.
                case mijvl.ioikg: return "ErrorCannotCreateCalendarItemInNonCalendarFolder";
                case mijvl.wxorl: return "ErrorCannotCreateContactInNonContactFolder";
                case mijvl.gnbzv: return "ErrorCannotCreatePostItemInNonMailFolder";
                case mijvl.najng: return "ErrorCannotCreateTaskInNonTaskFolder";
                case mijvl.zrqof: return "ErrorCannotDeleteObject";
                case mijvl.yqpog: return "ErrorCannotDisableMandatoryExtension";
                case mijvl.ehpbg: return "ErrorCannotGetSourceFolderPath";
                case mijvl.wayxa: return "ErrorCannotGetExternalEcpUrl";
                case mijvl.ebnbs: return "ErrorCannotOpenFileAttachment";
                case mijvl.ywpfc: return "ErrorCannotDeleteTaskOccurrence";
                case mijvl.mocxd: return "ErrorCannotEmptyFolder";
                case mijvl.ledjh: return "ErrorCannotSetCalendarPermissionOnNonCalendarFolder";
                case mijvl.ismlf: return "ErrorCannotSetNonCalendarPermissionOnCalendarFolder";
                case mijvl.vbono: return "ErrorCannotSetPermissionUnknownEntries";
                case mijvl.tuwda: return "ErrorCannotSpecifySearchFolderAsSourceFolder";
                case mijvl.elial: return "ErrorCannotUseFolderIdForItemId";
                case mijvl.xpngu: return "ErrorCannotUseItemIdForFolderId";
                case mijvl.mmyzx: return "ErrorChangeKeyRequired";
                case mijvl.drknc: return "ErrorChangeKeyRequiredForWriteOperations";
                case mijvl.rrkrh: return "ErrorClientDisconnected";
                case mijvl.trqfv: return "ErrorClientIntentInvalidStateDefinition";
                case mijvl.femop: return "ErrorClientIntentNotFound";
                case mijvl.xfcdw: return "ErrorConnectionFailed";
                case mijvl.ydgbl: return "ErrorContainsFilterWrongType";
                case mijvl.npevc: return "ErrorContentConversionFailed";
                case mijvl.aewei: return "ErrorContentIndexingNotEnabled";
                case mijvl.ksfzi: return "ErrorCorruptData";
                case mijvl.zkxyf: return "ErrorCreateItemAccessDenied";
                case mijvl.ndays: return "ErrorCreateManagedFolderPartialCompletion";
                case mijvl.hwwxo: return "ErrorCreateSubfolderAccessDenied";
                case mijvl.vojzm: return "ErrorCrossMailboxMoveCopy";
                case mijvl.nnggg: return "ErrorCrossSiteRequest";
                case mijvl.rrmgr: return "ErrorDataSizeLimitExceeded";
                case mijvl.eqhdp: return "ErrorDataSourceOperation";
                case mijvl.deddc: return "ErrorDelegateAlreadyExists";
                case mijvl.qljqv: return "ErrorDelegateCannotAddOwner";
                case mijvl.ampbe: return "ErrorDelegateMissingConfiguration";
                case mijvl.gvcmc: return "ErrorDelegateNoUser";
                case mijvl.bhglt: return "ErrorDelegateValidationFailed";
                case mijvl.hndhb: return "ErrorDeleteDistinguishedFolder";
                case mijvl.svbmn: return "ErrorDeleteItemsFailed";
                case mijvl.edeeu: return "ErrorDeleteUnifiedMessagingPromptFailed";
                case mijvl.lchtu: return "ErrorDistinguishedUserNotSupported";
                case mijvl.sixzz: return "ErrorDistributionListMemberNotExist";
                case mijvl.umakx: return "ErrorDuplicateInputFolderNames";
                case mijvl.psale: return "ErrorDuplicateUserIdsSpecified";
                case mijvl.nzrbw: return "ErrorEmailAddressMismatch";
                case mijvl.tqrmt: return "ErrorEventNotFound";
                case mijvl.upyqa: return "ErrorExceededConnectionCount";
                case mijvl.pfdwv: return "ErrorExceededSubscriptionCount";
                case mijvl.tybft: return "ErrorExceededFindCountLimit";
                case mijvl.thoyy: return "ErrorExpiredSubscription";
                case mijvl.fbppy: return "ErrorExtensionNotFound";
                case mijvl.ledrf: return "ErrorFolderCorrupt";
                case mijvl.kflsu: return "ErrorFolderNotFound";
                case mijvl.bqung: return "ErrorFolderPropertRequestFailed";
                case mijvl.faudi: return "ErrorFolderSave";
                case mijvl.bxrcq: return "ErrorFolderSaveFailed";
                case mijvl.wwgqg: return "ErrorFolderSavePropertyError";
                case mijvl.yfpnn: return "ErrorFolderExists";
                case mijvl.thafk: return "ErrorFreeBusyGenerationFailed";
                case mijvl.nhktv: return "ErrorGetServerSecurityDescriptorFailed";
                case mijvl.knjui: return "ErrorImContactLimitReached";
                case mijvl.gkeyi: return "ErrorImGroupDisplayNameAlreadyExists";
                case mijvl.yoqwi: return "ErrorImGroupLimitReached";
                case mijvl.xzrou: return "ErrorImpersonateUserDenied";
                case mijvl.lhokt: return "ErrorImpersonationDenied";
                case mijvl.xxqxu: return "ErrorImpersonationFailed";
                case mijvl.bivii: return "ErrorIncorrectSchemaVersion";
                case mijvl.zymtm: return "ErrorIncorrectUpdatePropertyCount";
                case mijvl.uhtwu: return "ErrorIndividualMailboxLimitReached";
                case mijvl.gsqso: return "ErrorInsufficientResources";
                // ygrfw returns ErrorInternalServerError and iwyky, the next case, returns the
                // Transient variant. A caller that compares returned strings with a prefix test on
                // ErrorInternalServer would treat both as one; exact equality keeps them apart.
                case mijvl.ygrfw: return "ErrorInternalServerError";
                case mijvl.iwyky: return "ErrorInternalServerTransientError";
                case mijvl.xhrcw: return "ErrorInvalidAccessLevel";
                case mijvl.dozxi: return "ErrorInvalidArgument";
                case mijvl.vpnyt: return "ErrorInvalidAttachmentId";
                case mijvl.ixheu: return "ErrorInvalidAttachmentSubfilter";
                case mijvl.rvgdm: return "ErrorInvalidAttachmentSubfilterTextFilter";
                case mijvl.kcwjc: return "ErrorInvalidAuthorizationContext";
                case mijvl.nbyfw: return "ErrorInvalidChangeKey";
                case mijvl.ztaso: return "ErrorInvalidClientSecurityContext";
                case mijvl.fmqeu: return "ErrorInvalidCompleteDate";
                case mijvl.nwikm: return "ErrorInvalidContactEmailAddress";
                case mijvl.zbeff: return "ErrorInvalidContactEmailIndex";
                case mijvl.iabzf: return "ErrorInvalidCrossForestCredentials";
                case mijvl.pnmkb: return "ErrorInvalidDelegatePermission";
                case mijvl.tgcsp: return "ErrorInvalidDelegateUserId";
                case mijvl.pcnel: return "ErrorInvalidExcludesRestriction";
                case mijvl.feniq: return "ErrorInvalidExpressionTypeForSubFilter";
                case mijvl.zuqog: return "ErrorInvalidExtendedProperty";
                case mijvl.spvjv: return "ErrorInvalidExtendedPropertyValue";
                case mijvl.tjloe: return "ErrorInvalidFolderId";
                case mijvl.bglzj: return "ErrorInvalidFolderTypeForOperation";
                case mijvl.cetxk: return "ErrorInvalidFractionalPagingParameters";
                case mijvl.evkda: return "ErrorInvalidFreeBusyViewType";
                // vthzg returns ErrorInvalidId, 14 characters long. The nine longer InvalidId
                // texts follow, so a comparison based on StartsWith with this result would also
                // match those members.
                case mijvl.vthzg: return "ErrorInvalidId";
                case mijvl.rodoq: return "ErrorInvalidIdEmpty";
                case mijvl.tttxf: return "ErrorInvalidIdMalformed";
                case mijvl.jttjt: return "ErrorInvalidIdMalformedEwsLegacyIdFormat";
                case mijvl.tcmiv: return "ErrorInvalidIdMonikerTooLong";
                case mijvl.potvn: return "ErrorInvalidIdNotAnItemAttachmentId";
                case mijvl.ktdft: return "ErrorInvalidIdReturnedByResolveNames";
                case mijvl.jgtxg: return "ErrorInvalidIdStoreObjectIdTooLong";
                case mijvl.pzsvl: return "ErrorInvalidIdTooManyAttachmentLevels";
                case mijvl.vlflq: return "ErrorInvalidIdXml";
                case mijvl.mnnvv: return "ErrorInvalidImContactId";
                case mijvl.aigzr: return "ErrorInvalidImDistributionGroupSmtpAddress";
                case mijvl.zoiyb: return "ErrorInvalidImGroupId";
                case mijvl.hlufo: return "ErrorInvalidIndexedPagingParameters";
                case mijvl.gzcbq: return "ErrorInvalidInternetHeaderChildNodes";
                case mijvl.iqczm: return "ErrorInvalidItemForOperationArchiveItem";
                case mijvl.yytfs: return "ErrorInvalidItemForOperationCreateItemAttachment";
                case mijvl.ypucp: return "ErrorInvalidItemForOperationCreateItem";
                case mijvl.vmedc: return "ErrorInvalidItemForOperationAcceptItem";
                case mijvl.xppmo: return "ErrorInvalidItemForOperationDeclineItem";
                case mijvl.bgipa: return "ErrorInvalidItemForOperationCancelItem";
                case mijvl.kctug: return "ErrorInvalidItemForOperationExpandDL";
                case mijvl.qtzhj: return "ErrorInvalidItemForOperationRemoveItem";
                case mijvl.evxmk: return "ErrorInvalidItemForOperationSendItem";
                case mijvl.epwry: return "ErrorInvalidItemForOperationTentative";
                case mijvl.jibfd: return "ErrorInvalidLogonType";
                case mijvl.galju: return "ErrorInvalidMailbox";
                case mijvl.qgmgs: return "ErrorInvalidManagedFolderProperty";
                case mijvl.eetgl: return "ErrorInvalidManagedFolderQuota";
                case mijvl.sibgl: return "ErrorInvalidManagedFolderSize";
                case mijvl.lwtkb: return "ErrorInvalidMergedFreeBusyInterval";
                case mijvl.fzwua: return "ErrorInvalidNameForNameResolution";
                case mijvl.bfwto: return "ErrorInvalidOperation";
                case mijvl.zhbou: return "ErrorInvalidNetworkServiceContext";
                case mijvl.zhjjk: return "ErrorInvalidOofParameter";
                case mijvl.sewjk: return "ErrorInvalidPagingMaxRows";
                case mijvl.rgwbj: return "ErrorInvalidParentFolder";
                case mijvl.adkns: return "ErrorInvalidPercentCompleteValue";
                case mijvl.taend: return "ErrorInvalidPermissionSettings";
                case mijvl.frvsw: return "ErrorInvalidPhoneCallId";
                case mijvl.bfpbk: return "ErrorInvalidPhoneNumber";
                case mijvl.crpdy: return "ErrorInvalidUserInfo";
                case mijvl.hvshi: return "ErrorInvalidPropertyAppend";
                case mijvl.phion: return "ErrorInvalidPropertyDelete";
                case mijvl.owlau: return "ErrorInvalidPropertyForExists";
                case mijvl.ryevk: return "ErrorInvalidPropertyForOperation";
                case mijvl.pbppa: return "ErrorInvalidPropertyRequest";
                case mijvl.ojjza: return "ErrorInvalidPropertySet";
                case mijvl.zzzrn: return "ErrorInvalidPropertyUpdateSentMessage";
                case mijvl.hgpvk: return "ErrorInvalidProxySecurityContext";
                case mijvl.mjkji: return "ErrorInvalidPullSubscriptionId";
                case mijvl.uyclz: return "ErrorInvalidPushSubscriptionUrl";
                case mijvl.rgltj: return "ErrorInvalidRecipients";
                case mijvl.vshzw: return "ErrorInvalidRecipientSubfilter";
                case mijvl.amkpm: return "ErrorInvalidRecipientSubfilterComparison";
                case mijvl.wujmh: return "ErrorInvalidRecipientSubfilterOrder";
                case mijvl.jhelr: return "ErrorInvalidRecipientSubfilterTextFilter";
                case mijvl.zvfvv: return "ErrorInvalidReferenceItem";
                case mijvl.huwsf: return "ErrorInvalidRequest";
                case mijvl.bcsrs: return "ErrorInvalidRestriction";
                case mijvl.uqbzl: return "ErrorInvalidRetentionTagTypeMismatch";
                case mijvl.wjezp: return "ErrorInvalidRetentionTagInvisible";
                case mijvl.yexxr: return "ErrorInvalidRetentionTagInheritance";
                case mijvl.erbdw: return "ErrorInvalidRetentionTagIdGuid";
                case mijvl.offcs: return "ErrorInvalidRoutingType";
                case mijvl.hfqdb: return "ErrorInvalidScheduledOofDuration";
                case mijvl.vyqxp: return "ErrorInvalidSchemaVersionForMailboxVersion";
                case mijvl.haded: return "ErrorInvalidSecurityDescriptor";
                case mijvl.yxtoy: return "ErrorInvalidSendItemSaveSettings";
                case mijvl.itruz: return "ErrorInvalidSerializedAccessToken";
                case mijvl.gniln: return "ErrorInvalidServerVersion";
                case mijvl.ixhya: return "ErrorInvalidSid";
                case mijvl.ombiu: return "ErrorInvalidSIPUri";
                case mijvl.aqcrn: return "ErrorInvalidSmtpAddress";
                case mijvl.teaid: return "ErrorInvalidSubfilterType";
                case mijvl.pgtly: return "ErrorInvalidSubfilterTypeNotAttendeeType";
                case mijvl.vtfei: return "ErrorInvalidSubfilterTypeNotRecipientType";
                case mijvl.qozyf: return "ErrorInvalidSubscription";
                case mijvl.rppai: return "ErrorInvalidSubscriptionRequest";
                case mijvl.ljcws: return "ErrorInvalidSyncStateData";
                case mijvl.kekzz: return "ErrorInvalidTimeInterval";
                case mijvl.tfpdm: return "ErrorInvalidUserOofSettings";
                case mijvl.rptte: return "ErrorInvalidUserPrincipalName";
                case mijvl.agggu: return "ErrorInvalidUserSid";
                case mijvl.syitr: return "ErrorInvalidUserSidMissingUPN";
                case mijvl.ggqph: return "ErrorInvalidValueForProperty";
                case mijvl.ssdhn: return "ErrorInvalidWatermark";
                case mijvl.rltgr: return "ErrorIPGatewayNotFound";
                case mijvl.rkkty: return "ErrorIrresolvableConflict";
                case mijvl.hychx: return "ErrorItemCorrupt";
                case mijvl.nwxuf: return "ErrorItemNotFound";
                case mijvl.kazgt: return "ErrorItemPropertyRequestFailed";
                case mijvl.aijiy: return "ErrorItemSave";
                case mijvl.ucnwn: return "ErrorItemSavePropertyError";
                case mijvl.rgtjv: return "ErrorLegacyMailboxFreeBusyViewTypeNotMerged";
                case mijvl.gktdn: return "ErrorLocalServerObjectNotFound";
                case mijvl.mywjs: return "ErrorLogonAsNetworkServiceFailed";
                case mijvl.qswsk: return "ErrorMailboxConfiguration";
                case mijvl.zphle: return "ErrorMailboxDataArrayEmpty";
                case mijvl.oedqq: return "ErrorMailboxDataArrayTooBig";
                case mijvl.dqtsk: return "ErrorMailboxHoldNotFound";
                case mijvl.rbvqe: return "ErrorMailboxLogonFailed";
                case mijvl.yqwww: return "ErrorMailboxMoveInProgress";
                case mijvl.txocr: return "ErrorMailboxStoreUnavailable";
                case mijvl.dgueq: return "ErrorMailRecipientNotFound";
                case mijvl.wjsfj: return "ErrorMailTipsDisabled";
                case mijvl.wezie: return "ErrorManagedFolderAlreadyExists";
                case mijvl.hauyn: return "ErrorManagedFolderNotFound";
                case mijvl.izrva: return "ErrorManagedFoldersRootFailure";
                case mijvl.bnhsh: return "ErrorMeetingSuggestionGenerationFailed";
                case mijvl.vmmzp: return "ErrorMessageDispositionRequired";
                case mijvl.upkdf: return "ErrorMessageSizeExceeded";
                case mijvl.ykelb: return "ErrorMimeContentConversionFailed";
                case mijvl.saakg: return "ErrorMimeContentInvalid";
                case mijvl.ygqla: return "ErrorMimeContentInvalidBase64String";
                case mijvl.qrfsb: return "ErrorMissingArgument";
                case mijvl.iswwc: return "ErrorMissingEmailAddress";
                case mijvl.eeobz: return "ErrorMissingEmailAddressForManagedFolder";
                case mijvl.cwcft: return "ErrorMissingInformationEmailAddress";
                case mijvl.sxftn: return "ErrorMissingInformationReferenceItemId";
                case mijvl.jmwvt: return "ErrorMissingItemForCreateItemAttachment";
                case mijvl.gtmwr: return "ErrorMissingManagedFolderId";
                case mijvl.chmym: return "ErrorMissingRecipients";
                case mijvl.mnwsb: return "ErrorMissingUserIdInformation";
                case mijvl.dqfju: return "ErrorMoreThanOneAccessModeSpecified";
                case mijvl.ntfdf: return "ErrorMoveCopyFailed";
                case mijvl.egtjh: return "ErrorMoveDistinguishedFolder";
                case mijvl.hrykp: return "ErrorMultiLegacyMailboxAccess";
                case mijvl.olgwx: return "ErrorNameResolutionMultipleResults";
                case mijvl.szncg: return "ErrorNameResolutionNoMailbox";
                case mijvl.qxkaf: return "ErrorNameResolutionNoResults";
                case mijvl.ewvni: return "ErrorNoApplicableProxyCASServersAvailable";
                case mijvl.eiqnj: return "ErrorNoCalendar";
                case mijvl.ifjmk: return "ErrorNoDestinationCASDueToKerberosRequirements";
                case mijvl.mcfzc: return "ErrorNoDestinationCASDueToSSLRequirements";
                case mijvl.bnita: return "ErrorNoDestinationCASDueToVersionMismatch";
                case mijvl.tamgd: return "ErrorNoFolderClassOverride";
                case mijvl.yytva: return "ErrorNoFreeBusyAccess";
                case mijvl.djrmx: return "ErrorNonExistentMailbox";
                case mijvl.yfwzn: return "ErrorNonPrimarySmtpAddress";
                case mijvl.xawho: return "ErrorNoPropertyTagForCustomProperties";
                case mijvl.phlcv: return "ErrorNoPublicFolderReplicaAvailable";
                case mijvl.zulgr: return "ErrorNoPublicFolderServerAvailable";
                case mijvl.ivzdr: return "ErrorNoRespondingCASInDestinationSite";
                case mijvl.vzyop: return "ErrorNotDelegate";
                case mijvl.nspqa: return "ErrorNotEnoughMemory";
                case mijvl.ccluj: return "ErrorObjectTypeChanged";
                case mijvl.aqpdj: return "ErrorOccurrenceCrossingBoundary";
                case mijvl.iselj: return "ErrorOccurrenceTimeSpanTooBig";
                case mijvl.ooebk: return "ErrorOperationNotAllowedWithPublicFolderRoot";
                case mijvl.crurr: return "ErrorParentFolderIdRequired";
                case mijvl.areoy: return "ErrorParentFolderNotFound";
                case mijvl.tdjjo: return "ErrorPasswordChangeRequired";
                case mijvl.ingxw: return "ErrorPasswordExpired";
                case mijvl.bbxsk: return "ErrorPhoneNumberNotDialable";
                case mijvl.bhncu: return "ErrorPropertyUpdate";
                case mijvl.wlifm: return "ErrorPromptPublishingOperationFailed";
                case mijvl.npzli: return "ErrorPropertyValidationFailure";
                case mijvl.tarfk: return "ErrorProxiedSubscriptionCallFailure";
                case mijvl.vtrcz: return "ErrorProxyCallFailed";
                case mijvl.kxbee: return "ErrorProxyGroupSidLimitExceeded";
                case mijvl.lszne: return "ErrorProxyRequestNotAllowed";
                case mijvl.hcotl: return "ErrorProxyRequestProcessingFailed";
                case mijvl.mpakp: return "ErrorProxyServiceDiscoveryFailed";
                case mijvl.veoti: return "ErrorProxyTokenExpired";
                case mijvl.jpnmd: return "ErrorPublicFolderMailboxDiscoveryFailed";
                case mijvl.rczup: return "ErrorPublicFolderOperationFailed";
                case mijvl.psako: return "ErrorPublicFolderRequestProcessingFailed";
                case mijvl.rwoqn: return "ErrorPublicFolderServerNotFound";
                case mijvl.eiwio: return "ErrorPublicFolderSyncException";
                case mijvl.wuvif: return "ErrorQueryFilterTooLong";
                case mijvl.styal: return "ErrorQuotaExceeded";
                case mijvl.vudgx: return "ErrorReadEventsFailed";
                case mijvl.fkhhz: return "ErrorReadReceiptNotPending";
                case mijvl.ekjvv: return "ErrorRecurrenceEndDateTooBig";
                case mijvl.xznrq: return "ErrorRecurrenceHasNoOccurrence";
                case mijvl.bosku: return "ErrorRemoveDelegatesFailed";
                case mijvl.ouxpc: return "ErrorRequestAborted";
                case mijvl.hdpvr: return "ErrorRequestStreamTooBig";
                case mijvl.bevxl: return "ErrorRequiredPropertyMissing";
                case mijvl.avgdq: return "ErrorResolveNamesInvalidFolderType";
                case mijvl.xijul: return "ErrorResolveNamesOnlyOneContactsFolderAllowed";
                case mijvl.rlejc: return "ErrorResponseSchemaValidation";
                case mijvl.mijnz: return "ErrorRestrictionTooLong";
                case mijvl.jraqd: return "ErrorRestrictionTooComplex";
                case mijvl.vkouj: return "ErrorResultSetTooBig";
                // ezehm's return sits in the same out-of-order position as in the writer method.
                // Keeping positions aligned between the two switches keeps the case-by-case
                // comparison valid, even where the order itself is irregular.
                case mijvl.ezehm: return "ErrorInvalidExchangeImpersonationHeaderData";
                case mijvl.bazfm: return "ErrorSavedItemFolderNotFound";
                case mijvl.pqkny: return "ErrorSchemaValidation";
                case mijvl.iqbrf: return "ErrorSearchFolderNotInitialized";
                case mijvl.wyuoh: return "ErrorSendAsDenied";
                case mijvl.ncnnf: return "ErrorSendMeetingCancellationsRequired";
                case mijvl.fmytq: return "ErrorSendMeetingInvitationsOrCancellationsRequired";
                case mijvl.zexbj: return "ErrorSendMeetingInvitationsRequired";
                case mijvl.goprd: return "ErrorSentMeetingRequestUpdate";
                case mijvl.uwmlk: return "ErrorSentTaskRequestUpdate";
                case mijvl.hzmed: return "ErrorServerBusy";
                case mijvl.objpp: return "ErrorServiceDiscoveryFailed";
                case mijvl.zgaxn: return "ErrorStaleObject";
                case mijvl.pwuqh: return "ErrorSubmissionQuotaExceeded";
                case mijvl.ftirz: return "ErrorSubscriptionAccessDenied";
                case mijvl.ysmgv: return "ErrorSubscriptionDelegateAccessNotSupported";
                case mijvl.vpefa: return "ErrorSubscriptionNotFound";
                case mijvl.bcduv: return "ErrorSubscriptionUnsubscribed";
                case mijvl.ynmad: return "ErrorSyncFolderNotFound";
                case mijvl.bsuig: return "ErrorTeamMailboxNotFound";
                case mijvl.ywjfv: return "ErrorTeamMailboxNotLinkedToSharePoint";
                case mijvl.idyyu: return "ErrorTeamMailboxUrlValidationFailed";
                case mijvl.ppgje: return "ErrorTeamMailboxNotAuthorizedOwner";
                case mijvl.gybxn: return "ErrorTeamMailboxActiveToPendingDelete";
                case mijvl.xhxxn: return "ErrorTeamMailboxFailedSendingNotifications";
                case mijvl.kiqqc: return "ErrorTeamMailboxErrorUnknown";
                case mijvl.ywmdg: return "ErrorTimeIntervalTooBig";
                case mijvl.ivxgs: return "ErrorTimeoutExpired";
                case mijvl.trviw: return "ErrorTimeZone";
                case mijvl.ztgbj: return "ErrorToFolderNotFound";
                case mijvl.xjfsb: return "ErrorTokenSerializationDenied";
                case mijvl.psxvq: return "ErrorTooManyObjectsOpened";
                case mijvl.aynwm: return "ErrorUpdatePropertyMismatch";
                case mijvl.ldmrd: return "ErrorUnifiedMessagingDialPlanNotFound";
                case mijvl.coetv: return "ErrorUnifiedMessagingReportDataNotFound";
                case mijvl.kvoqj: return "ErrorUnifiedMessagingPromptNotFound";
                case mijvl.qtwlt: return "ErrorUnifiedMessagingRequestFailed";
                case mijvl.tbhyz: return "ErrorUnifiedMessagingServerNotFound";
                case mijvl.nnbln: return "ErrorUnableToGetUserOofSettings";
                case mijvl.lriiu: return "ErrorUnableToRemoveImContactFromGroup";
                case mijvl.ecejf: return "ErrorUnsupportedSubFilter";
                case mijvl.elzal: return "ErrorUnsupportedCulture";
                case mijvl.lmzoh: return "ErrorUnsupportedMapiPropertyType";
                case mijvl.yarkc: return "ErrorUnsupportedMimeConversion";
                case mijvl.ukqfy: return "ErrorUnsupportedPathForQuery";
                case mijvl.pzyqy: return "ErrorUnsupportedPathForSortGroup";
                case mijvl.wmjox: return "ErrorUnsupportedPropertyDefinition";
                case mijvl.lrmwe: return "ErrorUnsupportedQueryFilter";
                case mijvl.lkvbf: return "ErrorUnsupportedRecurrence";
                case mijvl.wclbb: return "ErrorUnsupportedTypeForConversion";
                case mijvl.nsetc: return "ErrorUpdateDelegatesFailed";
                case mijvl.ojsnm: return "ErrorUserNotUnifiedMessagingEnabled";
                case mijvl.rbuyv: return "ErrorVoiceMailNotImplemented";
                case mijvl.ecnhl: return "ErrorValueOutOfRange";
                case mijvl.cujou: return "ErrorVirusDetected";
                case mijvl.yarpy: return "ErrorVirusMessageDeleted";
                case mijvl.rhogz: return "ErrorWebRequestInInvalidState";
                case mijvl.cqggw: return "ErrorWin32InteropError";
                case mijvl.mtjso: return "ErrorWorkingHoursSaveFailed";
                case mijvl.qdhrv: return "ErrorWorkingHoursXmlMalformed";
                case mijvl.xlvzu: return "ErrorWrongServerVersion";
                case mijvl.dfxrx: return "ErrorWrongServerVersionDelegate";
                // The tail from csint onward mirrors the writer's tail case for case. A member
                // added there needs the same literal here. Otherwise ToResponseCodeString throws
                // for a value that WriteResponseCode accepts, or the reverse.
                case mijvl.csint: return "ErrorMissingInformationSharingFolderId";
                case mijvl.mquhg: return "ErrorDuplicateSOAPHeader";
                case mijvl.joymc: return "ErrorSharingSynchronizationFailed";
                case mijvl.cjjhy: return "ErrorSharingNoExternalEwsAvailable";
                case mijvl.mijtm: return "ErrorFreeBusyDLLimitReached";
                case mijvl.fibri: return "ErrorInvalidGetSharingFolderRequest";
                case mijvl.yxebb: return "ErrorNotAllowedExternalSharingByPolicy";
                case mijvl.wudrt: return "ErrorUserNotAllowedByPolicy";
                case mijvl.oklxr: return "ErrorPermissionNotAllowedByPolicy";
                case mijvl.zfqvh: return "ErrorOrganizationNotFederated";
                case mijvl.girrk: return "ErrorMailboxFailover";
                case mijvl.eqdvp: return "ErrorInvalidExternalSharingInitiator";
                case mijvl.rxmhy: return "ErrorMessageTrackingPermanentError";
                case mijvl.wcxkn: return "ErrorMessageTrackingTransientError";
                case mijvl.cjnml: return "ErrorMessageTrackingNoSuchDomain";
                case mijvl.lcdin: return "ErrorUserWithoutFederatedProxyAddress";
                case mijvl.dniyy: return "ErrorInvalidOrganizationRelationshipForFreeBusy";
                case mijvl.qknrr: return "ErrorInvalidFederatedOrganizationId";
                case mijvl.dqdzi: return "ErrorInvalidExternalSharingSubscriber";
                case mijvl.bqegd: return "ErrorInvalidSharingData";
                case mijvl.qcptx: return "ErrorInvalidSharingMessage";
                case mijvl.uqzzb: return "ErrorNotSupportedSharingMessage";
                case mijvl.ydluj: return "ErrorApplyConversationActionFailed";
                case mijvl.ztcaq: return "ErrorInboxRulesValidationError";
                case mijvl.kjmou: return "ErrorOutlookRuleBlobExists";
                case mijvl.bblgi: return "ErrorRulesOverQuota";
                case mijvl.gylqd: return "ErrorNewEventStreamConnectionOpened";
                case mijvl.jdzmc: return "ErrorMissedNotificationEvents";
                case mijvl.ezovp: return "ErrorDuplicateLegacyDistinguishedName";
                case mijvl.onccn: return "ErrorInvalidClientAccessTokenRequest";
                case mijvl.ggjvy: return "ErrorNoSpeechDetected";
                case mijvl.aaedg: return "ErrorUMServerUnavailable";
                case mijvl.obfww: return "ErrorRecipientNotFound";
                case mijvl.vsrdt: return "ErrorRecognizerNotInstalled";
                case mijvl.ewsuw: return "ErrorSpeechGrammarError";
                case mijvl.spfdf: return "ErrorInvalidManagementRoleHeader";
                case mijvl.rhvyp: return "ErrorLocationServicesDisabled";
                case mijvl.asfib: return "ErrorLocationServicesRequestTimedOut";
                case mijvl.zsbwf: return "ErrorLocationServicesRequestFailed";
                case mijvl.iaeml: return "ErrorLocationServicesInvalidRequest";
                case mijvl.ihtxg: return "ErrorWeatherServiceDisabled";
                case mijvl.xrcvh: return "ErrorMailboxScopeNotAllowedWithoutQueryString";
                case mijvl.tnhzf: return "ErrorArchiveMailboxSearchFailed";
                case mijvl.cwfjr: return "ErrorGetRemoteArchiveFolderFailed";
                case mijvl.hxesb: return "ErrorFindRemoteArchiveFolderFailed";
                case mijvl.mjtsa: return "ErrorGetRemoteArchiveItemFailed";
                case mijvl.zdwsi: return "ErrorExportRemoteArchiveItemsFailed";
                case mijvl.chluc: return "ErrorInvalidPhotoSize";
                case mijvl.bmgqu: return "ErrorSearchQueryHasTooManyKeywords";
                case mijvl.wcwqt: return "ErrorSearchTooManyMailboxes";
                case mijvl.ynyvq: return "ErrorInvalidRetentionTagNone";
                case mijvl.mrhay: return "ErrorDiscoverySearchesDisabled";
                case mijvl.qslhf: return "ErrorCalendarSeekToConditionNotSupported";
                // The GroupMailbox returns from whdws to cmdgj mirror the writer's last four
                // cases. cmdgj is the final listed member in both switches; any value after it in
                // the enumeration that has no case here ends in default.
                case mijvl.whdws: return "ErrorCalendarIsGroupMailboxForAccept";
                case mijvl.pbzpn: return "ErrorCalendarIsGroupMailboxForDecline";
                case mijvl.pljvs: return "ErrorCalendarIsGroupMailboxForTentative";
                case mijvl.cmdgj: return "ErrorCalendarIsGroupMailboxForSuppressReadReceipt";
                // Same guard as the writer's default. An unmatched value raises
                // ArgumentOutOfRangeException with parameter name value instead of producing a
                // null or empty string. Every case returns a non-null literal, so callers never
                // receive a missing text and need no null check on the result.
                default: throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
