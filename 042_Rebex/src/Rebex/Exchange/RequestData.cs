/*
 * Declares the per-operation request payloads, each a class of public fields derived from the
 * empty RequestDataBase, so one base-typed reference can carry any of them. None has logic beyond
 * the ResolveNamesData constructor that presets an enum. Every other field starts at its language
 * default: null references, zero numbers, false bools and DateTime.MinValue. Value-type members
 * that are optional come paired with a ...Specified bool. A few classes share fields through
 * intermediate bases such as DelegateDataBase, MoveCopyItemData and MoveCopyFolderData.
 */
using System;

namespace Rebex.Exchange
{
	/// <summary>
	/// Has no members, so code holding a RequestDataBase must test or cast to the concrete class
	/// before it can read any field.
	/// </summary>
	internal abstract class RequestDataBase
	{
	}

	internal class IdentifierData : RequestDataBase
	{
		public string Identifier;
	}

	/// <summary>
	/// Options wraps one OptionBase through OptionHolder, so a null Options and an OptionHolder
	/// whose Option is null or an EmptyOption are three distinct states.
	/// </summary>
	internal class NamedOptionData : RequestDataBase
	{
		public string Name;

		public OptionHolder Options;
	}

	/// <summary>
	/// Carries no fields; its type is the only thing it adds to RequestDataBase, as with the other
	/// empty subclasses in this file.
	/// </summary>
	internal class GeneralQueryData : RequestDataBase
	{
	}

	internal class TargetValueData : RequestDataBase
	{
		public ALT Target;

		public string Value;
	}

	/// <summary>
	/// Holds the same two fields as TargetValueData, but the two classes are related only through
	/// RequestDataBase, so neither can be used where the other is typed.
	/// </summary>
	internal class TargetValueUpdateData : RequestDataBase
	{
		public ALT Target;

		public string Value;
	}

	internal class EnabledFlagData : RequestDataBase
	{
		public bool Enabled;
	}

	internal class SubscriberQueryData : RequestDataBase
	{
	}

	internal class GetCallSummaryData : RequestDataBase
	{
		public string DialPlanGuid;

		public string GatewayGuid;

		public UMCDRGroupByType GroupRecordsBy;
	}

	internal class GetCallDataRecordsData : RequestDataBase
	{
		/// <summary>
		/// Each value-type parameter here has a ...Specified partner: left alone, StartDate is
		/// DateTime.MinValue and Offset is 0, and only the flags tell those apart from values set
		/// on purpose.
		/// </summary>
		public DateTime StartDate;

		public bool StartDateSpecified;

		public DateTime EndDate;

		public bool EndDateSpecified;

		public int Offset;

		public bool OffsetSpecified;

		public int NumberOfRecords;

		public bool NumberOfRecordsSpecified;

		public string UserLegacyExchangeDN;

		/// <summary>
		/// FilterBy has no Specified partner, so a new instance always carries the enum's zero
		/// value rather than an unset state.
		/// </summary>
		public UMCDRFilterByType FilterBy;
	}

	internal class LookupData : RequestDataBase
	{
		public LGT Lookup;
	}

	internal class SpeechRecognitionData : RequestDataBase
	{
		public MGT RecognitionId;

		/// <summary>
		/// A byte[] reference, so null and an empty array are different values; nothing in this
		/// class checks the content.
		/// </summary>
		public byte[] AudioData;
	}

	internal class StartSpeechRecognitionData : RequestDataBase
	{
		public string Culture;

		public string TimeZone;

		public string UserObjectGuid;

		public string TenantGuid;
	}

	internal class GetUserPhotoData : RequestDataBase
	{
		public string Email;

		public UserPhotoSizeType SizeRequested;
	}

	internal class GetRetentionPolicyTagsData : RequestDataBase
	{
	}

	internal class ToggleData : RequestDataBase
	{
		/// <summary>
		/// A plain bool with no Specified flag, so false is both the default and an explicit
		/// choice.
		/// </summary>
		public bool Value;
	}

	internal class SetImGroupData : RequestDataBase
	{
		public BLT GroupId;

		public string NewDisplayName;
	}

	internal class RemoveDistributionGroupFromImListData : RequestDataBase
	{
		public BLT GroupId;
	}

