/*
 * Request classes, one per operation name, each deriving from lhfrp directly or through a base
 * class, hold their inputs as public fields and have no behaviour beyond one constructor default.
 * Many value-typed fields that may be omitted, such as DateTime, int, bool or enum, come paired
 * with a bool field of the same name plus a Specified suffix, because the value itself cannot be
 * null to show absence. BaseDelegateType, BaseMoveCopyItemType and BaseMoveCopyFolderType hold
 * fields shared by their subclasses. CopyItemType, MoveItemType, MoveFolderType and CopyFolderType
 * add nothing, so only the class chosen tells each pair of operations apart.
 */
namespace alvodor {
	using System;

	/// <remarks/>
	internal class GetMessageTrackingReportRequestType : lhfrp {

		/// <remarks/>
		public string Scope;

		/// <remarks/>
		public vyhvx ReportTemplate;

		/// <remarks/>
		public scuaw RecipientFilter;

		/// <remarks/>
		public string MessageTrackingReportId;

		/// <remarks/>
		public bool ReturnQueueEvents;

		/// <remarks/>
		public bool ReturnQueueEventsSpecified;

		/// <remarks/>
		public string DiagnosticsLevel;

		/// <remarks/>
		public beqns[] Properties;
	}

	/// <remarks/>
	internal class FindMessageTrackingReportRequestType : lhfrp {

		/// <remarks/>
		public string Scope;

		/// <remarks/>
		public string Domain;

		/// <remarks/>
		public scuaw Sender;

		/// <remarks/>
		public scuaw PurportedSender;

		/// <remarks/>
		public scuaw Recipient;

		/// <remarks/>
		public string Subject;

		/// <remarks/>
		public System.DateTime StartDateTime;

		/// <remarks/>
		public bool StartDateTimeSpecified;

		/// <remarks/>
		public System.DateTime EndDateTime;

		/// <remarks/>
		public bool EndDateTimeSpecified;

		/// <remarks/>
		public string MessageId;

		/// <remarks/>
		public scuaw FederatedDeliveryMailbox;

		/// <remarks/>
		public string DiagnosticsLevel;

		/// <remarks/>
		public string ServerHint;

		/// <remarks/>
		public beqns[] Properties;
	}

	/// <remarks/>
	internal class GetServiceConfigurationType : lhfrp {

		/// <remarks/>
		public scuaw ActingAs;

		/// <remarks/>
		public ServiceConfigurationType[] RequestedConfiguration;

		/// <remarks/>
		public pvxkw ConfigurationRequestDetails;
	}

	/// <remarks/>
	internal class PerformReminderActionType : lhfrp {

		/// <remarks/>
		public bwuyo[] ReminderItemActions;
	}

	/// <remarks/>
	internal class GetRemindersType : lhfrp {

		/// <remarks/>
		public System.DateTime BeginTime;

		/// <remarks/>
		public bool BeginTimeSpecified;

		/// <remarks/>
		public System.DateTime EndTime;

		/// <remarks/>
		public bool EndTimeSpecified;

		/// <remarks/>
		public int MaxItems;

		/// <remarks/>
		public bool MaxItemsSpecified;

		/// <remarks/>
		public pgkgg ReminderType;

		/// <remarks/>
		public bool ReminderTypeSpecified;
	}

	/// <remarks/>
	internal class GetRoomsType : lhfrp {

		/// <remarks/>
		public scuaw RoomList;
	}

	/// <remarks/>
	internal class GetRoomListsType : lhfrp {
	}

	/// <remarks/>
	internal class UnpinTeamMailboxType : lhfrp {

		/// <remarks/>
		public scuaw EmailAddress;
	}

	/// <remarks/>
	internal class SetTeamMailboxType : lhfrp {

		/// <remarks/>
		public scuaw EmailAddress;

		/// <remarks/>
		public string SharePointSiteUrl;

		/// <remarks/>
		public jbdgr State;
	}

	/// <remarks/>
	internal class UpdateUserConfigurationType : lhfrp {

		/// <remarks/>
		public yaonp UserConfiguration;
	}

	/// <remarks/>
	internal class GetUserConfigurationType : lhfrp {

		/// <remarks/>
		public ygmzy UserConfigurationName;

		/// <remarks/>
		public rmjov UserConfigurationProperties;
	}

