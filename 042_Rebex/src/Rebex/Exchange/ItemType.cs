/*
 * Base of stored items: MessageType, CalendarItemType, ContactItemType, TaskType, PostItemType and
 * DistributionListType extend it. It bundles identity, body, attachments, timestamps, reminder,
 * flag and classification data. Value-typed members pair with a bool Specified flag, because they
 * cannot be null; when the flag is false, the paired field holds only its default.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ItemType
	{
		/// <summary>
		/// Raw MIME text with its character set, kept separately from Body.
		/// </summary>
		public MimeContentType MimeContent;

		public ItemIdType ItemId;

		public FolderIdType ParentFolderId;

		public string ItemClass;

		public string Subject;

		public SensitivityChoicesType Sensitivity;

		public bool SensitivitySpecified;

		/// <summary>
		/// Four body forms coexist: Body, UniqueBody, NormalizedBody and TextBody, each a BodyType
		/// with its own truncation flag.
		/// </summary>
		public BodyType Body;

		/// <summary>
		/// Can hold any AttachmentType subclass, such as file, item or reference attachments;
		/// HasAttachments below is a separate flag.
		/// </summary>
		public AttachmentType[] Attachments;

		public DateTime DateTimeReceived;

		public bool DateTimeReceivedSpecified;

		public int Size;

		public bool SizeSpecified;

		public string[] Categories;

		public ImportanceChoicesType Importance;

		public bool ImportanceSpecified;

		public string InReplyTo;

		public bool IsSubmitted;

		public bool IsSubmittedSpecified;

		public bool IsDraft;

		public bool IsDraftSpecified;

		public bool IsFromMe;

		public bool IsFromMeSpecified;

		public bool IsResend;

		public bool IsResendSpecified;

		public bool IsUnmodified;

		public bool IsUnmodifiedSpecified;

		public InternetHeaderType[] InternetMessageHeaders;

		public DateTime DateTimeSent;

		public bool DateTimeSentSpecified;

		public DateTime DateTimeCreated;

		public bool DateTimeCreatedSpecified;

		public ResponseObjectType[] ResponseObjects;

		public DateTime ReminderDueBy;

		public bool ReminderDueBySpecified;

		public bool ReminderIsSet;

		public bool ReminderIsSetSpecified;

		public DateTime ReminderNextTime;

		public bool ReminderNextTimeSpecified;

		/// <summary>
		/// Kept as a string rather than an int, and not checked here.
		/// </summary>
		public string ReminderMinutesBeforeStart;

		public string DisplayCc;

		public string DisplayTo;

		public bool HasAttachments;

		public bool HasAttachmentsSpecified;

		/// <summary>
		/// Each entry pairs a PathToExtendedFieldType with an object value.
		/// </summary>
		public ExtendedPropertyType[] ExtendedProperty;

		public string Culture;

		public EffectiveRightsType EffectiveRights;

		public string LastModifiedName;

		public DateTime LastModifiedTime;

		public bool LastModifiedTimeSpecified;

		public bool IsAssociated;

		public bool IsAssociatedSpecified;

		public string WebClientReadFormQueryString;

		public string WebClientEditFormQueryString;

		public ItemIdType ConversationId;

		public BodyType UniqueBody;

		public FlagType Flag;

		/// <summary>
		/// StoreEntryId and InstanceKey are binary identifiers kept as raw byte arrays.
		/// </summary>
		public byte[] StoreEntryId;

		public byte[] InstanceKey;

		public BodyType NormalizedBody;

		public EntityExtractionResultType EntityExtractionResult;

		/// <summary>
		/// PolicyTag and ArchiveTag share RetentionTagType: an IsExplicit flag and a string value.
		/// </summary>
		public RetentionTagType PolicyTag;

		public RetentionTagType ArchiveTag;

		public DateTime RetentionDate;

		public bool RetentionDateSpecified;

		public string Preview;

		public RightsManagementLicenseDataType RightsManagementLicenseData;

		public PredictedMessageActionType PredictedAction;

		public bool PredictedActionSpecified;

		public PredictedMessageActionType GroupingAction;

		public bool GroupingActionSpecified;

		public PredictedActionReasonType[] PredictedActionReasons;

		public bool IsClutter;

		public bool IsClutterSpecified;

		public bool BlockStatus;

		public bool BlockStatusSpecified;

		public bool HasBlockedImages;

		public bool HasBlockedImagesSpecified;

		public BodyType TextBody;

		public IconIndexType IconIndex;

		public bool IconIndexSpecified;
	}
}