	internal class RemoveImGroupData : RequestDataBase
	{
		public BLT GroupId;
	}

	internal class RemoveContactFromImListData : RequestDataBase
	{
		public BLT ContactId;
	}

	internal class GetImItemsData : RequestDataBase
	{
		/// <summary>
		/// ContactIds and GroupIds are independent arrays; either may be null or empty and the
		/// class requires neither.
		/// </summary>
		public MLT[] ContactIds;

		public MLT[] GroupIds;

		public TCT[] ExtendedProperties;
	}

	internal class GetImItemListData : RequestDataBase
	{
		public TCT[] ExtendedProperties;
	}

	internal class AddDistributionGroupToImListData : RequestDataBase
	{
		public string SmtpAddress;

		public string DisplayName;
	}

	internal class AddImGroupData : RequestDataBase
	{
		public string DisplayName;
	}

	internal class AddImContactToGroupData : RequestDataBase
	{
		public BLT ContactId;

		public BLT GroupId;
	}

	internal class RemoveImContactFromGroupData : RequestDataBase
	{
		public BLT ContactId;

		public BLT GroupId;
	}

	internal class AddNewTelUriContactToGroupData : RequestDataBase
	{
		public string TelUriAddress;

		public string ImContactSipUriAddress;

		public string ImTelephoneNumber;

		public BLT GroupId;
	}

	internal class AddNewImContactToGroupData : RequestDataBase
	{
		public string ImAddress;

		public string DisplayName;

		public BLT GroupId;
	}

	internal class DisableAppData : RequestDataBase
	{
		public string Id;

		public DisableReasonType DisableReason;
	}

	internal class UninstallAppData : RequestDataBase
	{
		public string Id;
	}

	internal class InstallAppData : RequestDataBase
	{
		public byte[] Manifest;
	}

	internal class MarkAsJunkData : RequestDataBase
	{
		public MLT[] ItemIds;

		/// <summary>
		/// IsJunk and MoveItem have no Specified flags, so a new instance holds false for both
		/// until they are set.
		/// </summary>
		public bool IsJunk;

		public bool MoveItem;
	}

	internal class GetEncryptionConfigurationData : RequestDataBase
	{
	}

	internal class GetOmeConfigurationData : RequestDataBase
	{
	}

	internal class SetEncryptionConfigurationData : RequestDataBase
	{
		public string ImageBase64;

		public string EmailText;

		public string PortalText;

		public string DisclaimerText;
	}

	internal class SetClientExtensionData : RequestDataBase
	{
		public ClientExtensionAction[] Actions;
	}

	internal class GetAppManifestsData : RequestDataBase
	{
	}

	internal class GetClientExtensionData : RequestDataBase
	{
		public string[] RequestedExtensionIds;

		public ClientExtensionUserParameters UserParameters;

		public bool IsDebug;

		public bool IsDebugSpecified;
	}

	internal class GetConversationItemsData : RequestDataBase
	{
		public ItemShape ItemShape;

		public MCT[] FoldersToIgnore;

		/// <summary>
		/// Example: MaxItemsToReturn = 0 with MaxItemsToReturnSpecified = true is a different state
		/// from leaving both at their defaults, although the int is identical.
		/// </summary>
		public int MaxItemsToReturn;

		public bool MaxItemsToReturnSpecified;

		public ConversationNodeSortOrder SortOrder;

		public bool SortOrderSpecified;

		public MailboxSearchLocationType MailboxScope;

		public bool MailboxScopeSpecified;

		public ConversationSyncEntry[] Conversations;
	}

	internal class MarkAllItemsAsReadData : RequestDataBase
	{
		public bool ReadFlag;

		public bool SuppressReadReceipts;

		public MCT[] FolderIds;
	}

	internal class GetNonIndexableItemDetailsData : RequestDataBase
	{
		public string[] Mailboxes;

		public int PageSize;

		/// <summary>
		/// Reference-typed members such as PageItemReference get no Specified partner because null
		/// already marks them unset; in these classes the flag pairs appear only beside value
		/// types.
		/// </summary>
		public bool PageSizeSpecified;

		public string PageItemReference;

		public SearchPageDirectionType PageDirection;

		public bool PageDirectionSpecified;

