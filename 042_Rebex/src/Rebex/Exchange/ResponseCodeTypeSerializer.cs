/*
 * Maps each ResponseCodeType member to fixed text: WriteResponseCode emits that text through an
 * XmlWriter, and ResponseCodeToString returns it as a string. Both methods use their own
 * hand-written switch over the same members with the same literals, and neither calls the other,
 * so any change to one table has to be repeated in the other. Each literal is the member name
 * spelled letter for letter, including its exact capitals. Neither method keeps state, and neither
 * depends on call order. A value with no case, such as an integer cast to the enum that matches no
 * listed member, throws ArgumentOutOfRangeException from both methods.
 */
using System;
using System.Xml;
using System.Security;

namespace Rebex.Exchange
{
    /// <summary>
    /// Holds no fields, so both static methods depend only on their arguments and can be called
    /// from any thread at the same time. The class is internal, so only code in the same assembly
    /// can reach these two conversions.
    /// </summary>
    internal class ResponseCodeTypeSerializer
    {
        /// <summary>
        /// Writes the text for one response code into whatever node the caller has already opened
        /// on the writer, such as an element or an attribute. It does not start or end an element
        /// itself, so the caller must open the element before this call and close it afterwards.
        /// For example, ResponseCodeType.ErrorItemNotFound inside an open element produces that
        /// element's text content ErrorItemNotFound. The writer is reached only after a case
        /// matches. An unknown value therefore throws ArgumentOutOfRangeException before anything
        /// is written, even if writer is null.
        /// </summary>
        public static void WriteResponseCode(XmlWriter writer, ResponseCodeType value)
        {
            // Every case label is a constant member of ResponseCodeType, so the order of the cases
            // does not affect which branch runs. C# rejects two labels with the same underlying
            // value at compile time, so every member listed here must have a distinct numeric
            // value. Each case ends in break because C# does not allow one case to fall through
            // into the next. Without the break, the file would not compile.
            switch (value)
            {
                // The success status is written the same way as the failures, so a response that
                // carries NoError still gets the literal text rather than an empty node. This is
                // the only listed member whose name does not start with Error.
                case ResponseCodeType.NoError:
                    // XmlWriter.WriteValue(string) writes the string as text and escapes markup
                    // characters. Every literal in this switch contains only letters and digits,
                    // so the written text is exactly the literal.
                    writer.WriteValue("NoError");
                    break;
                // From here on, each member maps to its own name as text. Anything that reads the
                // text back and compares it as a string depends on these literals staying
                // character for character equal to the member names. The matching case in
                // ResponseCodeToString returns the same literal.
                case ResponseCodeType.ErrorAccessDenied:
                    writer.WriteValue("ErrorAccessDenied");
                    break;
                case ResponseCodeType.ErrorAccessModeSpecified:
                    writer.WriteValue("ErrorAccessModeSpecified");
                    break;
                case ResponseCodeType.ErrorAccountDisabled:
                    writer.WriteValue("ErrorAccountDisabled");
                    break;
                case ResponseCodeType.ErrorAddDelegatesFailed:
                    writer.WriteValue("ErrorAddDelegatesFailed");
                    break;
                case ResponseCodeType.ErrorAddressSpaceNotFound:
                    writer.WriteValue("ErrorAddressSpaceNotFound");
                    break;
                // The capitals of the "AD" part of the member name are kept as written, so the
                // text is "ErrorADOperation" and not a re-cased form. XML text comparison is case
                // sensitive, so a different casing would be a different value.
                case ResponseCodeType.ErrorADOperation:
                    writer.WriteValue("ErrorADOperation");
                    break;
                case ResponseCodeType.ErrorADSessionFilter:
                    writer.WriteValue("ErrorADSessionFilter");
                    break;
                case ResponseCodeType.ErrorADUnavailable:
                    writer.WriteValue("ErrorADUnavailable");
                    break;
                // The literal keeps the member's own casing, "AutoDiscover" with a capital D, so
                // the text matches the member exactly.
                case ResponseCodeType.ErrorAutoDiscoverFailed:
                    writer.WriteValue("ErrorAutoDiscoverFailed");
                    break;
                case ResponseCodeType.ErrorAffectedTaskOccurrencesRequired:
                    writer.WriteValue("ErrorAffectedTaskOccurrencesRequired");
                    break;
                case ResponseCodeType.ErrorAttachmentNestLevelLimitExceeded:
                    writer.WriteValue("ErrorAttachmentNestLevelLimitExceeded");
                    break;
                case ResponseCodeType.ErrorAttachmentSizeLimitExceeded:
                    writer.WriteValue("ErrorAttachmentSizeLimitExceeded");
                    break;
                // The archive-related members appear here and again near the end of the switch,
                // under ErrorArchiveMailboxSearchFailed. Because the labels are constants, that
                // split affects only how the code reads, not the result.
                case ResponseCodeType.ErrorArchiveFolderPathCreation:
                    writer.WriteValue("ErrorArchiveFolderPathCreation");
                    break;
                case ResponseCodeType.ErrorArchiveMailboxNotEnabled:
                    writer.WriteValue("ErrorArchiveMailboxNotEnabled");
                    break;
                case ResponseCodeType.ErrorArchiveMailboxServiceDiscoveryFailed:
                    writer.WriteValue("ErrorArchiveMailboxServiceDiscoveryFailed");
                    break;
                case ResponseCodeType.ErrorAvailabilityConfigNotFound:
                    writer.WriteValue("ErrorAvailabilityConfigNotFound");
                    break;
                case ResponseCodeType.ErrorBatchProcessingStopped:
                    writer.WriteValue("ErrorBatchProcessingStopped");
                    break;
                // This is the first of a long run of calendar codes. Each one again writes exactly
                // its member name. The matching run in ResponseCodeToString starts at its own
                // ErrorCalendarCannotMoveOrCopyOccurrence case, and both runs must list the same
                // members.
                case ResponseCodeType.ErrorCalendarCannotMoveOrCopyOccurrence:
                    writer.WriteValue("ErrorCalendarCannotMoveOrCopyOccurrence");
                    break;
                case ResponseCodeType.ErrorCalendarCannotUpdateDeletedItem:
                    writer.WriteValue("ErrorCalendarCannotUpdateDeletedItem");
                    break;
                case ResponseCodeType.ErrorCalendarCannotUseIdForOccurrenceId:
                    writer.WriteValue("ErrorCalendarCannotUseIdForOccurrenceId");
                    break;
                case ResponseCodeType.ErrorCalendarCannotUseIdForRecurringMasterId:
                    writer.WriteValue("ErrorCalendarCannotUseIdForRecurringMasterId");
                    break;
                case ResponseCodeType.ErrorCalendarDurationIsTooLong:
                    writer.WriteValue("ErrorCalendarDurationIsTooLong");
                    break;
                case ResponseCodeType.ErrorCalendarEndDateIsEarlierThanStartDate:
                    writer.WriteValue("ErrorCalendarEndDateIsEarlierThanStartDate");
                    break;
                case ResponseCodeType.ErrorCalendarFolderIsInvalidForCalendarView:
                    writer.WriteValue("ErrorCalendarFolderIsInvalidForCalendarView");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidAttributeValue:
                    writer.WriteValue("ErrorCalendarInvalidAttributeValue");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidDayForTimeChangePattern:
                    writer.WriteValue("ErrorCalendarInvalidDayForTimeChangePattern");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidDayForWeeklyRecurrence:
                    writer.WriteValue("ErrorCalendarInvalidDayForWeeklyRecurrence");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidPropertyState:
                    writer.WriteValue("ErrorCalendarInvalidPropertyState");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidPropertyValue:
                    writer.WriteValue("ErrorCalendarInvalidPropertyValue");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidRecurrence:
                    writer.WriteValue("ErrorCalendarInvalidRecurrence");
                    break;
                case ResponseCodeType.ErrorCalendarInvalidTimeZone:
                    writer.WriteValue("ErrorCalendarInvalidTimeZone");
                    break;
                // The Cancelled, Delegated and Organizer groups each come in four variants, ending
                // ForAccept, ForDecline, ForRemove and ForTentative. Every variant is a separate
                // member with its own literal, so adding a fifth variant needs a case here and in
                // ResponseCodeToString.
                case ResponseCodeType.ErrorCalendarIsCancelledForAccept:
                    writer.WriteValue("ErrorCalendarIsCancelledForAccept");
                    break;
                case ResponseCodeType.ErrorCalendarIsCancelledForDecline:
                    writer.WriteValue("ErrorCalendarIsCancelledForDecline");
                    break;
                case ResponseCodeType.ErrorCalendarIsCancelledForRemove:
                    writer.WriteValue("ErrorCalendarIsCancelledForRemove");
                    break;
                case ResponseCodeType.ErrorCalendarIsCancelledForTentative:
                    writer.WriteValue("ErrorCalendarIsCancelledForTentative");
                    break;
                case ResponseCodeType.ErrorCalendarIsDelegatedForAccept:
                    writer.WriteValue("ErrorCalendarIsDelegatedForAccept");
                    break;
                case ResponseCodeType.ErrorCalendarIsDelegatedForDecline:
                    writer.WriteValue("ErrorCalendarIsDelegatedForDecline");
                    break;
                case ResponseCodeType.ErrorCalendarIsDelegatedForRemove:
                    writer.WriteValue("ErrorCalendarIsDelegatedForRemove");
                    break;
                case ResponseCodeType.ErrorCalendarIsDelegatedForTentative:
                    writer.WriteValue("ErrorCalendarIsDelegatedForTentative");
                    break;
                case ResponseCodeType.ErrorCalendarIsNotOrganizer:
                    writer.WriteValue("ErrorCalendarIsNotOrganizer");
                    break;
                case ResponseCodeType.ErrorCalendarIsOrganizerForAccept:
                    writer.WriteValue("ErrorCalendarIsOrganizerForAccept");
                    break;
                case ResponseCodeType.ErrorCalendarIsOrganizerForDecline:
                    writer.WriteValue("ErrorCalendarIsOrganizerForDecline");
                    break;
                case ResponseCodeType.ErrorCalendarIsOrganizerForRemove:
                    writer.WriteValue("ErrorCalendarIsOrganizerForRemove");
                    break;
                case ResponseCodeType.ErrorCalendarIsOrganizerForTentative:
                    writer.WriteValue("ErrorCalendarIsOrganizerForTentative");
                    break;
                case ResponseCodeType.ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange:
                    writer.WriteValue("ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange");
                    break;
                case ResponseCodeType.ErrorCalendarOccurrenceIsDeletedFromRecurrence:
                    writer.WriteValue("ErrorCalendarOccurrenceIsDeletedFromRecurrence");
                    break;
                case ResponseCodeType.ErrorCalendarOutOfRange:
                    writer.WriteValue("ErrorCalendarOutOfRange");
                    break;
                case ResponseCodeType.ErrorCalendarMeetingRequestIsOutOfDate:
                    writer.WriteValue("ErrorCalendarMeetingRequestIsOutOfDate");
                    break;
                case ResponseCodeType.ErrorCalendarViewRangeTooBig:
                    writer.WriteValue("ErrorCalendarViewRangeTooBig");
                    break;
                case ResponseCodeType.ErrorCallerIsInvalidADAccount:
                    writer.WriteValue("ErrorCallerIsInvalidADAccount");
                    break;
                // The word Exception at the end of this member's name is only part of the code
                // text. This case writes the literal like any other and throws nothing.
                case ResponseCodeType.ErrorCannotArchiveCalendarContactTaskFolderException:
                    writer.WriteValue("ErrorCannotArchiveCalendarContactTaskFolderException");
                    break;
                case ResponseCodeType.ErrorCannotArchiveItemsInPublicFolders:
                    writer.WriteValue("ErrorCannotArchiveItemsInPublicFolders");
                    break;
                case ResponseCodeType.ErrorCannotArchiveItemsInArchiveMailbox:
                    writer.WriteValue("ErrorCannotArchiveItemsInArchiveMailbox");
                    break;
                case ResponseCodeType.ErrorCannotCreateCalendarItemInNonCalendarFolder:
                    writer.WriteValue("ErrorCannotCreateCalendarItemInNonCalendarFolder");
                    break;
                case ResponseCodeType.ErrorCannotCreateContactInNonContactFolder:
                    writer.WriteValue("ErrorCannotCreateContactInNonContactFolder");
                    break;
                case ResponseCodeType.ErrorCannotCreatePostItemInNonMailFolder:
                    writer.WriteValue("ErrorCannotCreatePostItemInNonMailFolder");
                    break;
                case ResponseCodeType.ErrorCannotCreateTaskInNonTaskFolder:
                    writer.WriteValue("ErrorCannotCreateTaskInNonTaskFolder");
                    break;
                case ResponseCodeType.ErrorCannotDeleteObject:
                    writer.WriteValue("ErrorCannotDeleteObject");
                    break;
                case ResponseCodeType.ErrorCannotDisableMandatoryExtension:
                    writer.WriteValue("ErrorCannotDisableMandatoryExtension");
                    break;
                case ResponseCodeType.ErrorCannotGetSourceFolderPath:
                    writer.WriteValue("ErrorCannotGetSourceFolderPath");
                    break;
                case ResponseCodeType.ErrorCannotGetExternalEcpUrl:
                    writer.WriteValue("ErrorCannotGetExternalEcpUrl");
                    break;
                case ResponseCodeType.ErrorCannotOpenFileAttachment:
                    writer.WriteValue("ErrorCannotOpenFileAttachment");
                    break;
                case ResponseCodeType.ErrorCannotDeleteTaskOccurrence:
                    writer.WriteValue("ErrorCannotDeleteTaskOccurrence");
                    break;
                case ResponseCodeType.ErrorCannotEmptyFolder:
                    writer.WriteValue("ErrorCannotEmptyFolder");
                    break;
                // These two members differ only in the order of "Calendar" and "NonCalendar"
                // within the name. Each maps to its own literal, so swapping the two literals
                // would silently swap the codes on the wire.
                case ResponseCodeType.ErrorCannotSetCalendarPermissionOnNonCalendarFolder:
                    writer.WriteValue("ErrorCannotSetCalendarPermissionOnNonCalendarFolder");
                    break;
                case ResponseCodeType.ErrorCannotSetNonCalendarPermissionOnCalendarFolder:
                    writer.WriteValue("ErrorCannotSetNonCalendarPermissionOnCalendarFolder");
                    break;
                case ResponseCodeType.ErrorCannotSetPermissionUnknownEntries:
                    writer.WriteValue("ErrorCannotSetPermissionUnknownEntries");
                    break;
                case ResponseCodeType.ErrorCannotSpecifySearchFolderAsSourceFolder:
                    writer.WriteValue("ErrorCannotSpecifySearchFolderAsSourceFolder");
                    break;
                case ResponseCodeType.ErrorCannotUseFolderIdForItemId:
                    writer.WriteValue("ErrorCannotUseFolderIdForItemId");
                    break;
                case ResponseCodeType.ErrorCannotUseItemIdForFolderId:
                    writer.WriteValue("ErrorCannotUseItemIdForFolderId");
                    break;
                case ResponseCodeType.ErrorChangeKeyRequired:
                    writer.WriteValue("ErrorChangeKeyRequired");
                    break;
                case ResponseCodeType.ErrorChangeKeyRequiredForWriteOperations:
                    writer.WriteValue("ErrorChangeKeyRequiredForWriteOperations");
                    break;
                // From here on, several member names contain another word as a prefix, for example
                // ClientIntent. The switch matches on enum values, not on name prefixes, so
                // closely related names never collide.
                case ResponseCodeType.ErrorClientDisconnected:
                    writer.WriteValue("ErrorClientDisconnected");
                    break;
                case ResponseCodeType.ErrorClientIntentInvalidStateDefinition:
                    writer.WriteValue("ErrorClientIntentInvalidStateDefinition");
                    break;
                case ResponseCodeType.ErrorClientIntentNotFound:
                    writer.WriteValue("ErrorClientIntentNotFound");
                    break;
                case ResponseCodeType.ErrorConnectionFailed:
                    writer.WriteValue("ErrorConnectionFailed");
                    break;
                case ResponseCodeType.ErrorContainsFilterWrongType:
                    writer.WriteValue("ErrorContainsFilterWrongType");
                    break;
                case ResponseCodeType.ErrorContentConversionFailed:
                    writer.WriteValue("ErrorContentConversionFailed");
                    break;
                case ResponseCodeType.ErrorContentIndexingNotEnabled:
                    writer.WriteValue("ErrorContentIndexingNotEnabled");
                    break;
                case ResponseCodeType.ErrorCorruptData:
                    writer.WriteValue("ErrorCorruptData");
                    break;
                case ResponseCodeType.ErrorCreateItemAccessDenied:
                    writer.WriteValue("ErrorCreateItemAccessDenied");
                    break;
                case ResponseCodeType.ErrorCreateManagedFolderPartialCompletion:
                    writer.WriteValue("ErrorCreateManagedFolderPartialCompletion");
                    break;
                case ResponseCodeType.ErrorCreateSubfolderAccessDenied:
                    writer.WriteValue("ErrorCreateSubfolderAccessDenied");
                    break;
                case ResponseCodeType.ErrorCrossMailboxMoveCopy:
                    writer.WriteValue("ErrorCrossMailboxMoveCopy");
                    break;
                case ResponseCodeType.ErrorCrossSiteRequest:
                    writer.WriteValue("ErrorCrossSiteRequest");
                    break;
                case ResponseCodeType.ErrorDataSizeLimitExceeded:
                    writer.WriteValue("ErrorDataSizeLimitExceeded");
                    break;
                case ResponseCodeType.ErrorDataSourceOperation:
                    writer.WriteValue("ErrorDataSourceOperation");
                    break;
                case ResponseCodeType.ErrorDelegateAlreadyExists:
                    writer.WriteValue("ErrorDelegateAlreadyExists");
                    break;
                case ResponseCodeType.ErrorDelegateCannotAddOwner:
                    writer.WriteValue("ErrorDelegateCannotAddOwner");
                    break;
                case ResponseCodeType.ErrorDelegateMissingConfiguration:
                    writer.WriteValue("ErrorDelegateMissingConfiguration");
                    break;
                case ResponseCodeType.ErrorDelegateNoUser:
                    writer.WriteValue("ErrorDelegateNoUser");
                    break;
                case ResponseCodeType.ErrorDelegateValidationFailed:
                    writer.WriteValue("ErrorDelegateValidationFailed");
                    break;
                // The Delete family includes ErrorDeleteDistinguishedFolder here, while the
                // matching Move code, ErrorMoveDistinguishedFolder, sits further down. Placement
                // has no effect, because each label is matched by value.
                case ResponseCodeType.ErrorDeleteDistinguishedFolder:
                    writer.WriteValue("ErrorDeleteDistinguishedFolder");
                    break;
                case ResponseCodeType.ErrorDeleteItemsFailed:
                    writer.WriteValue("ErrorDeleteItemsFailed");
                    break;
                case ResponseCodeType.ErrorDeleteUnifiedMessagingPromptFailed:
                    writer.WriteValue("ErrorDeleteUnifiedMessagingPromptFailed");
                    break;
                case ResponseCodeType.ErrorDistinguishedUserNotSupported:
                    writer.WriteValue("ErrorDistinguishedUserNotSupported");
                    break;
                case ResponseCodeType.ErrorDistributionListMemberNotExist:
                    writer.WriteValue("ErrorDistributionListMemberNotExist");
                    break;
                case ResponseCodeType.ErrorDuplicateInputFolderNames:
                    writer.WriteValue("ErrorDuplicateInputFolderNames");
                    break;
                case ResponseCodeType.ErrorDuplicateUserIdsSpecified:
                    writer.WriteValue("ErrorDuplicateUserIdsSpecified");
                    break;
                case ResponseCodeType.ErrorEmailAddressMismatch:
                    writer.WriteValue("ErrorEmailAddressMismatch");
                    break;
                case ResponseCodeType.ErrorEventNotFound:
                    writer.WriteValue("ErrorEventNotFound");
                    break;
                case ResponseCodeType.ErrorExceededConnectionCount:
                    writer.WriteValue("ErrorExceededConnectionCount");
                    break;
                case ResponseCodeType.ErrorExceededSubscriptionCount:
                    writer.WriteValue("ErrorExceededSubscriptionCount");
                    break;
                case ResponseCodeType.ErrorExceededFindCountLimit:
                    writer.WriteValue("ErrorExceededFindCountLimit");
                    break;
                case ResponseCodeType.ErrorExpiredSubscription:
                    writer.WriteValue("ErrorExpiredSubscription");
                    break;
                case ResponseCodeType.ErrorExtensionNotFound:
                    writer.WriteValue("ErrorExtensionNotFound");
                    break;
                case ResponseCodeType.ErrorFolderCorrupt:
                    writer.WriteValue("ErrorFolderCorrupt");
                    break;
                case ResponseCodeType.ErrorFolderNotFound:
                    writer.WriteValue("ErrorFolderNotFound");
                    break;
                // The literal copies the member name exactly as it is spelled, including
                // "Propert". A reader that compares this text against the member name finds an
                // exact match only while both stay identical. Changing either one alone breaks
                // that match, and so does changing only the literal in ResponseCodeToString.
                case ResponseCodeType.ErrorFolderPropertRequestFailed:
                    writer.WriteValue("ErrorFolderPropertRequestFailed");
                    break;
                // ErrorFolderSave, ErrorFolderSaveFailed and ErrorFolderSavePropertyError are
                // three distinct members with three distinct literals, even though the first is a
                // prefix of the other two.
                case ResponseCodeType.ErrorFolderSave:
                    writer.WriteValue("ErrorFolderSave");
                    break;
                case ResponseCodeType.ErrorFolderSaveFailed:
                    writer.WriteValue("ErrorFolderSaveFailed");
                    break;
                case ResponseCodeType.ErrorFolderSavePropertyError:
                    writer.WriteValue("ErrorFolderSavePropertyError");
                    break;
                case ResponseCodeType.ErrorFolderExists:
                    writer.WriteValue("ErrorFolderExists");
                    break;
                case ResponseCodeType.ErrorFreeBusyGenerationFailed:
                    writer.WriteValue("ErrorFreeBusyGenerationFailed");
                    break;
                case ResponseCodeType.ErrorGetServerSecurityDescriptorFailed:
                    writer.WriteValue("ErrorGetServerSecurityDescriptorFailed");
                    break;
                // The "Im" prefix keeps its mixed case, lower m after capital I, exactly as in the
                // member name. The literal follows the member name, not any other capitalisation.
                case ResponseCodeType.ErrorImContactLimitReached:
                    writer.WriteValue("ErrorImContactLimitReached");
                    break;
                case ResponseCodeType.ErrorImGroupDisplayNameAlreadyExists:
                    writer.WriteValue("ErrorImGroupDisplayNameAlreadyExists");
                    break;
                case ResponseCodeType.ErrorImGroupLimitReached:
                    writer.WriteValue("ErrorImGroupLimitReached");
                    break;
                // ErrorImpersonateUserDenied and ErrorImpersonationDenied are separate members
                // with separate texts. The shorter name is not a prefix of the longer one, so each
                // one needs its own case.
                case ResponseCodeType.ErrorImpersonateUserDenied:
                    writer.WriteValue("ErrorImpersonateUserDenied");
                    break;
                case ResponseCodeType.ErrorImpersonationDenied:
                    writer.WriteValue("ErrorImpersonationDenied");
                    break;
                case ResponseCodeType.ErrorImpersonationFailed:
                    writer.WriteValue("ErrorImpersonationFailed");
                    break;
                case ResponseCodeType.ErrorIncorrectSchemaVersion:
                    writer.WriteValue("ErrorIncorrectSchemaVersion");
                    break;
                case ResponseCodeType.ErrorIncorrectUpdatePropertyCount:
                    writer.WriteValue("ErrorIncorrectUpdatePropertyCount");
                    break;
                case ResponseCodeType.ErrorIndividualMailboxLimitReached:
                    writer.WriteValue("ErrorIndividualMailboxLimitReached");
                    break;
                case ResponseCodeType.ErrorInsufficientResources:
                    writer.WriteValue("ErrorInsufficientResources");
                    break;
                // Both the internal-server error and its transient form are mapped here. A caller
                // that writes either gets only its exact name. No grouping or fallback between
                // related codes happens in this method.
                case ResponseCodeType.ErrorInternalServerError:
                    writer.WriteValue("ErrorInternalServerError");
                    break;
                case ResponseCodeType.ErrorInternalServerTransientError:
                    writer.WriteValue("ErrorInternalServerTransientError");
                    break;
                case ResponseCodeType.ErrorInvalidAccessLevel:
                    writer.WriteValue("ErrorInvalidAccessLevel");
                    break;
                case ResponseCodeType.ErrorInvalidArgument:
                    writer.WriteValue("ErrorInvalidArgument");
                    break;
                case ResponseCodeType.ErrorInvalidAttachmentId:
                    writer.WriteValue("ErrorInvalidAttachmentId");
                    break;
                case ResponseCodeType.ErrorInvalidAttachmentSubfilter:
                    writer.WriteValue("ErrorInvalidAttachmentSubfilter");
                    break;
                case ResponseCodeType.ErrorInvalidAttachmentSubfilterTextFilter:
                    writer.WriteValue("ErrorInvalidAttachmentSubfilterTextFilter");
                    break;
                case ResponseCodeType.ErrorInvalidAuthorizationContext:
                    writer.WriteValue("ErrorInvalidAuthorizationContext");
                    break;
                case ResponseCodeType.ErrorInvalidChangeKey:
                    writer.WriteValue("ErrorInvalidChangeKey");
                    break;
                case ResponseCodeType.ErrorInvalidClientSecurityContext:
                    writer.WriteValue("ErrorInvalidClientSecurityContext");
                    break;
                case ResponseCodeType.ErrorInvalidCompleteDate:
                    writer.WriteValue("ErrorInvalidCompleteDate");
                    break;
                case ResponseCodeType.ErrorInvalidContactEmailAddress:
                    writer.WriteValue("ErrorInvalidContactEmailAddress");
                    break;
                case ResponseCodeType.ErrorInvalidContactEmailIndex:
                    writer.WriteValue("ErrorInvalidContactEmailIndex");
                    break;
                case ResponseCodeType.ErrorInvalidCrossForestCredentials:
                    writer.WriteValue("ErrorInvalidCrossForestCredentials");
                    break;
                case ResponseCodeType.ErrorInvalidDelegatePermission:
                    writer.WriteValue("ErrorInvalidDelegatePermission");
                    break;
                case ResponseCodeType.ErrorInvalidDelegateUserId:
                    writer.WriteValue("ErrorInvalidDelegateUserId");
                    break;
                case ResponseCodeType.ErrorInvalidExcludesRestriction:
                    writer.WriteValue("ErrorInvalidExcludesRestriction");
                    break;
                case ResponseCodeType.ErrorInvalidExpressionTypeForSubFilter:
                    writer.WriteValue("ErrorInvalidExpressionTypeForSubFilter");
                    break;
                case ResponseCodeType.ErrorInvalidExtendedProperty:
                    writer.WriteValue("ErrorInvalidExtendedProperty");
                    break;
                case ResponseCodeType.ErrorInvalidExtendedPropertyValue:
                    writer.WriteValue("ErrorInvalidExtendedPropertyValue");
                    break;
                case ResponseCodeType.ErrorInvalidFolderId:
                    writer.WriteValue("ErrorInvalidFolderId");
                    break;
                case ResponseCodeType.ErrorInvalidFolderTypeForOperation:
                    writer.WriteValue("ErrorInvalidFolderTypeForOperation");
                    break;
                case ResponseCodeType.ErrorInvalidFractionalPagingParameters:
                    writer.WriteValue("ErrorInvalidFractionalPagingParameters");
                    break;
                case ResponseCodeType.ErrorInvalidFreeBusyViewType:
                    writer.WriteValue("ErrorInvalidFreeBusyViewType");
                    break;
                // This is the start of the InvalidId family. ErrorInvalidId has its own case and
                // is not a default for the more specific ErrorInvalidId... members that follow.
                // Each of those must match its own label or it reaches the throwing default.
                case ResponseCodeType.ErrorInvalidId:
                    writer.WriteValue("ErrorInvalidId");
                    break;
                case ResponseCodeType.ErrorInvalidIdEmpty:
                    writer.WriteValue("ErrorInvalidIdEmpty");
                    break;
                case ResponseCodeType.ErrorInvalidIdMalformed:
                    writer.WriteValue("ErrorInvalidIdMalformed");
                    break;
                // "EwsLegacyIdFormat" keeps its casing as in the member name, so the written text
                // is exactly "ErrorInvalidIdMalformedEwsLegacyIdFormat".
                case ResponseCodeType.ErrorInvalidIdMalformedEwsLegacyIdFormat:
                    writer.WriteValue("ErrorInvalidIdMalformedEwsLegacyIdFormat");
                    break;
                case ResponseCodeType.ErrorInvalidIdMonikerTooLong:
                    writer.WriteValue("ErrorInvalidIdMonikerTooLong");
                    break;
                case ResponseCodeType.ErrorInvalidIdNotAnItemAttachmentId:
                    writer.WriteValue("ErrorInvalidIdNotAnItemAttachmentId");
                    break;
                case ResponseCodeType.ErrorInvalidIdReturnedByResolveNames:
                    writer.WriteValue("ErrorInvalidIdReturnedByResolveNames");
                    break;
                case ResponseCodeType.ErrorInvalidIdStoreObjectIdTooLong:
                    writer.WriteValue("ErrorInvalidIdStoreObjectIdTooLong");
                    break;
                case ResponseCodeType.ErrorInvalidIdTooManyAttachmentLevels:
                    writer.WriteValue("ErrorInvalidIdTooManyAttachmentLevels");
                    break;
                case ResponseCodeType.ErrorInvalidIdXml:
                    writer.WriteValue("ErrorInvalidIdXml");
                    break;
                case ResponseCodeType.ErrorInvalidImContactId:
                    writer.WriteValue("ErrorInvalidImContactId");
                    break;
                case ResponseCodeType.ErrorInvalidImDistributionGroupSmtpAddress:
                    writer.WriteValue("ErrorInvalidImDistributionGroupSmtpAddress");
                    break;
                case ResponseCodeType.ErrorInvalidImGroupId:
                    writer.WriteValue("ErrorInvalidImGroupId");
                    break;
                case ResponseCodeType.ErrorInvalidIndexedPagingParameters:
                    writer.WriteValue("ErrorInvalidIndexedPagingParameters");
                    break;
                case ResponseCodeType.ErrorInvalidInternetHeaderChildNodes:
                    writer.WriteValue("ErrorInvalidInternetHeaderChildNodes");
                    break;
                // The InvalidItemForOperation group lists one member per operation. An operation
                // with no member here cannot be written, and passing a value cast from an integer
                // to stand for it reaches the default and throws.
                case ResponseCodeType.ErrorInvalidItemForOperationArchiveItem:
                    writer.WriteValue("ErrorInvalidItemForOperationArchiveItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationCreateItemAttachment:
                    writer.WriteValue("ErrorInvalidItemForOperationCreateItemAttachment");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationCreateItem:
                    writer.WriteValue("ErrorInvalidItemForOperationCreateItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationAcceptItem:
                    writer.WriteValue("ErrorInvalidItemForOperationAcceptItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationDeclineItem:
                    writer.WriteValue("ErrorInvalidItemForOperationDeclineItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationCancelItem:
                    writer.WriteValue("ErrorInvalidItemForOperationCancelItem");
                    break;
                // "DL" stays upper case in the literal, matching the member name letter for
                // letter.
                case ResponseCodeType.ErrorInvalidItemForOperationExpandDL:
                    writer.WriteValue("ErrorInvalidItemForOperationExpandDL");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationRemoveItem:
                    writer.WriteValue("ErrorInvalidItemForOperationRemoveItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationSendItem:
                    writer.WriteValue("ErrorInvalidItemForOperationSendItem");
                    break;
                case ResponseCodeType.ErrorInvalidItemForOperationTentative:
                    writer.WriteValue("ErrorInvalidItemForOperationTentative");
                    break;
                case ResponseCodeType.ErrorInvalidLogonType:
                    writer.WriteValue("ErrorInvalidLogonType");
                    break;
                case ResponseCodeType.ErrorInvalidMailbox:
                    writer.WriteValue("ErrorInvalidMailbox");
                    break;
                case ResponseCodeType.ErrorInvalidManagedFolderProperty:
                    writer.WriteValue("ErrorInvalidManagedFolderProperty");
                    break;
                case ResponseCodeType.ErrorInvalidManagedFolderQuota:
                    writer.WriteValue("ErrorInvalidManagedFolderQuota");
                    break;
                case ResponseCodeType.ErrorInvalidManagedFolderSize:
                    writer.WriteValue("ErrorInvalidManagedFolderSize");
                    break;
                case ResponseCodeType.ErrorInvalidMergedFreeBusyInterval:
                    writer.WriteValue("ErrorInvalidMergedFreeBusyInterval");
                    break;
                case ResponseCodeType.ErrorInvalidNameForNameResolution:
                    writer.WriteValue("ErrorInvalidNameForNameResolution");
                    break;
                case ResponseCodeType.ErrorInvalidOperation:
                    writer.WriteValue("ErrorInvalidOperation");
                    break;
                // This member is placed after ErrorInvalidOperation rather than in strict
                // alphabetical order. The placement is harmless because each label is matched by
                // its constant value.
                case ResponseCodeType.ErrorInvalidNetworkServiceContext:
                    writer.WriteValue("ErrorInvalidNetworkServiceContext");
                    break;
                case ResponseCodeType.ErrorInvalidOofParameter:
                    writer.WriteValue("ErrorInvalidOofParameter");
                    break;
                case ResponseCodeType.ErrorInvalidPagingMaxRows:
                    writer.WriteValue("ErrorInvalidPagingMaxRows");
                    break;
                case ResponseCodeType.ErrorInvalidParentFolder:
                    writer.WriteValue("ErrorInvalidParentFolder");
                    break;
                case ResponseCodeType.ErrorInvalidPercentCompleteValue:
                    writer.WriteValue("ErrorInvalidPercentCompleteValue");
                    break;
                case ResponseCodeType.ErrorInvalidPermissionSettings:
                    writer.WriteValue("ErrorInvalidPermissionSettings");
                    break;
                case ResponseCodeType.ErrorInvalidPhoneCallId:
                    writer.WriteValue("ErrorInvalidPhoneCallId");
                    break;
                case ResponseCodeType.ErrorInvalidPhoneNumber:
                    writer.WriteValue("ErrorInvalidPhoneNumber");
                    break;
                // ErrorInvalidUserInfo is placed among the InvalidProperty cases. It still writes
                // only its own name, and its position does not affect any other case.
                case ResponseCodeType.ErrorInvalidUserInfo:
                    writer.WriteValue("ErrorInvalidUserInfo");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyAppend:
                    writer.WriteValue("ErrorInvalidPropertyAppend");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyDelete:
                    writer.WriteValue("ErrorInvalidPropertyDelete");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyForExists:
                    writer.WriteValue("ErrorInvalidPropertyForExists");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyForOperation:
                    writer.WriteValue("ErrorInvalidPropertyForOperation");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyRequest:
                    writer.WriteValue("ErrorInvalidPropertyRequest");
                    break;
                case ResponseCodeType.ErrorInvalidPropertySet:
                    writer.WriteValue("ErrorInvalidPropertySet");
                    break;
                case ResponseCodeType.ErrorInvalidPropertyUpdateSentMessage:
                    writer.WriteValue("ErrorInvalidPropertyUpdateSentMessage");
                    break;
                case ResponseCodeType.ErrorInvalidProxySecurityContext:
                    writer.WriteValue("ErrorInvalidProxySecurityContext");
                    break;
                case ResponseCodeType.ErrorInvalidPullSubscriptionId:
                    writer.WriteValue("ErrorInvalidPullSubscriptionId");
                    break;
                case ResponseCodeType.ErrorInvalidPushSubscriptionUrl:
                    writer.WriteValue("ErrorInvalidPushSubscriptionUrl");
                    break;
                case ResponseCodeType.ErrorInvalidRecipients:
                    writer.WriteValue("ErrorInvalidRecipients");
                    break;
                case ResponseCodeType.ErrorInvalidRecipientSubfilter:
                    writer.WriteValue("ErrorInvalidRecipientSubfilter");
                    break;
                case ResponseCodeType.ErrorInvalidRecipientSubfilterComparison:
                    writer.WriteValue("ErrorInvalidRecipientSubfilterComparison");
                    break;
                case ResponseCodeType.ErrorInvalidRecipientSubfilterOrder:
                    writer.WriteValue("ErrorInvalidRecipientSubfilterOrder");
                    break;
                case ResponseCodeType.ErrorInvalidRecipientSubfilterTextFilter:
                    writer.WriteValue("ErrorInvalidRecipientSubfilterTextFilter");
                    break;
                case ResponseCodeType.ErrorInvalidReferenceItem:
                    writer.WriteValue("ErrorInvalidReferenceItem");
                    break;
                case ResponseCodeType.ErrorInvalidRequest:
                    writer.WriteValue("ErrorInvalidRequest");
                    break;
                case ResponseCodeType.ErrorInvalidRestriction:
                    writer.WriteValue("ErrorInvalidRestriction");
                    break;
                // The RetentionTag cases continue far below with ErrorInvalidRetentionTagNone. All
                // of them must be present, wherever they sit, for the method to accept every
                // member.
                case ResponseCodeType.ErrorInvalidRetentionTagTypeMismatch:
                    writer.WriteValue("ErrorInvalidRetentionTagTypeMismatch");
                    break;
                case ResponseCodeType.ErrorInvalidRetentionTagInvisible:
                    writer.WriteValue("ErrorInvalidRetentionTagInvisible");
                    break;
                case ResponseCodeType.ErrorInvalidRetentionTagInheritance:
                    writer.WriteValue("ErrorInvalidRetentionTagInheritance");
                    break;
                case ResponseCodeType.ErrorInvalidRetentionTagIdGuid:
                    writer.WriteValue("ErrorInvalidRetentionTagIdGuid");
                    break;
                case ResponseCodeType.ErrorInvalidRoutingType:
                    writer.WriteValue("ErrorInvalidRoutingType");
                    break;
                case ResponseCodeType.ErrorInvalidScheduledOofDuration:
                    writer.WriteValue("ErrorInvalidScheduledOofDuration");
                    break;
                case ResponseCodeType.ErrorInvalidSchemaVersionForMailboxVersion:
                    writer.WriteValue("ErrorInvalidSchemaVersionForMailboxVersion");
                    break;
                case ResponseCodeType.ErrorInvalidSecurityDescriptor:
                    writer.WriteValue("ErrorInvalidSecurityDescriptor");
                    break;
                case ResponseCodeType.ErrorInvalidSendItemSaveSettings:
                    writer.WriteValue("ErrorInvalidSendItemSaveSettings");
                    break;
                case ResponseCodeType.ErrorInvalidSerializedAccessToken:
                    writer.WriteValue("ErrorInvalidSerializedAccessToken");
                    break;
                case ResponseCodeType.ErrorInvalidServerVersion:
                    writer.WriteValue("ErrorInvalidServerVersion");
                    break;
                case ResponseCodeType.ErrorInvalidSid:
                    writer.WriteValue("ErrorInvalidSid");
                    break;
                // The acronym stays upper case followed by "Uri", giving "ErrorInvalidSIPUri".
                // That text is what this method emits and what ResponseCodeToString returns.
                case ResponseCodeType.ErrorInvalidSIPUri:
                    writer.WriteValue("ErrorInvalidSIPUri");
                    break;
                case ResponseCodeType.ErrorInvalidSmtpAddress:
                    writer.WriteValue("ErrorInvalidSmtpAddress");
                    break;
                case ResponseCodeType.ErrorInvalidSubfilterType:
                    writer.WriteValue("ErrorInvalidSubfilterType");
                    break;
                case ResponseCodeType.ErrorInvalidSubfilterTypeNotAttendeeType:
                    writer.WriteValue("ErrorInvalidSubfilterTypeNotAttendeeType");
                    break;
                case ResponseCodeType.ErrorInvalidSubfilterTypeNotRecipientType:
                    writer.WriteValue("ErrorInvalidSubfilterTypeNotRecipientType");
                    break;
                case ResponseCodeType.ErrorInvalidSubscription:
                    writer.WriteValue("ErrorInvalidSubscription");
                    break;
                case ResponseCodeType.ErrorInvalidSubscriptionRequest:
                    writer.WriteValue("ErrorInvalidSubscriptionRequest");
                    break;
                case ResponseCodeType.ErrorInvalidSyncStateData:
                    writer.WriteValue("ErrorInvalidSyncStateData");
                    break;
                case ResponseCodeType.ErrorInvalidTimeInterval:
                    writer.WriteValue("ErrorInvalidTimeInterval");
                    break;
                case ResponseCodeType.ErrorInvalidUserOofSettings:
                    writer.WriteValue("ErrorInvalidUserOofSettings");
                    break;
                case ResponseCodeType.ErrorInvalidUserPrincipalName:
                    writer.WriteValue("ErrorInvalidUserPrincipalName");
                    break;
                case ResponseCodeType.ErrorInvalidUserSid:
                    writer.WriteValue("ErrorInvalidUserSid");
                    break;
                // "UPN" stays upper case in the literal, exactly as in the member name.
                case ResponseCodeType.ErrorInvalidUserSidMissingUPN:
                    writer.WriteValue("ErrorInvalidUserSidMissingUPN");
                    break;
                case ResponseCodeType.ErrorInvalidValueForProperty:
                    writer.WriteValue("ErrorInvalidValueForProperty");
                    break;
                case ResponseCodeType.ErrorInvalidWatermark:
                    writer.WriteValue("ErrorInvalidWatermark");
                    break;
                // The "IP" prefix keeps its capitals, so the text is "ErrorIPGatewayNotFound".
                case ResponseCodeType.ErrorIPGatewayNotFound:
                    writer.WriteValue("ErrorIPGatewayNotFound");
                    break;
                case ResponseCodeType.ErrorIrresolvableConflict:
                    writer.WriteValue("ErrorIrresolvableConflict");
                    break;
                case ResponseCodeType.ErrorItemCorrupt:
                    writer.WriteValue("ErrorItemCorrupt");
                    break;
                case ResponseCodeType.ErrorItemNotFound:
                    writer.WriteValue("ErrorItemNotFound");
                    break;
                case ResponseCodeType.ErrorItemPropertyRequestFailed:
                    writer.WriteValue("ErrorItemPropertyRequestFailed");
                    break;
                case ResponseCodeType.ErrorItemSave:
                    writer.WriteValue("ErrorItemSave");
                    break;
                case ResponseCodeType.ErrorItemSavePropertyError:
                    writer.WriteValue("ErrorItemSavePropertyError");
                    break;
                case ResponseCodeType.ErrorLegacyMailboxFreeBusyViewTypeNotMerged:
                    writer.WriteValue("ErrorLegacyMailboxFreeBusyViewTypeNotMerged");
                    break;
                case ResponseCodeType.ErrorLocalServerObjectNotFound:
                    writer.WriteValue("ErrorLocalServerObjectNotFound");
                    break;
                case ResponseCodeType.ErrorLogonAsNetworkServiceFailed:
                    writer.WriteValue("ErrorLogonAsNetworkServiceFailed");
                    break;
                case ResponseCodeType.ErrorMailboxConfiguration:
                    writer.WriteValue("ErrorMailboxConfiguration");
                    break;
                case ResponseCodeType.ErrorMailboxDataArrayEmpty:
                    writer.WriteValue("ErrorMailboxDataArrayEmpty");
                    break;
                case ResponseCodeType.ErrorMailboxDataArrayTooBig:
                    writer.WriteValue("ErrorMailboxDataArrayTooBig");
                    break;
                case ResponseCodeType.ErrorMailboxHoldNotFound:
                    writer.WriteValue("ErrorMailboxHoldNotFound");
                    break;
                case ResponseCodeType.ErrorMailboxLogonFailed:
                    writer.WriteValue("ErrorMailboxLogonFailed");
                    break;
                case ResponseCodeType.ErrorMailboxMoveInProgress:
                    writer.WriteValue("ErrorMailboxMoveInProgress");
                    break;
                case ResponseCodeType.ErrorMailboxStoreUnavailable:
                    writer.WriteValue("ErrorMailboxStoreUnavailable");
                    break;
                case ResponseCodeType.ErrorMailRecipientNotFound:
                    writer.WriteValue("ErrorMailRecipientNotFound");
                    break;
                case ResponseCodeType.ErrorMailTipsDisabled:
                    writer.WriteValue("ErrorMailTipsDisabled");
                    break;
                case ResponseCodeType.ErrorManagedFolderAlreadyExists:
                    writer.WriteValue("ErrorManagedFolderAlreadyExists");
                    break;
                case ResponseCodeType.ErrorManagedFolderNotFound:
                    writer.WriteValue("ErrorManagedFolderNotFound");
                    break;
                case ResponseCodeType.ErrorManagedFoldersRootFailure:
                    writer.WriteValue("ErrorManagedFoldersRootFailure");
                    break;
                case ResponseCodeType.ErrorMeetingSuggestionGenerationFailed:
                    writer.WriteValue("ErrorMeetingSuggestionGenerationFailed");
                    break;
                case ResponseCodeType.ErrorMessageDispositionRequired:
                    writer.WriteValue("ErrorMessageDispositionRequired");
                    break;
                case ResponseCodeType.ErrorMessageSizeExceeded:
                    writer.WriteValue("ErrorMessageSizeExceeded");
                    break;
                case ResponseCodeType.ErrorMimeContentConversionFailed:
                    writer.WriteValue("ErrorMimeContentConversionFailed");
                    break;
                case ResponseCodeType.ErrorMimeContentInvalid:
                    writer.WriteValue("ErrorMimeContentInvalid");
                    break;
                case ResponseCodeType.ErrorMimeContentInvalidBase64String:
                    writer.WriteValue("ErrorMimeContentInvalidBase64String");
                    break;
                case ResponseCodeType.ErrorMissingArgument:
                    writer.WriteValue("ErrorMissingArgument");
                    break;
                case ResponseCodeType.ErrorMissingEmailAddress:
                    writer.WriteValue("ErrorMissingEmailAddress");
                    break;
                case ResponseCodeType.ErrorMissingEmailAddressForManagedFolder:
                    writer.WriteValue("ErrorMissingEmailAddressForManagedFolder");
                    break;
                case ResponseCodeType.ErrorMissingInformationEmailAddress:
                    writer.WriteValue("ErrorMissingInformationEmailAddress");
                    break;
                case ResponseCodeType.ErrorMissingInformationReferenceItemId:
                    writer.WriteValue("ErrorMissingInformationReferenceItemId");
                    break;
                case ResponseCodeType.ErrorMissingItemForCreateItemAttachment:
                    writer.WriteValue("ErrorMissingItemForCreateItemAttachment");
                    break;
                case ResponseCodeType.ErrorMissingManagedFolderId:
                    writer.WriteValue("ErrorMissingManagedFolderId");
                    break;
                case ResponseCodeType.ErrorMissingRecipients:
                    writer.WriteValue("ErrorMissingRecipients");
                    break;
                case ResponseCodeType.ErrorMissingUserIdInformation:
                    writer.WriteValue("ErrorMissingUserIdInformation");
                    break;
                case ResponseCodeType.ErrorMoreThanOneAccessModeSpecified:
                    writer.WriteValue("ErrorMoreThanOneAccessModeSpecified");
                    break;
                case ResponseCodeType.ErrorMoveCopyFailed:
                    writer.WriteValue("ErrorMoveCopyFailed");
                    break;
                case ResponseCodeType.ErrorMoveDistinguishedFolder:
                    writer.WriteValue("ErrorMoveDistinguishedFolder");
                    break;
                case ResponseCodeType.ErrorMultiLegacyMailboxAccess:
                    writer.WriteValue("ErrorMultiLegacyMailboxAccess");
                    break;
                case ResponseCodeType.ErrorNameResolutionMultipleResults:
                    writer.WriteValue("ErrorNameResolutionMultipleResults");
                    break;
                case ResponseCodeType.ErrorNameResolutionNoMailbox:
                    writer.WriteValue("ErrorNameResolutionNoMailbox");
                    break;
                case ResponseCodeType.ErrorNameResolutionNoResults:
                    writer.WriteValue("ErrorNameResolutionNoResults");
                    break;
                // "CAS" stays upper case here and in the three ErrorNoDestinationCAS cases that
                // follow, and the same literals appear in ResponseCodeToString.
                case ResponseCodeType.ErrorNoApplicableProxyCASServersAvailable:
                    writer.WriteValue("ErrorNoApplicableProxyCASServersAvailable");
                    break;
                case ResponseCodeType.ErrorNoCalendar:
                    writer.WriteValue("ErrorNoCalendar");
                    break;
                case ResponseCodeType.ErrorNoDestinationCASDueToKerberosRequirements:
                    writer.WriteValue("ErrorNoDestinationCASDueToKerberosRequirements");
                    break;
                // "SSL" stays upper case as in the member name, so the written text is
                // "ErrorNoDestinationCASDueToSSLRequirements".
                case ResponseCodeType.ErrorNoDestinationCASDueToSSLRequirements:
                    writer.WriteValue("ErrorNoDestinationCASDueToSSLRequirements");
                    break;
                case ResponseCodeType.ErrorNoDestinationCASDueToVersionMismatch:
                    writer.WriteValue("ErrorNoDestinationCASDueToVersionMismatch");
                    break;
                case ResponseCodeType.ErrorNoFolderClassOverride:
                    writer.WriteValue("ErrorNoFolderClassOverride");
                    break;
                case ResponseCodeType.ErrorNoFreeBusyAccess:
                    writer.WriteValue("ErrorNoFreeBusyAccess");
                    break;
                case ResponseCodeType.ErrorNonExistentMailbox:
                    writer.WriteValue("ErrorNonExistentMailbox");
                    break;
                case ResponseCodeType.ErrorNonPrimarySmtpAddress:
                    writer.WriteValue("ErrorNonPrimarySmtpAddress");
                    break;
                case ResponseCodeType.ErrorNoPropertyTagForCustomProperties:
                    writer.WriteValue("ErrorNoPropertyTagForCustomProperties");
                    break;
                case ResponseCodeType.ErrorNoPublicFolderReplicaAvailable:
                    writer.WriteValue("ErrorNoPublicFolderReplicaAvailable");
                    break;
                case ResponseCodeType.ErrorNoPublicFolderServerAvailable:
                    writer.WriteValue("ErrorNoPublicFolderServerAvailable");
                    break;
                case ResponseCodeType.ErrorNoRespondingCASInDestinationSite:
                    writer.WriteValue("ErrorNoRespondingCASInDestinationSite");
                    break;
                case ResponseCodeType.ErrorNotDelegate:
                    writer.WriteValue("ErrorNotDelegate");
                    break;
                case ResponseCodeType.ErrorNotEnoughMemory:
                    writer.WriteValue("ErrorNotEnoughMemory");
                    break;
                case ResponseCodeType.ErrorObjectTypeChanged:
                    writer.WriteValue("ErrorObjectTypeChanged");
                    break;
                case ResponseCodeType.ErrorOccurrenceCrossingBoundary:
                    writer.WriteValue("ErrorOccurrenceCrossingBoundary");
                    break;
                case ResponseCodeType.ErrorOccurrenceTimeSpanTooBig:
                    writer.WriteValue("ErrorOccurrenceTimeSpanTooBig");
                    break;
                case ResponseCodeType.ErrorOperationNotAllowedWithPublicFolderRoot:
                    writer.WriteValue("ErrorOperationNotAllowedWithPublicFolderRoot");
                    break;
                case ResponseCodeType.ErrorParentFolderIdRequired:
                    writer.WriteValue("ErrorParentFolderIdRequired");
                    break;
                case ResponseCodeType.ErrorParentFolderNotFound:
                    writer.WriteValue("ErrorParentFolderNotFound");
                    break;
                case ResponseCodeType.ErrorPasswordChangeRequired:
                    writer.WriteValue("ErrorPasswordChangeRequired");
                    break;
                case ResponseCodeType.ErrorPasswordExpired:
                    writer.WriteValue("ErrorPasswordExpired");
                    break;
                case ResponseCodeType.ErrorPhoneNumberNotDialable:
                    writer.WriteValue("ErrorPhoneNumberNotDialable");
                    break;
                // ErrorPropertyUpdate comes before ErrorPromptPublishingOperationFailed here. Case
                // order is irrelevant because the labels are constants, so reordering these lines
                // changes nothing.
                case ResponseCodeType.ErrorPropertyUpdate:
                    writer.WriteValue("ErrorPropertyUpdate");
                    break;
                case ResponseCodeType.ErrorPromptPublishingOperationFailed:
                    writer.WriteValue("ErrorPromptPublishingOperationFailed");
                    break;
                case ResponseCodeType.ErrorPropertyValidationFailure:
                    writer.WriteValue("ErrorPropertyValidationFailure");
                    break;
                case ResponseCodeType.ErrorProxiedSubscriptionCallFailure:
                    writer.WriteValue("ErrorProxiedSubscriptionCallFailure");
                    break;
                case ResponseCodeType.ErrorProxyCallFailed:
                    writer.WriteValue("ErrorProxyCallFailed");
                    break;
                case ResponseCodeType.ErrorProxyGroupSidLimitExceeded:
                    writer.WriteValue("ErrorProxyGroupSidLimitExceeded");
                    break;
                case ResponseCodeType.ErrorProxyRequestNotAllowed:
                    writer.WriteValue("ErrorProxyRequestNotAllowed");
                    break;
                case ResponseCodeType.ErrorProxyRequestProcessingFailed:
                    writer.WriteValue("ErrorProxyRequestProcessingFailed");
                    break;
                case ResponseCodeType.ErrorProxyServiceDiscoveryFailed:
                    writer.WriteValue("ErrorProxyServiceDiscoveryFailed");
                    break;
                case ResponseCodeType.ErrorProxyTokenExpired:
                    writer.WriteValue("ErrorProxyTokenExpired");
                    break;
                case ResponseCodeType.ErrorPublicFolderMailboxDiscoveryFailed:
                    writer.WriteValue("ErrorPublicFolderMailboxDiscoveryFailed");
                    break;
                case ResponseCodeType.ErrorPublicFolderOperationFailed:
                    writer.WriteValue("ErrorPublicFolderOperationFailed");
                    break;
                case ResponseCodeType.ErrorPublicFolderRequestProcessingFailed:
                    writer.WriteValue("ErrorPublicFolderRequestProcessingFailed");
                    break;
                case ResponseCodeType.ErrorPublicFolderServerNotFound:
                    writer.WriteValue("ErrorPublicFolderServerNotFound");
                    break;
                case ResponseCodeType.ErrorPublicFolderSyncException:
                    writer.WriteValue("ErrorPublicFolderSyncException");
                    break;
                case ResponseCodeType.ErrorQueryFilterTooLong:
                    writer.WriteValue("ErrorQueryFilterTooLong");
                    break;
                case ResponseCodeType.ErrorQuotaExceeded:
                    writer.WriteValue("ErrorQuotaExceeded");
                    break;
                case ResponseCodeType.ErrorReadEventsFailed:
                    writer.WriteValue("ErrorReadEventsFailed");
                    break;
                case ResponseCodeType.ErrorReadReceiptNotPending:
                    writer.WriteValue("ErrorReadReceiptNotPending");
                    break;
                case ResponseCodeType.ErrorRecurrenceEndDateTooBig:
                    writer.WriteValue("ErrorRecurrenceEndDateTooBig");
                    break;
                case ResponseCodeType.ErrorRecurrenceHasNoOccurrence:
                    writer.WriteValue("ErrorRecurrenceHasNoOccurrence");
                    break;
                case ResponseCodeType.ErrorRemoveDelegatesFailed:
                    writer.WriteValue("ErrorRemoveDelegatesFailed");
                    break;
                case ResponseCodeType.ErrorRequestAborted:
                    writer.WriteValue("ErrorRequestAborted");
                    break;
                case ResponseCodeType.ErrorRequestStreamTooBig:
                    writer.WriteValue("ErrorRequestStreamTooBig");
                    break;
                case ResponseCodeType.ErrorRequiredPropertyMissing:
                    writer.WriteValue("ErrorRequiredPropertyMissing");
                    break;
                case ResponseCodeType.ErrorResolveNamesInvalidFolderType:
                    writer.WriteValue("ErrorResolveNamesInvalidFolderType");
                    break;
                case ResponseCodeType.ErrorResolveNamesOnlyOneContactsFolderAllowed:
                    writer.WriteValue("ErrorResolveNamesOnlyOneContactsFolderAllowed");
                    break;
                case ResponseCodeType.ErrorResponseSchemaValidation:
                    writer.WriteValue("ErrorResponseSchemaValidation");
                    break;
                case ResponseCodeType.ErrorRestrictionTooLong:
                    writer.WriteValue("ErrorRestrictionTooLong");
                    break;
                case ResponseCodeType.ErrorRestrictionTooComplex:
                    writer.WriteValue("ErrorRestrictionTooComplex");
                    break;
                case ResponseCodeType.ErrorResultSetTooBig:
                    writer.WriteValue("ErrorResultSetTooBig");
                    break;
                // This Invalid... member appears among the R cases rather than with the other
                // ErrorInvalid cases. That makes no difference to matching, but anyone checking
                // the two methods for missing members should search by name, not by position.
                case ResponseCodeType.ErrorInvalidExchangeImpersonationHeaderData:
                    writer.WriteValue("ErrorInvalidExchangeImpersonationHeaderData");
                    break;
                case ResponseCodeType.ErrorSavedItemFolderNotFound:
                    writer.WriteValue("ErrorSavedItemFolderNotFound");
                    break;
                case ResponseCodeType.ErrorSchemaValidation:
                    writer.WriteValue("ErrorSchemaValidation");
                    break;
                case ResponseCodeType.ErrorSearchFolderNotInitialized:
                    writer.WriteValue("ErrorSearchFolderNotInitialized");
                    break;
                case ResponseCodeType.ErrorSendAsDenied:
                    writer.WriteValue("ErrorSendAsDenied");
                    break;
                case ResponseCodeType.ErrorSendMeetingCancellationsRequired:
                    writer.WriteValue("ErrorSendMeetingCancellationsRequired");
                    break;
                case ResponseCodeType.ErrorSendMeetingInvitationsOrCancellationsRequired:
                    writer.WriteValue("ErrorSendMeetingInvitationsOrCancellationsRequired");
                    break;
                case ResponseCodeType.ErrorSendMeetingInvitationsRequired:
                    writer.WriteValue("ErrorSendMeetingInvitationsRequired");
                    break;
                case ResponseCodeType.ErrorSentMeetingRequestUpdate:
                    writer.WriteValue("ErrorSentMeetingRequestUpdate");
                    break;
                case ResponseCodeType.ErrorSentTaskRequestUpdate:
                    writer.WriteValue("ErrorSentTaskRequestUpdate");
                    break;
                case ResponseCodeType.ErrorServerBusy:
                    writer.WriteValue("ErrorServerBusy");
                    break;
                case ResponseCodeType.ErrorServiceDiscoveryFailed:
                    writer.WriteValue("ErrorServiceDiscoveryFailed");
                    break;
                case ResponseCodeType.ErrorStaleObject:
                    writer.WriteValue("ErrorStaleObject");
                    break;
                case ResponseCodeType.ErrorSubmissionQuotaExceeded:
                    writer.WriteValue("ErrorSubmissionQuotaExceeded");
                    break;
                case ResponseCodeType.ErrorSubscriptionAccessDenied:
                    writer.WriteValue("ErrorSubscriptionAccessDenied");
                    break;
                case ResponseCodeType.ErrorSubscriptionDelegateAccessNotSupported:
                    writer.WriteValue("ErrorSubscriptionDelegateAccessNotSupported");
                    break;
                case ResponseCodeType.ErrorSubscriptionNotFound:
                    writer.WriteValue("ErrorSubscriptionNotFound");
                    break;
                case ResponseCodeType.ErrorSubscriptionUnsubscribed:
                    writer.WriteValue("ErrorSubscriptionUnsubscribed");
                    break;
                case ResponseCodeType.ErrorSyncFolderNotFound:
                    writer.WriteValue("ErrorSyncFolderNotFound");
                    break;
                case ResponseCodeType.ErrorTeamMailboxNotFound:
                    writer.WriteValue("ErrorTeamMailboxNotFound");
                    break;
                // "SharePoint" keeps its internal capital P in the literal, matching the member
                // name exactly.
                case ResponseCodeType.ErrorTeamMailboxNotLinkedToSharePoint:
                    writer.WriteValue("ErrorTeamMailboxNotLinkedToSharePoint");
                    break;
                case ResponseCodeType.ErrorTeamMailboxUrlValidationFailed:
                    writer.WriteValue("ErrorTeamMailboxUrlValidationFailed");
                    break;
                case ResponseCodeType.ErrorTeamMailboxNotAuthorizedOwner:
                    writer.WriteValue("ErrorTeamMailboxNotAuthorizedOwner");
                    break;
                case ResponseCodeType.ErrorTeamMailboxActiveToPendingDelete:
                    writer.WriteValue("ErrorTeamMailboxActiveToPendingDelete");
                    break;
                case ResponseCodeType.ErrorTeamMailboxFailedSendingNotifications:
                    writer.WriteValue("ErrorTeamMailboxFailedSendingNotifications");
                    break;
                case ResponseCodeType.ErrorTeamMailboxErrorUnknown:
                    writer.WriteValue("ErrorTeamMailboxErrorUnknown");
                    break;
                case ResponseCodeType.ErrorTimeIntervalTooBig:
                    writer.WriteValue("ErrorTimeIntervalTooBig");
                    break;
                case ResponseCodeType.ErrorTimeoutExpired:
                    writer.WriteValue("ErrorTimeoutExpired");
                    break;
                case ResponseCodeType.ErrorTimeZone:
                    writer.WriteValue("ErrorTimeZone");
                    break;
                case ResponseCodeType.ErrorToFolderNotFound:
                    writer.WriteValue("ErrorToFolderNotFound");
                    break;
                case ResponseCodeType.ErrorTokenSerializationDenied:
                    writer.WriteValue("ErrorTokenSerializationDenied");
                    break;
                case ResponseCodeType.ErrorTooManyObjectsOpened:
                    writer.WriteValue("ErrorTooManyObjectsOpened");
                    break;
                case ResponseCodeType.ErrorUpdatePropertyMismatch:
                    writer.WriteValue("ErrorUpdatePropertyMismatch");
                    break;
                case ResponseCodeType.ErrorUnifiedMessagingDialPlanNotFound:
                    writer.WriteValue("ErrorUnifiedMessagingDialPlanNotFound");
                    break;
                case ResponseCodeType.ErrorUnifiedMessagingReportDataNotFound:
                    writer.WriteValue("ErrorUnifiedMessagingReportDataNotFound");
                    break;
                case ResponseCodeType.ErrorUnifiedMessagingPromptNotFound:
                    writer.WriteValue("ErrorUnifiedMessagingPromptNotFound");
                    break;
                case ResponseCodeType.ErrorUnifiedMessagingRequestFailed:
                    writer.WriteValue("ErrorUnifiedMessagingRequestFailed");
                    break;
                case ResponseCodeType.ErrorUnifiedMessagingServerNotFound:
                    writer.WriteValue("ErrorUnifiedMessagingServerNotFound");
                    break;
                case ResponseCodeType.ErrorUnableToGetUserOofSettings:
                    writer.WriteValue("ErrorUnableToGetUserOofSettings");
                    break;
                case ResponseCodeType.ErrorUnableToRemoveImContactFromGroup:
                    writer.WriteValue("ErrorUnableToRemoveImContactFromGroup");
                    break;
                case ResponseCodeType.ErrorUnsupportedSubFilter:
                    writer.WriteValue("ErrorUnsupportedSubFilter");
                    break;
                case ResponseCodeType.ErrorUnsupportedCulture:
                    writer.WriteValue("ErrorUnsupportedCulture");
                    break;
                case ResponseCodeType.ErrorUnsupportedMapiPropertyType:
                    writer.WriteValue("ErrorUnsupportedMapiPropertyType");
                    break;
                case ResponseCodeType.ErrorUnsupportedMimeConversion:
                    writer.WriteValue("ErrorUnsupportedMimeConversion");
                    break;
                case ResponseCodeType.ErrorUnsupportedPathForQuery:
                    writer.WriteValue("ErrorUnsupportedPathForQuery");
                    break;
                case ResponseCodeType.ErrorUnsupportedPathForSortGroup:
                    writer.WriteValue("ErrorUnsupportedPathForSortGroup");
                    break;
                case ResponseCodeType.ErrorUnsupportedPropertyDefinition:
                    writer.WriteValue("ErrorUnsupportedPropertyDefinition");
                    break;
                case ResponseCodeType.ErrorUnsupportedQueryFilter:
                    writer.WriteValue("ErrorUnsupportedQueryFilter");
                    break;
                case ResponseCodeType.ErrorUnsupportedRecurrence:
                    writer.WriteValue("ErrorUnsupportedRecurrence");
                    break;
                case ResponseCodeType.ErrorUnsupportedTypeForConversion:
                    writer.WriteValue("ErrorUnsupportedTypeForConversion");
                    break;
                case ResponseCodeType.ErrorUpdateDelegatesFailed:
                    writer.WriteValue("ErrorUpdateDelegatesFailed");
                    break;
                case ResponseCodeType.ErrorUserNotUnifiedMessagingEnabled:
                    writer.WriteValue("ErrorUserNotUnifiedMessagingEnabled");
                    break;
                // The VoiceMail member comes before ErrorValueOutOfRange. Order within the switch
                // has no effect on the result.
                case ResponseCodeType.ErrorVoiceMailNotImplemented:
                    writer.WriteValue("ErrorVoiceMailNotImplemented");
                    break;
                case ResponseCodeType.ErrorValueOutOfRange:
                    writer.WriteValue("ErrorValueOutOfRange");
                    break;
                case ResponseCodeType.ErrorVirusDetected:
                    writer.WriteValue("ErrorVirusDetected");
                    break;
                case ResponseCodeType.ErrorVirusMessageDeleted:
                    writer.WriteValue("ErrorVirusMessageDeleted");
                    break;
                case ResponseCodeType.ErrorWebRequestInInvalidState:
                    writer.WriteValue("ErrorWebRequestInInvalidState");
                    break;
                // The digits in "Win32" are part of the literal. Like every literal here, it
                // contains only letters and digits, so WriteValue writes it unchanged.
                case ResponseCodeType.ErrorWin32InteropError:
                    writer.WriteValue("ErrorWin32InteropError");
                    break;
                case ResponseCodeType.ErrorWorkingHoursSaveFailed:
                    writer.WriteValue("ErrorWorkingHoursSaveFailed");
                    break;
                case ResponseCodeType.ErrorWorkingHoursXmlMalformed:
                    writer.WriteValue("ErrorWorkingHoursXmlMalformed");
                    break;
                case ResponseCodeType.ErrorWrongServerVersion:
                    writer.WriteValue("ErrorWrongServerVersion");
                    break;
                case ResponseCodeType.ErrorWrongServerVersionDelegate:
                    writer.WriteValue("ErrorWrongServerVersionDelegate");
                    break;
                case ResponseCodeType.ErrorMissingInformationSharingFolderId:
                    writer.WriteValue("ErrorMissingInformationSharingFolderId");
                    break;
                // "SOAP" stays upper case in the literal, matching the member name exactly.
                case ResponseCodeType.ErrorDuplicateSOAPHeader:
                    writer.WriteValue("ErrorDuplicateSOAPHeader");
                    break;
                case ResponseCodeType.ErrorSharingSynchronizationFailed:
                    writer.WriteValue("ErrorSharingSynchronizationFailed");
                    break;
                case ResponseCodeType.ErrorSharingNoExternalEwsAvailable:
                    writer.WriteValue("ErrorSharingNoExternalEwsAvailable");
                    break;
                // "DL" stays upper case here as well, giving "ErrorFreeBusyDLLimitReached".
                case ResponseCodeType.ErrorFreeBusyDLLimitReached:
                    writer.WriteValue("ErrorFreeBusyDLLimitReached");
                    break;
                case ResponseCodeType.ErrorInvalidGetSharingFolderRequest:
                    writer.WriteValue("ErrorInvalidGetSharingFolderRequest");
                    break;
                case ResponseCodeType.ErrorNotAllowedExternalSharingByPolicy:
                    writer.WriteValue("ErrorNotAllowedExternalSharingByPolicy");
                    break;
                case ResponseCodeType.ErrorUserNotAllowedByPolicy:
                    writer.WriteValue("ErrorUserNotAllowedByPolicy");
                    break;
                case ResponseCodeType.ErrorPermissionNotAllowedByPolicy:
                    writer.WriteValue("ErrorPermissionNotAllowedByPolicy");
                    break;
                case ResponseCodeType.ErrorOrganizationNotFederated:
                    writer.WriteValue("ErrorOrganizationNotFederated");
                    break;
                case ResponseCodeType.ErrorMailboxFailover:
                    writer.WriteValue("ErrorMailboxFailover");
                    break;
                case ResponseCodeType.ErrorInvalidExternalSharingInitiator:
                    writer.WriteValue("ErrorInvalidExternalSharingInitiator");
                    break;
                case ResponseCodeType.ErrorMessageTrackingPermanentError:
                    writer.WriteValue("ErrorMessageTrackingPermanentError");
                    break;
                case ResponseCodeType.ErrorMessageTrackingTransientError:
                    writer.WriteValue("ErrorMessageTrackingTransientError");
                    break;
                case ResponseCodeType.ErrorMessageTrackingNoSuchDomain:
                    writer.WriteValue("ErrorMessageTrackingNoSuchDomain");
                    break;
                case ResponseCodeType.ErrorUserWithoutFederatedProxyAddress:
                    writer.WriteValue("ErrorUserWithoutFederatedProxyAddress");
                    break;
                case ResponseCodeType.ErrorInvalidOrganizationRelationshipForFreeBusy:
                    writer.WriteValue("ErrorInvalidOrganizationRelationshipForFreeBusy");
                    break;
                case ResponseCodeType.ErrorInvalidFederatedOrganizationId:
                    writer.WriteValue("ErrorInvalidFederatedOrganizationId");
                    break;
                case ResponseCodeType.ErrorInvalidExternalSharingSubscriber:
                    writer.WriteValue("ErrorInvalidExternalSharingSubscriber");
                    break;
                case ResponseCodeType.ErrorInvalidSharingData:
                    writer.WriteValue("ErrorInvalidSharingData");
                    break;
                case ResponseCodeType.ErrorInvalidSharingMessage:
                    writer.WriteValue("ErrorInvalidSharingMessage");
                    break;
                case ResponseCodeType.ErrorNotSupportedSharingMessage:
                    writer.WriteValue("ErrorNotSupportedSharingMessage");
                    break;
                case ResponseCodeType.ErrorApplyConversationActionFailed:
                    writer.WriteValue("ErrorApplyConversationActionFailed");
                    break;
                case ResponseCodeType.ErrorInboxRulesValidationError:
                    writer.WriteValue("ErrorInboxRulesValidationError");
                    break;
                case ResponseCodeType.ErrorOutlookRuleBlobExists:
                    writer.WriteValue("ErrorOutlookRuleBlobExists");
                    break;
                case ResponseCodeType.ErrorRulesOverQuota:
                    writer.WriteValue("ErrorRulesOverQuota");
                    break;
                case ResponseCodeType.ErrorNewEventStreamConnectionOpened:
                    writer.WriteValue("ErrorNewEventStreamConnectionOpened");
                    break;
                case ResponseCodeType.ErrorMissedNotificationEvents:
                    writer.WriteValue("ErrorMissedNotificationEvents");
                    break;
                case ResponseCodeType.ErrorDuplicateLegacyDistinguishedName:
                    writer.WriteValue("ErrorDuplicateLegacyDistinguishedName");
                    break;
                case ResponseCodeType.ErrorInvalidClientAccessTokenRequest:
                    writer.WriteValue("ErrorInvalidClientAccessTokenRequest");
                    break;
                case ResponseCodeType.ErrorNoSpeechDetected:
                    writer.WriteValue("ErrorNoSpeechDetected");
                    break;
                // The "UM" prefix keeps its capitals. The code's other UnifiedMessaging members
                // spell the words out, so this text differs from theirs in both form and length.
                case ResponseCodeType.ErrorUMServerUnavailable:
                    writer.WriteValue("ErrorUMServerUnavailable");
                    break;
                case ResponseCodeType.ErrorRecipientNotFound:
                    writer.WriteValue("ErrorRecipientNotFound");
                    break;
                case ResponseCodeType.ErrorRecognizerNotInstalled:
                    writer.WriteValue("ErrorRecognizerNotInstalled");
                    break;
                case ResponseCodeType.ErrorSpeechGrammarError:
                    writer.WriteValue("ErrorSpeechGrammarError");
                    break;
                case ResponseCodeType.ErrorInvalidManagementRoleHeader:
                    writer.WriteValue("ErrorInvalidManagementRoleHeader");
                    break;
                case ResponseCodeType.ErrorLocationServicesDisabled:
                    writer.WriteValue("ErrorLocationServicesDisabled");
                    break;
                case ResponseCodeType.ErrorLocationServicesRequestTimedOut:
                    writer.WriteValue("ErrorLocationServicesRequestTimedOut");
                    break;
                case ResponseCodeType.ErrorLocationServicesRequestFailed:
                    writer.WriteValue("ErrorLocationServicesRequestFailed");
                    break;
                case ResponseCodeType.ErrorLocationServicesInvalidRequest:
                    writer.WriteValue("ErrorLocationServicesInvalidRequest");
                    break;
                case ResponseCodeType.ErrorWeatherServiceDisabled:
                    writer.WriteValue("ErrorWeatherServiceDisabled");
                    break;
                case ResponseCodeType.ErrorMailboxScopeNotAllowedWithoutQueryString:
                    writer.WriteValue("ErrorMailboxScopeNotAllowedWithoutQueryString");
                    break;
                case ResponseCodeType.ErrorArchiveMailboxSearchFailed:
                    writer.WriteValue("ErrorArchiveMailboxSearchFailed");
                    break;
                case ResponseCodeType.ErrorGetRemoteArchiveFolderFailed:
                    writer.WriteValue("ErrorGetRemoteArchiveFolderFailed");
                    break;
                case ResponseCodeType.ErrorFindRemoteArchiveFolderFailed:
                    writer.WriteValue("ErrorFindRemoteArchiveFolderFailed");
                    break;
                case ResponseCodeType.ErrorGetRemoteArchiveItemFailed:
                    writer.WriteValue("ErrorGetRemoteArchiveItemFailed");
                    break;
                case ResponseCodeType.ErrorExportRemoteArchiveItemsFailed:
                    writer.WriteValue("ErrorExportRemoteArchiveItemsFailed");
                    break;
                case ResponseCodeType.ErrorInvalidPhotoSize:
                    writer.WriteValue("ErrorInvalidPhotoSize");
                    break;
                case ResponseCodeType.ErrorSearchQueryHasTooManyKeywords:
                    writer.WriteValue("ErrorSearchQueryHasTooManyKeywords");
                    break;
                case ResponseCodeType.ErrorSearchTooManyMailboxes:
                    writer.WriteValue("ErrorSearchTooManyMailboxes");
                    break;
                case ResponseCodeType.ErrorInvalidRetentionTagNone:
                    writer.WriteValue("ErrorInvalidRetentionTagNone");
                    break;
                case ResponseCodeType.ErrorDiscoverySearchesDisabled:
                    writer.WriteValue("ErrorDiscoverySearchesDisabled");
                    break;
                // These last calendar cases close the table. Any member of ResponseCodeType
                // without a case above, including one added to the enum later, reaches the default
                // below and throws instead of writing.
                case ResponseCodeType.ErrorCalendarSeekToConditionNotSupported:
                    writer.WriteValue("ErrorCalendarSeekToConditionNotSupported");
                    break;
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForAccept:
                    writer.WriteValue("ErrorCalendarIsGroupMailboxForAccept");
                    break;
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForDecline:
                    writer.WriteValue("ErrorCalendarIsGroupMailboxForDecline");
                    break;
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForTentative:
                    writer.WriteValue("ErrorCalendarIsGroupMailboxForTentative");
                    break;
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForSuppressReadReceipt:
                    writer.WriteValue("ErrorCalendarIsGroupMailboxForSuppressReadReceipt");
                    break;
                // This branch catches every value not listed above, most often an integer cast to
                // ResponseCodeType that matches no listed member. Because it throws before calling
                // the writer, no partial text reaches the output for such a value.
                default:
                    // string.Format turns the enum value into text with its ToString. For a value
                    // that matches no member, that text is the underlying number, so the message
                    // shows the number that was passed. The parameter name "value" lets callers
                    // see which argument was rejected.
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }


        /// <summary>
        /// Converts the provided <see cref="ResponseCodeType"/> value to its string representation.
        /// </summary>
        /// <param name="value">
        /// A value to convert to its string representation.
        /// </param>
        /// <returns>
        /// String representation of the specified value.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The method is called for an invalid value.
        /// </exception>
        public static string ResponseCodeToString(ResponseCodeType value)
        {
            // This switch repeats WriteResponseCode's mapping but returns the text instead of
            // writing it, so it needs no writer and has no side effects. It is a separate table,
            // so a member added to one switch and not the other converts in one method and throws
            // in the other.
            switch (value)
            {
                // Each case returns at once, so no break is needed, and no case can fall through
                // to another. Literal strings in C# are interned, so every call for the same
                // member returns the same string instance.
                case ResponseCodeType.NoError:
                    return "NoError";
                // From here on, each literal must equal the one written for the same member in
                // WriteResponseCode. For example, ErrorAccessDenied must give "ErrorAccessDenied"
                // in both methods, or text produced one way would not compare equal to text
                // produced the other way.
                case ResponseCodeType.ErrorAccessDenied:
                    return "ErrorAccessDenied";
                case ResponseCodeType.ErrorAccessModeSpecified:
                    return "ErrorAccessModeSpecified";
                case ResponseCodeType.ErrorAccountDisabled:
                    return "ErrorAccountDisabled";
                case ResponseCodeType.ErrorAddDelegatesFailed:
                    return "ErrorAddDelegatesFailed";
                case ResponseCodeType.ErrorAddressSpaceNotFound:
                    return "ErrorAddressSpaceNotFound";
                // The "AD" capitals are kept here as well, matching the literal in
                // WriteResponseCode.
                case ResponseCodeType.ErrorADOperation:
                    return "ErrorADOperation";
                case ResponseCodeType.ErrorADSessionFilter:
                    return "ErrorADSessionFilter";
                case ResponseCodeType.ErrorADUnavailable:
                    return "ErrorADUnavailable";
                case ResponseCodeType.ErrorAutoDiscoverFailed:
                    return "ErrorAutoDiscoverFailed";
                case ResponseCodeType.ErrorAffectedTaskOccurrencesRequired:
                    return "ErrorAffectedTaskOccurrencesRequired";
                case ResponseCodeType.ErrorAttachmentNestLevelLimitExceeded:
                    return "ErrorAttachmentNestLevelLimitExceeded";
                case ResponseCodeType.ErrorAttachmentSizeLimitExceeded:
                    return "ErrorAttachmentSizeLimitExceeded";
                case ResponseCodeType.ErrorArchiveFolderPathCreation:
                    return "ErrorArchiveFolderPathCreation";
                case ResponseCodeType.ErrorArchiveMailboxNotEnabled:
                    return "ErrorArchiveMailboxNotEnabled";
                case ResponseCodeType.ErrorArchiveMailboxServiceDiscoveryFailed:
                    return "ErrorArchiveMailboxServiceDiscoveryFailed";
                case ResponseCodeType.ErrorAvailabilityConfigNotFound:
                    return "ErrorAvailabilityConfigNotFound";
                case ResponseCodeType.ErrorBatchProcessingStopped:
                    return "ErrorBatchProcessingStopped";
                case ResponseCodeType.ErrorCalendarCannotMoveOrCopyOccurrence:
                    return "ErrorCalendarCannotMoveOrCopyOccurrence";
                case ResponseCodeType.ErrorCalendarCannotUpdateDeletedItem:
                    return "ErrorCalendarCannotUpdateDeletedItem";
                case ResponseCodeType.ErrorCalendarCannotUseIdForOccurrenceId:
                    return "ErrorCalendarCannotUseIdForOccurrenceId";
                case ResponseCodeType.ErrorCalendarCannotUseIdForRecurringMasterId:
                    return "ErrorCalendarCannotUseIdForRecurringMasterId";
                case ResponseCodeType.ErrorCalendarDurationIsTooLong:
                    return "ErrorCalendarDurationIsTooLong";
                case ResponseCodeType.ErrorCalendarEndDateIsEarlierThanStartDate:
                    return "ErrorCalendarEndDateIsEarlierThanStartDate";
                case ResponseCodeType.ErrorCalendarFolderIsInvalidForCalendarView:
                    return "ErrorCalendarFolderIsInvalidForCalendarView";
                case ResponseCodeType.ErrorCalendarInvalidAttributeValue:
                    return "ErrorCalendarInvalidAttributeValue";
                case ResponseCodeType.ErrorCalendarInvalidDayForTimeChangePattern:
                    return "ErrorCalendarInvalidDayForTimeChangePattern";
                case ResponseCodeType.ErrorCalendarInvalidDayForWeeklyRecurrence:
                    return "ErrorCalendarInvalidDayForWeeklyRecurrence";
                case ResponseCodeType.ErrorCalendarInvalidPropertyState:
                    return "ErrorCalendarInvalidPropertyState";
                case ResponseCodeType.ErrorCalendarInvalidPropertyValue:
                    return "ErrorCalendarInvalidPropertyValue";
                case ResponseCodeType.ErrorCalendarInvalidRecurrence:
                    return "ErrorCalendarInvalidRecurrence";
                case ResponseCodeType.ErrorCalendarInvalidTimeZone:
                    return "ErrorCalendarInvalidTimeZone";
                // The four-variant Cancelled, Delegated and Organizer groups are repeated here
                // member for member. A variant missing from this switch makes only this method
                // throw for it.
                case ResponseCodeType.ErrorCalendarIsCancelledForAccept:
                    return "ErrorCalendarIsCancelledForAccept";
                case ResponseCodeType.ErrorCalendarIsCancelledForDecline:
                    return "ErrorCalendarIsCancelledForDecline";
                case ResponseCodeType.ErrorCalendarIsCancelledForRemove:
                    return "ErrorCalendarIsCancelledForRemove";
                case ResponseCodeType.ErrorCalendarIsCancelledForTentative:
                    return "ErrorCalendarIsCancelledForTentative";
                case ResponseCodeType.ErrorCalendarIsDelegatedForAccept:
                    return "ErrorCalendarIsDelegatedForAccept";
                case ResponseCodeType.ErrorCalendarIsDelegatedForDecline:
                    return "ErrorCalendarIsDelegatedForDecline";
                case ResponseCodeType.ErrorCalendarIsDelegatedForRemove:
                    return "ErrorCalendarIsDelegatedForRemove";
                case ResponseCodeType.ErrorCalendarIsDelegatedForTentative:
                    return "ErrorCalendarIsDelegatedForTentative";
                case ResponseCodeType.ErrorCalendarIsNotOrganizer:
                    return "ErrorCalendarIsNotOrganizer";
                case ResponseCodeType.ErrorCalendarIsOrganizerForAccept:
                    return "ErrorCalendarIsOrganizerForAccept";
                case ResponseCodeType.ErrorCalendarIsOrganizerForDecline:
                    return "ErrorCalendarIsOrganizerForDecline";
                case ResponseCodeType.ErrorCalendarIsOrganizerForRemove:
                    return "ErrorCalendarIsOrganizerForRemove";
                case ResponseCodeType.ErrorCalendarIsOrganizerForTentative:
                    return "ErrorCalendarIsOrganizerForTentative";
                case ResponseCodeType.ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange:
                    return "ErrorCalendarOccurrenceIndexIsOutOfRecurrenceRange";
                case ResponseCodeType.ErrorCalendarOccurrenceIsDeletedFromRecurrence:
                    return "ErrorCalendarOccurrenceIsDeletedFromRecurrence";
                case ResponseCodeType.ErrorCalendarOutOfRange:
                    return "ErrorCalendarOutOfRange";
                case ResponseCodeType.ErrorCalendarMeetingRequestIsOutOfDate:
                    return "ErrorCalendarMeetingRequestIsOutOfDate";
                case ResponseCodeType.ErrorCalendarViewRangeTooBig:
                    return "ErrorCalendarViewRangeTooBig";
                case ResponseCodeType.ErrorCallerIsInvalidADAccount:
                    return "ErrorCallerIsInvalidADAccount";
                // As in WriteResponseCode, the trailing word Exception is only part of the
                // returned text. Nothing is thrown for this member.
                case ResponseCodeType.ErrorCannotArchiveCalendarContactTaskFolderException:
                    return "ErrorCannotArchiveCalendarContactTaskFolderException";
                case ResponseCodeType.ErrorCannotArchiveItemsInPublicFolders:
                    return "ErrorCannotArchiveItemsInPublicFolders";
                case ResponseCodeType.ErrorCannotArchiveItemsInArchiveMailbox:
                    return "ErrorCannotArchiveItemsInArchiveMailbox";
                case ResponseCodeType.ErrorCannotCreateCalendarItemInNonCalendarFolder:
                    return "ErrorCannotCreateCalendarItemInNonCalendarFolder";
                case ResponseCodeType.ErrorCannotCreateContactInNonContactFolder:
                    return "ErrorCannotCreateContactInNonContactFolder";
                case ResponseCodeType.ErrorCannotCreatePostItemInNonMailFolder:
                    return "ErrorCannotCreatePostItemInNonMailFolder";
                case ResponseCodeType.ErrorCannotCreateTaskInNonTaskFolder:
                    return "ErrorCannotCreateTaskInNonTaskFolder";
                case ResponseCodeType.ErrorCannotDeleteObject:
                    return "ErrorCannotDeleteObject";
                case ResponseCodeType.ErrorCannotDisableMandatoryExtension:
                    return "ErrorCannotDisableMandatoryExtension";
                case ResponseCodeType.ErrorCannotGetSourceFolderPath:
                    return "ErrorCannotGetSourceFolderPath";
                case ResponseCodeType.ErrorCannotGetExternalEcpUrl:
                    return "ErrorCannotGetExternalEcpUrl";
                case ResponseCodeType.ErrorCannotOpenFileAttachment:
                    return "ErrorCannotOpenFileAttachment";
                case ResponseCodeType.ErrorCannotDeleteTaskOccurrence:
                    return "ErrorCannotDeleteTaskOccurrence";
                case ResponseCodeType.ErrorCannotEmptyFolder:
                    return "ErrorCannotEmptyFolder";
                case ResponseCodeType.ErrorCannotSetCalendarPermissionOnNonCalendarFolder:
                    return "ErrorCannotSetCalendarPermissionOnNonCalendarFolder";
                case ResponseCodeType.ErrorCannotSetNonCalendarPermissionOnCalendarFolder:
                    return "ErrorCannotSetNonCalendarPermissionOnCalendarFolder";
                case ResponseCodeType.ErrorCannotSetPermissionUnknownEntries:
                    return "ErrorCannotSetPermissionUnknownEntries";
                case ResponseCodeType.ErrorCannotSpecifySearchFolderAsSourceFolder:
                    return "ErrorCannotSpecifySearchFolderAsSourceFolder";
                case ResponseCodeType.ErrorCannotUseFolderIdForItemId:
                    return "ErrorCannotUseFolderIdForItemId";
                case ResponseCodeType.ErrorCannotUseItemIdForFolderId:
                    return "ErrorCannotUseItemIdForFolderId";
                case ResponseCodeType.ErrorChangeKeyRequired:
                    return "ErrorChangeKeyRequired";
                case ResponseCodeType.ErrorChangeKeyRequiredForWriteOperations:
                    return "ErrorChangeKeyRequiredForWriteOperations";
                case ResponseCodeType.ErrorClientDisconnected:
                    return "ErrorClientDisconnected";
                case ResponseCodeType.ErrorClientIntentInvalidStateDefinition:
                    return "ErrorClientIntentInvalidStateDefinition";
                case ResponseCodeType.ErrorClientIntentNotFound:
                    return "ErrorClientIntentNotFound";
                case ResponseCodeType.ErrorConnectionFailed:
                    return "ErrorConnectionFailed";
                case ResponseCodeType.ErrorContainsFilterWrongType:
                    return "ErrorContainsFilterWrongType";
                case ResponseCodeType.ErrorContentConversionFailed:
                    return "ErrorContentConversionFailed";
                case ResponseCodeType.ErrorContentIndexingNotEnabled:
                    return "ErrorContentIndexingNotEnabled";
                case ResponseCodeType.ErrorCorruptData:
                    return "ErrorCorruptData";
                case ResponseCodeType.ErrorCreateItemAccessDenied:
                    return "ErrorCreateItemAccessDenied";
                case ResponseCodeType.ErrorCreateManagedFolderPartialCompletion:
                    return "ErrorCreateManagedFolderPartialCompletion";
                case ResponseCodeType.ErrorCreateSubfolderAccessDenied:
                    return "ErrorCreateSubfolderAccessDenied";
                case ResponseCodeType.ErrorCrossMailboxMoveCopy:
                    return "ErrorCrossMailboxMoveCopy";
                case ResponseCodeType.ErrorCrossSiteRequest:
                    return "ErrorCrossSiteRequest";
                case ResponseCodeType.ErrorDataSizeLimitExceeded:
                    return "ErrorDataSizeLimitExceeded";
                case ResponseCodeType.ErrorDataSourceOperation:
                    return "ErrorDataSourceOperation";
                case ResponseCodeType.ErrorDelegateAlreadyExists:
                    return "ErrorDelegateAlreadyExists";
                case ResponseCodeType.ErrorDelegateCannotAddOwner:
                    return "ErrorDelegateCannotAddOwner";
                case ResponseCodeType.ErrorDelegateMissingConfiguration:
                    return "ErrorDelegateMissingConfiguration";
                case ResponseCodeType.ErrorDelegateNoUser:
                    return "ErrorDelegateNoUser";
                case ResponseCodeType.ErrorDelegateValidationFailed:
                    return "ErrorDelegateValidationFailed";
                case ResponseCodeType.ErrorDeleteDistinguishedFolder:
                    return "ErrorDeleteDistinguishedFolder";
                case ResponseCodeType.ErrorDeleteItemsFailed:
                    return "ErrorDeleteItemsFailed";
                case ResponseCodeType.ErrorDeleteUnifiedMessagingPromptFailed:
                    return "ErrorDeleteUnifiedMessagingPromptFailed";
                case ResponseCodeType.ErrorDistinguishedUserNotSupported:
                    return "ErrorDistinguishedUserNotSupported";
                case ResponseCodeType.ErrorDistributionListMemberNotExist:
                    return "ErrorDistributionListMemberNotExist";
                case ResponseCodeType.ErrorDuplicateInputFolderNames:
                    return "ErrorDuplicateInputFolderNames";
                case ResponseCodeType.ErrorDuplicateUserIdsSpecified:
                    return "ErrorDuplicateUserIdsSpecified";
                case ResponseCodeType.ErrorEmailAddressMismatch:
                    return "ErrorEmailAddressMismatch";
                case ResponseCodeType.ErrorEventNotFound:
                    return "ErrorEventNotFound";
                case ResponseCodeType.ErrorExceededConnectionCount:
                    return "ErrorExceededConnectionCount";
                case ResponseCodeType.ErrorExceededSubscriptionCount:
                    return "ErrorExceededSubscriptionCount";
                case ResponseCodeType.ErrorExceededFindCountLimit:
                    return "ErrorExceededFindCountLimit";
                case ResponseCodeType.ErrorExpiredSubscription:
                    return "ErrorExpiredSubscription";
                case ResponseCodeType.ErrorExtensionNotFound:
                    return "ErrorExtensionNotFound";
                case ResponseCodeType.ErrorFolderCorrupt:
                    return "ErrorFolderCorrupt";
                case ResponseCodeType.ErrorFolderNotFound:
                    return "ErrorFolderNotFound";
                // This literal must stay identical to the one at the same member in
                // WriteResponseCode, spelling included, so both methods produce the same text.
                case ResponseCodeType.ErrorFolderPropertRequestFailed:
                    return "ErrorFolderPropertRequestFailed";
                case ResponseCodeType.ErrorFolderSave:
                    return "ErrorFolderSave";
                case ResponseCodeType.ErrorFolderSaveFailed:
                    return "ErrorFolderSaveFailed";
                case ResponseCodeType.ErrorFolderSavePropertyError:
                    return "ErrorFolderSavePropertyError";
                case ResponseCodeType.ErrorFolderExists:
                    return "ErrorFolderExists";
                case ResponseCodeType.ErrorFreeBusyGenerationFailed:
                    return "ErrorFreeBusyGenerationFailed";
                case ResponseCodeType.ErrorGetServerSecurityDescriptorFailed:
                    return "ErrorGetServerSecurityDescriptorFailed";
                case ResponseCodeType.ErrorImContactLimitReached:
                    return "ErrorImContactLimitReached";
                case ResponseCodeType.ErrorImGroupDisplayNameAlreadyExists:
                    return "ErrorImGroupDisplayNameAlreadyExists";
                case ResponseCodeType.ErrorImGroupLimitReached:
                    return "ErrorImGroupLimitReached";
                case ResponseCodeType.ErrorImpersonateUserDenied:
                    return "ErrorImpersonateUserDenied";
                case ResponseCodeType.ErrorImpersonationDenied:
                    return "ErrorImpersonationDenied";
                case ResponseCodeType.ErrorImpersonationFailed:
                    return "ErrorImpersonationFailed";
                case ResponseCodeType.ErrorIncorrectSchemaVersion:
                    return "ErrorIncorrectSchemaVersion";
                case ResponseCodeType.ErrorIncorrectUpdatePropertyCount:
                    return "ErrorIncorrectUpdatePropertyCount";
                case ResponseCodeType.ErrorIndividualMailboxLimitReached:
                    return "ErrorIndividualMailboxLimitReached";
                case ResponseCodeType.ErrorInsufficientResources:
                    return "ErrorInsufficientResources";
                case ResponseCodeType.ErrorInternalServerError:
                    return "ErrorInternalServerError";
                case ResponseCodeType.ErrorInternalServerTransientError:
                    return "ErrorInternalServerTransientError";
                case ResponseCodeType.ErrorInvalidAccessLevel:
                    return "ErrorInvalidAccessLevel";
                case ResponseCodeType.ErrorInvalidArgument:
                    return "ErrorInvalidArgument";
                case ResponseCodeType.ErrorInvalidAttachmentId:
                    return "ErrorInvalidAttachmentId";
                case ResponseCodeType.ErrorInvalidAttachmentSubfilter:
                    return "ErrorInvalidAttachmentSubfilter";
                case ResponseCodeType.ErrorInvalidAttachmentSubfilterTextFilter:
                    return "ErrorInvalidAttachmentSubfilterTextFilter";
                case ResponseCodeType.ErrorInvalidAuthorizationContext:
                    return "ErrorInvalidAuthorizationContext";
                case ResponseCodeType.ErrorInvalidChangeKey:
                    return "ErrorInvalidChangeKey";
                case ResponseCodeType.ErrorInvalidClientSecurityContext:
                    return "ErrorInvalidClientSecurityContext";
                case ResponseCodeType.ErrorInvalidCompleteDate:
                    return "ErrorInvalidCompleteDate";
                case ResponseCodeType.ErrorInvalidContactEmailAddress:
                    return "ErrorInvalidContactEmailAddress";
                case ResponseCodeType.ErrorInvalidContactEmailIndex:
                    return "ErrorInvalidContactEmailIndex";
                case ResponseCodeType.ErrorInvalidCrossForestCredentials:
                    return "ErrorInvalidCrossForestCredentials";
                case ResponseCodeType.ErrorInvalidDelegatePermission:
                    return "ErrorInvalidDelegatePermission";
                case ResponseCodeType.ErrorInvalidDelegateUserId:
                    return "ErrorInvalidDelegateUserId";
                case ResponseCodeType.ErrorInvalidExcludesRestriction:
                    return "ErrorInvalidExcludesRestriction";
                case ResponseCodeType.ErrorInvalidExpressionTypeForSubFilter:
                    return "ErrorInvalidExpressionTypeForSubFilter";
                case ResponseCodeType.ErrorInvalidExtendedProperty:
                    return "ErrorInvalidExtendedProperty";
                case ResponseCodeType.ErrorInvalidExtendedPropertyValue:
                    return "ErrorInvalidExtendedPropertyValue";
                case ResponseCodeType.ErrorInvalidFolderId:
                    return "ErrorInvalidFolderId";
                case ResponseCodeType.ErrorInvalidFolderTypeForOperation:
                    return "ErrorInvalidFolderTypeForOperation";
                case ResponseCodeType.ErrorInvalidFractionalPagingParameters:
                    return "ErrorInvalidFractionalPagingParameters";
                case ResponseCodeType.ErrorInvalidFreeBusyViewType:
                    return "ErrorInvalidFreeBusyViewType";
                // ErrorInvalidId is matched only by its own value. The more specific InvalidId
                // members below each need their own case, or they fall to the default.
                case ResponseCodeType.ErrorInvalidId:
                    return "ErrorInvalidId";
                case ResponseCodeType.ErrorInvalidIdEmpty:
                    return "ErrorInvalidIdEmpty";
                case ResponseCodeType.ErrorInvalidIdMalformed:
                    return "ErrorInvalidIdMalformed";
                case ResponseCodeType.ErrorInvalidIdMalformedEwsLegacyIdFormat:
                    return "ErrorInvalidIdMalformedEwsLegacyIdFormat";
                case ResponseCodeType.ErrorInvalidIdMonikerTooLong:
                    return "ErrorInvalidIdMonikerTooLong";
                case ResponseCodeType.ErrorInvalidIdNotAnItemAttachmentId:
                    return "ErrorInvalidIdNotAnItemAttachmentId";
                case ResponseCodeType.ErrorInvalidIdReturnedByResolveNames:
                    return "ErrorInvalidIdReturnedByResolveNames";
                case ResponseCodeType.ErrorInvalidIdStoreObjectIdTooLong:
                    return "ErrorInvalidIdStoreObjectIdTooLong";
                case ResponseCodeType.ErrorInvalidIdTooManyAttachmentLevels:
                    return "ErrorInvalidIdTooManyAttachmentLevels";
                case ResponseCodeType.ErrorInvalidIdXml:
                    return "ErrorInvalidIdXml";
                case ResponseCodeType.ErrorInvalidImContactId:
                    return "ErrorInvalidImContactId";
                case ResponseCodeType.ErrorInvalidImDistributionGroupSmtpAddress:
                    return "ErrorInvalidImDistributionGroupSmtpAddress";
                case ResponseCodeType.ErrorInvalidImGroupId:
                    return "ErrorInvalidImGroupId";
                case ResponseCodeType.ErrorInvalidIndexedPagingParameters:
                    return "ErrorInvalidIndexedPagingParameters";
                case ResponseCodeType.ErrorInvalidInternetHeaderChildNodes:
                    return "ErrorInvalidInternetHeaderChildNodes";
                case ResponseCodeType.ErrorInvalidItemForOperationArchiveItem:
                    return "ErrorInvalidItemForOperationArchiveItem";
                case ResponseCodeType.ErrorInvalidItemForOperationCreateItemAttachment:
                    return "ErrorInvalidItemForOperationCreateItemAttachment";
                case ResponseCodeType.ErrorInvalidItemForOperationCreateItem:
                    return "ErrorInvalidItemForOperationCreateItem";
                case ResponseCodeType.ErrorInvalidItemForOperationAcceptItem:
                    return "ErrorInvalidItemForOperationAcceptItem";
                case ResponseCodeType.ErrorInvalidItemForOperationDeclineItem:
                    return "ErrorInvalidItemForOperationDeclineItem";
                case ResponseCodeType.ErrorInvalidItemForOperationCancelItem:
                    return "ErrorInvalidItemForOperationCancelItem";
                case ResponseCodeType.ErrorInvalidItemForOperationExpandDL:
                    return "ErrorInvalidItemForOperationExpandDL";
                case ResponseCodeType.ErrorInvalidItemForOperationRemoveItem:
                    return "ErrorInvalidItemForOperationRemoveItem";
                case ResponseCodeType.ErrorInvalidItemForOperationSendItem:
                    return "ErrorInvalidItemForOperationSendItem";
                case ResponseCodeType.ErrorInvalidItemForOperationTentative:
                    return "ErrorInvalidItemForOperationTentative";
                case ResponseCodeType.ErrorInvalidLogonType:
                    return "ErrorInvalidLogonType";
                case ResponseCodeType.ErrorInvalidMailbox:
                    return "ErrorInvalidMailbox";
                case ResponseCodeType.ErrorInvalidManagedFolderProperty:
                    return "ErrorInvalidManagedFolderProperty";
                case ResponseCodeType.ErrorInvalidManagedFolderQuota:
                    return "ErrorInvalidManagedFolderQuota";
                case ResponseCodeType.ErrorInvalidManagedFolderSize:
                    return "ErrorInvalidManagedFolderSize";
                case ResponseCodeType.ErrorInvalidMergedFreeBusyInterval:
                    return "ErrorInvalidMergedFreeBusyInterval";
                case ResponseCodeType.ErrorInvalidNameForNameResolution:
                    return "ErrorInvalidNameForNameResolution";
                case ResponseCodeType.ErrorInvalidOperation:
                    return "ErrorInvalidOperation";
                // Placed out of alphabetical order, as in WriteResponseCode. Constant labels make
                // the position irrelevant to the result.
                case ResponseCodeType.ErrorInvalidNetworkServiceContext:
                    return "ErrorInvalidNetworkServiceContext";
                case ResponseCodeType.ErrorInvalidOofParameter:
                    return "ErrorInvalidOofParameter";
                case ResponseCodeType.ErrorInvalidPagingMaxRows:
                    return "ErrorInvalidPagingMaxRows";
                case ResponseCodeType.ErrorInvalidParentFolder:
                    return "ErrorInvalidParentFolder";
                case ResponseCodeType.ErrorInvalidPercentCompleteValue:
                    return "ErrorInvalidPercentCompleteValue";
                case ResponseCodeType.ErrorInvalidPermissionSettings:
                    return "ErrorInvalidPermissionSettings";
                case ResponseCodeType.ErrorInvalidPhoneCallId:
                    return "ErrorInvalidPhoneCallId";
                case ResponseCodeType.ErrorInvalidPhoneNumber:
                    return "ErrorInvalidPhoneNumber";
                case ResponseCodeType.ErrorInvalidUserInfo:
                    return "ErrorInvalidUserInfo";
                case ResponseCodeType.ErrorInvalidPropertyAppend:
                    return "ErrorInvalidPropertyAppend";
                case ResponseCodeType.ErrorInvalidPropertyDelete:
                    return "ErrorInvalidPropertyDelete";
                case ResponseCodeType.ErrorInvalidPropertyForExists:
                    return "ErrorInvalidPropertyForExists";
                case ResponseCodeType.ErrorInvalidPropertyForOperation:
                    return "ErrorInvalidPropertyForOperation";
                case ResponseCodeType.ErrorInvalidPropertyRequest:
                    return "ErrorInvalidPropertyRequest";
                case ResponseCodeType.ErrorInvalidPropertySet:
                    return "ErrorInvalidPropertySet";
                case ResponseCodeType.ErrorInvalidPropertyUpdateSentMessage:
                    return "ErrorInvalidPropertyUpdateSentMessage";
                case ResponseCodeType.ErrorInvalidProxySecurityContext:
                    return "ErrorInvalidProxySecurityContext";
                case ResponseCodeType.ErrorInvalidPullSubscriptionId:
                    return "ErrorInvalidPullSubscriptionId";
                case ResponseCodeType.ErrorInvalidPushSubscriptionUrl:
                    return "ErrorInvalidPushSubscriptionUrl";
                case ResponseCodeType.ErrorInvalidRecipients:
                    return "ErrorInvalidRecipients";
                case ResponseCodeType.ErrorInvalidRecipientSubfilter:
                    return "ErrorInvalidRecipientSubfilter";
                case ResponseCodeType.ErrorInvalidRecipientSubfilterComparison:
                    return "ErrorInvalidRecipientSubfilterComparison";
                case ResponseCodeType.ErrorInvalidRecipientSubfilterOrder:
                    return "ErrorInvalidRecipientSubfilterOrder";
                case ResponseCodeType.ErrorInvalidRecipientSubfilterTextFilter:
                    return "ErrorInvalidRecipientSubfilterTextFilter";
                case ResponseCodeType.ErrorInvalidReferenceItem:
                    return "ErrorInvalidReferenceItem";
                case ResponseCodeType.ErrorInvalidRequest:
                    return "ErrorInvalidRequest";
                case ResponseCodeType.ErrorInvalidRestriction:
                    return "ErrorInvalidRestriction";
                case ResponseCodeType.ErrorInvalidRetentionTagTypeMismatch:
                    return "ErrorInvalidRetentionTagTypeMismatch";
                case ResponseCodeType.ErrorInvalidRetentionTagInvisible:
                    return "ErrorInvalidRetentionTagInvisible";
                case ResponseCodeType.ErrorInvalidRetentionTagInheritance:
                    return "ErrorInvalidRetentionTagInheritance";
                case ResponseCodeType.ErrorInvalidRetentionTagIdGuid:
                    return "ErrorInvalidRetentionTagIdGuid";
                case ResponseCodeType.ErrorInvalidRoutingType:
                    return "ErrorInvalidRoutingType";
                case ResponseCodeType.ErrorInvalidScheduledOofDuration:
                    return "ErrorInvalidScheduledOofDuration";
                case ResponseCodeType.ErrorInvalidSchemaVersionForMailboxVersion:
                    return "ErrorInvalidSchemaVersionForMailboxVersion";
                case ResponseCodeType.ErrorInvalidSecurityDescriptor:
                    return "ErrorInvalidSecurityDescriptor";
                case ResponseCodeType.ErrorInvalidSendItemSaveSettings:
                    return "ErrorInvalidSendItemSaveSettings";
                case ResponseCodeType.ErrorInvalidSerializedAccessToken:
                    return "ErrorInvalidSerializedAccessToken";
                case ResponseCodeType.ErrorInvalidServerVersion:
                    return "ErrorInvalidServerVersion";
                case ResponseCodeType.ErrorInvalidSid:
                    return "ErrorInvalidSid";
                // Returns the same mixed-case acronym text as WriteResponseCode,
                // "ErrorInvalidSIPUri".
                case ResponseCodeType.ErrorInvalidSIPUri:
                    return "ErrorInvalidSIPUri";
                case ResponseCodeType.ErrorInvalidSmtpAddress:
                    return "ErrorInvalidSmtpAddress";
                case ResponseCodeType.ErrorInvalidSubfilterType:
                    return "ErrorInvalidSubfilterType";
                case ResponseCodeType.ErrorInvalidSubfilterTypeNotAttendeeType:
                    return "ErrorInvalidSubfilterTypeNotAttendeeType";
                case ResponseCodeType.ErrorInvalidSubfilterTypeNotRecipientType:
                    return "ErrorInvalidSubfilterTypeNotRecipientType";
                case ResponseCodeType.ErrorInvalidSubscription:
                    return "ErrorInvalidSubscription";
                case ResponseCodeType.ErrorInvalidSubscriptionRequest:
                    return "ErrorInvalidSubscriptionRequest";
                case ResponseCodeType.ErrorInvalidSyncStateData:
                    return "ErrorInvalidSyncStateData";
                case ResponseCodeType.ErrorInvalidTimeInterval:
                    return "ErrorInvalidTimeInterval";
                case ResponseCodeType.ErrorInvalidUserOofSettings:
                    return "ErrorInvalidUserOofSettings";
                case ResponseCodeType.ErrorInvalidUserPrincipalName:
                    return "ErrorInvalidUserPrincipalName";
                case ResponseCodeType.ErrorInvalidUserSid:
                    return "ErrorInvalidUserSid";
                case ResponseCodeType.ErrorInvalidUserSidMissingUPN:
                    return "ErrorInvalidUserSidMissingUPN";
                case ResponseCodeType.ErrorInvalidValueForProperty:
                    return "ErrorInvalidValueForProperty";
                case ResponseCodeType.ErrorInvalidWatermark:
                    return "ErrorInvalidWatermark";
                case ResponseCodeType.ErrorIPGatewayNotFound:
                    return "ErrorIPGatewayNotFound";
                case ResponseCodeType.ErrorIrresolvableConflict:
                    return "ErrorIrresolvableConflict";
                case ResponseCodeType.ErrorItemCorrupt:
                    return "ErrorItemCorrupt";
                case ResponseCodeType.ErrorItemNotFound:
                    return "ErrorItemNotFound";
                case ResponseCodeType.ErrorItemPropertyRequestFailed:
                    return "ErrorItemPropertyRequestFailed";
                case ResponseCodeType.ErrorItemSave:
                    return "ErrorItemSave";
                case ResponseCodeType.ErrorItemSavePropertyError:
                    return "ErrorItemSavePropertyError";
                case ResponseCodeType.ErrorLegacyMailboxFreeBusyViewTypeNotMerged:
                    return "ErrorLegacyMailboxFreeBusyViewTypeNotMerged";
                case ResponseCodeType.ErrorLocalServerObjectNotFound:
                    return "ErrorLocalServerObjectNotFound";
                case ResponseCodeType.ErrorLogonAsNetworkServiceFailed:
                    return "ErrorLogonAsNetworkServiceFailed";
                case ResponseCodeType.ErrorMailboxConfiguration:
                    return "ErrorMailboxConfiguration";
                case ResponseCodeType.ErrorMailboxDataArrayEmpty:
                    return "ErrorMailboxDataArrayEmpty";
                case ResponseCodeType.ErrorMailboxDataArrayTooBig:
                    return "ErrorMailboxDataArrayTooBig";
                case ResponseCodeType.ErrorMailboxHoldNotFound:
                    return "ErrorMailboxHoldNotFound";
                case ResponseCodeType.ErrorMailboxLogonFailed:
                    return "ErrorMailboxLogonFailed";
                case ResponseCodeType.ErrorMailboxMoveInProgress:
                    return "ErrorMailboxMoveInProgress";
                case ResponseCodeType.ErrorMailboxStoreUnavailable:
                    return "ErrorMailboxStoreUnavailable";
                case ResponseCodeType.ErrorMailRecipientNotFound:
                    return "ErrorMailRecipientNotFound";
                case ResponseCodeType.ErrorMailTipsDisabled:
                    return "ErrorMailTipsDisabled";
                case ResponseCodeType.ErrorManagedFolderAlreadyExists:
                    return "ErrorManagedFolderAlreadyExists";
                case ResponseCodeType.ErrorManagedFolderNotFound:
                    return "ErrorManagedFolderNotFound";
                case ResponseCodeType.ErrorManagedFoldersRootFailure:
                    return "ErrorManagedFoldersRootFailure";
                case ResponseCodeType.ErrorMeetingSuggestionGenerationFailed:
                    return "ErrorMeetingSuggestionGenerationFailed";
                case ResponseCodeType.ErrorMessageDispositionRequired:
                    return "ErrorMessageDispositionRequired";
                case ResponseCodeType.ErrorMessageSizeExceeded:
                    return "ErrorMessageSizeExceeded";
                case ResponseCodeType.ErrorMimeContentConversionFailed:
                    return "ErrorMimeContentConversionFailed";
                case ResponseCodeType.ErrorMimeContentInvalid:
                    return "ErrorMimeContentInvalid";
                case ResponseCodeType.ErrorMimeContentInvalidBase64String:
                    return "ErrorMimeContentInvalidBase64String";
                case ResponseCodeType.ErrorMissingArgument:
                    return "ErrorMissingArgument";
                case ResponseCodeType.ErrorMissingEmailAddress:
                    return "ErrorMissingEmailAddress";
                case ResponseCodeType.ErrorMissingEmailAddressForManagedFolder:
                    return "ErrorMissingEmailAddressForManagedFolder";
                case ResponseCodeType.ErrorMissingInformationEmailAddress:
                    return "ErrorMissingInformationEmailAddress";
                case ResponseCodeType.ErrorMissingInformationReferenceItemId:
                    return "ErrorMissingInformationReferenceItemId";
                case ResponseCodeType.ErrorMissingItemForCreateItemAttachment:
                    return "ErrorMissingItemForCreateItemAttachment";
                case ResponseCodeType.ErrorMissingManagedFolderId:
                    return "ErrorMissingManagedFolderId";
                case ResponseCodeType.ErrorMissingRecipients:
                    return "ErrorMissingRecipients";
                case ResponseCodeType.ErrorMissingUserIdInformation:
                    return "ErrorMissingUserIdInformation";
                case ResponseCodeType.ErrorMoreThanOneAccessModeSpecified:
                    return "ErrorMoreThanOneAccessModeSpecified";
                case ResponseCodeType.ErrorMoveCopyFailed:
                    return "ErrorMoveCopyFailed";
                case ResponseCodeType.ErrorMoveDistinguishedFolder:
                    return "ErrorMoveDistinguishedFolder";
                case ResponseCodeType.ErrorMultiLegacyMailboxAccess:
                    return "ErrorMultiLegacyMailboxAccess";
                case ResponseCodeType.ErrorNameResolutionMultipleResults:
                    return "ErrorNameResolutionMultipleResults";
                case ResponseCodeType.ErrorNameResolutionNoMailbox:
                    return "ErrorNameResolutionNoMailbox";
                case ResponseCodeType.ErrorNameResolutionNoResults:
                    return "ErrorNameResolutionNoResults";
                // The "CAS" literals here must match the four CAS cases in WriteResponseCode
                // exactly.
                case ResponseCodeType.ErrorNoApplicableProxyCASServersAvailable:
                    return "ErrorNoApplicableProxyCASServersAvailable";
                case ResponseCodeType.ErrorNoCalendar:
                    return "ErrorNoCalendar";
                case ResponseCodeType.ErrorNoDestinationCASDueToKerberosRequirements:
                    return "ErrorNoDestinationCASDueToKerberosRequirements";
                case ResponseCodeType.ErrorNoDestinationCASDueToSSLRequirements:
                    return "ErrorNoDestinationCASDueToSSLRequirements";
                case ResponseCodeType.ErrorNoDestinationCASDueToVersionMismatch:
                    return "ErrorNoDestinationCASDueToVersionMismatch";
                case ResponseCodeType.ErrorNoFolderClassOverride:
                    return "ErrorNoFolderClassOverride";
                case ResponseCodeType.ErrorNoFreeBusyAccess:
                    return "ErrorNoFreeBusyAccess";
                case ResponseCodeType.ErrorNonExistentMailbox:
                    return "ErrorNonExistentMailbox";
                case ResponseCodeType.ErrorNonPrimarySmtpAddress:
                    return "ErrorNonPrimarySmtpAddress";
                case ResponseCodeType.ErrorNoPropertyTagForCustomProperties:
                    return "ErrorNoPropertyTagForCustomProperties";
                case ResponseCodeType.ErrorNoPublicFolderReplicaAvailable:
                    return "ErrorNoPublicFolderReplicaAvailable";
                case ResponseCodeType.ErrorNoPublicFolderServerAvailable:
                    return "ErrorNoPublicFolderServerAvailable";
                case ResponseCodeType.ErrorNoRespondingCASInDestinationSite:
                    return "ErrorNoRespondingCASInDestinationSite";
                case ResponseCodeType.ErrorNotDelegate:
                    return "ErrorNotDelegate";
                case ResponseCodeType.ErrorNotEnoughMemory:
                    return "ErrorNotEnoughMemory";
                case ResponseCodeType.ErrorObjectTypeChanged:
                    return "ErrorObjectTypeChanged";
                case ResponseCodeType.ErrorOccurrenceCrossingBoundary:
                    return "ErrorOccurrenceCrossingBoundary";
                case ResponseCodeType.ErrorOccurrenceTimeSpanTooBig:
                    return "ErrorOccurrenceTimeSpanTooBig";
                case ResponseCodeType.ErrorOperationNotAllowedWithPublicFolderRoot:
                    return "ErrorOperationNotAllowedWithPublicFolderRoot";
                case ResponseCodeType.ErrorParentFolderIdRequired:
                    return "ErrorParentFolderIdRequired";
                case ResponseCodeType.ErrorParentFolderNotFound:
                    return "ErrorParentFolderNotFound";
                case ResponseCodeType.ErrorPasswordChangeRequired:
                    return "ErrorPasswordChangeRequired";
                case ResponseCodeType.ErrorPasswordExpired:
                    return "ErrorPasswordExpired";
                case ResponseCodeType.ErrorPhoneNumberNotDialable:
                    return "ErrorPhoneNumberNotDialable";
                case ResponseCodeType.ErrorPropertyUpdate:
                    return "ErrorPropertyUpdate";
                case ResponseCodeType.ErrorPromptPublishingOperationFailed:
                    return "ErrorPromptPublishingOperationFailed";
                case ResponseCodeType.ErrorPropertyValidationFailure:
                    return "ErrorPropertyValidationFailure";
                case ResponseCodeType.ErrorProxiedSubscriptionCallFailure:
                    return "ErrorProxiedSubscriptionCallFailure";
                case ResponseCodeType.ErrorProxyCallFailed:
                    return "ErrorProxyCallFailed";
                case ResponseCodeType.ErrorProxyGroupSidLimitExceeded:
                    return "ErrorProxyGroupSidLimitExceeded";
                case ResponseCodeType.ErrorProxyRequestNotAllowed:
                    return "ErrorProxyRequestNotAllowed";
                case ResponseCodeType.ErrorProxyRequestProcessingFailed:
                    return "ErrorProxyRequestProcessingFailed";
                case ResponseCodeType.ErrorProxyServiceDiscoveryFailed:
                    return "ErrorProxyServiceDiscoveryFailed";
                case ResponseCodeType.ErrorProxyTokenExpired:
                    return "ErrorProxyTokenExpired";
                case ResponseCodeType.ErrorPublicFolderMailboxDiscoveryFailed:
                    return "ErrorPublicFolderMailboxDiscoveryFailed";
                case ResponseCodeType.ErrorPublicFolderOperationFailed:
                    return "ErrorPublicFolderOperationFailed";
                case ResponseCodeType.ErrorPublicFolderRequestProcessingFailed:
                    return "ErrorPublicFolderRequestProcessingFailed";
                case ResponseCodeType.ErrorPublicFolderServerNotFound:
                    return "ErrorPublicFolderServerNotFound";
                case ResponseCodeType.ErrorPublicFolderSyncException:
                    return "ErrorPublicFolderSyncException";
                case ResponseCodeType.ErrorQueryFilterTooLong:
                    return "ErrorQueryFilterTooLong";
                case ResponseCodeType.ErrorQuotaExceeded:
                    return "ErrorQuotaExceeded";
                case ResponseCodeType.ErrorReadEventsFailed:
                    return "ErrorReadEventsFailed";
                case ResponseCodeType.ErrorReadReceiptNotPending:
                    return "ErrorReadReceiptNotPending";
                case ResponseCodeType.ErrorRecurrenceEndDateTooBig:
                    return "ErrorRecurrenceEndDateTooBig";
                case ResponseCodeType.ErrorRecurrenceHasNoOccurrence:
                    return "ErrorRecurrenceHasNoOccurrence";
                case ResponseCodeType.ErrorRemoveDelegatesFailed:
                    return "ErrorRemoveDelegatesFailed";
                case ResponseCodeType.ErrorRequestAborted:
                    return "ErrorRequestAborted";
                case ResponseCodeType.ErrorRequestStreamTooBig:
                    return "ErrorRequestStreamTooBig";
                case ResponseCodeType.ErrorRequiredPropertyMissing:
                    return "ErrorRequiredPropertyMissing";
                case ResponseCodeType.ErrorResolveNamesInvalidFolderType:
                    return "ErrorResolveNamesInvalidFolderType";
                case ResponseCodeType.ErrorResolveNamesOnlyOneContactsFolderAllowed:
                    return "ErrorResolveNamesOnlyOneContactsFolderAllowed";
                case ResponseCodeType.ErrorResponseSchemaValidation:
                    return "ErrorResponseSchemaValidation";
                case ResponseCodeType.ErrorRestrictionTooLong:
                    return "ErrorRestrictionTooLong";
                case ResponseCodeType.ErrorRestrictionTooComplex:
                    return "ErrorRestrictionTooComplex";
                case ResponseCodeType.ErrorResultSetTooBig:
                    return "ErrorResultSetTooBig";
                // This member sits among the R cases here too. When comparing the two switches for
                // completeness, look members up by name rather than by position.
                case ResponseCodeType.ErrorInvalidExchangeImpersonationHeaderData:
                    return "ErrorInvalidExchangeImpersonationHeaderData";
                case ResponseCodeType.ErrorSavedItemFolderNotFound:
                    return "ErrorSavedItemFolderNotFound";
                case ResponseCodeType.ErrorSchemaValidation:
                    return "ErrorSchemaValidation";
                case ResponseCodeType.ErrorSearchFolderNotInitialized:
                    return "ErrorSearchFolderNotInitialized";
                case ResponseCodeType.ErrorSendAsDenied:
                    return "ErrorSendAsDenied";
                case ResponseCodeType.ErrorSendMeetingCancellationsRequired:
                    return "ErrorSendMeetingCancellationsRequired";
                case ResponseCodeType.ErrorSendMeetingInvitationsOrCancellationsRequired:
                    return "ErrorSendMeetingInvitationsOrCancellationsRequired";
                case ResponseCodeType.ErrorSendMeetingInvitationsRequired:
                    return "ErrorSendMeetingInvitationsRequired";
                case ResponseCodeType.ErrorSentMeetingRequestUpdate:
                    return "ErrorSentMeetingRequestUpdate";
                case ResponseCodeType.ErrorSentTaskRequestUpdate:
                    return "ErrorSentTaskRequestUpdate";
                case ResponseCodeType.ErrorServerBusy:
                    return "ErrorServerBusy";
                case ResponseCodeType.ErrorServiceDiscoveryFailed:
                    return "ErrorServiceDiscoveryFailed";
                case ResponseCodeType.ErrorStaleObject:
                    return "ErrorStaleObject";
                case ResponseCodeType.ErrorSubmissionQuotaExceeded:
                    return "ErrorSubmissionQuotaExceeded";
                case ResponseCodeType.ErrorSubscriptionAccessDenied:
                    return "ErrorSubscriptionAccessDenied";
                case ResponseCodeType.ErrorSubscriptionDelegateAccessNotSupported:
                    return "ErrorSubscriptionDelegateAccessNotSupported";
                case ResponseCodeType.ErrorSubscriptionNotFound:
                    return "ErrorSubscriptionNotFound";
                case ResponseCodeType.ErrorSubscriptionUnsubscribed:
                    return "ErrorSubscriptionUnsubscribed";
                case ResponseCodeType.ErrorSyncFolderNotFound:
                    return "ErrorSyncFolderNotFound";
                case ResponseCodeType.ErrorTeamMailboxNotFound:
                    return "ErrorTeamMailboxNotFound";
                case ResponseCodeType.ErrorTeamMailboxNotLinkedToSharePoint:
                    return "ErrorTeamMailboxNotLinkedToSharePoint";
                case ResponseCodeType.ErrorTeamMailboxUrlValidationFailed:
                    return "ErrorTeamMailboxUrlValidationFailed";
                case ResponseCodeType.ErrorTeamMailboxNotAuthorizedOwner:
                    return "ErrorTeamMailboxNotAuthorizedOwner";
                case ResponseCodeType.ErrorTeamMailboxActiveToPendingDelete:
                    return "ErrorTeamMailboxActiveToPendingDelete";
                case ResponseCodeType.ErrorTeamMailboxFailedSendingNotifications:
                    return "ErrorTeamMailboxFailedSendingNotifications";
                case ResponseCodeType.ErrorTeamMailboxErrorUnknown:
                    return "ErrorTeamMailboxErrorUnknown";
                case ResponseCodeType.ErrorTimeIntervalTooBig:
                    return "ErrorTimeIntervalTooBig";
                case ResponseCodeType.ErrorTimeoutExpired:
                    return "ErrorTimeoutExpired";
                case ResponseCodeType.ErrorTimeZone:
                    return "ErrorTimeZone";
                case ResponseCodeType.ErrorToFolderNotFound:
                    return "ErrorToFolderNotFound";
                case ResponseCodeType.ErrorTokenSerializationDenied:
                    return "ErrorTokenSerializationDenied";
                case ResponseCodeType.ErrorTooManyObjectsOpened:
                    return "ErrorTooManyObjectsOpened";
                case ResponseCodeType.ErrorUpdatePropertyMismatch:
                    return "ErrorUpdatePropertyMismatch";
                case ResponseCodeType.ErrorUnifiedMessagingDialPlanNotFound:
                    return "ErrorUnifiedMessagingDialPlanNotFound";
                case ResponseCodeType.ErrorUnifiedMessagingReportDataNotFound:
                    return "ErrorUnifiedMessagingReportDataNotFound";
                case ResponseCodeType.ErrorUnifiedMessagingPromptNotFound:
                    return "ErrorUnifiedMessagingPromptNotFound";
                case ResponseCodeType.ErrorUnifiedMessagingRequestFailed:
                    return "ErrorUnifiedMessagingRequestFailed";
                case ResponseCodeType.ErrorUnifiedMessagingServerNotFound:
                    return "ErrorUnifiedMessagingServerNotFound";
                case ResponseCodeType.ErrorUnableToGetUserOofSettings:
                    return "ErrorUnableToGetUserOofSettings";
                case ResponseCodeType.ErrorUnableToRemoveImContactFromGroup:
                    return "ErrorUnableToRemoveImContactFromGroup";
                case ResponseCodeType.ErrorUnsupportedSubFilter:
                    return "ErrorUnsupportedSubFilter";
                case ResponseCodeType.ErrorUnsupportedCulture:
                    return "ErrorUnsupportedCulture";
                case ResponseCodeType.ErrorUnsupportedMapiPropertyType:
                    return "ErrorUnsupportedMapiPropertyType";
                case ResponseCodeType.ErrorUnsupportedMimeConversion:
                    return "ErrorUnsupportedMimeConversion";
                case ResponseCodeType.ErrorUnsupportedPathForQuery:
                    return "ErrorUnsupportedPathForQuery";
                case ResponseCodeType.ErrorUnsupportedPathForSortGroup:
                    return "ErrorUnsupportedPathForSortGroup";
                case ResponseCodeType.ErrorUnsupportedPropertyDefinition:
                    return "ErrorUnsupportedPropertyDefinition";
                case ResponseCodeType.ErrorUnsupportedQueryFilter:
                    return "ErrorUnsupportedQueryFilter";
                case ResponseCodeType.ErrorUnsupportedRecurrence:
                    return "ErrorUnsupportedRecurrence";
                case ResponseCodeType.ErrorUnsupportedTypeForConversion:
                    return "ErrorUnsupportedTypeForConversion";
                case ResponseCodeType.ErrorUpdateDelegatesFailed:
                    return "ErrorUpdateDelegatesFailed";
                case ResponseCodeType.ErrorUserNotUnifiedMessagingEnabled:
                    return "ErrorUserNotUnifiedMessagingEnabled";
                case ResponseCodeType.ErrorVoiceMailNotImplemented:
                    return "ErrorVoiceMailNotImplemented";
                case ResponseCodeType.ErrorValueOutOfRange:
                    return "ErrorValueOutOfRange";
                case ResponseCodeType.ErrorVirusDetected:
                    return "ErrorVirusDetected";
                case ResponseCodeType.ErrorVirusMessageDeleted:
                    return "ErrorVirusMessageDeleted";
                case ResponseCodeType.ErrorWebRequestInInvalidState:
                    return "ErrorWebRequestInInvalidState";
                // As in WriteResponseCode, the literal contains only letters and digits, so
                // callers can place the returned string straight into XML text without escaping
                // changing it.
                case ResponseCodeType.ErrorWin32InteropError:
                    return "ErrorWin32InteropError";
                case ResponseCodeType.ErrorWorkingHoursSaveFailed:
                    return "ErrorWorkingHoursSaveFailed";
                case ResponseCodeType.ErrorWorkingHoursXmlMalformed:
                    return "ErrorWorkingHoursXmlMalformed";
                case ResponseCodeType.ErrorWrongServerVersion:
                    return "ErrorWrongServerVersion";
                case ResponseCodeType.ErrorWrongServerVersionDelegate:
                    return "ErrorWrongServerVersionDelegate";
                case ResponseCodeType.ErrorMissingInformationSharingFolderId:
                    return "ErrorMissingInformationSharingFolderId";
                case ResponseCodeType.ErrorDuplicateSOAPHeader:
                    return "ErrorDuplicateSOAPHeader";
                case ResponseCodeType.ErrorSharingSynchronizationFailed:
                    return "ErrorSharingSynchronizationFailed";
                case ResponseCodeType.ErrorSharingNoExternalEwsAvailable:
                    return "ErrorSharingNoExternalEwsAvailable";
                case ResponseCodeType.ErrorFreeBusyDLLimitReached:
                    return "ErrorFreeBusyDLLimitReached";
                case ResponseCodeType.ErrorInvalidGetSharingFolderRequest:
                    return "ErrorInvalidGetSharingFolderRequest";
                case ResponseCodeType.ErrorNotAllowedExternalSharingByPolicy:
                    return "ErrorNotAllowedExternalSharingByPolicy";
                case ResponseCodeType.ErrorUserNotAllowedByPolicy:
                    return "ErrorUserNotAllowedByPolicy";
                case ResponseCodeType.ErrorPermissionNotAllowedByPolicy:
                    return "ErrorPermissionNotAllowedByPolicy";
                case ResponseCodeType.ErrorOrganizationNotFederated:
                    return "ErrorOrganizationNotFederated";
                case ResponseCodeType.ErrorMailboxFailover:
                    return "ErrorMailboxFailover";
                case ResponseCodeType.ErrorInvalidExternalSharingInitiator:
                    return "ErrorInvalidExternalSharingInitiator";
                case ResponseCodeType.ErrorMessageTrackingPermanentError:
                    return "ErrorMessageTrackingPermanentError";
                case ResponseCodeType.ErrorMessageTrackingTransientError:
                    return "ErrorMessageTrackingTransientError";
                case ResponseCodeType.ErrorMessageTrackingNoSuchDomain:
                    return "ErrorMessageTrackingNoSuchDomain";
                case ResponseCodeType.ErrorUserWithoutFederatedProxyAddress:
                    return "ErrorUserWithoutFederatedProxyAddress";
                case ResponseCodeType.ErrorInvalidOrganizationRelationshipForFreeBusy:
                    return "ErrorInvalidOrganizationRelationshipForFreeBusy";
                case ResponseCodeType.ErrorInvalidFederatedOrganizationId:
                    return "ErrorInvalidFederatedOrganizationId";
                case ResponseCodeType.ErrorInvalidExternalSharingSubscriber:
                    return "ErrorInvalidExternalSharingSubscriber";
                case ResponseCodeType.ErrorInvalidSharingData:
                    return "ErrorInvalidSharingData";
                case ResponseCodeType.ErrorInvalidSharingMessage:
                    return "ErrorInvalidSharingMessage";
                case ResponseCodeType.ErrorNotSupportedSharingMessage:
                    return "ErrorNotSupportedSharingMessage";
                case ResponseCodeType.ErrorApplyConversationActionFailed:
                    return "ErrorApplyConversationActionFailed";
                case ResponseCodeType.ErrorInboxRulesValidationError:
                    return "ErrorInboxRulesValidationError";
                case ResponseCodeType.ErrorOutlookRuleBlobExists:
                    return "ErrorOutlookRuleBlobExists";
                case ResponseCodeType.ErrorRulesOverQuota:
                    return "ErrorRulesOverQuota";
                case ResponseCodeType.ErrorNewEventStreamConnectionOpened:
                    return "ErrorNewEventStreamConnectionOpened";
                case ResponseCodeType.ErrorMissedNotificationEvents:
                    return "ErrorMissedNotificationEvents";
                case ResponseCodeType.ErrorDuplicateLegacyDistinguishedName:
                    return "ErrorDuplicateLegacyDistinguishedName";
                case ResponseCodeType.ErrorInvalidClientAccessTokenRequest:
                    return "ErrorInvalidClientAccessTokenRequest";
                case ResponseCodeType.ErrorNoSpeechDetected:
                    return "ErrorNoSpeechDetected";
                // Returns "ErrorUMServerUnavailable" with the acronym in capitals, the same text
                // that WriteResponseCode writes for this member.
                case ResponseCodeType.ErrorUMServerUnavailable:
                    return "ErrorUMServerUnavailable";
                case ResponseCodeType.ErrorRecipientNotFound:
                    return "ErrorRecipientNotFound";
                case ResponseCodeType.ErrorRecognizerNotInstalled:
                    return "ErrorRecognizerNotInstalled";
                case ResponseCodeType.ErrorSpeechGrammarError:
                    return "ErrorSpeechGrammarError";
                case ResponseCodeType.ErrorInvalidManagementRoleHeader:
                    return "ErrorInvalidManagementRoleHeader";
                case ResponseCodeType.ErrorLocationServicesDisabled:
                    return "ErrorLocationServicesDisabled";
                case ResponseCodeType.ErrorLocationServicesRequestTimedOut:
                    return "ErrorLocationServicesRequestTimedOut";
                case ResponseCodeType.ErrorLocationServicesRequestFailed:
                    return "ErrorLocationServicesRequestFailed";
                case ResponseCodeType.ErrorLocationServicesInvalidRequest:
                    return "ErrorLocationServicesInvalidRequest";
                case ResponseCodeType.ErrorWeatherServiceDisabled:
                    return "ErrorWeatherServiceDisabled";
                case ResponseCodeType.ErrorMailboxScopeNotAllowedWithoutQueryString:
                    return "ErrorMailboxScopeNotAllowedWithoutQueryString";
                case ResponseCodeType.ErrorArchiveMailboxSearchFailed:
                    return "ErrorArchiveMailboxSearchFailed";
                case ResponseCodeType.ErrorGetRemoteArchiveFolderFailed:
                    return "ErrorGetRemoteArchiveFolderFailed";
                case ResponseCodeType.ErrorFindRemoteArchiveFolderFailed:
                    return "ErrorFindRemoteArchiveFolderFailed";
                case ResponseCodeType.ErrorGetRemoteArchiveItemFailed:
                    return "ErrorGetRemoteArchiveItemFailed";
                case ResponseCodeType.ErrorExportRemoteArchiveItemsFailed:
                    return "ErrorExportRemoteArchiveItemsFailed";
                case ResponseCodeType.ErrorInvalidPhotoSize:
                    return "ErrorInvalidPhotoSize";
                case ResponseCodeType.ErrorSearchQueryHasTooManyKeywords:
                    return "ErrorSearchQueryHasTooManyKeywords";
                case ResponseCodeType.ErrorSearchTooManyMailboxes:
                    return "ErrorSearchTooManyMailboxes";
                case ResponseCodeType.ErrorInvalidRetentionTagNone:
                    return "ErrorInvalidRetentionTagNone";
                case ResponseCodeType.ErrorDiscoverySearchesDisabled:
                    return "ErrorDiscoverySearchesDisabled";
                // These final calendar cases match the end of WriteResponseCode's table. Any
                // member missing from both reaches each method's default and throws there.
                case ResponseCodeType.ErrorCalendarSeekToConditionNotSupported:
                    return "ErrorCalendarSeekToConditionNotSupported";
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForAccept:
                    return "ErrorCalendarIsGroupMailboxForAccept";
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForDecline:
                    return "ErrorCalendarIsGroupMailboxForDecline";
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForTentative:
                    return "ErrorCalendarIsGroupMailboxForTentative";
                case ResponseCodeType.ErrorCalendarIsGroupMailboxForSuppressReadReceipt:
                    return "ErrorCalendarIsGroupMailboxForSuppressReadReceipt";
                // This branch is reached for the same values that reach the default in
                // WriteResponseCode, as long as both switches list the same members. It throws
                // instead of returning null or an empty string, so a caller never gets a string
                // that maps to no member.
                default:
                    // The message text and parameter name are the same as in WriteResponseCode, so
                    // both conversions report an out-of-range value the same way. For an undefined
                    // value, the message includes its underlying number.
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
