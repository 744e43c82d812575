/*
 * Writes an enum value to an XmlWriter by finding the per-type writer that matches the value's
 * exact runtime type. WriteEnum tests the value against a fixed list of 128 enum types, one after
 * another. On the first match it unboxes the value to that type, hands it and the same writer to
 * that type's static Write method, and stops. KnownTypes holds no state, so the output of a call
 * depends only on its two arguments and on the writer that is chosen. A value whose type is not in
 * the list falls through every test, and the method returns without writing anything and without
 * throwing.
 */
using System;
using System.Xml;

namespace Rebex.Exchange.Serialization
{
    /// <summary>
    /// Holds no fields and only one static method. It exists only to route a value typed as
    /// System.Enum to the writer for its concrete type, so callers never need to know which
    /// per-type writer to call.
    /// </summary>
    internal class KnownTypes
    {
        /// <summary>
        /// Tests the value's runtime type against one enum type per if block and delegates to the
        /// matching writer. The writer argument is passed on unchanged and is never written to
        /// here. Because the parameter is declared as Enum, enum values arrive boxed. GetType on a
        /// boxed enum returns the concrete enum type, not System.Enum, and that is what every test
        /// compares against.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {  
            // Uses exact type equality, so a match depends on the declared enum type alone and
            // never on the underlying numeric value. If value is null, this first GetType call
            // throws NullReferenceException before any writer runs. That also covers a null
            // Nullable of an enum, which boxes to null. A Nullable that holds a value boxes to the
            // plain enum type and matches as usual.
            if (value.GetType() == typeof(Rebex.Exchange.AppendType))
            {
                // The unboxing cast cannot fail here, because the test above matched the exact
                // type. Example: a boxed AppendType passes this first test, is unboxed to
                // AppendType, is written, and the method returns. The other 127 tests are skipped.
                AppendTypeWriter.Write(writer, (Rebex.Exchange.AppendType) value);
                // Each branch returns straight after its write, so a call makes at most one Write
                // call. The remaining GetType comparisons are also skipped. If the same type were
                // ever listed twice, only the first of those branches could run.
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.AttachmentContentSelectionType))
            {
                AttachmentContentSelectionTypeWriter.Write(writer, (Rebex.Exchange.AttachmentContentSelectionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.AttachmentExpansionType))
            {
                AttachmentExpansionTypeWriter.Write(writer, (Rebex.Exchange.AttachmentExpansionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.BasePointType))
            {
                BasePointTypeWriter.Write(writer, (Rebex.Exchange.BasePointType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.BaseShapeType))
            {
                BaseShapeTypeWriter.Write(writer, (Rebex.Exchange.BaseShapeType) value);
                return;
            }
            // BodyType and BodyTypeResponseType, tested near the end of the list, are separate
            // types. A value of one never matches the other's test, so each keeps its own writer.
            if (value.GetType() == typeof(Rebex.Exchange.BodyType))
            {
                BodyTypeWriter.Write(writer, (Rebex.Exchange.BodyType) value);
                return;
            }
            // ClutterPoliciesType and ClutterType, tested further down, are distinct types with
            // distinct writers. A ClutterType value fails this test and is matched later.
            if (value.GetType() == typeof(Rebex.Exchange.ClutterPoliciesType))
            {
                ClutterPoliciesTypeWriter.Write(writer, (Rebex.Exchange.ClutterPoliciesType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ConflictResolutionType))
            {
                ConflictResolutionTypeWriter.Write(writer, (Rebex.Exchange.ConflictResolutionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ConversationQueryTraversalType))
            {
                ConversationQueryTraversalTypeWriter.Write(writer, (Rebex.Exchange.ConversationQueryTraversalType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.DeleteType))
            {
                DeleteTypeWriter.Write(writer, (Rebex.Exchange.DeleteType) value);
                return;
            }
            // DistinguishedFolderIdName is a different type from DistinguishedFolderIdNameType,
            // which is tested near the end. Because the comparison is exact, each value goes only
            // to the writer for its own type.
            if (value.GetType() == typeof(Rebex.Exchange.DistinguishedFolderIdName))
            {
                DistinguishedFolderIdNameWriter.Write(writer, (Rebex.Exchange.DistinguishedFolderIdName) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.DurationType))
            {
                DurationTypeWriter.Write(writer, (Rebex.Exchange.DurationType) value);
                return;
            }
            // DwOutOfOfficeType and DwOutOfOfficeResponseType, tested later, are matched
            // separately. A value of either type reaches only its own writer.
            if (value.GetType() == typeof(Rebex.Exchange.DwOutOfOfficeType))
            {
                DwOutOfOfficeTypeWriter.Write(writer, (Rebex.Exchange.DwOutOfOfficeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.EffectiveRightsType))
            {
                EffectiveRightsTypeWriter.Write(writer, (Rebex.Exchange.EffectiveRightsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.EmailAddressEnum))
            {
                EmailAddressEnumWriter.Write(writer, (Rebex.Exchange.EmailAddressEnum) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.EmailNotificationsType))
            {
                EmailNotificationsTypeWriter.Write(writer, (Rebex.Exchange.EmailNotificationsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.EtsType))
            {
                EtsTypeWriter.Write(writer, (Rebex.Exchange.EtsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ExtendedFieldURIDistinguishedPropertySetId))
            {
                ExtendedFieldURIDistinguishedPropertySetIdWriter.Write(writer, (Rebex.Exchange.ExtendedFieldURIDistinguishedPropertySetId) value);
                return;
            }
            // This cast has different spacing from its neighbours, but it unboxes to
            // ExtendedFieldURIMapiPropertyType like the other branches. The value's type was
            // checked by the test above.
            if (value.GetType() == typeof(Rebex.Exchange.ExtendedFieldURIMapiPropertyType))
            {
                ExtendedFieldURIMapiPropertyTypeWriter.Write(writer,  (Rebex.Exchange.ExtendedFieldURIMapiPropertyType)value);
                return;
            }
            // The list is mostly alphabetical, but SensitivityChoicesType sits among the E and F
            // names. The position of a branch changes only how many comparisons run before a
            // match. Which writer is chosen does not change, because every test is on a different
            // exact type.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                SensitivityChoicesTypeWriter.Write(writer, (Rebex.Exchange.SensitivityChoicesType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.FileAsMappingType))
            {
                FileAsMappingTypeWriter.Write(writer, (Rebex.Exchange.FileAsMappingType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.FlagStatusType))
            {
                FlagStatusTypeWriter.Write(writer, (Rebex.Exchange.FlagStatusType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.FolderQueryTraversalType))
            {
                FolderQueryTraversalTypeWriter.Write(writer, (Rebex.Exchange.FolderQueryTraversalType) value);
                return;
            }
            // FreeBusyViewOptionsType and FreeBusyViewType, tested next, are separate enums. A
            // FreeBusyViewType value fails this test and is matched by the following branch.
            if (value.GetType() == typeof(Rebex.Exchange.FreeBusyViewOptionsType))
            {
                FreeBusyViewOptionsTypeWriter.Write(writer, (Rebex.Exchange.FreeBusyViewOptionsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.FreeBusyViewType))
            {
                FreeBusyViewTypeWriter.Write(writer, (Rebex.Exchange.FreeBusyViewType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.GetSearchableMailboxesSearchScope))
            {
                GetSearchableMailboxesSearchScopeWriter.Write(writer, (Rebex.Exchange.GetSearchableMailboxesSearchScope) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.IdFormatType))
            {
                IdFormatTypeWriter.Write(writer, (Rebex.Exchange.IdFormatType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImAddressKeyType))
            {
                ImAddressKeyTypeWriter.Write(writer, (Rebex.Exchange.ImAddressKeyType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImAddressType))
            {
                ImAddressTypeWriter.Write(writer, (Rebex.Exchange.ImAddressType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImContactImportType))
            {
                ImContactImportTypeWriter.Write(writer, (Rebex.Exchange.ImContactImportType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImDisclosureType))
            {
                ImDisclosureTypeWriter.Write(writer, (Rebex.Exchange.ImDisclosureType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImGroupPendingAdditionsType))
            {
                ImGroupPendingAdditionsTypeWriter.Write(writer, (Rebex.Exchange.ImGroupPendingAdditionsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImGroupType))
            {
                ImGroupTypeWriter.Write(writer, (Rebex.Exchange.ImGroupType) value);
                return;
            }
            // ImItemType here and ImItemListType near the end are distinct types. Each has its own
            // writer, and neither test matches the other's values.
            if (value.GetType() == typeof(Rebex.Exchange.ImItemType))
            {
                ImItemTypeWriter.Write(writer, (Rebex.Exchange.ImItemType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImManagedBySettingsType))
            {
                ImManagedBySettingsTypeWriter.Write(writer, (Rebex.Exchange.ImManagedBySettingsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfAddToContactListType))
            {
                ImMySelfAddToContactListTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfAddToContactListType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfChangeLocationType))
            {
                ImMySelfChangeLocationTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfChangeLocationType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfHistoryLoggingStateType))
            {
                ImMySelfHistoryLoggingStateTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfHistoryLoggingStateType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfOnlineBuddyListSortType))
            {
                ImMySelfOnlineBuddyListSortTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfOnlineBuddyListSortType) value);
                return;
            }
            // ImMySelfPropertyType and ImMySelfPropertyListType, tested further down, are matched
            // independently. A value of either type reaches only its own writer.
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfPropertyType))
            {
                ImMySelfPropertyTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfPropertyType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfRelationshipType))
            {
                ImMySelfRelationshipTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfRelationshipType) value);
                return;
            }
            // Three related enum types are tested at separate points: ImMyShowOnlineToType here,
            // ShowOnlineToType further down, and ImMyShowOnlineType near the end. Each call
            // reaches exactly one of those writers, chosen by the value's declared type.
            if (value.GetType() == typeof(Rebex.Exchange.ImMyShowOnlineToType))
            {
                ImMyShowOnlineToTypeWriter.Write(writer, (Rebex.Exchange.ImMyShowOnlineToType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalAuthorizeUserParameters))
            {
                ImPersonalAuthorizeUserParametersWriter.Write(writer, (Rebex.Exchange.ImPersonalAuthorizeUserParameters) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalChangeSharedStatusParameters))
            {
                ImPersonalChangeSharedStatusParametersWriter.Write(writer, (Rebex.Exchange.ImPersonalChangeSharedStatusParameters) value);
                return;
            }
            // ImPersonalConsumerStatusType and ImPersonalConsumerType, tested later, are separate
            // types. Values of one are never routed to the other's writer.
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalConsumerStatusType))
            {
                ImPersonalConsumerStatusTypeWriter.Write(writer, (Rebex.Exchange.ImPersonalConsumerStatusType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImSensitivityType))
            {
                ImSensitivityTypeWriter.Write(writer, (Rebex.Exchange.ImSensitivityType) value);
                return;
            }
            // ClutterType appears here, out of alphabetical order among the Im types. As
            // elsewhere, its position affects only how many tests run before it matches.
            if (value.GetType() == typeof(Rebex.Exchange.ClutterType))
            {
                ClutterTypeWriter.Write(writer, (Rebex.Exchange.ClutterType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPossibleType))
            {
                ImPossibleTypeWriter.Write(writer, (Rebex.Exchange.ImPossibleType) value);
                return;
            }
            // InspectiblePushSubscriptionPropertiesEventType and
            // InspectiblePushSubscriptionPropertiesType are tested far apart, the second one last
            // of all. Exact type matching keeps their writers separate.
            if (value.GetType() == typeof(Rebex.Exchange.InspectiblePushSubscriptionPropertiesEventType))
            {
                InspectiblePushSubscriptionPropertiesEventTypeWriter.Write(writer, (Rebex.Exchange.InspectiblePushSubscriptionPropertiesEventType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ItemClassType))
            {
                ItemClassTypeWriter.Write(writer, (Rebex.Exchange.ItemClassType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ItemInfoResponseSetFetchMode))
            {
                ItemInfoResponseSetFetchModeWriter.Write(writer, (Rebex.Exchange.ItemInfoResponseSetFetchMode) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ItemQueryTraversalType))
            {
                ItemQueryTraversalTypeWriter.Write(writer, (Rebex.Exchange.ItemQueryTraversalType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MapiPropertyTypeType))
            {
                MapiPropertyTypeTypeWriter.Write(writer, (Rebex.Exchange.MapiPropertyTypeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MeetingAttendeeType))
            {
                MeetingAttendeeTypeWriter.Write(writer, (Rebex.Exchange.MeetingAttendeeType) value);
                return;
            }
            // MeetingResponseTypeType, MrMeetingResponseTypeResponseType and ResponseTypeType are
            // three distinct enum types. Each gets its own branch and writer.
            if (value.GetType() == typeof(Rebex.Exchange.MeetingResponseTypeType))
            {
                MeetingResponseTypeTypeWriter.Write(writer, (Rebex.Exchange.MeetingResponseTypeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MessageDispositionType))
            {
                MessageDispositionTypeWriter.Write(writer, (Rebex.Exchange.MessageDispositionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MessageType))
            {
                MessageTypeWriter.Write(writer, (Rebex.Exchange.MessageType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MimeContentChoicesType))
            {
                MimeContentChoicesTypeWriter.Write(writer, (Rebex.Exchange.MimeContentChoicesType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MovedCopiedEventTypeEventType))
            {
                MovedCopiedEventTypeEventTypeWriter.Write(writer, (Rebex.Exchange.MovedCopiedEventTypeEventType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MrMeetingResponseTypeResponseType))
            {
                MrMeetingResponseTypeResponseTypeWriter.Write(writer, (Rebex.Exchange.MrMeetingResponseTypeResponseType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MtnsType))
            {
                MtnsTypeWriter.Write(writer, (Rebex.Exchange.MtnsType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.MyContactsExtensionUrlKey))
            {
                MyContactsExtensionUrlKeyWriter.Write(writer, (Rebex.Exchange.MyContactsExtensionUrlKey) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.NonIndexableFailureCode))
            {
                NonIndexableFailureCodeWriter.Write(writer, (Rebex.Exchange.NonIndexableFailureCode) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.NonIndexableFailureReason))
            {
                NonIndexableFailureReasonWriter.Write(writer, (Rebex.Exchange.NonIndexableFailureReason) value);
                return;
            }
            // NotificationTypeType and NotificationTypesType, tested next, differ by one letter
            // but are different types. Each value matches only its own test.
            if (value.GetType() == typeof(Rebex.Exchange.NotificationTypeType))
            {
                NotificationTypeTypeWriter.Write(writer, (Rebex.Exchange.NotificationTypeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.NotificationTypesType))
            {
                NotificationTypesTypeWriter.Write(writer, (Rebex.Exchange.NotificationTypesType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.OutOfOfficeReplyStyleType))
            {
                OutOfOfficeReplyStyleTypeWriter.Write(writer, (Rebex.Exchange.OutOfOfficeReplyStyleType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.PersonaStatusType))
            {
                PersonaStatusTypeWriter.Write(writer, (Rebex.Exchange.PersonaStatusType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.PostableItemType))
            {
                PostableItemTypeWriter.Write(writer, (Rebex.Exchange.PostableItemType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.PostedItemType))
            {
                PostedItemTypeWriter.Write(writer, (Rebex.Exchange.PostedItemType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.PotentiallyActiveDevicePreferenceType))
            {
                PotentiallyActiveDevicePreferenceTypeWriter.Write(writer, (Rebex.Exchange.PotentiallyActiveDevicePreferenceType) value);
                return;
            }
            // PredefinedFields and PredefinedSearchableFields, tested next, are separate types
            // with separate writers.
            if (value.GetType() == typeof(Rebex.Exchange.PredefinedFields))
            {
                PredefinedFieldsWriter.Write(writer, (Rebex.Exchange.PredefinedFields) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.PredefinedSearchableFields))
            {
                PredefinedSearchableFieldsWriter.Write(writer, (Rebex.Exchange.PredefinedSearchableFields) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.RecurrenceOverrunEventTypeEventType))
            {
                RecurrenceOverrunEventTypeEventTypeWriter.Write(writer, (Rebex.Exchange.RecurrenceOverrunEventTypeEventType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.RelationLongIdListRelationType))
            {
                RelationLongIdListRelationTypeWriter.Write(writer, (Rebex.Exchange.RelationLongIdListRelationType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.RelationStringIdListRelationType))
            {
                RelationStringIdListRelationTypeWriter.Write(writer, (Rebex.Exchange.RelationStringIdListRelationType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.RemoveType))
            {
                RemoveTypeWriter.Write(writer, (Rebex.Exchange.RemoveType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ResolutionSetResolutionFilter))
            {
                ResolutionSetResolutionFilterWriter.Write(writer, (Rebex.Exchange.ResolutionSetResolutionFilter) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ResponseTypeType))
            {
                ResponseTypeTypeWriter.Write(writer, (Rebex.Exchange.ResponseTypeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.RmMeetingResponseTypeRemindType))
            {
                RmMeetingResponseTypeRemindTypeWriter.Write(writer, (Rebex.Exchange.RmMeetingResponseTypeRemindType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SearchableType))
            {
                SearchableTypeWriter.Write(writer, (Rebex.Exchange.SearchableType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SearchQualifiedNameType))
            {
                SearchQualifiedNameTypeWriter.Write(writer, (Rebex.Exchange.SearchQualifiedNameType) value);
                return;
            }
            // Branches continue for the remaining enum types in the same pattern. There is one
            // exact test per type, and a return follows each write.
            if (value.GetType() == typeof(Rebex.Exchange.SetPointType))
            {
                SetPointTypeWriter.Write(writer, (Rebex.Exchange.SetPointType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ShapeTypeType))
            {
                ShapeTypeTypeWriter.Write(writer, (Rebex.Exchange.ShapeTypeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ShowOnlineStateType))
            {
                ShowOnlineStateTypeWriter.Write(writer, (Rebex.Exchange.ShowOnlineStateType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ShowOnlineToType))
            {
                ShowOnlineToTypeWriter.Write(writer, (Rebex.Exchange.ShowOnlineToType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SingleRecipientType))
            {
                SingleRecipientTypeWriter.Write(writer, (Rebex.Exchange.SingleRecipientType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SkyDriveSharingRecipientPermissionLevelType))
            {
                SkyDriveSharingRecipientPermissionLevelTypeWriter.Write(writer, (Rebex.Exchange.SkyDriveSharingRecipientPermissionLevelType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SortDirectionType))
            {
                SortDirectionTypeWriter.Write(writer, (Rebex.Exchange.SortDirectionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SpecialFolderIdName))
            {
                SpecialFolderIdNameWriter.Write(writer, (Rebex.Exchange.SpecialFolderIdName) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.StateType))
            {
                StateTypeWriter.Write(writer, (Rebex.Exchange.StateType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.StatusChangedEventTypeEventType))
            {
                StatusChangedEventTypeEventTypeWriter.Write(writer, (Rebex.Exchange.StatusChangedEventTypeEventType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SubscriptionFailedEventTypeEventType))
            {
                SubscriptionFailedEventTypeEventTypeWriter.Write(writer, (Rebex.Exchange.SubscriptionFailedEventTypeEventType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.SuppressReadReceiptsForType))
            {
                SuppressReadReceiptsForTypeWriter.Write(writer, (Rebex.Exchange.SuppressReadReceiptsForType) value);
                return;
            }
            // The type name is used exactly as declared in Rebex.Exchange. The typeof and the cast
            // must keep naming that same type, or the test would no longer match its values.
            if (value.GetType() == typeof(Rebex.Exchange.SyncFolderItemsOrederByOrder))
            {
                SyncFolderItemsOrederByOrderWriter.Write(writer, (Rebex.Exchange.SyncFolderItemsOrederByOrder) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.TaskDelegateStateType))
            {
                TaskDelegateStateTypeWriter.Write(writer, (Rebex.Exchange.TaskDelegateStateType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.TaskModeType))
            {
                TaskModeTypeWriter.Write(writer, (Rebex.Exchange.TaskModeType) value);
                return;
            }
            // The three time-zone enums tested in turn here are all distinct types, so a value of
            // any one of them reaches only its own writer.
            if (value.GetType() == typeof(Rebex.Exchange.TimeZoneContextTimeZoneProperty))
            {
                TimeZoneContextTimeZonePropertyWriter.Write(writer, (Rebex.Exchange.TimeZoneContextTimeZoneProperty) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.TimeZoneDefinitionType))
            {
                TimeZoneDefinitionTypeWriter.Write(writer, (Rebex.Exchange.TimeZoneDefinitionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.TimeZonePeriodType))
            {
                TimeZonePeriodTypeWriter.Write(writer, (Rebex.Exchange.TimeZonePeriodType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.UpdateCheckResultType))
            {
                UpdateCheckResultTypeWriter.Write(writer, (Rebex.Exchange.UpdateCheckResultType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.UrlGroupType))
            {
                UrlGroupTypeWriter.Write(writer, (Rebex.Exchange.UrlGroupType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.VCalendarType))
            {
                VCalendarTypeWriter.Write(writer, (Rebex.Exchange.VCalendarType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.VCardType))
            {
                VCardTypeWriter.Write(writer, (Rebex.Exchange.VCardType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.VerbType))
            {
                VerbTypeWriter.Write(writer, (Rebex.Exchange.VerbType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.WeekdayType))
            {
                WeekdayTypeWriter.Write(writer, (Rebex.Exchange.WeekdayType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.WellKnownResponseObjectType))
            {
                WellKnownResponseObjectTypeWriter.Write(writer, (Rebex.Exchange.WellKnownResponseObjectType) value);
                return;
            }
            // From here the list restarts alphabetically with types not tested above. Values of
            // these types go through all earlier comparisons before they match, but the result is
            // the same as it would be at any other position.
            if (value.GetType() == typeof(Rebex.Exchange.BodyTypeResponseType))
            {
                BodyTypeResponseTypeWriter.Write(writer, (Rebex.Exchange.BodyTypeResponseType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ChangeType))
            {
                ChangeTypeWriter.Write(writer, (Rebex.Exchange.ChangeType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.CultureInfoType))
            {
                CultureInfoTypeWriter.Write(writer, (Rebex.Exchange.CultureInfoType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.DictionaryURIType))
            {
                DictionaryURITypeWriter.Write(writer, (Rebex.Exchange.DictionaryURIType) value);
                return;
            }
            // This is the type that is distinct from DistinguishedFolderIdName, tested earlier.
            // Values of that type have already returned before reaching this test.
            if (value.GetType() == typeof(Rebex.Exchange.DistinguishedFolderIdNameType))
            {
                DistinguishedFolderIdNameTypeWriter.Write(writer, (Rebex.Exchange.DistinguishedFolderIdNameType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.DurationItemType))
            {
                DurationItemTypeWriter.Write(writer, (Rebex.Exchange.DurationItemType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.DwOutOfOfficeResponseType))
            {
                DwOutOfOfficeResponseTypeWriter.Write(writer, (Rebex.Exchange.DwOutOfOfficeResponseType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.FilterType))
            {
                FilterTypeWriter.Write(writer, (Rebex.Exchange.FilterType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.GetPeopleSuggestionsRelevanceType))
            {
                GetPeopleSuggestionsRelevanceTypeWriter.Write(writer, (Rebex.Exchange.GetPeopleSuggestionsRelevanceType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImItemListType))
            {
                ImItemListTypeWriter.Write(writer, (Rebex.Exchange.ImItemListType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImClosedType))
            {
                ImClosedTypeWriter.Write(writer, (Rebex.Exchange.ImClosedType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImLastSeenType))
            {
                ImLastSeenTypeWriter.Write(writer, (Rebex.Exchange.ImLastSeenType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImManagedByType))
            {
                ImManagedByTypeWriter.Write(writer, (Rebex.Exchange.ImManagedByType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImManagedContactDatacenterType))
            {
                ImManagedContactDatacenterTypeWriter.Write(writer, (Rebex.Exchange.ImManagedContactDatacenterType) value);
                return;
            }
            // Like every other branch, this one passes the whole value to its writer. What is
            // emitted for the value is decided inside ImMaxSupportedProtocolVersionTypeWriter, not
            // here.
            if (value.GetType() == typeof(Rebex.Exchange.ImMaxSupportedProtocolVersionType))
            {
                ImMaxSupportedProtocolVersionTypeWriter.Write(writer, (Rebex.Exchange.ImMaxSupportedProtocolVersionType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMySelfPropertyListType))
            {
                ImMySelfPropertyListTypeWriter.Write(writer, (Rebex.Exchange.ImMySelfPropertyListType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImMyShowOnlineType))
            {
                ImMyShowOnlineTypeWriter.Write(writer, (Rebex.Exchange.ImMyShowOnlineType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalConsumerType))
            {
                ImPersonalConsumerTypeWriter.Write(writer, (Rebex.Exchange.ImPersonalConsumerType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalPreferedVoipLicensesForConsumerType))
            {
                ImPersonalPreferedVoipLicensesForConsumerTypeWriter.Write(writer, (Rebex.Exchange.ImPersonalPreferedVoipLicensesForConsumerType) value);
                return;
            }
            if (value.GetType() == typeof(Rebex.Exchange.ImPersonalPreferredClientType))
            {
                ImPersonalPreferredClientTypeWriter.Write(writer, (Rebex.Exchange.ImPersonalPreferredClientType) value);
                return;
            }
            // This is the last test. A value of this type fails all 127 earlier comparisons before
            // it matches. Any enum type not listed falls past this block, and the method returns
            // with nothing written. A newly added enum type therefore needs its own branch, or its
            // values are silently skipped.
            if (value.GetType() == typeof(Rebex.Exchange.InspectiblePushSubscriptionPropertiesType))
            {
                // Once this call finishes, the method ends, so no return is needed.
                InspectiblePushSubscriptionPropertiesTypeWriter.Write(writer, (Rebex.Exchange.InspectiblePushSubscriptionPropertiesType) value);
            }
        }
    }
}