		public bool SearchArchiveOnly;

		public bool SearchArchiveOnlySpecified;
	}

	internal class GetNonIndexableItemStatisticsData : RequestDataBase
	{
		public string[] Mailboxes;

		public bool SearchArchiveOnly;

		public bool SearchArchiveOnlySpecified;
	}

	internal class SetHoldOnMailboxesData : RequestDataBase
	{
		/// <summary>
		/// ActionType has no Specified flag, unlike the bools below it, so it always holds some
		/// enum value, by default the zero one.
		/// </summary>
		public HoldActionType ActionType;

		public string HoldId;

		public string Query;

		public string[] Mailboxes;

		public string Language;

		public bool IncludeNonIndexableItems;

		public bool IncludeNonIndexableItemsSpecified;

		public bool Deduplication;

		public bool DeduplicationSpecified;

		public string InPlaceHoldIdentity;

		public string ItemHoldPeriod;
	}

	internal class GetHoldOnMailboxesData : RequestDataBase
	{
		public string HoldId;
	}

	internal class GetDiscoverySearchConfigurationData : RequestDataBase
	{
		public string SearchId;

		public bool ExpandGroupMembership;

		public bool ExpandGroupMembershipSpecified;

		public bool InPlaceHoldConfigurationOnly;

		public bool InPlaceHoldConfigurationOnlySpecified;
	}

	internal class SearchMailboxesData : RequestDataBase
	{
		public YST[] SearchQueries;

		public SearchResultType ResultType;

		public PreviewItemShape PreviewItemResponseShape;

		/// <summary>
		/// A single FieldOrderInfo here, whereas FindItemData, FindPeopleData and
		/// FindConversationData take an array of them.
		/// </summary>
		public FieldOrderInfo SortBy;

		public string Language;

		public bool Deduplication;

		public bool DeduplicationSpecified;

		public int PageSize;

		public bool PageSizeSpecified;

		public string PageItemReference;

		public SearchPageDirectionType PageDirection;

		public bool PageDirectionSpecified;
	}

	internal class GetSearchableMailboxesData : RequestDataBase
	{
		public string SearchFilter;

		public bool ExpandGroupMembership;

		public bool ExpandGroupMembershipSpecified;
	}

	internal class FindMailboxStatisticsByKeywordsData : RequestDataBase
	{
		public PST[] Mailboxes;

		public string[] Keywords;

		public string Language;

		public string[] Senders;

		public string[] Recipients;

		public DateTime FromDate;

		public bool FromDateSpecified;

		public DateTime ToDate;

		public bool ToDateSpecified;

		/// <summary>
		/// An enum array rather than one value, so several kinds can be listed; null and an empty
		/// array are separate states.
		/// </summary>
		public SearchItemKindType[] MessageTypes;

		public bool SearchDumpster;

		public bool SearchDumpsterSpecified;

		public bool IncludePersonalArchive;

		public bool IncludePersonalArchiveSpecified;

		public bool IncludeUnsearchableItems;

		public bool IncludeUnsearchableItemsSpecified;
	}

	internal class UpdateInboxRulesData : RequestDataBase
	{
		public string MailboxSmtpAddress;

		public bool RemoveOutlookRuleBlob;

		public bool RemoveOutlookRuleBlobSpecified;

		/// <summary>
		/// Elements are typed by the abstract RuleOperationBase, so each entry is null or an
		/// instance of a subclass such as DeleteRuleOperation, CreateRuleOperation or
		/// SetRuleOperation.
		/// </summary>
		public RuleOperationBase[] Operations;
	}

	internal class GetInboxRulesData : RequestDataBase
	{
		public string MailboxSmtpAddress;
	}

	internal class GetMessageTrackingReportData : RequestDataBase
	{
		public string Scope;

		public MessageTrackingReportTemplateType ReportTemplate;

		public HCT RecipientFilter;

		public string MessageTrackingReportId;

		public bool ReturnQueueEvents;

		public bool ReturnQueueEventsSpecified;

		public string DiagnosticsLevel;

		public YRT[] Properties;
	}

	internal class FindMessageTrackingReportData : RequestDataBase
	{
		public string Scope;

		public string Domain;

		public HCT Sender;

		public HCT PurportedSender;