	/// <remarks/>
	internal class DeleteUserConfigurationType : lhfrp {

		/// <remarks/>
		public ygmzy UserConfigurationName;
	}

	/// <remarks/>
	internal class CreateUserConfigurationType : lhfrp {

		/// <remarks/>
		public yaonp UserConfiguration;
	}

	/// <remarks/>
	internal class GetSharingFolderType : lhfrp {

		/// <remarks/>
		public string SmtpAddress;

		/// <remarks/>
		public rbmhz DataType;

		/// <remarks/>
		public bool DataTypeSpecified;

		/// <remarks/>
		public string SharedFolderId;
	}

	/// <remarks/>
	internal class RefreshSharingFolderType : lhfrp {

		/// <remarks/>
		public jjddm SharingFolderId;
	}

	/// <remarks/>
	internal class GetSharingMetadataType : lhfrp {

		/// <remarks/>
		public jjddm IdOfFolderToShare;

		/// <remarks/>
		public string SenderSmtpAddress;

		/// <remarks/>
		public string[] Recipients;
	}

	/// <remarks/>
	internal abstract class BaseDelegateType : lhfrp {

		/// <remarks/>
		public scuaw Mailbox;
	}

	/// <remarks/>
	internal class UpdateDelegateType : BaseDelegateType {

		/// <remarks/>
		public pcigr[] DelegateUsers;

		/// <remarks/>
		public DeliverMeetingRequestsType DeliverMeetingRequests;

		/// <remarks/>
		public bool DeliverMeetingRequestsSpecified;
	}

	/// <remarks/>
	internal class RemoveDelegateType : BaseDelegateType {

		/// <remarks/>
		public npcez[] UserIds;
	}

	/// <remarks/>
	internal class AddDelegateType : BaseDelegateType {

		/// <remarks/>
		public pcigr[] DelegateUsers;

		/// <remarks/>
		public DeliverMeetingRequestsType DeliverMeetingRequests;

		/// <remarks/>
		public bool DeliverMeetingRequestsSpecified;
	}

	/// <remarks/>
	internal class GetDelegateType : BaseDelegateType {

		/// <remarks/>
		public npcez[] UserIds;

		/// <remarks/>
		public bool IncludePermissions;
	}

	/// <remarks/>
	internal class ConvertIdType : lhfrp {

		/// <remarks/>
		public bhnfi[] SourceIds;

		/// <remarks/>
		public IdFormatType DestinationFormat;
	}

	/// <remarks/>
	internal class SetUserOofSettingsRequestType : lhfrp {

		/// <remarks/>
		public fcnkt Mailbox;

		/// <remarks/>
		public zvomg UserOofSettings;
	}

	/// <remarks/>
	internal class GetUserOofSettingsRequestType : lhfrp {

		/// <remarks/>
		public fcnkt Mailbox;
	}

	/// <remarks/>
	internal class GetUserAvailabilityRequestType : lhfrp {

		/// <remarks/>
		public ymbdc TimeZone;

		/// <remarks/>
		public yeebn[] MailboxDataArray;

		/// <remarks/>
		public kgodd FreeBusyViewOptions;

		/// <remarks/>
		public klmrj SuggestionsViewOptions;
	}

	/// <remarks/>
	internal class SyncFolderItemsType : lhfrp {

		/// <remarks/>
		public iivwk ItemShape;

		/// <remarks/>
		public glojv SyncFolderId;

		/// <remarks/>
		public string SyncState;

		/// <remarks/>
		public ioliu[] Ignore;

		/// <remarks/>
		public int MaxChangesReturned;

		/// <remarks/>
		public SyncFolderItemsScopeType SyncScope;

		/// <remarks/>
		public bool SyncScopeSpecified;
	}

	/// <remarks/>
	internal class SyncFolderHierarchyType : lhfrp {

		/// <remarks/>
		public vgjnl FolderShape;

		/// <remarks/>
		public glojv SyncFolderId;

		/// <remarks/>
		public string SyncState;
	}

	/// <remarks/>
	internal class GetStreamingEventsType : lhfrp {

		/// <remarks/>
		public string[] SubscriptionIds;

		/// <remarks/>
		public int ConnectionTimeout;
	}

	/// <remarks/>
	internal class GetEventsType : lhfrp {

		/// <remarks/>
		public string SubscriptionId;

		/// <remarks/>
		public string Watermark;
	}

