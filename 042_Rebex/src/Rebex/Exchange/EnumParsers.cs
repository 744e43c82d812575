/*
 * Converts exact strings such as "Next" or "Exchange2010_SP1" into members of twenty-two enum
 * types, with one internal class per type and a static Parse on each. Every Parse switches on the
 * input string and returns the member whose name is identical to it. When no case matches, Parse
 * falls out of the switch and throws InvalidOperationException naming both the rejected text and
 * the target type. Matching is ordinal and case-sensitive with no trimming, so "next" or "Next "
 * is rejected like any unknown text, and a null input matches no case and throws the same
 * exception. The classes share no state, so calls may come in any order.
 */
using System;

namespace Rebex.Exchange {
    /// <summary>
    /// Accepts four texts, each combining "TreeOrder" or "DateOrder" with "Ascending" or
    /// "Descending"; each must be spelled in full, so "TreeOrder" alone throws.
    /// </summary>
    internal class ConversationNodeSortOrderParser {
        public static ConversationNodeSortOrder Parse(string value) {
            switch (value) {
                case "TreeOrderAscending":
                    return ConversationNodeSortOrder.TreeOrderAscending;
                case "TreeOrderDescending":
                    return ConversationNodeSortOrder.TreeOrderDescending;
                case "DateOrderAscending":
                    return ConversationNodeSortOrder.DateOrderAscending;
                case "DateOrderDescending":
                    return ConversationNodeSortOrder.DateOrderDescending;
            }
            // Reached only when no case matched, because every case returns; for example,
            // Parse("DateOrder") ends here and the message quotes 'DateOrder' and
            // 'ConversationNodeSortOrder'.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
        }
    }

    /// <summary>
    /// Only two texts are valid here; any other text, including "previous" or "NEXT", throws.
    /// </summary>
    internal class SearchPageDirectionTypeParser {
        public static SearchPageDirectionType Parse(string value) {
            switch (value) {
                case "Previous":
                    return SearchPageDirectionType.Previous;
                case "Next":
                    return SearchPageDirectionType.Next;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
        }
    }

    /// <summary>
    /// Three texts are accepted; "Delete" is not one of the cases and throws.
    /// </summary>
    internal class HoldActionTypeParser {
        public static HoldActionType Parse(string value) {
            switch (value) {
                case "Create":
                    return HoldActionType.Create;
                case "Update":
                    return HoldActionType.Update;
                case "Remove":
                    return HoldActionType.Remove;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
        }
    }

    /// <summary>
    /// Twelve texts are accepted and the casing of each is fixed, so "Im" and "Rssfeeds" succeed
    /// while "IM" or "RssFeeds" throw; singular forms such as "Meeting" or "Task" throw as well.
    /// </summary>
    internal class SearchItemKindTypeParser {
        public static SearchItemKindType Parse(string value) {
            switch (value) {
                case "Email":
                    return SearchItemKindType.Email;
                case "Meetings":
                    return SearchItemKindType.Meetings;
                case "Tasks":
                    return SearchItemKindType.Tasks;
                case "Notes":
                    return SearchItemKindType.Notes;
                case "Docs":
                    return SearchItemKindType.Docs;
                case "Journals":
                    return SearchItemKindType.Journals;
                case "Contacts":
                    return SearchItemKindType.Contacts;
                case "Im":
                    return SearchItemKindType.Im;
                case "Voicemail":
                    return SearchItemKindType.Voicemail;
                case "Faxes":
                    return SearchItemKindType.Faxes;
                case "Posts":
                    return SearchItemKindType.Posts;
                case "Rssfeeds":
                    return SearchItemKindType.Rssfeeds;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
        }
    }

    /// <summary>
    /// Two texts; "RecipientPath" must be one word with a capital P, so "Recipient Path" or
    /// "Recipientpath" throws.
    /// </summary>
    internal class MessageTrackingReportTemplateTypeParser {
        public static MessageTrackingReportTemplateType Parse(string value) {
            switch (value) {
                case "Summary":
                    return MessageTrackingReportTemplateType.Summary;
                case "RecipientPath":
                    return MessageTrackingReportTemplateType.RecipientPath;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
        }
    }

