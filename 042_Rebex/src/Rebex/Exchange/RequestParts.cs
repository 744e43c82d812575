/*
 * Defines the nested building blocks that the request payloads point to: options, shapes, paging,
 * grouping, change descriptions, subscriptions and similar records. Small hierarchies let one
 * field hold any variant: OptionBase behind OptionHolder, RuleOperationBase, PagingBase,
 * GroupByBase, SubscriptionBase, and ChangeDescriptionBase split into separate item and folder
 * branches. Like the payloads, these classes have only fields, with no methods, constructors or
 * validation.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Adds no members to IZT; the three marker classes differ only by type.
	/// </summary>
	internal class PrimaryMarker : IZT
	{
	}

	internal class SecondaryMarker : IZT
	{
	}

	internal class TertiaryMarker : IZT
	{
	}

	/// <summary>
	/// Not abstract and has no members, so a bare OptionBase can be created; EmptyOption likewise
	/// adds nothing to it.
	/// </summary>
	internal class OptionBase
	{
	}

	internal class NamedOption : OptionBase
	{
		public string Name;

		public string Value;
	}

	internal class EmptyOption : OptionBase
	{
	}

	internal class ScheduledOption : OptionBase
	{
		public DateTime Time;

		public bool IsEnabled;

		public bool IsEnabledSpecified;
	}

	internal class OptionHolder
	{
		public OptionBase Option;
	}

	internal class ClientExtensionAction
	{
		public SQT ClientExtension;

		public SetClientExtensionActionIdType ActionId;

		public string ExtensionId;
	}

	internal class ClientExtensionUserParameters
	{
		public string[] UserEnabledExtensions;

		public string[] UserDisabledExtensions;

		public string UserId;

		public bool EnabledOnly;

		public bool EnabledOnlySpecified;
	}

	internal class ConversationSyncEntry
	{
		public BLT ConversationId;

		/// <summary>
		/// SyncState is a byte[] here, whereas SyncFolderItemsData and SyncFolderHierarchyData hold
		/// their SyncState as a string.
		/// </summary>
		public byte[] SyncState;
	}

	internal class PreviewItemShape
	{
		public PreviewItemBaseShapeType BaseShape;

		public TCT[] AdditionalProperties;
	}

	/// <summary>
	/// Abstract with no members, so every rule operation is one of its subclasses and carries only
	/// that subclass's field.
	/// </summary>
	internal abstract class RuleOperationBase
	{
	}

	internal class DeleteRuleOperation : RuleOperationBase
	{
		public string RuleId;
	}

	internal class CreateRuleOperation : RuleOperationBase
	{
		public ZST Rule;
	}

	internal class SetRuleOperation : RuleOperationBase
	{
		public ZST Rule;
	}

	internal class ConfigurationRestriction
	{
		public XmlElement Element;
	}

	internal class ReminderAction
	{
		public ReminderActionType ActionType;

		public BLT ItemId;

		/// <summary>
		/// A string, not a DateTime, so no time format is enforced in this class.
		/// </summary>
		public string NewReminderTime;
	}

	internal class SuggestionsOptions
	{
		public int GoodThreshold;

		public bool GoodThresholdSpecified;

		public int MaximumResultsByDay;

		public bool MaximumResultsByDaySpecified;

		public int MaximumNonWorkHourResultsByDay;

		public bool MaximumNonWorkHourResultsByDaySpecified;

		/// <summary>
		/// Like the other ints here, 0 with MeetingDurationInMinutesSpecified false is a different
		/// state from an explicit 0 with the flag true.
		/// </summary>
		public int MeetingDurationInMinutes;

		public bool MeetingDurationInMinutesSpecified;

		public SuggestionQuality MinimumSuggestionQuality;

		public bool MinimumSuggestionQualitySpecified;

		public IIT DetailedSuggestionsWindow;

		public DateTime CurrentMeetingTime;

		public bool CurrentMeetingTimeSpecified;

		public string GlobalObjectId;
	}

	internal class FreeBusyOptions
	{
		public IIT TimeWindow;

		public int MergedFreeBusyIntervalInMinutes;

		public bool MergedFreeBusyIntervalInMinutesSpecified;

		public FreeBusyViewType RequestedView;

		public bool RequestedViewSpecified;
	}

	internal class MailboxAddress
	{
		public string Name;

		public string Address;

		public string RoutingType;
	}

	internal class MailboxEntry
	{
		public MailboxAddress Email;

		public MeetingAttendeeType AttendeeType;

		public bool ExcludeConflicts;

		public bool ExcludeConflictsSpecified;
	}

	internal class StreamingSubscription
	{
		/// <summary>
		/// Repeats FolderIds, EventTypes and the SubscribeToAllFolders pair from SubscriptionBase
		/// without deriving from it, and has no Watermark.
		/// </summary>
		public MCT[] FolderIds;

		public NotificationEventTypeType[] EventTypes;

		public bool SubscribeToAllFolders;

		public bool SubscribeToAllFoldersSpecified;
	}

	/// <summary>
	/// Abstract, so only PullSubscription and PushSubscription instances carry these shared fields;
	/// each adds its own int or strings.
	/// </summary>
	internal abstract class SubscriptionBase
	{
		public MCT[] FolderIds;

		public NotificationEventTypeType[] EventTypes;

		public string Watermark;

		public bool SubscribeToAllFolders;

		public bool SubscribeToAllFoldersSpecified;
	}

	internal class PullSubscription : SubscriptionBase
	{
		/// <summary>
		/// Timeout is a plain int without a flag and starts at 0.
		/// </summary>
		public int Timeout;
	}

	internal class PushSubscription : SubscriptionBase
	{
		public int StatusFrequency;

		public string Url;

		public string CallerData;
	}

	internal class TokenRequest
	{
		public string Id;

		public ClientAccessTokenTypeType TokenType;

		public string Scope;
	}

	internal class AttachmentShape
	{
		public bool IncludeMimeContent;

		public bool IncludeMimeContentSpecified;

		public BodyTypeResponseType BodyType;

		public bool BodyTypeSpecified;

		public bool FilterHtmlContent;

		public bool FilterHtmlContentSpecified;

		public ECT[] AdditionalProperties;
	}

	internal class ModernGroupInfo
	{
		public string Name;

		public string Alias;

		public string Description;

		public string SmtpAddress;

		public ModernGroupTypeType GroupType;

		public bool GroupTypeSpecified;

		public string Classification;

		public string Language;

		public string OwnerAddress;

		public string MemberAddress;

		public string PhotoUrl;

		public string ExternalId;
	}

	internal class GroupPrincipal
	{
		public string Name;

		public string Address;
	}

	/// <summary>
	/// Empty subclass; because GroupMembershipInfo types Owner and Member by these separate
	/// classes, an owner principal cannot be assigned to Member or the reverse.
	/// </summary>
	internal class GroupMemberPrincipal : GroupPrincipal
	{
	}

	internal class GroupOwnerPrincipal : GroupPrincipal
	{
	}

	internal class GroupMembershipInfo
	{
		public GroupOwnerPrincipal Owner;

		public GroupMemberPrincipal Member;

		public bool IsMember;

		public bool IsMemberSpecified;

		public DateTime JoinDate;

		public bool JoinDateSpecified;

		public bool IsPinned;

		public bool IsPinnedSpecified;

		public string Role;
	}

	internal class PersonaShape
	{
		public DefaultShapeNamesType BaseShape;

		public ECT[] AdditionalProperties;
	}

	internal class ConversationActionInfo
	{
		public ConversationActionTypeType Action;

		public BLT ConversationId;

		public ERT ContextFolderId;

		public DateTime ConversationLastSyncTime;

		public bool ConversationLastSyncTimeSpecified;

		public bool ProcessRightAway;

		public bool ProcessRightAwaySpecified;

		public ERT DestinationFolderId;

		public string[] Categories;

		public bool EnableAlwaysDelete;

		public bool EnableAlwaysDeleteSpecified;

		public bool IsRead;

		public bool IsReadSpecified;

		public DisposalType DeleteType;

		public bool DeleteTypeSpecified;

		public RetentionType RetentionPolicyType;

		public bool RetentionPolicyTypeSpecified;

		public string RetentionPolicyTagId;

		public EBT Flag;

		public bool IsArchive;

		public bool IsArchiveSpecified;
	}

	internal class ConversationShape
	{
		public DefaultShapeNamesType BaseShape;

		public ECT[] AdditionalProperties;
	}

	internal class QueryStringInfo
	{
		public bool ResetCache;

		public bool ResetCacheSpecified;

		public bool ReturnHighlightTerms;

		public bool ReturnHighlightTermsSpecified;

		public bool ReturnDeletedItems;

		public bool ReturnDeletedItemsSpecified;

		public string Value;
	}

	internal class FieldOrderInfo
	{
		public ECT Path;

		public SortDirectionType Order;
	}

	internal class AggregateOnInfo
	{
		public ECT Path;

		public AggregateType Aggregate;
	}

	/// <summary>
	/// Abstract; the sort Order is shared, and each subclass chooses either a standard grouping or
	/// a field Path with an optional aggregate.
	/// </summary>
	internal abstract class GroupByBase
	{
		public SortDirectionType Order;
	}

	internal class StandardGroupByInfo : GroupByBase
	{
		public StandardGroupByType StandardGroupBy;
	}

	internal class FieldGroupByInfo : GroupByBase
	{
		public ECT Path;

		public AggregateOnInfo AggregateOn;
	}

	internal class ItemChangeInfo
	{
		public MLT ItemId;

		public ItemChangeDescriptionBase[] Updates;
	}

	/// <summary>
	/// Path is inherited by every change description; the item and folder branches are separate, so
	/// ItemChangeInfo.Updates cannot hold a folder change and FolderChangeInfo.Updates cannot hold
	/// an item change.
	/// </summary>
	internal abstract class ChangeDescriptionBase
	{
		public ECT Path;
	}

	/// <summary>
	/// Not abstract, so a bare ItemChangeDescriptionBase holding only a Path can be created
	/// alongside its subclasses.
	/// </summary>
	internal class ItemChangeDescriptionBase : ChangeDescriptionBase
	{
	}

	internal class AppendToItemFieldInfo : ItemChangeDescriptionBase
	{
		public IQT Item;
	}

	internal class FolderChangeDescriptionBase : ChangeDescriptionBase
	{
	}

	internal class AppendToFolderFieldInfo : FolderChangeDescriptionBase
	{
		public MNT Folder;
	}

	/// <summary>
	/// Adds nothing, so this change carries only the inherited Path; DeleteItemFieldInfo is the
	/// item-side counterpart.
	/// </summary>
	internal class DeleteFolderFieldInfo : FolderChangeDescriptionBase
	{
	}

	internal class SetFolderFieldInfo : FolderChangeDescriptionBase
	{
		public MNT Folder;
	}

	internal class DeleteItemFieldInfo : ItemChangeDescriptionBase
	{
	}

	internal class SetItemFieldInfo : ItemChangeDescriptionBase
	{
		public IQT Item;
	}

	internal class ItemShape
	{
		/// <summary>
		/// BaseShape has no Specified flag and always holds a value; InlineImageUrlTemplate is a
		/// string and relies on null instead.
		/// </summary>
		public DefaultShapeNamesType BaseShape;

		public bool IncludeMimeContent;

		public bool IncludeMimeContentSpecified;

		public BodyTypeResponseType BodyType;

		public bool BodyTypeSpecified;

		public BodyTypeResponseType UniqueBodyType;

		public bool UniqueBodyTypeSpecified;

		public BodyTypeResponseType NormalizedBodyType;

		public bool NormalizedBodyTypeSpecified;

		public bool FilterHtmlContent;

		public bool FilterHtmlContentSpecified;

		public bool ConvertHtmlCodePageToUTF8;

		public bool ConvertHtmlCodePageToUTF8Specified;

		public string InlineImageUrlTemplate;

		public bool BlockExternalImages;

		public bool BlockExternalImagesSpecified;

		public bool AddBlankTargetToLinks;

		public bool AddBlankTargetToLinksSpecified;

		/// <summary>
		/// Example: MaximumBodySize = 0 only counts as set when MaximumBodySizeSpecified is true;
		/// otherwise it is just the int default.
		/// </summary>
		public int MaximumBodySize;

		public bool MaximumBodySizeSpecified;

		public ECT[] AdditionalProperties;
	}

	internal class FolderChangeInfo
	{
		public MCT FolderId;

		public FolderChangeDescriptionBase[] Updates;
	}

	/// <summary>
	/// Abstract; every paging variant shares the optional MaxEntriesReturned pair and adds its own
	/// bounds.
	/// </summary>
	internal abstract class PagingBase
	{
		public int MaxEntriesReturned;

		public bool MaxEntriesReturnedSpecified;
	}

	internal class ContactsPaging : PagingBase
	{
		public string InitialName;

		public string FinalName;
	}

	internal class CalendarPaging : PagingBase
	{
		/// <summary>
		/// StartDate and EndDate have no Specified flags, so an instance that never sets them holds
		/// DateTime.MinValue for both.
		/// </summary>
		public DateTime StartDate;

		public DateTime EndDate;
	}

	internal class SeekToConditionPaging : PagingBase
	{
		public VXT Condition;

		public IndexBasePointType BasePoint;
	}

	internal class FractionalPaging : PagingBase
	{
		/// <summary>
		/// Numerator and Denominator have no Specified flags and both start at 0.
		/// </summary>
		public int Numerator;

		public int Denominator;
	}

	internal class IndexedPaging : PagingBase
	{
		public int Offset;

		public IndexBasePointType BasePoint;
	}

	internal class UploadItemInfo
	{
		public BCT ParentFolderId;

		public BLT ItemId;

		public byte[] Data;

		/// <summary>
		/// CreateAction has no Specified flag and always carries a value, while IsAssociated is
		/// optional through its pair.
		/// </summary>
		public CreateActionType CreateAction;

		public bool IsAssociated;

		public bool IsAssociatedSpecified;
	}

	internal class FolderShape
	{
		/// <summary>
		/// Same two fields as PersonaShape and ConversationShape, but the three classes are
		/// unrelated types and cannot be used for one another.
		/// </summary>
		public DefaultShapeNamesType BaseShape;

		public ECT[] AdditionalProperties;
	}
}