	/// <remarks/>
	internal class UnsubscribeType : lhfrp {

		/// <remarks/>
		public string SubscriptionId;
	}

	/// <remarks/>
	internal class SubscribeType : lhfrp {

		/// <remarks/>
		public object Item;
	}

	/// <remarks/>
	internal class CreateManagedFolderRequestType : lhfrp {

		/// <remarks/>
		public string[] FolderNames;

		/// <remarks/>
		public scuaw Mailbox;
	}

	/// <remarks/>
	internal class GetServerTimeZonesType : lhfrp {

		/// <remarks/>
		public string[] Ids;

		/// <remarks/>
		public bool ReturnFullTimeZoneData;

		/// <remarks/>
		public bool ReturnFullTimeZoneDataSpecified;
	}

	/// <remarks/>
	internal class ExpandDLType : lhfrp {

		/// <remarks/>
		public scuaw Mailbox;
	}

	/// <remarks/>
	internal class GetUMPromptType : lhfrp {

		/// <remarks/>
		public string ConfigurationObject;

		/// <remarks/>
		public string PromptName;
	}

	/// <remarks/>
	internal class GetUMPromptNamesType : lhfrp {

		/// <remarks/>
		public string ConfigurationObject;

		/// <remarks/>
		public int HoursElapsedSinceLastModified;
	}

	/// <remarks/>
	internal class CreateUMPromptType : lhfrp {

		/// <remarks/>
		public string ConfigurationObject;

		/// <remarks/>
		public string PromptName;

		/// <remarks/>
		public byte[] AudioData;
	}

	/// <remarks/>
	internal class DeleteUMPromptsType : lhfrp {

		/// <remarks/>
		public string ConfigurationObject;

		/// <remarks/>
		public string[] PromptNames;
	}

	/// <remarks/>
	internal class DisconnectPhoneCallType : lhfrp {

		/// <remarks/>
		public sagwd PhoneCallId;
	}

	/// <remarks/>
	internal class GetPhoneCallInformationType : lhfrp {

		/// <remarks/>
		public sagwd PhoneCallId;
	}

	/// <remarks/>
	internal class PlayOnPhoneType : lhfrp {

		/// <remarks/>
		public ioliu ItemId;

		/// <remarks/>
		public string DialString;
	}

	/// <remarks/>
	internal class GetMailTipsType : lhfrp {

		/// <remarks/>
		public scuaw SendingAs;

		/// <remarks/>
		public scuaw[] Recipients;

		/// <remarks/>
		public ifens MailTipsRequested;
	}

	/// <remarks/>
	internal class MailboxSmtpAddressRequestType : lhfrp {

		/// <remarks/>
		public string MailboxSmtpAddress;
	}

	/// <remarks/>
	internal class ResolveNamesType : lhfrp {

		/// <remarks/>
		public ulacp[] ParentFolderIds;

		/// <remarks/>
		public string UnresolvedEntry;

		/// <remarks/>
		public bool ReturnFullContactData;

		/// <remarks/>
		public ResolveNamesSearchScopeType SearchScope;

		/// <remarks/>
		public hqgoa ContactDataShape;

		/// <remarks/>
		public bool ContactDataShapeSpecified;

		/// <remarks/>
		public ResolveNamesType() {
			// Without this line SearchScope would start at the enum's zero value, ActiveDirectory,
			// since ResolveNamesSearchScopeType declares no explicit numbers; instead every new
			// instance starts at ActiveDirectoryContacts, value 1. SearchScope has no
			// SearchScopeSpecified partner, so nothing marks it as unset, and a caller who wants
			// ActiveDirectory or either Contacts scope must assign it after construction.
			this.SearchScope = ResolveNamesSearchScopeType.ActiveDirectoryContacts;
		}
	}

	/// <remarks/>
	internal class GetClientAccessTokenType : lhfrp {

		/// <remarks/>
		public uznbu[] TokenRequests;
	}

	/// <remarks/>
	internal class GetAttachmentType : lhfrp {

		/// <remarks/>
		public ixuwu AttachmentShape;

		/// <remarks/>
		public xanlo[] AttachmentIds;
	}

	/// <remarks/>
	internal class DeleteAttachmentType : lhfrp {

		/// <remarks/>
		public xanlo[] AttachmentIds;
	}

