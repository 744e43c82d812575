/*
 * Sends one boxed enum value to the XML writer routine for its exact runtime type, so a caller
 * holding only a System.Enum can emit any of the listed Exchange enumerations without knowing the
 * concrete type. Write reads the runtime type once, then walks a flat chain of 128 type-equality
 * tests. The first test that matches unboxes the value to that type, hands it with the same
 * XmlWriter to the matching per-type serializer, and returns at once. No state is kept between
 * calls, and nothing is written when the type matches none of the tests.
 */
using System;
using System.Xml;

namespace Rebex.Exchange.Serialization
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It has no
    /// fields and only the static Write, so callers never create an instance, and concurrent calls
    /// share nothing held here.
    /// </summary>
    class EnumWriter
    {
        /// <summary>
        /// The writer is passed untouched to whichever serializer matches, so the element or text
        /// position it has on entry is exactly what that serializer sees; this method opens and
        /// closes nothing itself. A null value fails at the GetType call below with a
        /// NullReferenceException before any output is produced. A null writer is not checked here
        /// and is forwarded as is. Nothing in this method catches exceptions, so an error thrown by
        /// a serializer or by the writer reaches the caller, and any partial output already written
        /// stays in the writer.
        /// </summary>
        public static void Write(XmlWriter writer, System.Enum value)
        {
            // Kept in a local so the runtime type is fetched once and reused by every comparison
            // that follows, rather than calling GetType again for each of the 128 tests.
            Type type;

            // For a boxed enum, GetType yields the concrete enum type and never System.Enum
            // itself, which is why each test below compares against typeof of one specific
            // enumeration. A boxed nullable enum that has a value boxes as its underlying enum
            // type, so it matches the same test as the plain enum would.
            type = value.GetType();

            // Each test is exact Type equality; enum types are sealed, so this gives the same
            // answer an is-check would. Worked case: a BodyType value fails this first test,
            // matches the second one, and so costs two comparisons before its serializer runs.
            if( type == typeof(AttendeeType) )
            {
                // The cast unboxes the value back to the enum. It cannot fail here, because the
                // test just above proved the runtime type is AttendeeType. Every branch keeps the
                // tested type, the cast and the serializer class naming the same enumeration; a
                // cast to a type other than the one tested can throw InvalidCastException at
                // unboxing.
                AttendeeTypeSerializer.Write(writer, (AttendeeType) value);
                // Returning here ends the call after exactly one serializer has run. No type
                // appears twice in the chain, so the later tests would all be false anyway; the
                // return only spares the remaining comparisons, which number 127 after this first
                // branch.
                return;
            }

            if( type == typeof(BodyType) )
            {
                BodyTypeSerializer.Write(writer, (BodyType) value);
                return;
            }

            if( type == typeof(ConflictResolutionMode) )
            {
                ConflictResolutionModeSerializer.Write(writer, (ConflictResolutionMode) value);
                return;
            }

            if( type == typeof(ContactPhoneNumberType) )
            {
                ContactPhoneNumberTypeSerializer.Write(writer, (ContactPhoneNumberType) value);
                return;
            }

            if( type == typeof(DaysOfTheWeek) )
            {
                DaysOfTheWeekSerializer.Write(writer, (DaysOfTheWeek) value);
                return;
            }

            if( type == typeof(DeleteType) )
            {
                DeleteTypeSerializer.Write(writer, (DeleteType) value);
                return;
            }

            if( type == typeof(DeviceIdType) )
            {
                DeviceIdTypeSerializer.Write(writer, (DeviceIdType) value);
                return;
            }

            if( type == typeof(EventType) )
            {
                EventTypeSerializer.Write(writer, (EventType) value);
                return;
            }

            if( type == typeof(FileSecurityOutcome) )
            {
                FileSecurityOutcomeSerializer.Write(writer, (FileSecurityOutcome) value);
                return;
            }

            if( type == typeof(FreeBusyStatus) )
            {
                FreeBusyStatusSerializer.Write(writer, (FreeBusyStatus) value);
                return;
            }

            if( type == typeof(GetRoomsMethod) )
            {
                GetRoomsMethodSerializer.Write(writer, (GetRoomsMethod) value);
                return;
            }

            if( type == typeof(HandlerForUnprocessedMeetingRequest) )
            {
                HandlerForUnprocessedMeetingRequestSerializer.Write(writer, (HandlerForUnprocessedMeetingRequest) value);
                return;
            }

            if( type == typeof(HandlerForUnprocessedMeetingResponse) )
            {
                HandlerForUnprocessedMeetingResponseSerializer.Write(writer, (HandlerForUnprocessedMeetingResponse) value);
                return;
            }

            if( type == typeof(IconIndex) )
            {
                IconIndexSerializer.Write(writer, (IconIndex) value);
                return;
            }

            // Importance and ImportanceChoicesType, tested next, are separate types with separate
            // serializers. Exact equality means a value of one is never written by the other's
            // routine, even though their names overlap.
            if( type == typeof(Importance) )
            {
                ImportanceSerializer.Write(writer, (Importance) value);
                return;
            }

            if( type == typeof(ImportanceChoicesType) )
            {
                ImportanceChoicesTypeSerializer.Write(writer, (ImportanceChoicesType) value);
                return;
            }

            if( type == typeof(IWantTo) )
            {
                IWantToSerializer.Write(writer, (IWantTo) value);
                return;
            }

            if( type == typeof(ListViewTypes) )
            {
                ListViewTypesSerializer.Write(writer, (ListViewTypes) value);
                return;
            }

            if( type == typeof(MailTipTypes) )
            {
                MailTipTypesSerializer.Write(writer, (MailTipTypes) value);
                return;
            }

            // This is the only test that names its type with a namespace prefix. The test and the
            // cast on the next line both use Rebex.Exchange.SensitivityChoicesType, so this branch
            // matches only the type declared under that name in Rebex.Exchange.
            if( type == typeof(Rebex.Exchange.SensitivityChoicesType) )
            {
                SensitivityChoicesTypeSerializer.Write(writer, (Rebex.Exchange.SensitivityChoicesType) value);
                return;
            }

            if( type == typeof(SensitivityType) )
            {
                SensitivityTypeSerializer.Write(writer, (SensitivityType) value);
                return;
            }

            if( type == typeof(SharingBindingMethod) )
            {
                SharingBindingMethodSerializer.Write(writer, (SharingBindingMethod) value);
                return;
            }

            if( type == typeof(SMTPAddressType) )
            {
                SMTPAddressTypeSerializer.Write(writer, (SMTPAddressType) value);
                return;
            }

            if( type == typeof(SpeechRecognitionStatus) )
            {
                SpeechRecognitionStatusSerializer.Write(writer, (SpeechRecognitionStatus) value);
                return;
            }

            if( type == typeof(StateFlag) )
            {
                StateFlagSerializer.Write(writer, (StateFlag) value);
                return;
            }

            if( type == typeof(SubscriptionInformationVersion) )
            {
                SubscriptionInformationVersionSerializer.Write(writer, (SubscriptionInformationVersion) value);
                return;
            }

            if( type == typeof(SubscriptionType) )
            {
                SubscriptionTypeSerializer.Write(writer, (SubscriptionType) value);
                return;
            }

            if( type == typeof(SyncState) )
            {
                SyncStateSerializer.Write(writer, (SyncState) value);
                return;
            }

            if( type == typeof(TimeChangeTypes) )
            {
                TimeChangeTypesSerializer.Write(writer, (TimeChangeTypes) value);
                return;
            }

            if( type == typeof(UnionFind) )
            {
                UnionFindSerializer.Write(writer, (UnionFind) value);
                return;
            }

            if( type == typeof(UserConfigurationAccessMode) )
            {
                UserConfigurationAccessModeSerializer.Write(writer, (UserConfigurationAccessMode) value);
                return;
            }

            if( type == typeof(UserConfigurationServiceSupport) )
            {
                UserConfigurationServiceSupportSerializer.Write(writer, (UserConfigurationServiceSupport) value);
                return;
            }

            if( type == typeof(WebCredentialsAuthMethod)  )
            {
                WebCredentialsAuthMethodSerializer.Write(writer, (WebCredentialsAuthMethod) value);
                return;
            }

            if( type == typeof(WebProxyAuthMethod) )
            {
                WebProxyAuthMethodSerializer.Write(writer, (WebProxyAuthMethod) value);
                return;
            }

            // The tests are in no alphabetical order, and because no type repeats, order changes
            // only the cost of a lookup. For example, a value of the type tested here is found
            // after 35 comparisons. A new enumeration can be added at any position without
            // changing which serializer any other type reaches.
            if( type == typeof(ApiType) )
            {
                ApiTypeSerializer.Write(writer, (ApiType) value);
                return;
            }

            if( type == typeof(NotificationMimeFormat) )
            {
                NotificationMimeFormatSerializer.Write(writer, (NotificationMimeFormat) value);
                return;
            }

            if( type == typeof(NotificationStatus) )
            {
                NotificationStatusSerializer.Write(writer, (NotificationStatus) value);
                return;
            }

            if( type == typeof(DefinitionStatus) )
            {
                DefinitionStatusSerializer.Write(writer, (DefinitionStatus) value);
                return;
            }

            if( type == typeof(DetectedLanguageStatus) )
            {
                DetectedLanguageStatusSerializer.Write(writer, (DetectedLanguageStatus) value);
                return;
            }

            if( type == typeof(FindPeopleViewType) )
            {
                FindPeopleViewTypeSerializer.Write(writer, (FindPeopleViewType) value);
                return;
            }

            // FindPeopleViewTypeAlias is a separate type from FindPeopleViewType, which is tested
            // just above. Each needs its own branch, because a value reaches only the serializer
            // for the type it exactly is.
            if( type == typeof(FindPeopleViewTypeAlias) )
            {
                FindPeopleViewTypeAliasSerializer.Write(writer, (FindPeopleViewTypeAlias) value);
                return;
            }

            if( type == typeof(FolderRightTypeContent) )
            {
                FolderRightTypeContentSerializer.Write(writer, (FolderRightTypeContent) value);
                return;
            }

            if( type == typeof(FolderRightTypeNone) )
            {
                FolderRightTypeNoneSerializer.Write(writer, (FolderRightTypeNone) value);
                return;
            }

            // FolderRightTypes here and FolderRightType further down are distinct types tested
            // independently, each with its own serializer. The similar names play no part in
            // matching; only the runtime Type does.
            if( type == typeof(FolderRightTypes) )
            {
                FolderRightTypesSerializer.Write(writer, (FolderRightTypes) value);
                return;
            }

            if( type == typeof(PermissionLevel) )
            {
                PermissionLevelSerializer.Write(writer, (PermissionLevel) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedExchangeTlsCertOk) )
            {
                MailHeaderReceivedExchangeTlsCertOkSerializer.Write(writer, (MailHeaderReceivedExchangeTlsCertOk) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedProtocol) )
            {
                MailHeaderReceivedProtocolSerializer.Write(writer, (MailHeaderReceivedProtocol) value);
                return;
            }

            if( type == typeof(ReturnFullContactListType) )
            {
                ReturnFullContactListTypeSerializer.Write(writer, (ReturnFullContactListType) value);
                return;
            }

            if( type == typeof(ShapeTypes) )
            {
                ShapeTypesSerializer.Write(writer, (ShapeTypes) value);
                return;
            }

            if( type == typeof(DefaultShapeNames) )
            {
                DefaultShapeNamesSerializer.Write(writer, (DefaultShapeNames) value);
                return;
            }

            if( type == typeof(DistinguishedPropertySetType) )
            {
                DistinguishedPropertySetTypeSerializer.Write(writer, (DistinguishedPropertySetType) value);
                return;
            }

            if( type == typeof(MapiPropertyTypeType) )
            {
                MapiPropertyTypeTypeSerializer.Write(writer, (MapiPropertyTypeType) value);
                return;
            }

            if( type == typeof(PhoneNumberTypes) )
            {
                PhoneNumberTypesSerializer.Write(writer, (PhoneNumberTypes) value);
                return;
            }

            if( type == typeof(AddressEntryId) )
            {
                AddressEntryIdSerializer.Write(writer, (AddressEntryId) value);
                return;
            }

            if( type == typeof(LocationSource) )
            {
                LocationSourceSerializer.Write(writer, (LocationSource) value);
                return;
            }

            if( type == typeof(GetAttachmentTypes) )
            {
                GetAttachmentTypesSerializer.Write(writer, (GetAttachmentTypes) value);
                return;
            }

            if( type == typeof(FindMailTipsReturnType) )
            {
                FindMailTipsReturnTypeSerializer.Write(writer, (FindMailTipsReturnType) value);
                return;
            }

            if( type == typeof(FolderRightType) )
            {
                FolderRightTypeSerializer.Write(writer, (FolderRightType) value);
                return;
            }

            if( type == typeof(MonitorUpdateType) )
            {
                MonitorUpdateTypeSerializer.Write(writer, (MonitorUpdateType) value);
                return;
            }

            if( type == typeof(InboxPaneTypes) )
            {
                InboxPaneTypesSerializer.Write(writer, (InboxPaneTypes) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedMSExchangeSplitScoping) )
            {
                MailHeaderReceivedMSExchangeSplitScopingSerializer.Write(writer, (MailHeaderReceivedMSExchangeSplitScoping) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedMSExchangeSplitScopingType) )
            {
                MailHeaderReceivedMSExchangeSplitScopingTypeSerializer.Write(writer, (MailHeaderReceivedMSExchangeSplitScopingType) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedTLS) )
            {
                MailHeaderReceivedTLSSerializer.Write(writer, (MailHeaderReceivedTLS) value);
                return;
            }

            if( type == typeof(MoreWithMailHeader) )
            {
                MoreWithMailHeaderSerializer.Write(writer, (MoreWithMailHeader) value);
                return;
            }

            if( type == typeof(OriginatingIpAddress) )
            {
                OriginatingIpAddressSerializer.Write(writer, (OriginatingIpAddress) value);
                return;
            }

            if( type == typeof(OutcomeType) )
            {
                OutcomeTypeSerializer.Write(writer, (OutcomeType) value);
                return;
            }

            if( type == typeof(PhotoDrivingMode) )
            {
                PhotoDrivingModeSerializer.Write(writer, (PhotoDrivingMode) value);
                return;
            }

            if( type == typeof(PropertyTypeBinary) )
            {
                PropertyTypeBinarySerializer.Write(writer, (PropertyTypeBinary) value);
                return;
            }

            if( type == typeof(PropertyTypeBoolean) )
            {
                PropertyTypeBooleanSerializer.Write(writer, (PropertyTypeBoolean) value);
                return;
            }

            if( type == typeof(SensitiveContentCategory) )
            {
                SensitiveContentCategorySerializer.Write(writer, (SensitiveContentCategory) value);
                return;
            }

            if( type == typeof(SensitiveContentOutcome) )
            {
                SensitiveContentOutcomeSerializer.Write(writer, (SensitiveContentOutcome) value);
                return;
            }

            if( type == typeof(SensitiveContentReportStatus) )
            {
                SensitiveContentReportStatusSerializer.Write(writer, (SensitiveContentReportStatus) value);
                return;
            }

            if( type == typeof(SpeechRecognitionRejectionReason) )
            {
                SpeechRecognitionRejectionReasonSerializer.Write(writer, (SpeechRecognitionRejectionReason) value);
                return;
            }

            if( type == typeof(TransmissionMethod) )
            {
                TransmissionMethodSerializer.Write(writer, (TransmissionMethod) value);
                return;
            }

            if( type == typeof(UMRecognitionStatus) )
            {
                UMRecognitionStatusSerializer.Write(writer, (UMRecognitionStatus) value);
                return;
            }

            // UserConfigurationDictionaryMode here and UserConfigurationDictionaryObjectType later
            // are unrelated as far as this chain is concerned. Each is reached only through its
            // own equality test, so removing one branch leaves the other type's output unchanged.
            if( type == typeof(UserConfigurationDictionaryMode) )
            {
                UserConfigurationDictionaryModeSerializer.Write(writer, (UserConfigurationDictionaryMode) value);
                return;
            }

            if( type == typeof(ValidationStatus) )
            {
                ValidationStatusSerializer.Write(writer, (ValidationStatus) value);
                return;
            }

            if( type == typeof(VoiceMailerType) )
            {
                VoiceMailerTypeSerializer.Write(writer, (VoiceMailerType) value);
                return;
            }

            // The three ZeroOne types differ only in the order of words in their names, and each
            // has its own branch and serializer. When a branch is copied, the test, the cast and
            // the serializer call must all name the same one of the three. Otherwise a value is
            // sent to the wrong writer or fails to unbox.
            if( type == typeof(ZeroOneBoolIntValue) )
            {
                ZeroOneBoolIntValueSerializer.Write(writer, (ZeroOneBoolIntValue) value);
                return;
            }

            if( type == typeof(ZeroOneBoolStringValue) )
            {
                ZeroOneBoolStringValueSerializer.Write(writer, (ZeroOneBoolStringValue) value);
                return;
            }

            if( type == typeof(ZeroOneStringBoolValue) )
            {
                ZeroOneStringBoolValueSerializer.Write(writer, (ZeroOneStringBoolValue) value);
                return;
            }

            if( type == typeof(FileSecurityOutcomeType) )
            {
                FileSecurityOutcomeTypeSerializer.Write(writer, (FileSecurityOutcomeType) value);
                return;
            }

            if( type == typeof(FileSecurityProcessingReason) )
            {
                FileSecurityProcessingReasonSerializer.Write(writer, (FileSecurityProcessingReason) value);
                return;
            }

            if( type == typeof(FileSecurityProcessingReasonType) )
            {
                FileSecurityProcessingReasonTypeSerializer.Write(writer, (FileSecurityProcessingReasonType) value);
                return;
            }

            if( type == typeof(MailHeaderReceivedAzureForwardingCheck) )
            {
                MailHeaderReceivedAzureForwardingCheckSerializer.Write(writer, (MailHeaderReceivedAzureForwardingCheck) value);
                return;
            }

            if( type == typeof(MessageTrackingRelevantAction) )
            {
                MessageTrackingRelevantActionSerializer.Write(writer, (MessageTrackingRelevantAction) value);
                return;
            }

            if( type == typeof(MessageTrackingRelevantActionType) )
            {
                MessageTrackingRelevantActionTypeSerializer.Write(writer, (MessageTrackingRelevantActionType) value);
                return;
            }

            if( type == typeof(TimeChangeOffsetTypes) )
            {
                TimeChangeOffsetTypesSerializer.Write(writer, (TimeChangeOffsetTypes) value);
                return;
            }

            // TimeChangeType is distinct from TimeChangeTypes and TimeChangeOffsetTypes, which are
            // tested earlier. Exact equality keeps the three apart, so none is caught by another's
            // test.
            if( type == typeof(TimeChangeType) )
            {
                TimeChangeTypeSerializer.Write(writer, (TimeChangeType) value);
                return;
            }

            if( type == typeof(VoiceMailbox) )
            {
                VoiceMailboxSerializer.Write(writer, (VoiceMailbox) value);
                return;
            }

            if( type == typeof(JoinOnlineMeetingResponseErrorCode) )
            {
                JoinOnlineMeetingResponseErrorCodeSerializer.Write(writer, (JoinOnlineMeetingResponseErrorCode) value);
                return;
            }

            if( type == typeof(JoinOnlineMeetingResponseStatus) )
            {
                JoinOnlineMeetingResponseStatusSerializer.Write(writer, (JoinOnlineMeetingResponseStatus) value);
                return;
            }

            if( type == typeof(CalendarEventUpdateItemId) )
            {
                CalendarEventUpdateItemIdSerializer.Write(writer, (CalendarEventUpdateItemId) value);
                return;
            }

            // UpdateItemId follows CalendarEventUpdateItemId, and RestoreUpdateItemId comes later.
            // Because each is a separate type, none of them is intercepted by another's branch,
            // whatever their order in the chain.
            if( type == typeof(UpdateItemId) )
            {
                UpdateItemIdSerializer.Write(writer, (UpdateItemId) value);
                return;
            }

            if( type == typeof(NotificationEventType) )
            {
                NotificationEventTypeSerializer.Write(writer, (NotificationEventType) value);
                return;
            }

            if( type == typeof(ExtendedResultProcessingReason) )
            {
                ExtendedResultProcessingReasonSerializer.Write(writer, (ExtendedResultProcessingReason) value);
                return;
            }

            if( type == typeof(TransactionResultOverallAction) )
            {
                TransactionResultOverallActionSerializer.Write(writer, (TransactionResultOverallAction) value);
                return;
            }

            if( type == typeof(ExchangeResultType) )
            {
                ExchangeResultTypeSerializer.Write(writer, (ExchangeResultType) value);
                return;
            }

            if( type == typeof(ExchangeResultOverallActionType) )
            {
                ExchangeResultOverallActionTypeSerializer.Write(writer, (ExchangeResultOverallActionType) value);
                return;
            }

            if( type == typeof(ExchangeOutcomeActivityState) )
            {
                ExchangeOutcomeActivityStateSerializer.Write(writer, (ExchangeOutcomeActivityState) value);
                return;
            }

            if( type == typeof(ExchangeResultLatestTransactionStatus) )
            {
                ExchangeResultLatestTransactionStatusSerializer.Write(writer, (ExchangeResultLatestTransactionStatus) value);
                return;
            }

            if( type == typeof(ExchangeOutcomeProcessingAction) )
            {
                ExchangeOutcomeProcessingActionSerializer.Write(writer, (ExchangeOutcomeProcessingAction) value);
                return;
            }

            if( type == typeof(ItemActivityState) )
            {
                ItemActivityStateSerializer.Write(writer, (ItemActivityState) value);
                return;
            }

            if( type == typeof(ItemLevel) )
            {
                ItemLevelSerializer.Write(writer, (ItemLevel) value);
                return;
            }

            // RemotePropertyBinary and RestorePropertyBinary are tested a few branches apart and
            // are distinct types. Matching never depends on an enum's member names or underlying
            // numeric values, only on its runtime Type. Two enums with identical members therefore
            // still go to different serializers.
            if( type == typeof(RemotePropertyBinary) )
            {
                RemotePropertyBinarySerializer.Write(writer, (RemotePropertyBinary) value);
                return;
            }

            if( type == typeof(RemotePropertyValueType) )
            {
                RemotePropertyValueTypeSerializer.Write(writer, (RemotePropertyValueType) value);
                return;
            }

            if( type == typeof(RestorePropertyBinary) )
            {
                RestorePropertyBinarySerializer.Write(writer, (RestorePropertyBinary) value);
                return;
            }

            if( type == typeof(RestoreUpdateEntireAttachment) )
            {
                RestoreUpdateEntireAttachmentSerializer.Write(writer, (RestoreUpdateEntireAttachment) value);
                return;
            }

            if( type == typeof(RestoreUpdateItemId) )
            {
                RestoreUpdateItemIdSerializer.Write(writer, (RestoreUpdateItemId) value);
                return;
            }

            if( type == typeof(RestoreValueType) )
            {
                RestoreValueTypeSerializer.Write(writer, (RestoreValueType) value);
                return;
            }

            if( type == typeof(RoomFilterList) )
            {
                RoomFilterListSerializer.Write(writer, (RoomFilterList) value);
                return;
            }

            if( type == typeof(SearchIndexStatus) )
            {
                SearchIndexStatusSerializer.Write(writer, (SearchIndexStatus) value);
                return;
            }

            if( type == typeof(SetTeamMailboxOperation) )
            {
                SetTeamMailboxOperationSerializer.Write(writer, (SetTeamMailboxOperation) value);
                return;
            }

            if( type == typeof(SlabRestorePropertyType) )
            {
                SlabRestorePropertyTypeSerializer.Write(writer, (SlabRestorePropertyType) value);
                return;
            }

            if( type == typeof(SuggestionQuality) )
            {
                SuggestionQualitySerializer.Write(writer, (SuggestionQuality) value);
                return;
            }

            if( type == typeof(TargetFolderChoice) )
            {
                TargetFolderChoiceSerializer.Write(writer, (TargetFolderChoice) value);
                return;
            }

            if( type == typeof(UserConfigurationDictionaryObjectType) )
            {
                UserConfigurationDictionaryObjectTypeSerializer.Write(writer, (UserConfigurationDictionaryObjectType) value);
                return;
            }

            // Worked cost: a WellKnownFolderName value fails the 117 earlier tests and matches
            // this 118th one. It therefore pays 118 Type comparisons before its serializer is
            // called.
            if( type == typeof(WellKnownFolderName) )
            {
                WellKnownFolderNameSerializer.Write(writer, (WellKnownFolderName) value);
                return;
            }

            if( type == typeof(UpdateFolderOperationElements) )
            {
                UpdateFolderOperationElementsSerializer.Write(writer, (UpdateFolderOperationElements) value);
                return;
            }

            if( type == typeof(UpdateFolderOperationFieldElements) )
            {
                UpdateFolderOperationFieldElementsSerializer.Write(writer, (UpdateFolderOperationFieldElements) value);
                return;
            }

            if( type == typeof(UpdatePublishingOperationElements) )
            {
                UpdatePublishingOperationElementsSerializer.Write(writer, (UpdatePublishingOperationElements) value);
                return;
            }

            if( type == typeof(UpdateRuleOperationFieldElements) )
            {
                UpdateRuleOperationFieldElementsSerializer.Write(writer, (UpdateRuleOperationFieldElements) value);
                return;
            }

            if( type == typeof(UpdateSharingFolderOperationElements) )
            {
                UpdateSharingFolderOperationElementsSerializer.Write(writer, (UpdateSharingFolderOperationElements) value);
                return;
            }

            if( type == typeof(UpdateSharingFolderOperationFieldElements) )
            {
                UpdateSharingFolderOperationFieldElementsSerializer.Write(writer, (UpdateSharingFolderOperationFieldElements) value);
                return;
            }

            if( type == typeof(UpdateUserConfigurationOperationFieldElements) )
            {
                UpdateUserConfigurationOperationFieldElementsSerializer.Write(writer, (UpdateUserConfigurationOperationFieldElements) value);
                return;
            }

            if( type == typeof(UploadItemOperationElements) )
            {
                UploadItemOperationElementsSerializer.Write(writer, (UploadItemOperationElements) value);
                return;
            }

            if( type == typeof(UploadItemOperationFieldElements) )
            {
                UploadItemOperationFieldElementsSerializer.Write(writer, (UploadItemOperationFieldElements) value);
                return;
            }

            // This is the last of the 128 tests. A value of this type, and any value whose type is
            // not listed, passes through every comparison in the chain, which is the most work
            // this method ever does for a single call.
            if( type == typeof(SaveDrateriorAction) )
            {
                SaveDrateriorActionSerializer.Write(writer, (SaveDrateriorAction) value);
                // Past this return the method ends. A value whose type matched none of the 128
                // tests also reaches that end: the method returns normally, writes nothing and
                // raises no error, so the caller's output simply lacks the value. A new
                // enumeration therefore needs its own test, cast and serializer call in this chain
                // before it can appear in the output at all.
                return;
            }

        }

    }
}