    /// <summary>
    /// Four texts are accepted; the switch compares whole strings and splits nothing, so a
    /// space-separated list such as "MailTips ProtectionRules" throws rather than yielding two
    /// members.
    /// </summary>
    internal class ServiceConfigurationTypeParser {
        public static ServiceConfigurationType Parse(string value) {
            switch (value) {
                case "MailTips":
                    return ServiceConfigurationType.MailTips;
                case "UnifiedMessagingConfiguration":
                    return ServiceConfigurationType.UnifiedMessagingConfiguration;
                case "ProtectionRules":
                    return ServiceConfigurationType.ProtectionRules;
                case "PolicyNudges":
                    return ServiceConfigurationType.PolicyNudges;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
        }
    }

    /// <summary>
    /// Accepts "All", "Current" and "Old". "All" also parses in the user-configuration and
    /// view-filter parsers, so the caller's choice of parser, not the text, decides which enum type
    /// comes back.
    /// </summary>
    internal class GetRemindersTypeReminderTypeParser {
        public static GetRemindersTypeReminderType Parse(string value) {
            switch (value) {
                case "All":
                    return GetRemindersTypeReminderType.All;
                case "Current":
                    return GetRemindersTypeReminderType.Current;
                case "Old":
                    return GetRemindersTypeReminderType.Old;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
        }
    }

    /// <summary>
    /// Four texts; "PendingDelete" is a single word, so "Pending Delete" throws.
    /// </summary>
    internal class TeamMailboxLifecycleStateTypeParser {
        public static TeamMailboxLifecycleStateType Parse(string value) {
            switch (value) {
                case "Active":
                    return TeamMailboxLifecycleStateType.Active;
                case "Closed":
                    return TeamMailboxLifecycleStateType.Closed;
                case "Unlinked":
                    return TeamMailboxLifecycleStateType.Unlinked;
                case "PendingDelete":
                    return TeamMailboxLifecycleStateType.PendingDelete;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
        }
    }

    /// <summary>
    /// Five texts map one to one onto members; "All" is matched as its own case and returns that
    /// single member.
    /// </summary>
    internal class UserConfigurationPropertyTypeParser {
        public static UserConfigurationPropertyType Parse(string value) {
            switch (value) {
                case "Id":
                    return UserConfigurationPropertyType.Id;
                case "Dictionary":
                    return UserConfigurationPropertyType.Dictionary;
                case "XmlData":
                    return UserConfigurationPropertyType.XmlData;
                case "BinaryData":
                    return UserConfigurationPropertyType.BinaryData;
                case "All":
                    return UserConfigurationPropertyType.All;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
        }
    }

    /// <summary>
    /// Two texts; "Contacts" also parses in the search-item-kind and resolve-names parsers, and
    /// each of those returns its own type's member.
    /// </summary>
    internal class SharingDataTypeParser {
        public static SharingDataType Parse(string value) {
            switch (value) {
                case "Calendar":
                    return SharingDataType.Calendar;
                case "Contacts":
                    return SharingDataType.Contacts;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
        }
    }

    /// <summary>
    /// Two texts; the longer one must match in full, so a prefix of it such as
    /// "NormalAndAssociated" throws.
    /// </summary>
    internal class SyncFolderItemsScopeTypeParser {
        public static SyncFolderItemsScopeType Parse(string value) {
            switch (value) {
                case "NormalItems":
                    return SyncFolderItemsScopeType.NormalItems;
                case "NormalAndAssociatedItems":
                    return SyncFolderItemsScopeType.NormalAndAssociatedItems;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
        }
    }