	/// <remarks/>
	internal class CreateAttachmentType : lhfrp {

		/// <remarks/>
		public ioliu ParentItemId;

		/// <remarks/>
		public nzpsk[] Attachments;
	}

	/// <remarks/>
	internal class StringListRequestType : lhfrp {

		/// <remarks/>
		public string[] Values;

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class StringRequestType : lhfrp {

		/// <remarks/>
		public string Value;
	}

	/// <remarks/>
	internal class CompositeRequestType : lhfrp {

		/// <remarks/>
		public rxwed First;

		/// <remarks/>
		public towji Second;
	}

	/// <remarks/>
	internal class GetPersonaType : lhfrp {

		/// <remarks/>
		public ioliu PersonaId;

		/// <remarks/>
		public scuaw EmailAddress;
	}

	/// <remarks/>
	internal class FindPeopleType : lhfrp {

		/// <remarks/>
		public jegdr PersonaShape;

		/// <remarks/>
		public qfdqm IndexedPageItemView;

		/// <remarks/>
		public efcii Restriction;

		/// <remarks/>
		public efcii AggregationRestriction;

		/// <remarks/>
		public rdkhw[] SortOrder;

		/// <remarks/>
		public glojv ParentFolderId;

		/// <remarks/>
		public string QueryString;
	}

	/// <remarks/>
	internal class ApplyConversationActionType : lhfrp {

		/// <remarks/>
		public newps[] ConversationActions;
	}

	/// <remarks/>
	internal class FindConversationType : lhfrp {

		/// <remarks/>
		public otcre IndexedPageItemView;

		/// <remarks/>
		public rdkhw[] SortOrder;

		/// <remarks/>
		public glojv ParentFolderId;

		/// <remarks/>
		public xlbdu MailboxScope;

		/// <remarks/>
		public bool MailboxScopeSpecified;

		/// <remarks/>
		public wzfju QueryString;

		/// <remarks/>
		public xxkio ConversationShape;

		/// <remarks/>
		public tznri Traversal;

		/// <remarks/>
		public bool TraversalSpecified;

		/// <remarks/>
		public ViewFilterType ViewFilter;

		/// <remarks/>
		public bool ViewFilterSpecified;
	}

	/// <remarks/>
	internal class FindItemType : lhfrp {

		/// <remarks/>
		public iivwk ItemShape;

		/// <remarks/>
		public otcre Paging;

		/// <remarks/>
		public xnmir Grouping;

		/// <remarks/>
		public efcii Restriction;

		/// <remarks/>
		public rdkhw[] SortOrder;

		/// <remarks/>
		public ulacp[] ParentFolderIds;

		/// <remarks/>
		public wzfju QueryString;

		/// <remarks/>
		public pkbco Traversal;
	}

	/// <remarks/>
	internal class SendItemType : lhfrp {

		/// <remarks/>
		public zzmzq[] ItemIds;

		/// <remarks/>
		public glojv SavedItemFolderId;

		/// <remarks/>
		public bool SaveItemToFolder;
	}

	/// <remarks/>
	internal class ArchiveItemType : lhfrp {

		/// <remarks/>
		public glojv ArchiveSourceFolderId;

		/// <remarks/>
		public zzmzq[] ItemIds;
	}

	/// <remarks/>
	internal class BaseMoveCopyItemType : lhfrp {

		/// <remarks/>
		public glojv ToFolderId;

		/// <remarks/>
		public zzmzq[] ItemIds;

		/// <remarks/>
		public bool ReturnNewItemIds;

		/// <remarks/>
		public bool ReturnNewItemIdsSpecified;
	}

	/// <remarks/>
	internal class CopyItemType : BaseMoveCopyItemType {
	}

	/// <remarks/>
	internal class MoveItemType : BaseMoveCopyItemType {
	}

	/// <remarks/>
	internal class DeleteItemType : lhfrp {

		/// <remarks/>
		public zzmzq[] ItemIds;

		/// <remarks/>
		public yiubv DeleteType;

		/// <remarks/>
		public ygumj SendMeetingCancellations;

		/// <remarks/>
		public bool SendMeetingCancellationsSpecified;

		/// <remarks/>
		public AffectedTaskOccurrencesType AffectedTaskOccurrences;

		/// <remarks/>
		public bool AffectedTaskOccurrencesSpecified;

