namespace Rebex.Ews {

    using System;
    
    
    /// <summary>
    ///   Parses 'ConversationActionTypeType' values.
    /// </summary>
    internal class ConversationActionTypeTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.</exception>
        public static ConversationActionTypeType Parse(string p0) {
            if (((p0 == "AlwaysCategorize") 
                        != false)) {
                return ConversationActionTypeType.AlwaysCategorize;
            }
            if (((p0 == "AlwaysDelete") 
                        != false)) {
                return ConversationActionTypeType.AlwaysDelete;
            }
            if (((p0 == "AlwaysMove") 
                        != false)) {
                return ConversationActionTypeType.AlwaysMove;
            }
            if (((p0 == "Delete") 
                        != false)) {
                return ConversationActionTypeType.Delete;
            }
            if (((p0 == "Move") 
                        != false)) {
                return ConversationActionTypeType.Move;
            }
            if (((p0 == "Copy") 
                        != false)) {
                return ConversationActionTypeType.Copy;
            }
            if (((p0 == "SetReadState") 
                        != false)) {
                return ConversationActionTypeType.SetReadState;
            }
            if (((p0 == "SetRetentionPolicy") 
                        != false)) {
                return ConversationActionTypeType.SetRetentionPolicy;
            }
            if ((p0 == "Flag")) {
                return ConversationActionTypeType.Flag;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'ConversationActionTypeType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'DisposalType' values.
    /// </summary>
    internal class DisposalTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'DisposalType'.</exception>
        public static DisposalType Parse(string p0) {
            if ((p0 == "HardDelete")) {
                return DisposalType.HardDelete;
            }
            if (((p0 == "SoftDelete") 
                        != false)) {
                return DisposalType.SoftDelete;
            }
            if ((p0 == "MoveToDeletedItems")) {
                return DisposalType.MoveToDeletedItems;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'DisposalType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'RetentionType' values.
    /// </summary>
    internal class RetentionTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'RetentionType'.</exception>
        public static RetentionType Parse(string p0) {
            if ((p0 == "Delete")) {
                return RetentionType.Delete;
            }
            if ((p0 == "Archive")) {
                return RetentionType.Archive;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'RetentionType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'SortDirectionType' values.
    /// </summary>
    internal class SortDirectionTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'SortDirectionType'.</exception>
        public static SortDirectionType Parse(string p0) {
            if ((p0 == "Ascending")) {
                return SortDirectionType.Ascending;
            }
            if ((p0 == "Descending")) {
                return SortDirectionType.Descending;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'SortDirectionType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'AggregateType' values.
    /// </summary>
    internal class AggregateTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'AggregateType'.</exception>
        public static AggregateType Parse(string p0) {
            if ((p0 == "Minimum")) {
                return AggregateType.Minimum;
            }
            if ((p0 == "Maximum")) {
                return AggregateType.Maximum;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'AggregateType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'StandardGroupByType' values.
    /// </summary>
    internal class StandardGroupByTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.</exception>
        public static StandardGroupByType Parse(string p0) {
            if ((p0 == "ConversationTopic")) {
                return StandardGroupByType.ConversationTopic;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'StandardGroupByType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'IndexBasePointType' values.
    /// </summary>
    internal class IndexBasePointTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.</exception>
        public static IndexBasePointType Parse(string p0) {
            if ((p0 == "Beginning")) {
                return IndexBasePointType.Beginning;
            }
            if ((p0 == "End")) {
                return IndexBasePointType.End;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'IndexBasePointType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'CreateActionType' values.
    /// </summary>
    internal class CreateActionTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'CreateActionType'.</exception>
        public static CreateActionType Parse(string p0) {
            if ((p0 == "CreateNew")) {
                return CreateActionType.CreateNew;
            }
            if (((p0 == "Update") 
                        != false)) {
                return CreateActionType.Update;
            }
            if ((p0 == "UpdateOrCreate")) {
                return CreateActionType.UpdateOrCreate;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'CreateActionType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'UMCDRGroupByType' values.
    /// </summary>
    internal class UMCDRGroupByTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.</exception>
        public static UMCDRGroupByType Parse(string p0) {
            if ((p0 == "Day")) {
                return UMCDRGroupByType.Day;
            }
            if (((p0 == "Month") 
                        != false)) {
                return UMCDRGroupByType.Month;
            }
            if ((p0 == "Total")) {
                return UMCDRGroupByType.Total;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'UMCDRGroupByType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'UMCDRFilterByType' values.
    /// </summary>
    internal class UMCDRFilterByTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.</exception>
        public static UMCDRFilterByType Parse(string p0) {
            if ((p0 == "FilterByUser")) {
                return UMCDRFilterByType.FilterByUser;
            }
            if ((p0 == "FilterByDate")) {
                return UMCDRFilterByType.FilterByDate;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'UMCDRFilterByType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'UserPhotoSizeType' values.
    /// </summary>
    internal class UserPhotoSizeTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.</exception>
        public static UserPhotoSizeType Parse(string p0) {
            if ((p0 == "HR48x48")) {
                return UserPhotoSizeType.HR48x48;
            }
            if (((p0 == "HR64x64") 
                        != false)) {
                return UserPhotoSizeType.HR64x64;
            }
            if (((p0 == "HR96x96") 
                        != false)) {
                return UserPhotoSizeType.HR96x96;
            }
            if (((p0 == "HR120x120") 
                        != false)) {
                return UserPhotoSizeType.HR120x120;
            }
            if (((p0 == "HR240x240") 
                        != false)) {
                return UserPhotoSizeType.HR240x240;
            }
            if (((p0 == "HR360x360") 
                        != false)) {
                return UserPhotoSizeType.HR360x360;
            }
            if (((p0 == "HR432x432") 
                        != false)) {
                return UserPhotoSizeType.HR432x432;
            }
            if (((p0 == "HR504x504") 
                        != false)) {
                return UserPhotoSizeType.HR504x504;
            }
            if ((p0 == "HR648x648")) {
                return UserPhotoSizeType.HR648x648;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'UserPhotoSizeType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'DisableReasonType' values.
    /// </summary>
    internal class DisableReasonTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'DisableReasonType'.</exception>
        public static DisableReasonType Parse(string p0) {
            if ((p0 == "NoReason")) {
                return DisableReasonType.NoReason;
            }
            if (((p0 == "OutlookClientPerformance") 
                        != false)) {
                return DisableReasonType.OutlookClientPerformance;
            }
            if (((p0 == "OWAClientPerformance") 
                        != false)) {
                return DisableReasonType.OWAClientPerformance;
            }
            if ((p0 == "MobileClientPerformance")) {
                return DisableReasonType.MobileClientPerformance;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'DisableReasonType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'ConversationNodeSortOrder' values.
    /// </summary>
    internal class ConversationNodeSortOrderParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.</exception>
        public static ConversationNodeSortOrder Parse(string p0) {
            if ((p0 == "TreeOrderAscending")) {
                return ConversationNodeSortOrder.TreeOrderAscending;
            }
            if (((p0 == "TreeOrderDescending") 
                        != false)) {
                return ConversationNodeSortOrder.TreeOrderDescending;
            }
            if (((p0 == "DateOrderAscending") 
                        != false)) {
                return ConversationNodeSortOrder.DateOrderAscending;
            }
            if ((p0 == "DateOrderDescending")) {
                return ConversationNodeSortOrder.DateOrderDescending;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'ConversationNodeSortOrder\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'SearchPageDirectionType' values.
    /// </summary>
    internal class SearchPageDirectionTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.</exception>
        public static SearchPageDirectionType Parse(string p0) {
            if ((p0 == "Previous")) {
                return SearchPageDirectionType.Previous;
            }
            if ((p0 == "Next")) {
                return SearchPageDirectionType.Next;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'SearchPageDirectionType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'HoldActionType' values.
    /// </summary>
    internal class HoldActionTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'HoldActionType'.</exception>
        public static HoldActionType Parse(string p0) {
            if ((p0 == "Create")) {
                return HoldActionType.Create;
            }
            if (((p0 == "Update") 
                        != false)) {
                return HoldActionType.Update;
            }
            if ((p0 == "Remove")) {
                return HoldActionType.Remove;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'HoldActionType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'SearchItemKindType' values.
    /// </summary>
    internal class SearchItemKindTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.</exception>
        public static SearchItemKindType Parse(string p0) {
            if ((p0 == "Email")) {
                return SearchItemKindType.Email;
            }
            if (((p0 == "Meetings") 
                        != false)) {
                return SearchItemKindType.Meetings;
            }
            if (((p0 == "Tasks") 
                        != false)) {
                return SearchItemKindType.Tasks;
            }
            if (((p0 == "Notes") 
                        != false)) {
                return SearchItemKindType.Notes;
            }
            if (((p0 == "Docs") 
                        != false)) {
                return SearchItemKindType.Docs;
            }
            if (((p0 == "Journals") 
                        != false)) {
                return SearchItemKindType.Journals;
            }
            if (((p0 == "Contacts") 
                        != false)) {
                return SearchItemKindType.Contacts;
            }
            if (((p0 == "Im") 
                        != false)) {
                return SearchItemKindType.Im;
            }
            if (((p0 == "Voicemail") 
                        != false)) {
                return SearchItemKindType.Voicemail;
            }
            if (((p0 == "Faxes") 
                        != false)) {
                return SearchItemKindType.Faxes;
            }
            if (((p0 == "Posts") 
                        != false)) {
                return SearchItemKindType.Posts;
            }
            if ((p0 == "Rssfeeds")) {
                return SearchItemKindType.Rssfeeds;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'SearchItemKindType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'MessageTrackingReportTemplateType' values.
    /// </summary>
    internal class MessageTrackingReportTemplateTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.</exception>
        public static MessageTrackingReportTemplateType Parse(string p0) {
            if ((p0 == "Summary")) {
                return MessageTrackingReportTemplateType.Summary;
            }
            if ((p0 == "RecipientPath")) {
                return MessageTrackingReportTemplateType.RecipientPath;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'MessageTrackingReportTemplateType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'ServiceConfigurationType' values.
    /// </summary>
    internal class ServiceConfigurationTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.</exception>
        public static ServiceConfigurationType Parse(string p0) {
            if ((p0 == "MailTips")) {
                return ServiceConfigurationType.MailTips;
            }
            if (((p0 == "UnifiedMessagingConfiguration") 
                        != false)) {
                return ServiceConfigurationType.UnifiedMessagingConfiguration;
            }
            if (((p0 == "ProtectionRules") 
                        != false)) {
                return ServiceConfigurationType.ProtectionRules;
            }
            if ((p0 == "PolicyNudges")) {
                return ServiceConfigurationType.PolicyNudges;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'ServiceConfigurationType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'GetRemindersTypeReminderType' values.
    /// </summary>
    internal class GetRemindersTypeReminderTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.</exception>
        public static GetRemindersTypeReminderType Parse(string p0) {
            if ((p0 == "All")) {
                return GetRemindersTypeReminderType.All;
            }
            if (((p0 == "Current") 
                        != false)) {
                return GetRemindersTypeReminderType.Current;
            }
            if ((p0 == "Old")) {
                return GetRemindersTypeReminderType.Old;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'GetRemindersTypeReminderType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'TeamMailboxLifecycleStateType' values.
    /// </summary>
    internal class TeamMailboxLifecycleStateTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.</exception>
        public static TeamMailboxLifecycleStateType Parse(string p0) {
            if ((p0 == "Active")) {
                return TeamMailboxLifecycleStateType.Active;
            }
            if (((p0 == "Closed") 
                        != false)) {
                return TeamMailboxLifecycleStateType.Closed;
            }
            if (((p0 == "Unlinked") 
                        != false)) {
                return TeamMailboxLifecycleStateType.Unlinked;
            }
            if ((p0 == "PendingDelete")) {
                return TeamMailboxLifecycleStateType.PendingDelete;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'TeamMailboxLifecycleStateType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'UserConfigurationPropertyType' values.
    /// </summary>
    internal class UserConfigurationPropertyTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.</exception>
        public static UserConfigurationPropertyType Parse(string p0) {
            if ((p0 == "Id")) {
                return UserConfigurationPropertyType.Id;
            }
            if (((p0 == "Dictionary") 
                        != false)) {
                return UserConfigurationPropertyType.Dictionary;
            }
            if (((p0 == "XmlData") 
                        != false)) {
                return UserConfigurationPropertyType.XmlData;
            }
            if (((p0 == "BinaryData") 
                        != false)) {
                return UserConfigurationPropertyType.BinaryData;
            }
            if ((p0 == "All")) {
                return UserConfigurationPropertyType.All;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'UserConfigurationPropertyType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'SharingDataType' values.
    /// </summary>
    internal class SharingDataTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'SharingDataType'.</exception>
        public static SharingDataType Parse(string p0) {
            if ((p0 == "Calendar")) {
                return SharingDataType.Calendar;
            }
            if ((p0 == "Contacts")) {
                return SharingDataType.Contacts;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'SharingDataType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'SyncFolderItemsScopeType' values.
    /// </summary>
    internal class SyncFolderItemsScopeTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.</exception>
        public static SyncFolderItemsScopeType Parse(string p0) {
            if ((p0 == "NormalItems")) {
                return SyncFolderItemsScopeType.NormalItems;
            }
            if ((p0 == "NormalAndAssociatedItems")) {
                return SyncFolderItemsScopeType.NormalAndAssociatedItems;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'SyncFolderItemsScopeType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'ResolveNamesSearchScopeType' values.
    /// </summary>
    internal class ResolveNamesSearchScopeTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.</exception>
        public static ResolveNamesSearchScopeType Parse(string p0) {
            if ((p0 == "ActiveDirectory")) {
                return ResolveNamesSearchScopeType.ActiveDirectory;
            }
            if (((p0 == "ActiveDirectoryContacts") 
                        != false)) {
                return ResolveNamesSearchScopeType.ActiveDirectoryContacts;
            }
            if (((p0 == "Contacts") 
                        != false)) {
                return ResolveNamesSearchScopeType.Contacts;
            }
            if ((p0 == "ContactsActiveDirectory")) {
                return ResolveNamesSearchScopeType.ContactsActiveDirectory;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'ResolveNamesSearchScopeType\'.", p0));
        }
    }
    
    /// <summary>
    ///   Parses 'ConversationQueryTraversalType' values.
    /// </summary>
    internal class ConversationQueryTraversalTypeParser {

        /// <summary>
        /// Parses a string.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.</exception>
        public static ConversationQueryTraversalType Parse(string p0) {
            if ((p0 == "Shallow")) {
                return ConversationQueryTraversalType.Shallow;
            }
            if ((p0 == "Deep")) {
                return ConversationQueryTraversalType.Deep;
            }
            throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value \'{0}\' to enum type \'ConversationQueryTraversalType\'.", p0));
        }
    }
}