		public HCT Recipient;

		public string Subject;

		public DateTime StartDateTime;

		public bool StartDateTimeSpecified;

		public DateTime EndDateTime;

		public bool EndDateTimeSpecified;

		public string MessageId;

		public HCT FederatedDeliveryMailbox;

		public string DiagnosticsLevel;

		public string ServerHint;

		public YRT[] Properties;
	}

	internal class GetServiceConfigurationData : RequestDataBase
	{
		public HCT ActingAs;

		public ServiceConfigurationType[] RequestedConfiguration;

		/// <summary>
		/// Wraps a raw XmlElement, so this restriction is whatever XML the caller builds rather
		/// than typed fields.
		/// </summary>
		public ConfigurationRestriction ConfigurationRestrictions;
	}

	internal class PerformReminderActionData : RequestDataBase
	{
		public ReminderAction[] ReminderItemActions;
	}

	internal class GetRemindersData : RequestDataBase
	{
		public DateTime BeginTime;

		public bool BeginTimeSpecified;

		public DateTime EndTime;

		public bool EndTimeSpecified;

		public int MaxItems;

		public bool MaxItemsSpecified;

		public GetRemindersTypeReminderType ReminderType;

		public bool ReminderTypeSpecified;
	}

	internal class GetRoomsData : RequestDataBase
	{
		public HCT RoomList;
	}

	internal class GetRoomListsData : RequestDataBase
	{
	}

	internal class UnpinTeamMailboxData : RequestDataBase
	{
		public HCT EmailAddress;
	}

	internal class SetTeamMailboxData : RequestDataBase
	{
		public HCT EmailAddress;

		public string SharePointSiteUrl;

		/// <summary>
		/// State has no Specified partner, so an instance that never sets it holds the enum's zero
		/// value.
		/// </summary>
		public TeamMailboxLifecycleStateType State;
	}

	internal class CreateUserConfigurationData : RequestDataBase
	{
		public CPT UserConfiguration;
	}

	internal class GetUserConfigurationData : RequestDataBase
	{
		public TRT UserConfigurationName;

		public UserConfigurationPropertyType UserConfigurationProperties;
	}

	internal class DeleteUserConfigurationData : RequestDataBase
	{
		public TRT UserConfigurationName;
	}

	internal class UpdateUserConfigurationData : RequestDataBase
	{
		public CPT UserConfiguration;
	}

	internal class GetSharingFolderData : RequestDataBase
	{
		public string SmtpAddress;

		public SharingDataType DataType;

		/// <summary>
		/// DataType is flagged because it is a value type; SharedFolderId is a string and relies on
		/// null instead.
		/// </summary>
		public bool DataTypeSpecified;

		public string SharedFolderId;
	}

	internal class RefreshSharingFolderData : RequestDataBase
	{
		public BCT SharingFolderId;
	}

	internal class GetSharingMetadataData : RequestDataBase
	{
		public BCT IdOfFolderToShare;

		public string SenderSmtpAddress;

		public string[] Recipients;
	}

	/// <summary>
	/// Abstract, so it is never instantiated alone; it supplies the Mailbox field to the four
	/// delegate payloads below.
	/// </summary>
	internal abstract class DelegateDataBase : RequestDataBase
	{
		public HCT Mailbox;
	}

	internal class AddDelegateData : DelegateDataBase
	{
		public XPT[] DelegateUsers;

		public DeliverMeetingRequestsType DeliverMeetingRequests;

		public bool DeliverMeetingRequestsSpecified;
	}

	internal class RemoveDelegateData : DelegateDataBase
	{
		public IPT[] UserIds;
	}

	/// <summary>
	/// Same fields as AddDelegateData, but a separate type, so the runtime class is what
	/// distinguishes the two.
	/// </summary>
	internal class UpdateDelegateData : DelegateDataBase
	{
		public XPT[] DelegateUsers;

		public DeliverMeetingRequestsType DeliverMeetingRequests;

		public bool DeliverMeetingRequestsSpecified;
	}

	internal class GetDelegateData : DelegateDataBase
	{
		public IPT[] UserIds;

		/// <summary>
		/// IncludePermissions has no Specified flag and starts false.
		/// </summary>
		public bool IncludePermissions;
	}