		/// <remarks/>
		public bool SuppressReadReceipts;

		/// <remarks/>
		public bool SuppressReadReceiptsSpecified;
	}

	/// <remarks/>
	internal class UpdateItemInRecoverableItemsType : lhfrp {

		/// <remarks/>
		public ioliu ItemId;

		/// <remarks/>
		public doalq[] Updates;

		/// <remarks/>
		public nzpsk[] Attachments;

		/// <remarks/>
		public bool MakeItemImmutable;

		/// <remarks/>
		public bool MakeItemImmutableSpecified;
	}

	/// <remarks/>
	internal class UpdateItemType : lhfrp {

		/// <remarks/>
		public glojv SavedItemFolderId;

		/// <remarks/>
		public vvdoc[] ItemChanges;

		/// <remarks/>
		public pccsm ConflictResolution;

		/// <remarks/>
		public MessageDispositionType MessageDisposition;

		/// <remarks/>
		public bool MessageDispositionSpecified;

		/// <remarks/>
		public CalendarItemUpdateOperationType SendMeetingInvitationsOrCancellations;

		/// <remarks/>
		public bool SendMeetingInvitationsOrCancellationsSpecified;

		/// <remarks/>
		public bool SuppressReadReceipts;

		/// <remarks/>
		public bool SuppressReadReceiptsSpecified;
	}

	/// <remarks/>
	internal class CreateItemType : lhfrp {

		/// <remarks/>
		public glojv SavedItemFolderId;

		/// <remarks/>
		public heegj Items;

		/// <remarks/>
		public MessageDispositionType MessageDisposition;

		/// <remarks/>
		public bool MessageDispositionSpecified;

		/// <remarks/>
		public ygumj SendMeetingInvitations;

		/// <remarks/>
		public bool SendMeetingInvitationsSpecified;
	}

	/// <remarks/>
	internal class GetItemType : lhfrp {

		/// <remarks/>
		public iivwk ItemShape;

		/// <remarks/>
		public zzmzq[] ItemIds;
	}

	/// <remarks/>
	internal class CreateFolderPathType : lhfrp {

		/// <remarks/>
		public glojv ParentFolderId;

		/// <remarks/>
		public ukggp[] RelativeFolderPath;
	}

	/// <remarks/>
	internal class UpdateFolderType : lhfrp {

		/// <remarks/>
		public tuqcz[] FolderChanges;
	}

	/// <remarks/>
	internal class BaseMoveCopyFolderType : lhfrp {

		/// <remarks/>
		public glojv ToFolderId;

		/// <remarks/>
		public ulacp[] FolderIds;
	}

	/// <remarks/>
	internal class MoveFolderType : BaseMoveCopyFolderType {
	}

	/// <remarks/>
	internal class CopyFolderType : BaseMoveCopyFolderType {
	}

	/// <remarks/>
	internal class EmptyFolderType : lhfrp {

		/// <remarks/>
		public ulacp[] FolderIds;

		/// <remarks/>
		public yiubv DeleteType;

		/// <remarks/>
		public bool DeleteSubFolders;
	}

	/// <remarks/>
	internal class DeleteFolderType : lhfrp {

		/// <remarks/>
		public ulacp[] FolderIds;

		/// <remarks/>
		public yiubv DeleteType;
	}

	/// <remarks/>
	internal class FindFolderType : lhfrp {

		/// <remarks/>
		public vgjnl FolderShape;

		/// <remarks/>
		public otcre Paging;

		/// <remarks/>
		public efcii Restriction;

		/// <remarks/>
		public ulacp[] ParentFolderIds;

		/// <remarks/>
		public FolderQueryTraversalType Traversal;
	}

	/// <remarks/>
	internal class CreateFolderType : lhfrp {

		/// <remarks/>
		public glojv ParentFolderId;

		/// <remarks/>
		public ukggp[] Folders;
	}

	/// <remarks/>
	internal class ExportItemsType : lhfrp {

		/// <remarks/>
		public ioliu[] ItemIds;
	}

	/// <remarks/>
	internal class UploadItemsType : lhfrp {

		/// <remarks/>
		public igpbr[] Items;
	}

	/// <remarks/>
	internal class GetFolderType : lhfrp {

		/// <remarks/>
		public vgjnl FolderShape;

		/// <remarks/>
		public ulacp[] FolderIds;
	}
}
