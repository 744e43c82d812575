/*
 * Writes a boxed enumeration value to an XmlWriter by finding the value's exact runtime type and
 * passing the writer and the unboxed value to that type's helper Write method. WriteEnum is a
 * single static dispatcher. The caller passes a writer and any value typed as System.Enum. One
 * if/else-if chain tests the value's type against 128 enumeration types, and at most one helper
 * call runs. Nothing is kept between calls, so the code shares no state and needs no order of
 * calls. A value whose type has no branch here passes through without a helper call and without an
 * error.
 */
namespace Rebex.Exchange.Internal
{
  using System;
  using System.Xml;
  using Rebex.Exchange;
  /// <summary>
  /// Holds only the static dispatcher below and has no fields, so callers use it without creating
  /// an instance and nothing carries over from one call to the next.
  /// </summary>
  internal class XmlWriterUtils
  {
    /// <summary>
    /// Finds its helper by a linear search. Each branch compares obj.GetType() with one enum type,
    /// and the first equal one casts obj back to that type and calls that type's helper with the
    /// same writer. The method writes nothing itself, so all output comes from the chosen helper.
    /// wrt is not checked here and is handed on as given. If obj is null, the first GetType() call
    /// throws NullReferenceException before any helper runs. If obj's type matches no branch, the
    /// method returns with the writer untouched, so a new enum type must get its own branch here to
    /// be written at all.
    /// </summary>
    public static void WriteEnum(XmlWriter wrt, System.Enum obj) {
      {
        // The test is exact type equality, not an is-test, and enum types cannot derive from one
        // another, so a value matches at most one branch. The order of branches changes only how
        // many comparisons run, not which helper is picked. A value of this first type costs one
        // comparison.
        if ((obj.GetType() == typeof(DistinguishedPropertySetType))) {
          // The cast unboxes obj into its own enum type, so the helper gets a typed value instead
          // of System.Enum. The cast cannot fail, because the branch has just checked the type.
          DistinguishedPropertySetTypeHelper.Write(wrt, ((DistinguishedPropertySetType)(obj)));
        }
        else if ((obj.GetType() == typeof(AddressingType))) {
          AddressingTypeHelper.Write(wrt, ((AddressingType)(obj)));
        }
        else if ((obj.GetType() == typeof(ConferenceType))) {
          ConferenceTypeHelper.Write(wrt, ((ConferenceType)(obj)));
        }
        else if ((obj.GetType() == typeof(AsyncOperationError))) {
          AsyncOperationErrorHelper.Write(wrt, ((AsyncOperationError)(obj)));
        }
        else if ((obj.GetType() == typeof(FileAsMapping))) {
          FileAsMappingHelper.Write(wrt, ((FileAsMapping)(obj)));
        }
        else if ((obj.GetType() == typeof(ContactSource))) {
          ContactSourceHelper.Write(wrt, ((ContactSource)(obj)));
        }
        else if ((obj.GetType() == typeof(ConflictResolutionMode))) {
          // ConflictResolutionMode and ConflictResolution further down are separate types, so
          // exact comparison sends each to its own helper even though one name is a prefix of the
          // other.
          ConflictResolutionModeHelper.Write(wrt, ((ConflictResolutionMode)(obj)));
        }
        else if ((obj.GetType() == typeof(StandardUsers))) {
          // Flag combinations and numeric values outside the declared members keep the same
          // runtime type, so they still reach this branch; the helper alone decides how to write
          // them.
          StandardUsersHelper.Write(wrt, ((StandardUsers)(obj)));
        }
        else if ((obj.GetType() == typeof(ExchangeVersion))) {
          // A Nullable<ExchangeVersion> that has a value boxes to a plain ExchangeVersion and
          // matches here, but an empty one boxes to null and throws at the first GetType() call.
          // This is the ninth test, so an ExchangeVersion value costs nine comparisons.
          ExchangeVersionHelper.Write(wrt, ((ExchangeVersion)(obj)));
        }
        else if ((obj.GetType() == typeof(IndexedPageSearchScope))) {
          IndexedPageSearchScopeHelper.Write(wrt, ((IndexedPageSearchScope)(obj)));
        }
        else if ((obj.GetType() == typeof(BuddyName))) {
          BuddyNameHelper.Write(wrt, ((BuddyName)(obj)));
        }
        else if ((obj.GetType() == typeof(DecryptedFormResult))) {
          DecryptedFormResultHelper.Write(wrt, ((DecryptedFormResult)(obj)));
        }
        else if ((obj.GetType() == typeof(ConflictResolution))) {
          ConflictResolutionHelper.Write(wrt, ((ConflictResolution)(obj)));
        }
        else if ((obj.GetType() == typeof(DownloadMode))) {
          DownloadModeHelper.Write(wrt, ((DownloadMode)(obj)));
        }
        else if ((obj.GetType() == typeof(EwsRequestProperty))) {
          EwsRequestPropertyHelper.Write(wrt, ((EwsRequestProperty)(obj)));
        }
        else if ((obj.GetType() == typeof(RequestErrorSeverity))) {
          // RequestErrorSeverity and the later ResponseErrorSeverity are distinct types, and each
          // one reaches only its own helper.
          RequestErrorSeverityHelper.Write(wrt, ((RequestErrorSeverity)(obj)));
        }
        else if ((obj.GetType() == typeof(PartyReplyStatus))) {
          PartyReplyStatusHelper.Write(wrt, ((PartyReplyStatus)(obj)));
        }
        else if ((obj.GetType() == typeof(IPPhoneNumberType))) {
          IPPhoneNumberTypeHelper.Write(wrt, ((IPPhoneNumberType)(obj)));
        }
        else if ((obj.GetType() == typeof(SearchThreadSequencing))) {
          SearchThreadSequencingHelper.Write(wrt, ((SearchThreadSequencing)(obj)));
        }
        else if ((obj.GetType() == typeof(SensitivityChoicesType))) {
          SensitivityChoicesTypeHelper.Write(wrt, ((SensitivityChoicesType)(obj)));
        }
        else if ((obj.GetType() == typeof(DispatchPostLoadActionsHandlerSecurityMode))) {
          // DispatchPostLoadActionsHandlerSecurityMode and the later
          // SendPostLoadActionsHandlerSecurityMode differ only in their first word, but the exact
          // type test keeps them apart.
          DispatchPostLoadActionsHandlerSecurityModeHelper.Write(wrt, ((DispatchPostLoadActionsHandlerSecurityMode)(obj)));
        }
        else if ((obj.GetType() == typeof(ExpiresType))) {
          ExpiresTypeHelper.Write(wrt, ((ExpiresType)(obj)));
        }
        else if ((obj.GetType() == typeof(IndividualAccess))) {
          IndividualAccessHelper.Write(wrt, ((IndividualAccess)(obj)));
        }
        else if ((obj.GetType() == typeof(MailboxSenderSource))) {
          MailboxSenderSourceHelper.Write(wrt, ((MailboxSenderSource)(obj)));
        }
        else if ((obj.GetType() == typeof(SendWebPage))) {
          SendWebPageHelper.Write(wrt, ((SendWebPage)(obj)));
        }
        else if ((obj.GetType() == typeof(VotingResponse))) {
          VotingResponseHelper.Write(wrt, ((VotingResponse)(obj)));
        }
        else if ((obj.GetType() == typeof(GroupSender))) {
          GroupSenderHelper.Write(wrt, ((GroupSender)(obj)));
        }
        else if ((obj.GetType() == typeof(SearchScopeType))) {
          SearchScopeTypeHelper.Write(wrt, ((SearchScopeType)(obj)));
        }
        else if ((obj.GetType() == typeof(EmmaUtilsTranscriptionDialect))) {
          EmmaUtilsTranscriptionDialectHelper.Write(wrt, ((EmmaUtilsTranscriptionDialect)(obj)));
        }
        else if ((obj.GetType() == typeof(IndexedDocumentSearchScope))) {
          // IndexedDocumentSearchScope is a different type from IndexedPageSearchScope above, so a
          // page-scope value never reaches this test: its own branch already matched, and the
          // else-if chain stops at the first match.
          IndexedDocumentSearchScopeHelper.Write(wrt, ((IndexedDocumentSearchScope)(obj)));
        }
        else if ((obj.GetType() == typeof(StorageQuota))) {
          StorageQuotaHelper.Write(wrt, ((StorageQuota)(obj)));
        }
        else if ((obj.GetType() == typeof(ComparisonMode))) {
          ComparisonModeHelper.Write(wrt, ((ComparisonMode)(obj)));
        }
        else if ((obj.GetType() == typeof(PhysicalAddressKey))) {
          PhysicalAddressKeyHelper.Write(wrt, ((PhysicalAddressKey)(obj)));
        }
        else if ((obj.GetType() == typeof(MeetingRight))) {
          MeetingRightHelper.Write(wrt, ((MeetingRight)(obj)));
        }
        else if ((obj.GetType() == typeof(EmailUser))) {
          EmailUserHelper.Write(wrt, ((EmailUser)(obj)));
        }
        else if ((obj.GetType() == typeof(MailboxTypeEnum))) {
          MailboxTypeEnumHelper.Write(wrt, ((MailboxTypeEnum)(obj)));
        }
        else if ((obj.GetType() == typeof(DistributionState))) {
          DistributionStateHelper.Write(wrt, ((DistributionState)(obj)));
        }
        else if ((obj.GetType() == typeof(EffectiveRightsParameter))) {
          // EffectiveRightsParameter and the later EffectiveRights are separate types, so neither
          // can be written by the other's helper.
          EffectiveRightsParameterHelper.Write(wrt, ((EffectiveRightsParameter)(obj)));
        }
        else if ((obj.GetType() == typeof(ExtractAddress))) {
          ExtractAddressHelper.Write(wrt, ((ExtractAddress)(obj)));
        }
        else if ((obj.GetType() == typeof(ReplyThreadHeaderAccess))) {
          ReplyThreadHeaderAccessHelper.Write(wrt, ((ReplyThreadHeaderAccess)(obj)));
        }
        else if ((obj.GetType() == typeof(FindFolderDelegateMode))) {
          FindFolderDelegateModeHelper.Write(wrt, ((FindFolderDelegateMode)(obj)));
        }
        else if ((obj.GetType() == typeof(BodyType))) {
          // This is the forty-second test, so a BodyType value goes through 41 unequal comparisons
          // before its helper is called.
          BodyTypeHelper.Write(wrt, ((BodyType)(obj)));
        }
        else if ((obj.GetType() == typeof(TimeZoneReferral))) {
          TimeZoneReferralHelper.Write(wrt, ((TimeZoneReferral)(obj)));
        }
        else if ((obj.GetType() == typeof(MessageStatus))) {
          MessageStatusHelper.Write(wrt, ((MessageStatus)(obj)));
        }
        else if ((obj.GetType() == typeof(InboxTrustKey))) {
          InboxTrustKeyHelper.Write(wrt, ((InboxTrustKey)(obj)));
        }
        else if ((obj.GetType() == typeof(MailboxFileKey))) {
          MailboxFileKeyHelper.Write(wrt, ((MailboxFileKey)(obj)));
        }
        else if ((obj.GetType() == typeof(AgingMethodType))) {
          AgingMethodTypeHelper.Write(wrt, ((AgingMethodType)(obj)));
        }
        else if ((obj.GetType() == typeof(EmailFormatSource))) {
          EmailFormatSourceHelper.Write(wrt, ((EmailFormatSource)(obj)));
        }
        else if ((obj.GetType() == typeof(PhoneEntryKey))) {
          PhoneEntryKeyHelper.Write(wrt, ((PhoneEntryKey)(obj)));
        }
        else if ((obj.GetType() == typeof(SearchFolderTraversal))) {
          SearchFolderTraversalHelper.Write(wrt, ((SearchFolderTraversal)(obj)));
        }
        else if ((obj.GetType() == typeof(ValueChoices))) {
          ValueChoicesHelper.Write(wrt, ((ValueChoices)(obj)));
        }
        else if ((obj.GetType() == typeof(EmailAddressKey))) {
          EmailAddressKeyHelper.Write(wrt, ((EmailAddressKey)(obj)));
        }
        else if ((obj.GetType() == typeof(FolderValues))) {
          // Each comparison calls GetType() again on the same boxed obj. The result is the same
          // every time, because a boxed value's runtime type cannot change.
          FolderValuesHelper.Write(wrt, ((FolderValues)(obj)));
        }
        else if ((obj.GetType() == typeof(RoomType))) {
          RoomTypeHelper.Write(wrt, ((RoomType)(obj)));
        }
        else if ((obj.GetType() == typeof(PhoneNumberKey))) {
          PhoneNumberKeyHelper.Write(wrt, ((PhoneNumberKey)(obj)));
        }
        else if ((obj.GetType() == typeof(InvitationsVisibility))) {
          InvitationsVisibilityHelper.Write(wrt, ((InvitationsVisibility)(obj)));
        }
        else if ((obj.GetType() == typeof(SendPostLoadActionsHandlerSecurityMode))) {
          SendPostLoadActionsHandlerSecurityModeHelper.Write(wrt, ((SendPostLoadActionsHandlerSecurityMode)(obj)));
        }
        else if ((obj.GetType() == typeof(EwsRequestMethod))) {
          EwsRequestMethodHelper.Write(wrt, ((EwsRequestMethod)(obj)));
        }
        else if ((obj.GetType() == typeof(ConnectionFailureCause))) {
          ConnectionFailureCauseHelper.Write(wrt, ((ConnectionFailureCause)(obj)));
        }
        else if ((obj.GetType() == typeof(DecodedFormResult))) {
          // DecodedFormResult is separate from the earlier DecryptedFormResult, so each name goes
          // only to its own helper.
          DecodedFormResultHelper.Write(wrt, ((DecodedFormResult)(obj)));
        }
        else if ((obj.GetType() == typeof(TicketKey))) {
          TicketKeyHelper.Write(wrt, ((TicketKey)(obj)));
        }
        else if ((obj.GetType() == typeof(MeetingDuration))) {
          MeetingDurationHelper.Write(wrt, ((MeetingDuration)(obj)));
        }
        else if ((obj.GetType() == typeof(MessageHeaderAccess))) {
          MessageHeaderAccessHelper.Write(wrt, ((MessageHeaderAccess)(obj)));
        }
        else if ((obj.GetType() == typeof(PhoneticPropertyId))) {
          PhoneticPropertyIdHelper.Write(wrt, ((PhoneticPropertyId)(obj)));
        }
        else if ((obj.GetType() == typeof(ReadDirection))) {
          ReadDirectionHelper.Write(wrt, ((ReadDirection)(obj)));
        }
        else if ((obj.GetType() == typeof(ContactSourceType))) {
          // ContactSourceType is distinct from ContactSource above, and a ContactSource value
          // never gets this far, because its earlier branch ends the chain.
          ContactSourceTypeHelper.Write(wrt, ((ContactSourceType)(obj)));
        }
        else if ((obj.GetType() == typeof(ReadReceiptResponseType))) {
          ReadReceiptResponseTypeHelper.Write(wrt, ((ReadReceiptResponseType)(obj)));
        }
        else if ((obj.GetType() == typeof(ReadPartSizeResponse))) {
          ReadPartSizeResponseHelper.Write(wrt, ((ReadPartSizeResponse)(obj)));
        }
        else if ((obj.GetType() == typeof(PersonaPostalAddressKey))) {
          PersonaPostalAddressKeyHelper.Write(wrt, ((PersonaPostalAddressKey)(obj)));
        }
        else if ((obj.GetType() == typeof(RecipientSource))) {
          RecipientSourceHelper.Write(wrt, ((RecipientSource)(obj)));
        }
        else if ((obj.GetType() == typeof(ContainmentComparison))) {
          ContainmentComparisonHelper.Write(wrt, ((ContainmentComparison)(obj)));
        }
        else if ((obj.GetType() == typeof(IdentityType))) {
          IdentityTypeHelper.Write(wrt, ((IdentityType)(obj)));
        }
        else if ((obj.GetType() == typeof(ConnectingSIDType))) {
          ConnectingSIDTypeHelper.Write(wrt, ((ConnectingSIDType)(obj)));
        }
        else if ((obj.GetType() == typeof(UnifiedMessagingFaxVoicemailAccess))) {
          UnifiedMessagingFaxVoicemailAccessHelper.Write(wrt, ((UnifiedMessagingFaxVoicemailAccess)(obj)));
        }
        else if ((obj.GetType() == typeof(AlwaysRespondTypeType))) {
          AlwaysRespondTypeTypeHelper.Write(wrt, ((AlwaysRespondTypeType)(obj)));
        }
        else if ((obj.GetType() == typeof(ItemQueryTraversal))) {
          ItemQueryTraversalHelper.Write(wrt, ((ItemQueryTraversal)(obj)));
        }
        else if ((obj.GetType() == typeof(EventSimpleType))) {
          EventSimpleTypeHelper.Write(wrt, ((EventSimpleType)(obj)));
        }
        else if ((obj.GetType() == typeof(SpatialLocation))) {
          SpatialLocationHelper.Write(wrt, ((SpatialLocation)(obj)));
        }
        else if ((obj.GetType() == typeof(AsyncInvokingConvResponse))) {
          AsyncInvokingConvResponseHelper.Write(wrt, ((AsyncInvokingConvResponse)(obj)));
        }
        else if ((obj.GetType() == typeof(BehaviorType))) {
          BehaviorTypeHelper.Write(wrt, ((BehaviorType)(obj)));
        }
        else if ((obj.GetType() == typeof(ContactPhoneticNameKey))) {
          // ContactPhoneticNameKey and the following ContactPhoneticSource share a prefix but are
          // different types, so each goes only to its own helper.
          ContactPhoneticNameKeyHelper.Write(wrt, ((ContactPhoneticNameKey)(obj)));
        }
        else if ((obj.GetType() == typeof(InvalidSecurityDescriptorResponse))) {
          InvalidSecurityDescriptorResponseHelper.Write(wrt, ((InvalidSecurityDescriptorResponse)(obj)));
        }
        else if ((obj.GetType() == typeof(ContactPhoneticSource))) {
          ContactPhoneticSourceHelper.Write(wrt, ((ContactPhoneticSource)(obj)));
        }
        else if ((obj.GetType() == typeof(ImAddressKey))) {
          ImAddressKeyHelper.Write(wrt, ((ImAddressKey)(obj)));
        }
        else if ((obj.GetType() == typeof(SendMeetingCancellations))) {
          SendMeetingCancellationsHelper.Write(wrt, ((SendMeetingCancellations)(obj)));
        }
        else if ((obj.GetType() == typeof(OccurrenceVisibility))) {
          OccurrenceVisibilityHelper.Write(wrt, ((OccurrenceVisibility)(obj)));
        }
        else if ((obj.GetType() == typeof(QuotaMode))) {
          QuotaModeHelper.Write(wrt, ((QuotaMode)(obj)));
        }
        else if ((obj.GetType() == typeof(UserMailboxInformation))) {
          UserMailboxInformationHelper.Write(wrt, ((UserMailboxInformation)(obj)));
        }
        else if ((obj.GetType() == typeof(TaskDelegateState))) {
          TaskDelegateStateHelper.Write(wrt, ((TaskDelegateState)(obj)));
        }
        else if ((obj.GetType() == typeof(FolderQuota))) {
          // FolderQuota is separate from the earlier StorageQuota, and each has its own helper
          // call.
          FolderQuotaHelper.Write(wrt, ((FolderQuota)(obj)));
        }
        else if ((obj.GetType() == typeof(ParticipantResponseStatusType))) {
          ParticipantResponseStatusTypeHelper.Write(wrt, ((ParticipantResponseStatusType)(obj)));
        }
        else if ((obj.GetType() == typeof(ResponseErrorSeverity))) {
          // ResponseErrorSeverity is tested here, well after RequestErrorSeverity, and matching it
          // costs 92 comparisons.
          ResponseErrorSeverityHelper.Write(wrt, ((ResponseErrorSeverity)(obj)));
        }
        else if ((obj.GetType() == typeof(EffectiveRights))) {
          EffectiveRightsHelper.Write(wrt, ((EffectiveRights)(obj)));
        }
        else if ((obj.GetType() == typeof(FolderPermissionLevel))) {
          FolderPermissionLevelHelper.Write(wrt, ((FolderPermissionLevel)(obj)));
        }
        else if ((obj.GetType() == typeof(FreeBusyView))) {
          FreeBusyViewHelper.Write(wrt, ((FreeBusyView)(obj)));
        }
        else if ((obj.GetType() == typeof(NameResolutionResponseType))) {
          NameResolutionResponseTypeHelper.Write(wrt, ((NameResolutionResponseType)(obj)));
        }
        else if ((obj.GetType() == typeof(DistinguishedTimeZoneId))) {
          DistinguishedTimeZoneIdHelper.Write(wrt, ((DistinguishedTimeZoneId)(obj)));
        }
        else if ((obj.GetType() == typeof(HotmailUser))) {
          HotmailUserHelper.Write(wrt, ((HotmailUser)(obj)));
        }
        else if ((obj.GetType() == typeof(InboxRule))) {
          InboxRuleHelper.Write(wrt, ((InboxRule)(obj)));
        }
        else if ((obj.GetType() == typeof(PartnerTokenAuditResult))) {
          PartnerTokenAuditResultHelper.Write(wrt, ((PartnerTokenAuditResult)(obj)));
        }
        else if ((obj.GetType() == typeof(TransportType))) {
          TransportTypeHelper.Write(wrt, ((TransportType)(obj)));
        }
        else if ((obj.GetType() == typeof(SortOrder))) {
          SortOrderHelper.Write(wrt, ((SortOrder)(obj)));
        }
        else if ((obj.GetType() == typeof(DistributionListMembership))) {
          DistributionListMembershipHelper.Write(wrt, ((DistributionListMembership)(obj)));
        }
        else if ((obj.GetType() == typeof(ImportanceChoicesType))) {
          ImportanceChoicesTypeHelper.Write(wrt, ((ImportanceChoicesType)(obj)));
        }
        else if ((obj.GetType() == typeof(UnindexedItemScope))) {
          UnindexedItemScopeHelper.Write(wrt, ((UnindexedItemScope)(obj)));
        }
        else if ((obj.GetType() == typeof(MessageImportance))) {
          MessageImportanceHelper.Write(wrt, ((MessageImportance)(obj)));
        }
        else if ((obj.GetType() == typeof(MimeContentKey))) {
          MimeContentKeyHelper.Write(wrt, ((MimeContentKey)(obj)));
        }
        else if ((obj.GetType() == typeof(ExchangeImpersonationChoice))) {
          // The helper is called once with the unboxed value. Its return value, if any, is not
          // used here, and any exception it throws passes on to the caller of WriteEnum.
          ExchangeImpersonationChoiceHelper.Write(wrt, ((ExchangeImpersonationChoice)(obj)));
        }
        else if ((obj.GetType() == typeof(WorkingPeriod))) {
          WorkingPeriodHelper.Write(wrt, ((WorkingPeriod)(obj)));
        }
        else if ((obj.GetType() == typeof(AdditionalItems))) {
          AdditionalItemsHelper.Write(wrt, ((AdditionalItems)(obj)));
        }
        else if ((obj.GetType() == typeof(UMCallDataCommFailure))) {
          UMCallDataCommFailureHelper.Write(wrt, ((UMCallDataCommFailure)(obj)));
        }
        else if ((obj.GetType() == typeof(DistributionMethod))) {
          DistributionMethodHelper.Write(wrt, ((DistributionMethod)(obj)));
        }
        else if ((obj.GetType() == typeof(EwsSrvTypeEnum))) {
          EwsSrvTypeEnumHelper.Write(wrt, ((EwsSrvTypeEnum)(obj)));
        }
        else if ((obj.GetType() == typeof(EmailManagerService))) {
          EmailManagerServiceHelper.Write(wrt, ((EmailManagerService)(obj)));
        }
        else if ((obj.GetType() == typeof(ContactSearchScope))) {
          ContactSearchScopeHelper.Write(wrt, ((ContactSearchScope)(obj)));
        }
        else if ((obj.GetType() == typeof(NonIndexableItemDetailKind))) {
          NonIndexableItemDetailKindHelper.Write(wrt, ((NonIndexableItemDetailKind)(obj)));
        }
        else if ((obj.GetType() == typeof(ResolveNamesSearchScope))) {
          // ResolveNamesSearchScope and the later ResolveNamesResponse are separate types with
          // separate helpers.
          ResolveNamesSearchScopeHelper.Write(wrt, ((ResolveNamesSearchScope)(obj)));
        }
        else if ((obj.GetType() == typeof(FolderRule))) {
          FolderRuleHelper.Write(wrt, ((FolderRule)(obj)));
        }
        else if ((obj.GetType() == typeof(MarkDisposition))) {
          MarkDispositionHelper.Write(wrt, ((MarkDisposition)(obj)));
        }
        else if ((obj.GetType() == typeof(IndexPageScopeTraversal))) {
          IndexPageScopeTraversalHelper.Write(wrt, ((IndexPageScopeTraversal)(obj)));
        }
        else if ((obj.GetType() == typeof(EmergencyCallData))) {
          EmergencyCallDataHelper.Write(wrt, ((EmergencyCallData)(obj)));
        }
        else if ((obj.GetType() == typeof(Amountstatistics))) {
          AmountstatisticsHelper.Write(wrt, ((Amountstatistics)(obj)));
        }
        else if ((obj.GetType() == typeof(EnumerationEntryKey))) {
          EnumerationEntryKeyHelper.Write(wrt, ((EnumerationEntryKey)(obj)));
        }
        else if ((obj.GetType() == typeof(ReadableStreamSelectionDialect))) {
          ReadableStreamSelectionDialectHelper.Write(wrt, ((ReadableStreamSelectionDialect)(obj)));
        }
        else if ((obj.GetType() == typeof(RequiredAttendeesChoice))) {
          RequiredAttendeesChoiceHelper.Write(wrt, ((RequiredAttendeesChoice)(obj)));
        }
        else if ((obj.GetType() == typeof(UnsubscribeFunctionCallContext))) {
          UnsubscribeFunctionCallContextHelper.Write(wrt, ((UnsubscribeFunctionCallContext)(obj)));
        }
        else if ((obj.GetType() == typeof(ResolveNamesResponse))) {
          ResolveNamesResponseHelper.Write(wrt, ((ResolveNamesResponse)(obj)));
        }
        else if ((obj.GetType() == typeof(ResultFormat))) {
          // This is the last of the 128 tests, so a ResultFormat value costs all 128 comparisons.
          // A value of any unlisted enum type costs the same 128, then falls out of the chain with
          // no final else, and the writer is left as it was.
          ResultFormatHelper.Write(wrt, ((ResultFormat)(obj)));
        }
      }
    }
  }
}
