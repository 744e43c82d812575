/*
 * Maps a response-code string to a member of mijvl by comparing it exactly against a fixed list of
 * names, each paired with one member. Parse is static and keeps no state between calls, so callers
 * need no setup and no call order. The input reaches a single switch unchanged. A matching label
 * returns its member at once. Any other string, including null, empty, padded or differently cased
 * text, reaches the default branch, which throws InvalidOperationException with a message that
 * carries the rejected value. No fallback member is ever returned for unknown text.
 */
using System;
namespace alvodor
{
    // Serializer for ResponseCodeType
    internal class ResponseCodeTypeSerializer
    {
        // Parses a ResponseCodeType string value into its enum value.
        public static mijvl Parse(string value)
        {
            // The input is only copied into a local before the switch. It is not trimmed,
            // case-folded or otherwise normalised, so the exact characters received are what every
            // label is compared against.
            string code = value;
            // A C# switch on a string tests plain equality, which is ordinal and case-sensitive.
            // Each label therefore matches one exact character sequence. A null input equals no
            // constant label and falls to the default branch. Case labels in one switch must be
            // distinct constants, so any accepted string leads to exactly one branch, whatever
            // order the labels appear in.
            switch (code)
            {
                // This is the one label that does not begin with "Error", and it comes first. Its
                // place makes no difference to matching. "NoError" returns mijvl.qfabe, while
                // "noerror" or "NoError " (with a trailing space) reaches the default branch and
                // throws.
                case "NoError":
                    {
                        // Each branch returns directly, so no branch falls through into the next
                        // one, and no code after the switch is ever reached on a match.
                        return mijvl.qfabe;
                    }
                // From here on, every label is a full string that begins with "Error". A shared
                // prefix never matches on its own: "ErrorAccess" alone matches nothing and throws,
                // even though several labels start with it.
                case "ErrorAccessDenied":
                    {
                        return mijvl.jxppf;
                    }
                // This label and "ErrorMoreThanOneAccessModeSpecified" further down share their
                // ending but are separate exact strings. Each returns its own member, mijvl.damls
                // here and mijvl.dqfju there.
                case "ErrorAccessModeSpecified":
                    {
                        return mijvl.damls;
                    }
                case "ErrorAccountDisabled":
                    {
                        return mijvl.tloqd;
                    }
                case "ErrorAddDelegatesFailed":
                    {
                        return mijvl.edrkm;
                    }
                // The labels are roughly alphabetical near the start, but the order has no effect
                // on which branch runs. A new entry can go anywhere inside the switch, as long as
                // its string is not already used by another label.
                case "ErrorAddressSpaceNotFound":
                    {
                        return mijvl.tfwlv;
                    }
                // The capitals inside these labels must match exactly. "ErrorADOperation" returns
                // mijvl.hbzkz, but "ErrorAdOperation" matches no label and throws
                // InvalidOperationException.
                case "ErrorADOperation":
                    {
                        return mijvl.hbzkz;
                    }
                case "ErrorADSessionFilter":
                    {
                        return mijvl.gvsvo;
                    }
                // Three labels in a row begin with "ErrorAD" and differ only after it. Because
                // matching is exact, "ErrorADUnavailable" can only return mijvl.qtjte, and a
                // misspelt suffix throws rather than resolving to a neighbouring entry.
                case "ErrorADUnavailable":
                    {
                        return mijvl.qtjte;
                    }
                // This entry sits out of alphabetical order between the "ErrorAD" group and
                // "ErrorAffected…". That does not matter, since the switch compares each label for
                // equality.
                case "ErrorAutoDiscoverFailed":
                    {
                        return mijvl.fylwb;
                    }
                case "ErrorAffectedTaskOccurrencesRequired":
                    {
                        return mijvl.qnqpk;
                    }
                // Two attachment limit codes follow, one for nesting depth and one for size. Each
                // is a separate string with its own member, mijvl.bvnpd and mijvl.lswpd. A longer
                // label is never reached through a shorter one.
                case "ErrorAttachmentNestLevelLimitExceeded":
                    {
                        return mijvl.bvnpd;
                    }
                case "ErrorAttachmentSizeLimitExceeded":
                    {
                        return mijvl.lswpd;
                    }
                // The archive-related labels here are listed apart from the later
                // "ErrorArchiveMailboxSearchFailed". They are still only separate exact matches,
                // each returning its own member.
                case "ErrorArchiveFolderPathCreation":
                    {
                        return mijvl.qyogu;
                    }
                case "ErrorArchiveMailboxNotEnabled":
                    {
                        return mijvl.kbqpc;
                    }
                case "ErrorArchiveMailboxServiceDiscoveryFailed":
                    {
                        return mijvl.bvvbj;
                    }
                case "ErrorAvailabilityConfigNotFound":
                    {
                        return mijvl.zdoqu;
                    }
                // One label for a stopped batch. It returns mijvl.zcvvs only on an exact,
                // case-sensitive match.
                case "ErrorBatchProcessingStopped":
                    {
                        return mijvl.zcvvs;
                    }
                // The run of labels starting with "ErrorCalendar" is long, and many differ only at
                // the end. Worked case: "ErrorCalendarCannotUpdateDeletedItem" matches the second
                // label in this run and returns mijvl.jhryc. Any character difference sends the
                // input to the default branch instead.
                case "ErrorCalendarCannotMoveOrCopyOccurrence":
                    {
                        return mijvl.aituj;
                    }
                case "ErrorCalendarCannotUpdateDeletedItem":
                    {
                        return mijvl.jhryc;
                    }
                // These two labels differ only in "OccurrenceId" versus "RecurringMasterId". They
                // map to mijvl.hynsy and mijvl.vjsbt respectively and never to each other.
                case "ErrorCalendarCannotUseIdForOccurrenceId":
                    {
                        return mijvl.hynsy;
                    }
                case "ErrorCalendarCannotUseIdForRecurringMasterId":
                    {
                        return mijvl.vjsbt;
                    }
                // The duration and date-order labels are independent exact strings. Adding a
                // suffix, as in "ErrorCalendarDurationIsTooLongX", produces no match.
                case "ErrorCalendarDurationIsTooLong":
                    {
                        return mijvl.cqhdh;
                    }
                case "ErrorCalendarEndDateIsEarlierThanStartDate":
                    {
                        return mijvl.ckkgk;
                    }
                case "ErrorCalendarFolderIsInvalidForCalendarView":
                    {
                        return mijvl.vygem;
                    }
                // Several "ErrorCalendarInvalid…" labels follow. The shortest,
                // "ErrorCalendarInvalidRecurrence", is matched only when the input ends exactly
                // there. It is not reached by longer strings that begin the same way.
                case "ErrorCalendarInvalidAttributeValue":
                    {
                        return mijvl.zbtrz;
                    }
                case "ErrorCalendarInvalidDayForTimeChangePattern":
                    {
                        return mijvl.eyoht;
                    }
                case "ErrorCalendarInvalidDayForWeeklyRecurrence":
                    {
                        return mijvl.rxgsz;
                    }
                // "PropertyState" and "PropertyValue" are two separate endings. Each returns its
                // own member, mijvl.wfxub or mijvl.ihzdk.
                case "ErrorCalendarInvalidPropertyState":
                    {
                        return mijvl.wfxub;
                    }
                case "ErrorCalendarInvalidPropertyValue":
                    {
                        return mijvl.ihzdk;
                    }
                case "ErrorCalendarInvalidRecurrence":
                    {
                        return mijvl.fstdz;
                    }
                case "ErrorCalendarInvalidTimeZone":
                    {
                        return mijvl.errju;
                    }
                // Here begins a family of four endings (Accept, Decline, Remove, Tentative),
                // repeated for the Cancelled, Delegated and Organizer forms. Worked case:
                // "ErrorCalendarIsCancelledForDecline" returns mijvl.bpgxx.
                // "ErrorCalendarIsCancelledForDeclined" matches nothing and throws.
                case "ErrorCalendarIsCancelledForAccept":
                    {
                        return mijvl.suqpu;
                    }
                case "ErrorCalendarIsCancelledForDecline":
                    {
                        return mijvl.bpgxx;
                    }
                case "ErrorCalendarIsCancelledForRemove":
                    {
                        return mijvl.bqics;
                    }
                case "ErrorCalendarIsCancelledForTentative":
                    {
                        return mijvl.yleaq;
                    }
                // In the Delegated family, each of the four endings has its own label. For
                // example, "ErrorCalendarIsDelegatedForRemove" returns mijvl.cvjbc.
                case "ErrorCalendarIsDelegatedForAccept":
                    {
                        return mijvl.iyvwa;
                    }
                case "ErrorCalendarIsDelegatedForDecline":
                    {
                        return mijvl.tvrli;
                    }
                case "ErrorCalendarIsDelegatedForRemove":
                    {
                        return mijvl.cvjbc;
                    }
                case "ErrorCalendarIsDelegatedForTentative":
                    {
                        return mijvl.xlszd;
                    }
                // This shorter label has no trailing verb. It matches only
                // "ErrorCalendarIsNotOrganizer" itself, and is separate from the four
                // "ErrorCalendarIsOrganizerFor…" labels that follow.
                case "ErrorCalendarIsNotOrganizer":
                    {
                        return mijvl.bjkim;
                    }
                // The Organizer family again covers Accept, Decline, Remove and Tentative,
                // returning mijvl.vzzpb, mijvl.uhogm, mijvl.haswl and mijvl.emzsr in that order.
                case "ErrorCalendarIsOrganizerForAccept":
                    {
                        return mijvl.vzzpb;
                    }
                case "ErrorCalendarIsOrganizerForDecline":
                    {
                        return mijvl.uhogm;
                    }
                case "ErrorCalendarIsOrganizerForRemove":
                    {
                        return mijvl.haswl;
                    }
                case "ErrorCalendarIsOrganizerForTentative":
                    {
                        return mijvl.emzsr;
                    }
                // The two occurrence labels describe different conditions and are independent
                // exact strings, mapping to mijvl.kgvxi and mijvl.byuxz.
                case "ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange":
                    {
                        return mijvl.kgvxi;
                    }
                case "ErrorCalendarOccurrenceIsDeletedFromRecurrence":
                    {
                        return mijvl.byuxz;
                    }
                // "ErrorCalendarOutOfRange" and "ErrorCalendarViewRangeTooBig" below are separate
                // labels. Neither one is matched through the other.
                case "ErrorCalendarOutOfRange":
                    {
                        return mijvl.yoyab;
                    }
                case "ErrorCalendarMeetingRequestIsOutOfDate":
                    {
                        return mijvl.cbsnv;
                    }
                case "ErrorCalendarViewRangeTooBig":
                    {
                        return mijvl.lapod;
                    }
                // A single label whose capitals "AD" must appear exactly as written for a match.
                case "ErrorCallerIsInvalidADAccount":
                    {
                        return mijvl.zemje;
                    }
                // Three archive-restriction labels follow. Each returns its own member, and the
                // ending "Exception" on this first label is part of the string that must match.
                case "ErrorCannotArchiveCalendarContactTaskFolderException":
                    {
                        return mijvl.zrcoo;
                    }
                case "ErrorCannotArchiveItemsInPublicFolders":
                    {
                        return mijvl.ushzd;
                    }
                case "ErrorCannotArchiveItemsInArchiveMailbox":
                    {
                        return mijvl.idpix;
                    }
                // Four "ErrorCannotCreate…" labels differ only in the item and folder words. For
                // example, "ErrorCannotCreateTaskInNonTaskFolder" returns mijvl.najng.
                case "ErrorCannotCreateCalendarItemInNonCalendarFolder":
                    {
                        return mijvl.ioikg;
                    }
                case "ErrorCannotCreateContactInNonContactFolder":
                    {
                        return mijvl.wxorl;
                    }
                case "ErrorCannotCreatePostItemInNonMailFolder":
                    {
                        return mijvl.gnbzv;
                    }
                case "ErrorCannotCreateTaskInNonTaskFolder":
                    {
                        return mijvl.najng;
                    }
                // From here the "ErrorCannot…" labels are not in strict alphabetical order. Lookup
                // does not depend on order, so that has no effect on results.
                case "ErrorCannotDeleteObject":
                    {
                        return mijvl.zrqof;
                    }
                case "ErrorCannotDisableMandatoryExtension":
                    {
                        return mijvl.yqpog;
                    }
                case "ErrorCannotGetSourceFolderPath":
                    {
                        return mijvl.ehpbg;
                    }
                case "ErrorCannotGetExternalEcpUrl":
                    {
                        return mijvl.wayxa;
                    }
                // "ErrorCannotOpenFileAttachment" returns mijvl.ebnbs only when the input matches
                // it exactly.
                case "ErrorCannotOpenFileAttachment":
                    {
                        return mijvl.ebnbs;
                    }
                case "ErrorCannotDeleteTaskOccurrence":
                    {
                        return mijvl.ywpfc;
                    }
                case "ErrorCannotEmptyFolder":
                    {
                        return mijvl.mocxd;
                    }
                // These two permission labels are mirror images of each other
                // ("Calendar…OnNonCalendar" against "NonCalendar…OnCalendar"). They map to
                // mijvl.ledjh and mijvl.ismlf, so swapping the words changes the result.
                case "ErrorCannotSetCalendarPermissionOnNonCalendarFolder":
                    {
                        return mijvl.ledjh;
                    }
                case "ErrorCannotSetNonCalendarPermissionOnCalendarFolder":
                    {
                        return mijvl.ismlf;
                    }
                case "ErrorCannotSetPermissionUnknownEntries":
                    {
                        return mijvl.vbono;
                    }
                case "ErrorCannotSpecifySearchFolderAsSourceFolder":
                    {
                        return mijvl.tuwda;
                    }
                // The folder-id and item-id labels are likewise mirror images.
                // "ErrorCannotUseFolderIdForItemId" gives mijvl.elial, while
                // "ErrorCannotUseItemIdForFolderId" gives mijvl.xpngu.
                case "ErrorCannotUseFolderIdForItemId":
                    {
                        return mijvl.elial;
                    }
                case "ErrorCannotUseItemIdForFolderId":
                    {
                        return mijvl.xpngu;
                    }
                // "ErrorChangeKeyRequired" and the longer
                // "ErrorChangeKeyRequiredForWriteOperations" are distinct. The shorter label does
                // not absorb the longer input.
                case "ErrorChangeKeyRequired":
                    {
                        return mijvl.mmyzx;
                    }
                case "ErrorChangeKeyRequiredForWriteOperations":
                    {
                        return mijvl.drknc;
                    }
                case "ErrorClientDisconnected":
                    {
                        return mijvl.rrkrh;
                    }
                // The two client-intent labels return mijvl.trqfv and mijvl.femop. Each needs the
                // full string.
                case "ErrorClientIntentInvalidStateDefinition":
                    {
                        return mijvl.trqfv;
                    }
                case "ErrorClientIntentNotFound":
                    {
                        return mijvl.femop;
                    }
                case "ErrorConnectionFailed":
                    {
                        return mijvl.xfcdw;
                    }
                case "ErrorContainsFilterWrongType":
                    {
                        return mijvl.ydgbl;
                    }
                case "ErrorContentConversionFailed":
                    {
                        return mijvl.npevc;
                    }
                case "ErrorContentIndexingNotEnabled":
                    {
                        return mijvl.aewei;
                    }
                // Single exact-match labels. Changing case anywhere, as in "ErrorCorruptdata",
                // makes the input unrecognised.
                case "ErrorCorruptData":
                    {
                        return mijvl.ksfzi;
                    }
                case "ErrorCreateItemAccessDenied":
                    {
                        return mijvl.zkxyf;
                    }
                // Three "ErrorCreate…" labels with different endings map to mijvl.zkxyf,
                // mijvl.ndays and mijvl.hwwxo respectively.
                case "ErrorCreateManagedFolderPartialCompletion":
                    {
                        return mijvl.ndays;
                    }
                case "ErrorCreateSubfolderAccessDenied":
                    {
                        return mijvl.hwwxo;
                    }
                case "ErrorCrossMailboxMoveCopy":
                    {
                        return mijvl.vojzm;
                    }
                case "ErrorCrossSiteRequest":
                    {
                        return mijvl.nnggg;
                    }
                // "ErrorDataSizeLimitExceeded" is a separate entry from the attachment and message
                // size labels elsewhere, and has its own member.
                case "ErrorDataSizeLimitExceeded":
                    {
                        return mijvl.rrmgr;
                    }
                case "ErrorDataSourceOperation":
                    {
                        return mijvl.eqhdp;
                    }
                // The five "ErrorDelegate…" labels each return a different member. Worked case:
                // "ErrorDelegateNoUser" returns mijvl.gvcmc.
                case "ErrorDelegateAlreadyExists":
                    {
                        return mijvl.deddc;
                    }
                case "ErrorDelegateCannotAddOwner":
                    {
                        return mijvl.qljqv;
                    }
                case "ErrorDelegateMissingConfiguration":
                    {
                        return mijvl.ampbe;
                    }
                case "ErrorDelegateNoUser":
                    {
                        return mijvl.gvcmc;
                    }
                case "ErrorDelegateValidationFailed":
                    {
                        return mijvl.bhglt;
                    }
                // The delete-related labels vary in wording. "ErrorDeleteItemsFailed" returns
                // mijvl.svbmn only for that exact text.
                case "ErrorDeleteDistinguishedFolder":
                    {
                        return mijvl.hndhb;
                    }
                case "ErrorDeleteItemsFailed":
                    {
                        return mijvl.svbmn;
                    }
                case "ErrorDeleteUnifiedMessagingPromptFailed":
                    {
                        return mijvl.edeeu;
                    }
                case "ErrorDistinguishedUserNotSupported":
                    {
                        return mijvl.lchtu;
                    }
                case "ErrorDistributionListMemberNotExist":
                    {
                        return mijvl.sixzz;
                    }
                // The two duplicate-input labels return mijvl.umakx and mijvl.psale. The later
                // "ErrorDuplicateSOAPHeader" and "ErrorDuplicateLegacyDistinguishedName" are
                // separate entries.
                case "ErrorDuplicateInputFolderNames":
                    {
                        return mijvl.umakx;
                    }
                case "ErrorDuplicateUserIdsSpecified":
                    {
                        return mijvl.psale;
                    }
                case "ErrorEmailAddressMismatch":
                    {
                        return mijvl.nzrbw;
                    }
                case "ErrorEventNotFound":
                    {
                        return mijvl.tqrmt;
                    }
                // Three "ErrorExceeded…" labels differ in their middle word (Connection,
                // Subscription, Find) and map to mijvl.upyqa, mijvl.pfdwv and mijvl.tybft.
                case "ErrorExceededConnectionCount":
                    {
                        return mijvl.upyqa;
                    }
                case "ErrorExceededSubscriptionCount":
                    {
                        return mijvl.pfdwv;
                    }
                case "ErrorExceededFindCountLimit":
                    {
                        return mijvl.tybft;
                    }
                case "ErrorExpiredSubscription":
                    {
                        return mijvl.thoyy;
                    }
                case "ErrorExtensionNotFound":
                    {
                        return mijvl.fbppy;
                    }
                // The folder labels include several that extend one another ("ErrorFolderSave",
                // "ErrorFolderSaveFailed", "ErrorFolderSavePropertyError"). Each is matched only
                // as a whole string and returns its own member.
                case "ErrorFolderCorrupt":
                    {
                        return mijvl.ledrf;
                    }
                case "ErrorFolderNotFound":
                    {
                        return mijvl.kflsu;
                    }
                case "ErrorFolderPropertRequestFailed":
                    {
                        return mijvl.bqung;
                    }
                // Worked case: "ErrorFolderSave" returns mijvl.faudi, and "ErrorFolderSaveFailed"
                // returns mijvl.bxrcq from the next label. The shorter string is never used as a
                // prefix match.
                case "ErrorFolderSave":
                    {
                        return mijvl.faudi;
                    }
                case "ErrorFolderSaveFailed":
                    {
                        return mijvl.bxrcq;
                    }
                case "ErrorFolderSavePropertyError":
                    {
                        return mijvl.wwgqg;
                    }
                // "ErrorFolderExists" sits after the save labels, but order does not matter. It
                // returns mijvl.yfpnn.
                case "ErrorFolderExists":
                    {
                        return mijvl.yfpnn;
                    }
                case "ErrorFreeBusyGenerationFailed":
                    {
                        return mijvl.thafk;
                    }
                case "ErrorGetServerSecurityDescriptorFailed":
                    {
                        return mijvl.nhktv;
                    }
                // Three "ErrorIm…" labels use a lower-case "m" after "I".
                // "ErrorIMContactLimitReached" with a capital M matches nothing and throws.
                case "ErrorImContactLimitReached":
                    {
                        return mijvl.knjui;
                    }
                case "ErrorImGroupDisplayNameAlreadyExists":
                    {
                        return mijvl.gkeyi;
                    }
                case "ErrorImGroupLimitReached":
                    {
                        return mijvl.yoqwi;
                    }
                // "ErrorImpersonateUserDenied", "ErrorImpersonationDenied" and
                // "ErrorImpersonationFailed" look alike but are three separate strings mapping to
                // mijvl.xzrou, mijvl.lhokt and mijvl.xxqxu.
                case "ErrorImpersonateUserDenied":
                    {
                        return mijvl.xzrou;
                    }
                case "ErrorImpersonationDenied":
                    {
                        return mijvl.lhokt;
                    }
                case "ErrorImpersonationFailed":
                    {
                        return mijvl.xxqxu;
                    }
                case "ErrorIncorrectSchemaVersion":
                    {
                        return mijvl.bivii;
                    }
                case "ErrorIncorrectUpdatePropertyCount":
                    {
                        return mijvl.zymtm;
                    }
                case "ErrorIndividualMailboxLimitReached":
                    {
                        return mijvl.uhtwu;
                    }
                case "ErrorInsufficientResources":
                    {
                        return mijvl.gsqso;
                    }
                // "ErrorInternalServerError" and "ErrorInternalServerTransientError" are distinct.
                // Only the exact text decides between mijvl.ygrfw and mijvl.iwyky.
                case "ErrorInternalServerError":
                    {
                        return mijvl.ygrfw;
                    }
                case "ErrorInternalServerTransientError":
                    {
                        return mijvl.iwyky;
                    }
                // The "ErrorInvalid…" run is the largest in the switch. Many labels here are
                // prefixes of others, and each is still matched only in full.
                case "ErrorInvalidAccessLevel":
                    {
                        return mijvl.xhrcw;
                    }
                case "ErrorInvalidArgument":
                    {
                        return mijvl.dozxi;
                    }
                case "ErrorInvalidAttachmentId":
                    {
                        return mijvl.vpnyt;
                    }
                // "ErrorInvalidAttachmentSubfilter" and its "TextFilter" extension return
                // mijvl.ixheu and mijvl.rvgdm respectively.
                case "ErrorInvalidAttachmentSubfilter":
                    {
                        return mijvl.ixheu;
                    }
                case "ErrorInvalidAttachmentSubfilterTextFilter":
                    {
                        return mijvl.rvgdm;
                    }
                case "ErrorInvalidAuthorizationContext":
                    {
                        return mijvl.kcwjc;
                    }
                case "ErrorInvalidChangeKey":
                    {
                        return mijvl.nbyfw;
                    }
                case "ErrorInvalidClientSecurityContext":
                    {
                        return mijvl.ztaso;
                    }
                case "ErrorInvalidCompleteDate":
                    {
                        return mijvl.fmqeu;
                    }
                case "ErrorInvalidContactEmailAddress":
                    {
                        return mijvl.nwikm;
                    }
                case "ErrorInvalidContactEmailIndex":
                    {
                        return mijvl.zbeff;
                    }
                case "ErrorInvalidCrossForestCredentials":
                    {
                        return mijvl.iabzf;
                    }
                case "ErrorInvalidDelegatePermission":
                    {
                        return mijvl.pnmkb;
                    }
                case "ErrorInvalidDelegateUserId":
                    {
                        return mijvl.tgcsp;
                    }
                case "ErrorInvalidExcludesRestriction":
                    {
                        return mijvl.pcnel;
                    }
                case "ErrorInvalidExpressionTypeForSubFilter":
                    {
                        return mijvl.feniq;
                    }
                // "ErrorInvalidExtendedProperty" and "ErrorInvalidExtendedPropertyValue" map to
                // mijvl.zuqog and mijvl.spvjv. Trailing text selects the longer label only when it
                // matches exactly.
                case "ErrorInvalidExtendedProperty":
                    {
                        return mijvl.zuqog;
                    }
                case "ErrorInvalidExtendedPropertyValue":
                    {
                        return mijvl.spvjv;
                    }
                case "ErrorInvalidFolderId":
                    {
                        return mijvl.tjloe;
                    }
                case "ErrorInvalidFolderTypeForOperation":
                    {
                        return mijvl.bglzj;
                    }
                case "ErrorInvalidFractionalPagingParameters":
                    {
                        return mijvl.cetxk;
                    }
                case "ErrorInvalidFreeBusyViewType":
                    {
                        return mijvl.evkda;
                    }
                // The "ErrorInvalidId…" labels all share one prefix. Worked case:
                // "ErrorInvalidIdEmpty" returns mijvl.rodoq, while "ErrorInvalidId" alone returns
                // mijvl.vthzg from this label.
                case "ErrorInvalidId":
                    {
                        return mijvl.vthzg;
                    }
                case "ErrorInvalidIdEmpty":
                    {
                        return mijvl.rodoq;
                    }
                // "ErrorInvalidIdMalformed" and "ErrorInvalidIdMalformedEwsLegacyIdFormat" are
                // separate strings, returning mijvl.tttxf and mijvl.jttjt.
                case "ErrorInvalidIdMalformed":
                    {
                        return mijvl.tttxf;
                    }
                case "ErrorInvalidIdMalformedEwsLegacyIdFormat":
                    {
                        return mijvl.jttjt;
                    }
                case "ErrorInvalidIdMonikerTooLong":
                    {
                        return mijvl.tcmiv;
                    }
                case "ErrorInvalidIdNotAnItemAttachmentId":
                    {
                        return mijvl.potvn;
                    }
                case "ErrorInvalidIdReturnedByResolveNames":
                    {
                        return mijvl.ktdft;
                    }
                case "ErrorInvalidIdStoreObjectIdTooLong":
                    {
                        return mijvl.jgtxg;
                    }
                case "ErrorInvalidIdTooManyAttachmentLevels":
                    {
                        return mijvl.pzsvl;
                    }
                case "ErrorInvalidIdXml":
                    {
                        return mijvl.vlflq;
                    }
                // The three instant-messaging id labels again use "Im" with a lower-case "m",
                // matching their earlier counterparts.
                case "ErrorInvalidImContactId":
                    {
                        return mijvl.mnnvv;
                    }
                case "ErrorInvalidImDistributionGroupSmtpAddress":
                    {
                        return mijvl.aigzr;
                    }
                case "ErrorInvalidImGroupId":
                    {
                        return mijvl.zoiyb;
                    }
                case "ErrorInvalidIndexedPagingParameters":
                    {
                        return mijvl.hlufo;
                    }
                case "ErrorInvalidInternetHeaderChildNodes":
                    {
                        return mijvl.gzcbq;
                    }
                // Ten "ErrorInvalidItemForOperation…" labels differ only in the operation word.
                // Worked case: "ErrorInvalidItemForOperationSendItem" returns mijvl.evxmk. The
                // endings are not uniform (some end in "Item", "ExpandDL" and "Tentative" do not),
                // so each must be supplied exactly.
                case "ErrorInvalidItemForOperationArchiveItem":
                    {
                        return mijvl.iqczm;
                    }
                // "…CreateItemAttachment" comes before "…CreateItem". Because matching is by
                // equality, neither label shadows the other.
                case "ErrorInvalidItemForOperationCreateItemAttachment":
                    {
                        return mijvl.yytfs;
                    }
                case "ErrorInvalidItemForOperationCreateItem":
                    {
                        return mijvl.ypucp;
                    }
                case "ErrorInvalidItemForOperationAcceptItem":
                    {
                        return mijvl.vmedc;
                    }
                case "ErrorInvalidItemForOperationDeclineItem":
                    {
                        return mijvl.xppmo;
                    }
                case "ErrorInvalidItemForOperationCancelItem":
                    {
                        return mijvl.bgipa;
                    }
                case "ErrorInvalidItemForOperationExpandDL":
                    {
                        return mijvl.kctug;
                    }
                case "ErrorInvalidItemForOperationRemoveItem":
                    {
                        return mijvl.qtzhj;
                    }
                case "ErrorInvalidItemForOperationSendItem":
                    {
                        return mijvl.evxmk;
                    }
                case "ErrorInvalidItemForOperationTentative":
                    {
                        return mijvl.epwry;
                    }
                case "ErrorInvalidLogonType":
                    {
                        return mijvl.jibfd;
                    }
                case "ErrorInvalidMailbox":
                    {
                        return mijvl.galju;
                    }
                // Three managed-folder labels end in Property, Quota and Size, mapping to
                // mijvl.qgmgs, mijvl.eetgl and mijvl.sibgl.
                case "ErrorInvalidManagedFolderProperty":
                    {
                        return mijvl.qgmgs;
                    }
                case "ErrorInvalidManagedFolderQuota":
                    {
                        return mijvl.eetgl;
                    }
                case "ErrorInvalidManagedFolderSize":
                    {
                        return mijvl.sibgl;
                    }
                case "ErrorInvalidMergedFreeBusyInterval":
                    {
                        return mijvl.lwtkb;
                    }
                case "ErrorInvalidNameForNameResolution":
                    {
                        return mijvl.fzwua;
                    }
                // "ErrorInvalidOperation" is listed before "ErrorInvalidNetworkServiceContext"
                // even though it comes after it alphabetically. Lookup is unaffected.
                case "ErrorInvalidOperation":
                    {
                        return mijvl.bfwto;
                    }
                case "ErrorInvalidNetworkServiceContext":
                    {
                        return mijvl.zhbou;
                    }
                case "ErrorInvalidOofParameter":
                    {
                        return mijvl.zhjjk;
                    }
                case "ErrorInvalidPagingMaxRows":
                    {
                        return mijvl.sewjk;
                    }
                case "ErrorInvalidParentFolder":
                    {
                        return mijvl.rgwbj;
                    }
                case "ErrorInvalidPercentCompleteValue":
                    {
                        return mijvl.adkns;
                    }
                case "ErrorInvalidPermissionSettings":
                    {
                        return mijvl.taend;
                    }
                case "ErrorInvalidPhoneCallId":
                    {
                        return mijvl.frvsw;
                    }
                case "ErrorInvalidPhoneNumber":
                    {
                        return mijvl.bfpbk;
                    }
                // "ErrorInvalidUserInfo" sits among the P labels, out of alphabetical order. It is
                // matched exactly like the rest and returns mijvl.crpdy.
                case "ErrorInvalidUserInfo":
                    {
                        return mijvl.crpdy;
                    }
                // Seven "ErrorInvalidProperty…" labels follow, each with a different ending. For
                // example, "ErrorInvalidPropertySet" returns mijvl.ojjza.
                case "ErrorInvalidPropertyAppend":
                    {
                        return mijvl.hvshi;
                    }
                case "ErrorInvalidPropertyDelete":
                    {
                        return mijvl.phion;
                    }
                case "ErrorInvalidPropertyForExists":
                    {
                        return mijvl.owlau;
                    }
                case "ErrorInvalidPropertyForOperation":
                    {
                        return mijvl.ryevk;
                    }
                case "ErrorInvalidPropertyRequest":
                    {
                        return mijvl.pbppa;
                    }
                case "ErrorInvalidPropertySet":
                    {
                        return mijvl.ojjza;
                    }
                case "ErrorInvalidPropertyUpdateSentMessage":
                    {
                        return mijvl.zzzrn;
                    }
                case "ErrorInvalidProxySecurityContext":
                    {
                        return mijvl.hgpvk;
                    }
                case "ErrorInvalidPullSubscriptionId":
                    {
                        return mijvl.mjkji;
                    }
                case "ErrorInvalidPushSubscriptionUrl":
                    {
                        return mijvl.uyclz;
                    }
                // "ErrorInvalidRecipients" ends in "s" and is separate from the four
                // "ErrorInvalidRecipientSubfilter…" labels, which themselves differ only after
                // "Subfilter".
                case "ErrorInvalidRecipients":
                    {
                        return mijvl.rgltj;
                    }
                case "ErrorInvalidRecipientSubfilter":
                    {
                        return mijvl.vshzw;
                    }
                case "ErrorInvalidRecipientSubfilterComparison":
                    {
                        return mijvl.amkpm;
                    }
                case "ErrorInvalidRecipientSubfilterOrder":
                    {
                        return mijvl.wujmh;
                    }
                case "ErrorInvalidRecipientSubfilterTextFilter":
                    {
                        return mijvl.jhelr;
                    }
                case "ErrorInvalidReferenceItem":
                    {
                        return mijvl.zvfvv;
                    }
                case "ErrorInvalidRequest":
                    {
                        return mijvl.huwsf;
                    }
                case "ErrorInvalidRestriction":
                    {
                        return mijvl.bcsrs;
                    }
                // The four retention-tag labels map to mijvl.uqbzl, mijvl.wjezp, mijvl.yexxr and
                // mijvl.erbdw. A fifth, "ErrorInvalidRetentionTagNone", appears much later and
                // returns mijvl.ynyvq.
                case "ErrorInvalidRetentionTagTypeMismatch":
                    {
                        return mijvl.uqbzl;
                    }
                case "ErrorInvalidRetentionTagInvisible":
                    {
                        return mijvl.wjezp;
                    }
                case "ErrorInvalidRetentionTagInheritance":
                    {
                        return mijvl.yexxr;
                    }
                case "ErrorInvalidRetentionTagIdGuid":
                    {
                        return mijvl.erbdw;
                    }
                case "ErrorInvalidRoutingType":
                    {
                        return mijvl.offcs;
                    }
                case "ErrorInvalidScheduledOofDuration":
                    {
                        return mijvl.hfqdb;
                    }
                case "ErrorInvalidSchemaVersionForMailboxVersion":
                    {
                        return mijvl.vyqxp;
                    }
                case "ErrorInvalidSecurityDescriptor":
                    {
                        return mijvl.haded;
                    }
                case "ErrorInvalidSendItemSaveSettings":
                    {
                        return mijvl.yxtoy;
                    }
                case "ErrorInvalidSerializedAccessToken":
                    {
                        return mijvl.itruz;
                    }
                case "ErrorInvalidServerVersion":
                    {
                        return mijvl.gniln;
                    }
                // "ErrorInvalidSid" is distinct from "ErrorInvalidUserSid" and
                // "ErrorInvalidUserSidMissingUPN" further down. Each returns its own member.
                case "ErrorInvalidSid":
                    {
                        return mijvl.ixhya;
                    }
                // The capitals "SIP" must match exactly. "ErrorInvalidSipUri" would throw.
                case "ErrorInvalidSIPUri":
                    {
                        return mijvl.ombiu;
                    }
                case "ErrorInvalidSmtpAddress":
                    {
                        return mijvl.aqcrn;
                    }
                // The three subfilter-type labels share the prefix "ErrorInvalidSubfilterType".
                // The bare form returns mijvl.teaid, and the "NotAttendeeType" and
                // "NotRecipientType" forms return mijvl.pgtly and mijvl.vtfei.
                case "ErrorInvalidSubfilterType":
                    {
                        return mijvl.teaid;
                    }
                case "ErrorInvalidSubfilterTypeNotAttendeeType":
                    {
                        return mijvl.pgtly;
                    }
                case "ErrorInvalidSubfilterTypeNotRecipientType":
                    {
                        return mijvl.vtfei;
                    }
                // "ErrorInvalidSubscription" and "ErrorInvalidSubscriptionRequest" are separate
                // whole-string matches.
                case "ErrorInvalidSubscription":
                    {
                        return mijvl.qozyf;
                    }
                case "ErrorInvalidSubscriptionRequest":
                    {
                        return mijvl.rppai;
                    }
                case "ErrorInvalidSyncStateData":
                    {
                        return mijvl.ljcws;
                    }
                case "ErrorInvalidTimeInterval":
                    {
                        return mijvl.kekzz;
                    }
                case "ErrorInvalidUserOofSettings":
                    {
                        return mijvl.tfpdm;
                    }
                case "ErrorInvalidUserPrincipalName":
                    {
                        return mijvl.rptte;
                    }
                // Worked case: "ErrorInvalidUserSid" returns mijvl.agggu, and
                // "ErrorInvalidUserSidMissingUPN" from the next label returns mijvl.syitr. A
                // lower-case "upn" suffix matches neither.
                case "ErrorInvalidUserSid":
                    {
                        return mijvl.agggu;
                    }
                case "ErrorInvalidUserSidMissingUPN":
                    {
                        return mijvl.syitr;
                    }
                case "ErrorInvalidValueForProperty":
                    {
                        return mijvl.ggqph;
                    }
                case "ErrorInvalidWatermark":
                    {
                        return mijvl.ssdhn;
                    }
                case "ErrorIPGatewayNotFound":
                    {
                        return mijvl.rltgr;
                    }
                case "ErrorIrresolvableConflict":
                    {
                        return mijvl.rkkty;
                    }
                // The item labels follow the same pattern as the folder ones: "ErrorItemSave" and
                // "ErrorItemSavePropertyError" are separate entries returning mijvl.aijiy and
                // mijvl.ucnwn.
                case "ErrorItemCorrupt":
                    {
                        return mijvl.hychx;
                    }
                case "ErrorItemNotFound":
                    {
                        return mijvl.nwxuf;
                    }
                case "ErrorItemPropertyRequestFailed":
                    {
                        return mijvl.kazgt;
                    }
                case "ErrorItemSave":
                    {
                        return mijvl.aijiy;
                    }
                case "ErrorItemSavePropertyError":
                    {
                        return mijvl.ucnwn;
                    }
                case "ErrorLegacyMailboxFreeBusyViewTypeNotMerged":
                    {
                        return mijvl.rgtjv;
                    }
                case "ErrorLocalServerObjectNotFound":
                    {
                        return mijvl.gktdn;
                    }
                case "ErrorLogonAsNetworkServiceFailed":
                    {
                        return mijvl.mywjs;
                    }
                // Several "ErrorMailbox…" labels follow. "ErrorMailboxDataArrayEmpty" and
                // "ErrorMailboxDataArrayTooBig" differ only in the last word and map to
                // mijvl.zphle and mijvl.oedqq.
                case "ErrorMailboxConfiguration":
                    {
                        return mijvl.qswsk;
                    }
                case "ErrorMailboxDataArrayEmpty":
                    {
                        return mijvl.zphle;
                    }
                case "ErrorMailboxDataArrayTooBig":
                    {
                        return mijvl.oedqq;
                    }
                case "ErrorMailboxHoldNotFound":
                    {
                        return mijvl.dqtsk;
                    }
                case "ErrorMailboxLogonFailed":
                    {
                        return mijvl.rbvqe;
                    }
                case "ErrorMailboxMoveInProgress":
                    {
                        return mijvl.yqwww;
                    }
                case "ErrorMailboxStoreUnavailable":
                    {
                        return mijvl.txocr;
                    }
                // "ErrorMailRecipientNotFound" and "ErrorMailTipsDisabled" start with "ErrorMail"
                // but not "ErrorMailbox". They are independent of the mailbox labels.
                case "ErrorMailRecipientNotFound":
                    {
                        return mijvl.dgueq;
                    }
                case "ErrorMailTipsDisabled":
                    {
                        return mijvl.wjsfj;
                    }
                case "ErrorManagedFolderAlreadyExists":
                    {
                        return mijvl.wezie;
                    }
                case "ErrorManagedFolderNotFound":
                    {
                        return mijvl.hauyn;
                    }
                case "ErrorManagedFoldersRootFailure":
                    {
                        return mijvl.izrva;
                    }
                case "ErrorMeetingSuggestionGenerationFailed":
                    {
                        return mijvl.bnhsh;
                    }
                case "ErrorMessageDispositionRequired":
                    {
                        return mijvl.vmmzp;
                    }
                case "ErrorMessageSizeExceeded":
                    {
                        return mijvl.upkdf;
                    }
                // The three MIME labels use "Mime" in mixed case. "ErrorMIMEContentInvalid" would
                // not match, while "ErrorMimeContentInvalid" returns mijvl.saakg.
                case "ErrorMimeContentConversionFailed":
                    {
                        return mijvl.ykelb;
                    }
                case "ErrorMimeContentInvalid":
                    {
                        return mijvl.saakg;
                    }
                case "ErrorMimeContentInvalidBase64String":
                    {
                        return mijvl.ygqla;
                    }
                // The "ErrorMissing…" labels are numerous and partly nested.
                // "ErrorMissingEmailAddress" and "ErrorMissingEmailAddressForManagedFolder" return
                // mijvl.iswwc and mijvl.eeobz respectively.
                case "ErrorMissingArgument":
                    {
                        return mijvl.qrfsb;
                    }
                case "ErrorMissingEmailAddress":
                    {
                        return mijvl.iswwc;
                    }
                case "ErrorMissingEmailAddressForManagedFolder":
                    {
                        return mijvl.eeobz;
                    }
                case "ErrorMissingInformationEmailAddress":
                    {
                        return mijvl.cwcft;
                    }
                case "ErrorMissingInformationReferenceItemId":
                    {
                        return mijvl.sxftn;
                    }
                case "ErrorMissingItemForCreateItemAttachment":
                    {
                        return mijvl.jmwvt;
                    }
                case "ErrorMissingManagedFolderId":
                    {
                        return mijvl.gtmwr;
                    }
                case "ErrorMissingRecipients":
                    {
                        return mijvl.chmym;
                    }
                case "ErrorMissingUserIdInformation":
                    {
                        return mijvl.mnwsb;
                    }
                case "ErrorMoreThanOneAccessModeSpecified":
                    {
                        return mijvl.dqfju;
                    }
                case "ErrorMoveCopyFailed":
                    {
                        return mijvl.ntfdf;
                    }
                case "ErrorMoveDistinguishedFolder":
                    {
                        return mijvl.egtjh;
                    }
                case "ErrorMultiLegacyMailboxAccess":
                    {
                        return mijvl.hrykp;
                    }
                // The three name-resolution outcomes are separate labels (MultipleResults,
                // NoMailbox, NoResults) with members mijvl.olgwx, mijvl.szncg and mijvl.qxkaf.
                case "ErrorNameResolutionMultipleResults":
                    {
                        return mijvl.olgwx;
                    }
                case "ErrorNameResolutionNoMailbox":
                    {
                        return mijvl.szncg;
                    }
                case "ErrorNameResolutionNoResults":
                    {
                        return mijvl.qxkaf;
                    }
                case "ErrorNoApplicableProxyCASServersAvailable":
                    {
                        return mijvl.ewvni;
                    }
                case "ErrorNoCalendar":
                    {
                        return mijvl.eiqnj;
                    }
                // Three "ErrorNoDestinationCASDueTo…" labels differ only in their final
                // requirement word. The capitals "CAS", "SSL" and the mixed-case "Kerberos" must
                // all match exactly.
                case "ErrorNoDestinationCASDueToKerberosRequirements":
                    {
                        return mijvl.ifjmk;
                    }
                case "ErrorNoDestinationCASDueToSSLRequirements":
                    {
                        return mijvl.mcfzc;
                    }
                case "ErrorNoDestinationCASDueToVersionMismatch":
                    {
                        return mijvl.bnita;
                    }
                case "ErrorNoFolderClassOverride":
                    {
                        return mijvl.tamgd;
                    }
                case "ErrorNoFreeBusyAccess":
                    {
                        return mijvl.yytva;
                    }
                // "ErrorNonExistentMailbox" and "ErrorNonPrimarySmtpAddress" begin with
                // "ErrorNon", not "ErrorNo". The extra "n" is part of each exact string.
                case "ErrorNonExistentMailbox":
                    {
                        return mijvl.djrmx;
                    }
                case "ErrorNonPrimarySmtpAddress":
                    {
                        return mijvl.yfwzn;
                    }
                case "ErrorNoPropertyTagForCustomProperties":
                    {
                        return mijvl.xawho;
                    }
                case "ErrorNoPublicFolderReplicaAvailable":
                    {
                        return mijvl.phlcv;
                    }
                case "ErrorNoPublicFolderServerAvailable":
                    {
                        return mijvl.zulgr;
                    }
                case "ErrorNoRespondingCASInDestinationSite":
                    {
                        return mijvl.ivzdr;
                    }
                // The remaining "ErrorNot…" and "ErrorO…" labels are single exact entries, each
                // with its own mijvl member.
                case "ErrorNotDelegate":
                    {
                        return mijvl.vzyop;
                    }
                case "ErrorNotEnoughMemory":
                    {
                        return mijvl.nspqa;
                    }
                case "ErrorObjectTypeChanged":
                    {
                        return mijvl.ccluj;
                    }
                case "ErrorOccurrenceCrossingBoundary":
                    {
                        return mijvl.aqpdj;
                    }
                case "ErrorOccurrenceTimeSpanTooBig":
                    {
                        return mijvl.iselj;
                    }
                case "ErrorOperationNotAllowedWithPublicFolderRoot":
                    {
                        return mijvl.ooebk;
                    }
                case "ErrorParentFolderIdRequired":
                    {
                        return mijvl.crurr;
                    }
                case "ErrorParentFolderNotFound":
                    {
                        return mijvl.areoy;
                    }
                // The two password labels map to mijvl.tdjjo and mijvl.ingxw. Neither is reached
                // from the other.
                case "ErrorPasswordChangeRequired":
                    {
                        return mijvl.tdjjo;
                    }
                case "ErrorPasswordExpired":
                    {
                        return mijvl.ingxw;
                    }
                case "ErrorPhoneNumberNotDialable":
                    {
                        return mijvl.bbxsk;
                    }
                // "ErrorPropertyUpdate" is listed before "ErrorPromptPublishingOperationFailed",
                // out of alphabetical order. Lookup is unaffected.
                case "ErrorPropertyUpdate":
                    {
                        return mijvl.bhncu;
                    }
                case "ErrorPromptPublishingOperationFailed":
                    {
                        return mijvl.wlifm;
                    }
                case "ErrorPropertyValidationFailure":
                    {
                        return mijvl.npzli;
                    }
                // The proxy labels ("ErrorProxiedSubscriptionCallFailure" and the "ErrorProxy…"
                // run) each return a different member. "ErrorProxyCallFailed" gives mijvl.vtrcz,
                // for example.
                case "ErrorProxiedSubscriptionCallFailure":
                    {
                        return mijvl.tarfk;
                    }
                case "ErrorProxyCallFailed":
                    {
                        return mijvl.vtrcz;
                    }
                case "ErrorProxyGroupSidLimitExceeded":
                    {
                        return mijvl.kxbee;
                    }
                case "ErrorProxyRequestNotAllowed":
                    {
                        return mijvl.lszne;
                    }
                case "ErrorProxyRequestProcessingFailed":
                    {
                        return mijvl.hcotl;
                    }
                case "ErrorProxyServiceDiscoveryFailed":
                    {
                        return mijvl.mpakp;
                    }
                case "ErrorProxyTokenExpired":
                    {
                        return mijvl.veoti;
                    }
                // The five "ErrorPublicFolder…" labels here are separate from the earlier
                // "ErrorNoPublicFolder…" entries, which start with "ErrorNo" and so never collide
                // with these.
                case "ErrorPublicFolderMailboxDiscoveryFailed":
                    {
                        return mijvl.jpnmd;
                    }
                case "ErrorPublicFolderOperationFailed":
                    {
                        return mijvl.rczup;
                    }
                case "ErrorPublicFolderRequestProcessingFailed":
                    {
                        return mijvl.psako;
                    }
                case "ErrorPublicFolderServerNotFound":
                    {
                        return mijvl.rwoqn;
                    }
                case "ErrorPublicFolderSyncException":
                    {
                        return mijvl.eiwio;
                    }
                case "ErrorQueryFilterTooLong":
                    {
                        return mijvl.wuvif;
                    }
                case "ErrorQuotaExceeded":
                    {
                        return mijvl.styal;
                    }
                case "ErrorReadEventsFailed":
                    {
                        return mijvl.vudgx;
                    }
                case "ErrorReadReceiptNotPending":
                    {
                        return mijvl.fkhhz;
                    }
                case "ErrorRecurrenceEndDateTooBig":
                    {
                        return mijvl.ekjvv;
                    }
                case "ErrorRecurrenceHasNoOccurrence":
                    {
                        return mijvl.xznrq;
                    }
                case "ErrorRemoveDelegatesFailed":
                    {
                        return mijvl.bosku;
                    }
                case "ErrorRequestAborted":
                    {
                        return mijvl.ouxpc;
                    }
                case "ErrorRequestStreamTooBig":
                    {
                        return mijvl.hdpvr;
                    }
                case "ErrorRequiredPropertyMissing":
                    {
                        return mijvl.bevxl;
                    }
                case "ErrorResolveNamesInvalidFolderType":
                    {
                        return mijvl.avgdq;
                    }
                case "ErrorResolveNamesOnlyOneContactsFolderAllowed":
                    {
                        return mijvl.xijul;
                    }
                case "ErrorResponseSchemaValidation":
                    {
                        return mijvl.rlejc;
                    }
                // "ErrorRestrictionTooLong" and "ErrorRestrictionTooComplex" share a prefix. They
                // return mijvl.mijnz and mijvl.jraqd.
                case "ErrorRestrictionTooLong":
                    {
                        return mijvl.mijnz;
                    }
                case "ErrorRestrictionTooComplex":
                    {
                        return mijvl.jraqd;
                    }
                case "ErrorResultSetTooBig":
                    {
                        return mijvl.vkouj;
                    }
                // This "ErrorInvalid…" label sits among the R and S entries, far from the other
                // "ErrorInvalid…" labels. Its position has no effect, and it returns mijvl.ezehm
                // on an exact match.
                case "ErrorInvalidExchangeImpersonationHeaderData":
                    {
                        return mijvl.ezehm;
                    }
                case "ErrorSavedItemFolderNotFound":
                    {
                        return mijvl.bazfm;
                    }
                case "ErrorSchemaValidation":
                    {
                        return mijvl.pqkny;
                    }
                case "ErrorSearchFolderNotInitialized":
                    {
                        return mijvl.iqbrf;
                    }
                case "ErrorSendAsDenied":
                    {
                        return mijvl.wyuoh;
                    }
                // Three meeting-send labels nest inside one another by wording. Worked case:
                // "ErrorSendMeetingInvitationsOrCancellationsRequired" returns mijvl.fmytq,
                // distinct from both "…CancellationsRequired" (mijvl.ncnnf) and
                // "…InvitationsRequired" (mijvl.zexbj).
                case "ErrorSendMeetingCancellationsRequired":
                    {
                        return mijvl.ncnnf;
                    }
                case "ErrorSendMeetingInvitationsOrCancellationsRequired":
                    {
                        return mijvl.fmytq;
                    }
                case "ErrorSendMeetingInvitationsRequired":
                    {
                        return mijvl.zexbj;
                    }
                case "ErrorSentMeetingRequestUpdate":
                    {
                        return mijvl.goprd;
                    }
                case "ErrorSentTaskRequestUpdate":
                    {
                        return mijvl.uwmlk;
                    }
                case "ErrorServerBusy":
                    {
                        return mijvl.hzmed;
                    }
                case "ErrorServiceDiscoveryFailed":
                    {
                        return mijvl.objpp;
                    }
                case "ErrorStaleObject":
                    {
                        return mijvl.zgaxn;
                    }
                case "ErrorSubmissionQuotaExceeded":
                    {
                        return mijvl.pwuqh;
                    }
                // The four "ErrorSubscription…" labels each map to one member.
                // "ErrorSubscriptionUnsubscribed" returns mijvl.bcduv.
                case "ErrorSubscriptionAccessDenied":
                    {
                        return mijvl.ftirz;
                    }
                case "ErrorSubscriptionDelegateAccessNotSupported":
                    {
                        return mijvl.ysmgv;
                    }
                case "ErrorSubscriptionNotFound":
                    {
                        return mijvl.vpefa;
                    }
                case "ErrorSubscriptionUnsubscribed":
                    {
                        return mijvl.bcduv;
                    }
                case "ErrorSyncFolderNotFound":
                    {
                        return mijvl.ynmad;
                    }
                // Seven "ErrorTeamMailbox…" labels follow. "ErrorTeamMailboxErrorUnknown" contains
                // "Error" twice, and it matches only with both occurrences present.
                case "ErrorTeamMailboxNotFound":
                    {
                        return mijvl.bsuig;
                    }
                case "ErrorTeamMailboxNotLinkedToSharePoint":
                    {
                        return mijvl.ywjfv;
                    }
                case "ErrorTeamMailboxUrlValidationFailed":
                    {
                        return mijvl.idyyu;
                    }
                case "ErrorTeamMailboxNotAuthorizedOwner":
                    {
                        return mijvl.ppgje;
                    }
                case "ErrorTeamMailboxActiveToPendingDelete":
                    {
                        return mijvl.gybxn;
                    }
                case "ErrorTeamMailboxFailedSendingNotifications":
                    {
                        return mijvl.xhxxn;
                    }
                case "ErrorTeamMailboxErrorUnknown":
                    {
                        return mijvl.kiqqc;
                    }
                // "ErrorTimeIntervalTooBig" is separate from the earlier
                // "ErrorInvalidTimeInterval". "ErrorTimeZone" below is likewise separate from
                // "ErrorCalendarInvalidTimeZone".
                case "ErrorTimeIntervalTooBig":
                    {
                        return mijvl.ywmdg;
                    }
                case "ErrorTimeoutExpired":
                    {
                        return mijvl.ivxgs;
                    }
                case "ErrorTimeZone":
                    {
                        return mijvl.trviw;
                    }
                case "ErrorToFolderNotFound":
                    {
                        return mijvl.ztgbj;
                    }
                case "ErrorTokenSerializationDenied":
                    {
                        return mijvl.xjfsb;
                    }
                case "ErrorTooManyObjectsOpened":
                    {
                        return mijvl.psxvq;
                    }
                case "ErrorUpdatePropertyMismatch":
                    {
                        return mijvl.aynwm;
                    }
                // Five "ErrorUnifiedMessaging…" labels are listed here. The later
                // "ErrorUMServerUnavailable" uses the short form "UM" and is a different string
                // with its own member, mijvl.aaedg.
                case "ErrorUnifiedMessagingDialPlanNotFound":
                    {
                        return mijvl.ldmrd;
                    }
                case "ErrorUnifiedMessagingReportDataNotFound":
                    {
                        return mijvl.coetv;
                    }
                case "ErrorUnifiedMessagingPromptNotFound":
                    {
                        return mijvl.kvoqj;
                    }
                case "ErrorUnifiedMessagingRequestFailed":
                    {
                        return mijvl.qtwlt;
                    }
                case "ErrorUnifiedMessagingServerNotFound":
                    {
                        return mijvl.tbhyz;
                    }
                case "ErrorUnableToGetUserOofSettings":
                    {
                        return mijvl.nnbln;
                    }
                case "ErrorUnableToRemoveImContactFromGroup":
                    {
                        return mijvl.lriiu;
                    }
                // The "ErrorUnsupported…" labels are matched whole. "ErrorUnsupportedPathForQuery"
                // and "ErrorUnsupportedPathForSortGroup" return mijvl.ukqfy and mijvl.pzyqy.
                case "ErrorUnsupportedSubFilter":
                    {
                        return mijvl.ecejf;
                    }
                case "ErrorUnsupportedCulture":
                    {
                        return mijvl.elzal;
                    }
                case "ErrorUnsupportedMapiPropertyType":
                    {
                        return mijvl.lmzoh;
                    }
                case "ErrorUnsupportedMimeConversion":
                    {
                        return mijvl.yarkc;
                    }
                case "ErrorUnsupportedPathForQuery":
                    {
                        return mijvl.ukqfy;
                    }
                case "ErrorUnsupportedPathForSortGroup":
                    {
                        return mijvl.pzyqy;
                    }
                case "ErrorUnsupportedPropertyDefinition":
                    {
                        return mijvl.wmjox;
                    }
                case "ErrorUnsupportedQueryFilter":
                    {
                        return mijvl.lrmwe;
                    }
                case "ErrorUnsupportedRecurrence":
                    {
                        return mijvl.lkvbf;
                    }
                case "ErrorUnsupportedTypeForConversion":
                    {
                        return mijvl.wclbb;
                    }
                case "ErrorUpdateDelegatesFailed":
                    {
                        return mijvl.nsetc;
                    }
                case "ErrorUserNotUnifiedMessagingEnabled":
                    {
                        return mijvl.ojsnm;
                    }
                case "ErrorVoiceMailNotImplemented":
                    {
                        return mijvl.rbuyv;
                    }
                case "ErrorValueOutOfRange":
                    {
                        return mijvl.ecnhl;
                    }
                // The two virus labels return mijvl.cujou and mijvl.yarpy. "ErrorVirusDetected"
                // does not match "ErrorVirusMessageDeleted" or the reverse.
                case "ErrorVirusDetected":
                    {
                        return mijvl.cujou;
                    }
                case "ErrorVirusMessageDeleted":
                    {
                        return mijvl.yarpy;
                    }
                case "ErrorWebRequestInInvalidState":
                    {
                        return mijvl.rhogz;
                    }
                case "ErrorWin32InteropError":
                    {
                        return mijvl.cqggw;
                    }
                case "ErrorWorkingHoursSaveFailed":
                    {
                        return mijvl.mtjso;
                    }
                case "ErrorWorkingHoursXmlMalformed":
                    {
                        return mijvl.qdhrv;
                    }
                // "ErrorWrongServerVersion" and "ErrorWrongServerVersionDelegate" are separate
                // labels mapping to mijvl.xlvzu and mijvl.dfxrx.
                case "ErrorWrongServerVersion":
                    {
                        return mijvl.xlvzu;
                    }
                case "ErrorWrongServerVersionDelegate":
                    {
                        return mijvl.dfxrx;
                    }
                // The labels from here to the end follow no alphabetical order. They resolve
                // exactly like the earlier ones, since each is compared for equality.
                case "ErrorMissingInformationSharingFolderId":
                    {
                        return mijvl.csint;
                    }
                // The capitals "SOAP" must match exactly. "ErrorDuplicateSoapHeader" would throw.
                case "ErrorDuplicateSOAPHeader":
                    {
                        return mijvl.mquhg;
                    }
                case "ErrorSharingSynchronizationFailed":
                    {
                        return mijvl.joymc;
                    }
                case "ErrorSharingNoExternalEwsAvailable":
                    {
                        return mijvl.cjjhy;
                    }
                // The "DL" in this label is upper case. It returns mijvl.mijtm.
                case "ErrorFreeBusyDLLimitReached":
                    {
                        return mijvl.mijtm;
                    }
                case "ErrorInvalidGetSharingFolderRequest":
                    {
                        return mijvl.fibri;
                    }
                case "ErrorNotAllowedExternalSharingByPolicy":
                    {
                        return mijvl.yxebb;
                    }
                case "ErrorUserNotAllowedByPolicy":
                    {
                        return mijvl.wudrt;
                    }
                case "ErrorPermissionNotAllowedByPolicy":
                    {
                        return mijvl.oklxr;
                    }
                case "ErrorOrganizationNotFederated":
                    {
                        return mijvl.zfqvh;
                    }
                case "ErrorMailboxFailover":
                    {
                        return mijvl.girrk;
                    }
                case "ErrorInvalidExternalSharingInitiator":
                    {
                        return mijvl.eqdvp;
                    }
                // The two message-tracking error labels end in "PermanentError" and
                // "TransientError" and map to mijvl.rxmhy and mijvl.wcxkn.
                // "ErrorMessageTrackingNoSuchDomain" returns mijvl.cjnml.
                case "ErrorMessageTrackingPermanentError":
                    {
                        return mijvl.rxmhy;
                    }
                case "ErrorMessageTrackingTransientError":
                    {
                        return mijvl.wcxkn;
                    }
                case "ErrorMessageTrackingNoSuchDomain":
                    {
                        return mijvl.cjnml;
                    }
                case "ErrorUserWithoutFederatedProxyAddress":
                    {
                        return mijvl.lcdin;
                    }
                case "ErrorInvalidOrganizationRelationshipForFreeBusy":
                    {
                        return mijvl.dniyy;
                    }
                case "ErrorInvalidFederatedOrganizationId":
                    {
                        return mijvl.qknrr;
                    }
                case "ErrorInvalidExternalSharingSubscriber":
                    {
                        return mijvl.dqdzi;
                    }
                case "ErrorInvalidSharingData":
                    {
                        return mijvl.bqegd;
                    }
                case "ErrorInvalidSharingMessage":
                    {
                        return mijvl.qcptx;
                    }
                case "ErrorNotSupportedSharingMessage":
                    {
                        return mijvl.uqzzb;
                    }
                // The inbox-rule and conversation labels are single exact entries.
                // "ErrorRulesOverQuota" returns mijvl.bblgi.
                case "ErrorApplyConversationActionFailed":
                    {
                        return mijvl.ydluj;
                    }
                case "ErrorInboxRulesValidationError":
                    {
                        return mijvl.ztcaq;
                    }
                case "ErrorOutlookRuleBlobExists":
                    {
                        return mijvl.kjmou;
                    }
                case "ErrorRulesOverQuota":
                    {
                        return mijvl.bblgi;
                    }
                case "ErrorNewEventStreamConnectionOpened":
                    {
                        return mijvl.gylqd;
                    }
                case "ErrorMissedNotificationEvents":
                    {
                        return mijvl.jdzmc;
                    }
                // "ErrorDuplicateLegacyDistinguishedName" returns mijvl.ezovp. It is independent
                // of the other "ErrorDuplicate…" labels earlier in the switch.
                case "ErrorDuplicateLegacyDistinguishedName":
                    {
                        return mijvl.ezovp;
                    }
                case "ErrorInvalidClientAccessTokenRequest":
                    {
                        return mijvl.onccn;
                    }
                case "ErrorNoSpeechDetected":
                    {
                        return mijvl.ggjvy;
                    }
                case "ErrorUMServerUnavailable":
                    {
                        return mijvl.aaedg;
                    }
                case "ErrorRecipientNotFound":
                    {
                        return mijvl.obfww;
                    }
                case "ErrorRecognizerNotInstalled":
                    {
                        return mijvl.vsrdt;
                    }
                case "ErrorSpeechGrammarError":
                    {
                        return mijvl.ewsuw;
                    }
                case "ErrorInvalidManagementRoleHeader":
                    {
                        return mijvl.spfdf;
                    }
                // Four "ErrorLocationServices…" labels differ only in their ending. For example,
                // "ErrorLocationServicesRequestTimedOut" returns mijvl.asfib.
                case "ErrorLocationServicesDisabled":
                    {
                        return mijvl.rhvyp;
                    }
                case "ErrorLocationServicesRequestTimedOut":
                    {
                        return mijvl.asfib;
                    }
                case "ErrorLocationServicesRequestFailed":
                    {
                        return mijvl.zsbwf;
                    }
                case "ErrorLocationServicesInvalidRequest":
                    {
                        return mijvl.iaeml;
                    }
                case "ErrorWeatherServiceDisabled":
                    {
                        return mijvl.ihtxg;
                    }
                case "ErrorMailboxScopeNotAllowedWithoutQueryString":
                    {
                        return mijvl.xrcvh;
                    }
                // The remote-archive labels start with different verbs (Get, Find, Export). Each
                // returns its own member, such as mijvl.cwfjr for
                // "ErrorGetRemoteArchiveFolderFailed".
                case "ErrorArchiveMailboxSearchFailed":
                    {
                        return mijvl.tnhzf;
                    }
                case "ErrorGetRemoteArchiveFolderFailed":
                    {
                        return mijvl.cwfjr;
                    }
                case "ErrorFindRemoteArchiveFolderFailed":
                    {
                        return mijvl.hxesb;
                    }
                case "ErrorGetRemoteArchiveItemFailed":
                    {
                        return mijvl.mjtsa;
                    }
                case "ErrorExportRemoteArchiveItemsFailed":
                    {
                        return mijvl.zdwsi;
                    }
                case "ErrorInvalidPhotoSize":
                    {
                        return mijvl.chluc;
                    }
                case "ErrorSearchQueryHasTooManyKeywords":
                    {
                        return mijvl.bmgqu;
                    }
                case "ErrorSearchTooManyMailboxes":
                    {
                        return mijvl.wcwqt;
                    }
                // This retention-tag label is the fifth in its family, listed apart from the other
                // four. It returns mijvl.ynyvq.
                case "ErrorInvalidRetentionTagNone":
                    {
                        return mijvl.ynyvq;
                    }
                case "ErrorDiscoverySearchesDisabled":
                    {
                        return mijvl.mrhay;
                    }
                case "ErrorCalendarSeekToConditionNotSupported":
                    {
                        return mijvl.qslhf;
                    }
                // The group-mailbox calendar family has Accept, Decline, Tentative and
                // SuppressReadReceipt endings but no Remove ending. So
                // "ErrorCalendarIsGroupMailboxForRemove" matches no label and throws, unlike the
                // Cancelled, Delegated and Organizer families.
                case "ErrorCalendarIsGroupMailboxForAccept":
                    {
                        return mijvl.whdws;
                    }
                case "ErrorCalendarIsGroupMailboxForDecline":
                    {
                        return mijvl.pbzpn;
                    }
                case "ErrorCalendarIsGroupMailboxForTentative":
                    {
                        return mijvl.pljvs;
                    }
                // This is the last label in the switch. Its ending "SuppressReadReceipt" occurs in
                // no other family, and it returns mijvl.cmdgj.
                case "ErrorCalendarIsGroupMailboxForSuppressReadReceipt":
                    {
                        return mijvl.cmdgj;
                    }
                // The default branch is reached by any value that equals no label: null, the empty
                // string, text with surrounding spaces, a different letter case, or a new code. No
                // member is returned for these. The branch always throws.
                default:
                    {
                        // The exception message is built by bhyyi.koaov from a template with a
                        // "{0}" slot and the original input. Callers that expect new codes must
                        // catch InvalidOperationException, or check the string first, because
                        // Parse has no non-throwing path for unknown text.
                        throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ResponseCodeType'.", value));
                    }
            }
        }
    }
}