    /// <summary>
    /// Word order matters: "ActiveDirectoryContacts" and "ContactsActiveDirectory" are separate
    /// cases returning separate members, and "Contacts" alone is a third.
    /// </summary>
    internal class ResolveNamesSearchScopeTypeParser {
        public static ResolveNamesSearchScopeType Parse(string value) {
            switch (value) {
                case "ActiveDirectory":
                    return ResolveNamesSearchScopeType.ActiveDirectory;
                case "ActiveDirectoryContacts":
                    return ResolveNamesSearchScopeType.ActiveDirectoryContacts;
                case "Contacts":
                    return ResolveNamesSearchScopeType.Contacts;
                case "ContactsActiveDirectory":
                    return ResolveNamesSearchScopeType.ContactsActiveDirectory;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
        }
    }

    /// <summary>
    /// Only "Shallow" and "Deep" are accepted; "SoftDeleted" throws here, although the item and
    /// folder traversal parsers accept it.
    /// </summary>
    internal class ConversationQueryTraversalTypeParser {
        public static ConversationQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return ConversationQueryTraversalType.Shallow;
                case "Deep":
                    return ConversationQueryTraversalType.Deep;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
        }
    }

    /// <summary>
    /// Ten texts; compound names keep their internal capitals, so "ToOrCcMe" parses but "ToOrCCMe"
    /// throws. "NoClutter" and "Clutter" are distinct whole-string cases, never partial matches of
    /// each other.
    /// </summary>
    internal class ViewFilterTypeParser {
        public static ViewFilterType Parse(string value) {
            switch (value) {
                case "All":
                    return ViewFilterType.All;
                case "Flagged":
                    return ViewFilterType.Flagged;
                case "HasAttachment":
                    return ViewFilterType.HasAttachment;
                case "ToOrCcMe":
                    return ViewFilterType.ToOrCcMe;
                case "Unread":
                    return ViewFilterType.Unread;
                case "TaskActive":
                    return ViewFilterType.TaskActive;
                case "TaskOverdue":
                    return ViewFilterType.TaskOverdue;
                case "TaskCompleted":
                    return ViewFilterType.TaskCompleted;
                case "NoClutter":
                    return ViewFilterType.NoClutter;
                case "Clutter":
                    return ViewFilterType.Clutter;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", value));
        }
    }

    /// <summary>
    /// Accepts "Shallow", "SoftDeleted" and "Associated" but not "Deep". Parse("Deep") here reaches
    /// the throw with type name 'ItemQueryTraversalType', while
    /// FolderQueryTraversalTypeParser.Parse("Deep") succeeds.
    /// </summary>
    internal class ItemQueryTraversalTypeParser {
        public static ItemQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return ItemQueryTraversalType.Shallow;
                case "SoftDeleted":
                    return ItemQueryTraversalType.SoftDeleted;
                case "Associated":
                    return ItemQueryTraversalType.Associated;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
        }
    }

    /// <summary>
    /// Three texts; "SendOnlyToChanged" and "SendToChangedAndSaveCopy" are accepted only by
    /// CalendarItemUpdateOperationTypeParser and throw here.
    /// </summary>
    internal class CalendarItemCreateOrDeleteOperationTypeParser {
        public static CalendarItemCreateOrDeleteOperationType Parse(string value) {
            switch (value) {
                case "SendToNone":
                    return CalendarItemCreateOrDeleteOperationType.SendToNone;
                case "SendOnlyToAll":
                    return CalendarItemCreateOrDeleteOperationType.SendOnlyToAll;
                case "SendToAllAndSaveCopy":
                    return CalendarItemCreateOrDeleteOperationType.SendToAllAndSaveCopy;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
        }
    }

    /// <summary>
    /// Two texts, both full phrases, so shortened forms such as "All" or "Specified" throw.
    /// </summary>
    internal class AffectedTaskOccurrencesTypeParser {
        public static AffectedTaskOccurrencesType Parse(string value) {
            switch (value) {
                case "AllOccurrences":
                    return AffectedTaskOccurrencesType.AllOccurrences;
                case "SpecifiedOccurrenceOnly":
                    return AffectedTaskOccurrencesType.SpecifiedOccurrenceOnly;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
        }
    }