	internal class ConvertIdData : RequestDataBase
	{
		public ENT[] SourceIds;

		public IdFormatType DestinationFormat;
	}

	internal class SetUserOofSettingsData : RequestDataBase
	{
		/// <summary>
		/// Uses MailboxAddress with separate Name, Address and RoutingType strings, while most
		/// other payloads here take an HCT for a mailbox.
		/// </summary>
		public MailboxAddress Mailbox;

		public VZT UserOofSettings;
	}

	internal class GetUserOofSettingsData : RequestDataBase
	{
		public MailboxAddress Mailbox;
	}

	internal class GetUserAvailabilityData : RequestDataBase
	{
		public HZT TimeZone;

		public MailboxEntry[] MailboxDataArray;

		public FreeBusyOptions FreeBusyViewOptions;

		public SuggestionsOptions SuggestionsViewOptions;
	}

	internal class SyncFolderItemsData : RequestDataBase
	{
		public ItemShape ItemShape;

		public ERT SyncFolderId;

		public string SyncState;

		public BLT[] Ignore;

		/// <summary>
		/// No Specified partner, so an instance that never sets MaxChangesReturned holds 0.
		/// </summary>
		public int MaxChangesReturned;

		public SyncFolderItemsScopeType SyncScope;

		public bool SyncScopeSpecified;
	}

	internal class SyncFolderHierarchyData : RequestDataBase
	{
		public FolderShape FolderShape;

		public ERT SyncFolderId;

		public string SyncState;
	}

	internal class GetStreamingEventsData : RequestDataBase
	{
		public string[] SubscriptionIds;

		/// <summary>
		/// ConnectionTimeout is a plain int with no flag and starts at 0.
		/// </summary>
		public int ConnectionTimeout;
	}

	internal class GetEventsData : RequestDataBase
	{
		public string SubscriptionId;

		public string Watermark;
	}

	internal class UnsubscribeData : RequestDataBase
	{
		public string SubscriptionId;
	}

	internal class SubscribeData : RequestDataBase
	{
		/// <summary>
		/// Typed as object, so any value compiles here; StreamingSubscription does not derive from
		/// SubscriptionBase, so a check against SubscriptionBase would not match it.
		/// </summary>
		public object Subscription;
	}

	internal class MailboxValuesData : RequestDataBase
	{
		public string[] Values;

		public HCT Mailbox;
	}

	internal class GetServerTimeZonesData : RequestDataBase
	{
		public string[] Ids;

		public bool ReturnFullTimeZoneData;

		public bool ReturnFullTimeZoneDataSpecified;
	}

	internal class MailboxRequestData : RequestDataBase
	{
		public HCT Mailbox;
	}

	internal class GetPromptData : RequestDataBase
	{
		public string ConfigurationObject;

		public string PromptName;
	}

	internal class GetPromptNamesData : RequestDataBase
	{
		public string ConfigurationObject;

		/// <summary>
		/// A plain int with no Specified flag, so it starts at 0.
		/// </summary>
		public int HoursElapsedSinceLastModified;
	}

	internal class CreatePromptData : RequestDataBase
	{
		public string ConfigurationObject;

		public string PromptName;

		public byte[] AudioData;
	}

	internal class DeletePromptsData : RequestDataBase
	{
		public string ConfigurationObject;

		public string[] PromptNames;
	}

	internal class GetPhoneCallInformationData : RequestDataBase
	{
		public SIT PhoneCallId;
	}

	internal class DisconnectPhoneCallData : RequestDataBase
	{
		public SIT PhoneCallId;
	}

	internal class PlayOnPhoneData : RequestDataBase
	{
		public BLT ItemId;

		public string DialString;
	}

	internal class GetMailTipsData : RequestDataBase
	{
		public HCT SendingAs;

		public HCT[] Recipients;

		/// <summary>
		/// MailTipsRequested has no Specified partner and starts at the enum's zero value.
		/// </summary>
		public MailTipTypes MailTipsRequested;
	}

	internal class GetPasswordExpirationDateData : RequestDataBase
	{
		public string MailboxSmtpAddress;
	}

	internal class ResolveNamesData : RequestDataBase
	{
		public MCT[] ParentFolderIds;

		public string UnresolvedEntry;

		public bool ReturnFullContactData;

		public ResolveNamesSearchScopeType SearchScope;

		public DefaultShapeNamesType ContactDataShape;

		public bool ContactDataShapeSpecified;

		public ResolveNamesData()
		{
			// Without this preset SearchScope would hold the enum's zero value;
			// ReturnFullContactData gets no such default and starts false.
			SearchScope = ResolveNamesSearchScopeType.ActiveDirectoryContacts;
		}
	}

	internal class GetClientAccessTokenData : RequestDataBase
	{
		public TokenRequest[] TokenRequests;
	}

	internal class GetAttachmentData : RequestDataBase
	{
		public AttachmentShape AttachmentShape;

		public NLT[] AttachmentIds;
	}

	internal class DeleteAttachmentData : RequestDataBase
	{
		public NLT[] AttachmentIds;
	}

	internal class CreateAttachmentData : RequestDataBase
	{
		public BLT ParentItemId;

		public GHT[] Attachments;
	}

	internal class ValueListData : RequestDataBase
	{
		public string[] Values;

		public string Context;
	}

	internal class SingleValueData : RequestDataBase
	{
		public string Value;
	}

	internal class GroupMembershipData : RequestDataBase
	{
		public GroupMembershipInfo Membership;

		public ModernGroupInfo Group;
	}

	internal class GetPersonaData : RequestDataBase
	{
		public BLT PersonaId;

		public HCT EmailAddress;
	}

	internal class FindPeopleData : RequestDataBase
	{
		public PersonaShape PersonaShape;

		/// <summary>
		/// Typed as IndexedPaging here, whereas FindConversationData and FindItemData accept any
		/// PagingBase subclass.
		/// </summary>
		public IndexedPaging IndexedPageItemView;

		public VXT Restriction;

		public VXT AggregationRestriction;

		public FieldOrderInfo[] SortOrder;

		public ERT ParentFolderId;

		public string QueryString;
	}

	internal class ApplyConversationActionData : RequestDataBase
	{
		public ConversationActionInfo[] ConversationActions;
	}

	internal class FindConversationData : RequestDataBase
	{
		/// <summary>
		/// Typed by the abstract PagingBase, so IndexedPaging, FractionalPaging, CalendarPaging,
		/// ContactsPaging or SeekToConditionPaging can be stored.
		/// </summary>
		public PagingBase IndexedPageItemView;

		public FieldOrderInfo[] SortOrder;

		public ERT ParentFolderId;

		public MailboxSearchLocationType MailboxScope;

		public bool MailboxScopeSpecified;

		public QueryStringInfo QueryString;

		public ConversationShape ConversationShape;

		public ConversationQueryTraversalType Traversal;

		public bool TraversalSpecified;

		public ViewFilterType ViewFilter;

		public bool ViewFilterSpecified;
	}

	internal class FindItemData : RequestDataBase
	{
		public ItemShape ItemShape;

		public PagingBase Paging;

		public GroupByBase GroupBy;

		public VXT Restriction;

		public FieldOrderInfo[] SortOrder;

		public MCT[] ParentFolderIds;

		public QueryStringInfo QueryString;

		/// <summary>
		/// Traversal has no Specified partner and starts at the enum's zero value.
		/// </summary>
		public ItemQueryTraversalType Traversal;
	}

	internal class SendItemData : RequestDataBase
	{
		public MLT[] ItemIds;

		public ERT SavedItemFolderId;

		/// <summary>
		/// SaveItemToFolder is a plain bool without a flag, independent of whether
		/// SavedItemFolderId is null.
		/// </summary>
		public bool SaveItemToFolder;
	}

	internal class ArchiveItemData : RequestDataBase
	{
		public ERT ArchiveSourceFolderId;

		public MLT[] ItemIds;
	}

	internal class MoveCopyItemData : RequestDataBase
	{
		public ERT ToFolderId;

		public MLT[] ItemIds;

		public bool ReturnNewItemIds;

		public bool ReturnNewItemIdsSpecified;
	}

	/// <summary>
	/// Adds nothing to MoveCopyItemData; only the runtime type separates it from CopyItemData, so
	/// code must check which subclass it holds.
	/// </summary>
	internal class MoveItemData : MoveCopyItemData
	{
	}