    /// <summary>
    /// Three texts, each matched as a whole word, so "Overwrite" alone throws.
    /// </summary>
    internal class ConflictResolutionTypeParser {
        public static ConflictResolutionType Parse(string value) {
            switch (value) {
                case "NeverOverwrite":
                    return ConflictResolutionType.NeverOverwrite;
                case "AutoResolve":
                    return ConflictResolutionType.AutoResolve;
                case "AlwaysOverwrite":
                    return ConflictResolutionType.AlwaysOverwrite;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
        }
    }

    /// <summary>
    /// Three texts; "SendAndSaveCopy" is accepted here, while the calendar parsers use
    /// "SendToAllAndSaveCopy", so text valid in one of these parsers can throw in another.
    /// </summary>
    internal class MessageDispositionTypeParser {
        public static MessageDispositionType Parse(string value) {
            switch (value) {
                case "SaveOnly":
                    return MessageDispositionType.SaveOnly;
                case "SendOnly":
                    return MessageDispositionType.SendOnly;
                case "SendAndSaveCopy":
                    return MessageDispositionType.SendAndSaveCopy;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
        }
    }

    /// <summary>
    /// Five texts: the three of the create-or-delete parser plus "SendOnlyToChanged" and
    /// "SendToChangedAndSaveCopy". The result is always a CalendarItemUpdateOperationType, even for
    /// text the other parser also accepts.
    /// </summary>
    internal class CalendarItemUpdateOperationTypeParser {
        public static CalendarItemUpdateOperationType Parse(string value) {
            switch (value) {
                case "SendToNone":
                    return CalendarItemUpdateOperationType.SendToNone;
                case "SendOnlyToAll":
                    return CalendarItemUpdateOperationType.SendOnlyToAll;
                case "SendOnlyToChanged":
                    return CalendarItemUpdateOperationType.SendOnlyToChanged;
                case "SendToAllAndSaveCopy":
                    return CalendarItemUpdateOperationType.SendToAllAndSaveCopy;
                case "SendToChangedAndSaveCopy":
                    return CalendarItemUpdateOperationType.SendToChangedAndSaveCopy;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
        }
    }

    /// <summary>
    /// The widest of the three traversal parsers: "Shallow", "Deep" and "SoftDeleted" all succeed.
    /// </summary>
    internal class FolderQueryTraversalTypeParser {
        public static FolderQueryTraversalType Parse(string value) {
            switch (value) {
                case "Shallow":
                    return FolderQueryTraversalType.Shallow;
                case "Deep":
                    return FolderQueryTraversalType.Deep;
                case "SoftDeleted":
                    return FolderQueryTraversalType.SoftDeleted;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
        }
    }

    /// <summary>
    /// Seven texts; service-pack variants use an underscore and upper-case "SP", so
    /// "Exchange2010_SP2" parses while "Exchange2010 SP2" or "Exchange2010_sp2" throws. Any version
    /// text not listed reaches the throw.
    /// </summary>
    internal class ExchangeVersionTypeParser {
        public static ExchangeVersionType Parse(string value) {
            switch (value) {
                case "Exchange2007":
                    return ExchangeVersionType.Exchange2007;
                case "Exchange2007_SP1":
                    return ExchangeVersionType.Exchange2007_SP1;
                case "Exchange2010":
                    return ExchangeVersionType.Exchange2010;
                case "Exchange2010_SP1":
                    return ExchangeVersionType.Exchange2010_SP1;
                case "Exchange2010_SP2":
                    return ExchangeVersionType.Exchange2010_SP2;
                case "Exchange2013":
                    return ExchangeVersionType.Exchange2013;
                case "Exchange2013_SP1":
                    return ExchangeVersionType.Exchange2013_SP1;
            }
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
        }
    }
}