	internal class CopyItemData : MoveCopyItemData
	{
	}

	internal class DeleteItemData : RequestDataBase
	{
		public MLT[] ItemIds;

		/// <summary>
		/// DeleteType has no Specified flag, unlike the other enums in this class, so it always
		/// carries a value.
		/// </summary>
		public DisposalType DeleteType;

		public CalendarItemCreateOrDeleteOperationType SendMeetingCancellations;

		public bool SendMeetingCancellationsSpecified;

		public AffectedTaskOccurrencesType AffectedTaskOccurrences;

		public bool AffectedTaskOccurrencesSpecified;

		public bool SuppressReadReceipts;

		public bool SuppressReadReceiptsSpecified;
	}

	internal class UpdateItemInRecoverableItemsData : RequestDataBase
	{
		public BLT ItemId;

		public ItemChangeDescriptionBase[] Updates;

		public GHT[] Attachments;

		public bool MakeItemImmutable;

		public bool MakeItemImmutableSpecified;
	}

	internal class UpdateItemData : RequestDataBase
	{
		public ERT SavedItemFolderId;

		public ItemChangeInfo[] ItemChanges;

		/// <summary>
		/// ConflictResolution has no Specified flag, while MessageDisposition below does.
		/// </summary>
		public ConflictResolutionType ConflictResolution;

		public MessageDispositionType MessageDisposition;

		public bool MessageDispositionSpecified;

		public CalendarItemUpdateOperationType SendMeetingInvitationsOrCancellations;

		public bool SendMeetingInvitationsOrCancellationsSpecified;

		public bool SuppressReadReceipts;

		public bool SuppressReadReceiptsSpecified;
	}

	internal class CreateItemData : RequestDataBase
	{
		public ERT SavedItemFolderId;

		/// <summary>
		/// A single XQT rather than an array, unlike most other list-like members here.
		/// </summary>
		public XQT Items;

		public MessageDispositionType MessageDisposition;

		public bool MessageDispositionSpecified;

		public CalendarItemCreateOrDeleteOperationType SendMeetingInvitations;

		public bool SendMeetingInvitationsSpecified;
	}

	internal class GetItemData : RequestDataBase
	{
		public ItemShape ItemShape;

		public MLT[] ItemIds;
	}

	internal class CreateFolderPathData : RequestDataBase
	{
		public ERT ParentFolderId;

		public MNT[] RelativeFolderPath;
	}

	internal class UpdateFolderData : RequestDataBase
	{
		public FolderChangeInfo[] FolderChanges;
	}

	internal class MoveCopyFolderData : RequestDataBase
	{
		public ERT ToFolderId;

		public MCT[] FolderIds;
	}

	/// <summary>
	/// Adds nothing to MoveCopyFolderData; only the runtime type separates it from CopyFolderData.
	/// </summary>
	internal class MoveFolderData : MoveCopyFolderData
	{
	}

	internal class CopyFolderData : MoveCopyFolderData
	{
	}

	internal class EmptyFolderData : RequestDataBase
	{
		public MCT[] FolderIds;

		public DisposalType DeleteType;

		/// <summary>
		/// DeleteSubFolders is a plain bool with no flag and starts false.
		/// </summary>
		public bool DeleteSubFolders;
	}

	internal class DeleteFolderData : RequestDataBase
	{
		public MCT[] FolderIds;

		public DisposalType DeleteType;
	}

	internal class FindFolderData : RequestDataBase
	{
		public FolderShape FolderShape;

		public PagingBase Paging;

		public VXT Restriction;

		public MCT[] ParentFolderIds;

		public FolderQueryTraversalType Traversal;
	}

	internal class CreateFolderData : RequestDataBase
	{
		public ERT ParentFolderId;

		public MNT[] Folders;
	}

	internal class ExportItemsData : RequestDataBase
	{
		public BLT[] ItemIds;
	}

	internal class UploadItemsData : RequestDataBase
	{
		public UploadItemInfo[] Items;
	}

	internal class GetFolderData : RequestDataBase
	{
		public FolderShape FolderShape;

		/// <summary>
		/// FolderIds may be null or empty; the class itself enforces no count.
		/// </summary>
		public MCT[] FolderIds;
	}
}
