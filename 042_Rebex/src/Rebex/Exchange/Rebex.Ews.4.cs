/*
 * Declares field-only data classes with no methods or constructors, which link into nested object
 * graphs: response classes, most deriving from GLT, point to result classes, and those point to
 * item, folder, rule, search, tracking and notification records. A value-type field that may be
 * absent usually comes with a bool companion named ...Specified, because an int, bool, DateTime or
 * enum field cannot be null and would otherwise read as its default. Content whose kind varies is
 * held either through base types that callers must test by runtime type, or through object fields
 * paired with an enum-typed ...ElementName field. Many classes have identical shapes and differ
 * only by type identity. Nothing here checks or fills in values, so every field stays at its
 * language default until other code assigns it.
 */
using System;
using System.Security;
using System.ComponentModel;
using Rebex;
using Rebex.Mime;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	/// <summary>
	/// Deriving from IQT lets a distribution list sit wherever an IQT is held, such as
	/// SyncFolderItemsCreateOrUpdateType.Item or RealItemsArrayType.Items.
	/// </summary>
	internal class DistributionListType : IQT {
		public string DisplayName;
		public string FileAs;
		public ContactSourceType ContactSource;
		/// <summary>
		/// When ContactSourceSpecified is false, ContactSource keeps the enum's default member,
		/// which cannot be told apart from a real value of that member.
		/// </summary>
		public bool ContactSourceSpecified;
		/// <summary>
		/// A reference that stays null when nothing assigns it, so code iterating Members has to
		/// handle null as well as an empty array.
		/// </summary>
		public MemberType[] Members;
	}

	/// <summary>
	/// Pairs a mailbox (HCT) with an optional Status; Key is a free string kept as given, and this
	/// class does nothing to make it unique within a list.
	/// </summary>
	internal class MemberType {
		public HCT Mailbox;
		public MemberStatusType Status;
		public bool StatusSpecified;
		public string Key;
	}

	/// <summary>
	/// The details sit one level down, in NonIndexableItemDetailsResultType, so readers must
	/// null-check NonIndexableItemDetailsResult before reaching Items or FailedMailboxes.
	/// </summary>
	internal class GetNonIndexableItemDetailsResponseMessageType : GLT {
		public NonIndexableItemDetailsResultType NonIndexableItemDetailsResult;
	}

	internal class NonIndexableItemDetailsResultType {
		public NonIndexableItemDetailType[] Items;
		/// <summary>
		/// FailedSearchMailboxType is shared with SearchMailboxesResultType and
		/// GetSearchableMailboxesResponseMessageType, so changing its fields changes all three
		/// results.
		/// </summary>
		public FailedSearchMailboxType[] FailedMailboxes;
	}

	internal class NonIndexableItemDetailType {
		public BLT ItemId;
		public ItemIndexErrorType ErrorCode;
		public string ErrorDescription;
		public bool IsPartiallyIndexed;
		public bool IsPermanentFailure;
		public string SortValue;
		/// <summary>
		/// AttemptCount has no companion flag, so a missing count reads as 0 and looks the same as
		/// a real count of zero.
		/// </summary>
		public int AttemptCount;
		public System.DateTime LastAttemptTime;
		/// <summary>
		/// When LastAttemptTimeSpecified is false, LastAttemptTime stays DateTime.MinValue and must
		/// not be shown as a real attempt time.
		/// </summary>
		public bool LastAttemptTimeSpecified;
		public string AdditionalInfo;
	}

	internal class FailedSearchMailboxType {
		public string Mailbox;
		/// <summary>
		/// ErrorCode here is a plain int, while NonIndexableItemDetailType.ErrorCode uses the
		/// ItemIndexErrorType enum, so the two cannot be compared without a conversion.
		/// </summary>
		public int ErrorCode;
		public string ErrorMessage;
		public bool IsArchive;
	}

	internal class GetNonIndexableItemStatisticsResponseMessageType : GLT {
		public NonIndexableItemStatisticType[] NonIndexableItemStatistics;
	}

	internal class NonIndexableItemStatisticType {
		public string Mailbox;
		/// <summary>
		/// ItemCount is a long; narrowing it to int overflows once a count passes 2,147,483,647.
		/// </summary>
		public long ItemCount;
		public string ErrorMessage;
	}

	/// <summary>
	/// Both the set and the get hold responses carry the same MailboxHoldResultType, so one reader
	/// can handle either.
	/// </summary>
	internal class SetHoldOnMailboxesResponseMessageType : GLT {
		public MailboxHoldResultType MailboxHoldResult;
	}

	internal class MailboxHoldResultType {
		public string HoldId;
		public string Query;
		/// <summary>
		/// Each status entry names its own mailbox, so one hold result can report a different
		/// HoldStatusType for each mailbox in the list.
		/// </summary>
		public MailboxHoldStatusType[] MailboxHoldStatuses;
	}

	internal class MailboxHoldStatusType {
		public string Mailbox;
		public HoldStatusType Status;
		public string AdditionalInfo;
	}

	internal class GetHoldOnMailboxesResponseMessageType : GLT {
		public MailboxHoldResultType MailboxHoldResult;
	}

	internal class GetDiscoverySearchConfigurationResponseMessageType : GLT {
		public DiscoverySearchConfigurationType[] DiscoverySearchConfigurations;
	}

	/// <summary>
	/// Each configuration carries its own list of SearchableMailboxType entries, the same class
	/// that GetSearchableMailboxesResponseMessageType returns.
	/// </summary>
	internal class DiscoverySearchConfigurationType {
		public string SearchId;
		public string SearchQuery;
		public SearchableMailboxType[] SearchableMailboxes;
		public string InPlaceHoldIdentity;
		public string ManagedByOrganization;
		public string Language;
	}

	internal class SearchableMailboxType {
		public string Guid;
		public string PrimarySmtpAddress;
		public bool IsExternalMailbox;
		public string ExternalEmailAddress;
		public string DisplayName;
		public bool IsMembershipGroup;
		public string ReferenceId;
	}

	internal class SearchMailboxesResponseMessageType : GLT {
		public SearchMailboxesResultType SearchMailboxesResult;
	}

	/// <summary>
	/// None of the counters has a Specified flag, so a missing ItemCount, Size, PageItemCount or
	/// PageItemSize reads as zero; PageItemCount is an int while the other three are longs.
	/// </summary>
	internal class SearchMailboxesResultType {
		public MailboxQueryType[] SearchQueries;
		public SearchResultType ResultType;
		public long ItemCount;
		public long Size;
		public int PageItemCount;
		public long PageItemSize;
		/// <summary>
		/// KeywordStatisticsSearchResultType appears here as an array but in
		/// MailboxStatisticsSearchResultType as a single object; within it ItemHits is an int and
		/// Size a long.
		/// </summary>
		public KeywordStatisticsSearchResultType[] KeywordStats;
		public SearchPreviewItemType[] Items;
		public FailedSearchMailboxType[] FailedMailboxes;
		public SearchRefinerItemType[] Refiners;
		public MailboxStatisticsItemType[] MailboxStats;
	}

	/// <summary>
	/// Queries nest three deep: a query string, its mailbox scopes, and per-scope
	/// ExtendedAttributeType name/value pairs held as plain strings.
	/// </summary>
	internal class MailboxQueryType {
		public string Query;
		public MailboxSearchScopeType[] MailboxSearchScopes;
	}

	internal class MailboxSearchScopeType {
		public string Mailbox;
		public MailboxSearchLocationType SearchScope;
		public ExtendedAttributeType[] ExtendedAttributes;
	}

	internal class ExtendedAttributeType {
		public string Name;
		public string Value;
	}

	internal class KeywordStatisticsSearchResultType {
		public string Keyword;
		public int ItemHits;
		public long Size;
	}

	/// <summary>
	/// Almost every value-type field has a Specified partner: with ReceivedTimeSpecified false,
	/// ReceivedTime stays DateTime.MinValue, and with SizeSpecified false, Size stays 0; read a
	/// value only after checking its flag.
	/// </summary>
	internal class SearchPreviewItemType {
		public BLT Id;
		public PreviewItemMailboxType Mailbox;
		public BLT ParentId;
		public string ItemClass;
		public string UniqueHash;
		public string SortValue;
		public string OwaLink;
		public string Sender;
		/// <summary>
		/// The three recipient lists are plain string arrays, each of which may be null
		/// independently of the others.
		/// </summary>
		public string[] ToRecipients;
		public string[] CcRecipients;
		public string[] BccRecipients;
		public System.DateTime CreatedTime;
		public bool CreatedTimeSpecified;
		public System.DateTime ReceivedTime;
		public bool ReceivedTimeSpecified;
		public System.DateTime SentTime;
		public bool SentTimeSpecified;
		public string Subject;
		public long Size;
		public bool SizeSpecified;
		public string Preview;
		public ImportanceChoicesType Importance;
		public bool ImportanceSpecified;
		public bool Read;
		public bool ReadSpecified;
		public bool HasAttachment;
		public bool HasAttachmentSpecified;
		public KCT ExtendedProperties;
	}

	internal class PreviewItemMailboxType {
		public string MailboxId;
		public string PrimarySmtpAddress;
	}

	/// <summary>
	/// Count is a long; Name, Value and Token are kept as plain strings with no parsing.
	/// </summary>
	internal class SearchRefinerItemType {
		public string Name;
		public string Value;
		public long Count;
		public string Token;
	}

	internal class MailboxStatisticsItemType {
		public string MailboxId;
		public string DisplayName;
		public long ItemCount;
		public long Size;
	}

	internal class GetSearchableMailboxesResponseMessageType : GLT {
		public SearchableMailboxType[] SearchableMailboxes;
		public FailedSearchMailboxType[] FailedMailboxes;
	}

	internal class FindMailboxStatisticsByKeywordsResponseMessageType : GLT {
		public MailboxStatisticsSearchResultType MailboxStatisticsSearchResult;
	}

	/// <summary>
	/// Holds exactly one mailbox and one keyword statistic, unlike SearchMailboxesResultType, which
	/// carries arrays of both.
	/// </summary>
	internal class MailboxStatisticsSearchResultType {
		public UserMailboxType UserMailbox;
		public KeywordStatisticsSearchResultType KeywordStatisticsSearchResult;
	}

	/// <summary>
	/// IsArchive has no Specified flag, so a missing value reads as false.
	/// </summary>
	internal class UserMailboxType {
		public string Id;
		public bool IsArchive;
	}

	/// <summary>
	/// Errors are grouped per operation: each RuleOperationErrorType pairs an OperationIndex with
	/// its own list of validation errors, so one operation can fail on several fields at once.
	/// </summary>
	internal class UpdateInboxRulesResponseType : GLT {
		public RuleOperationErrorType[] RuleOperationErrors;
	}

	internal class RuleOperationErrorType {
		public int OperationIndex;
		public RuleValidationErrorType[] ValidationErrors;
	}

	internal class RuleValidationErrorType {
		public RuleFieldURIType FieldURI;
		public RuleValidationErrorCodeType ErrorCode;
		public string ErrorMessage;
		public string FieldValue;
	}

	internal class GetInboxRulesResponseType : GLT {
		/// <summary>
		/// When OutlookRuleBlobExistsSpecified is false, OutlookRuleBlobExists stays false, which
		/// looks the same as a reported false.
		/// </summary>
		public bool OutlookRuleBlobExists;
		public bool OutlookRuleBlobExistsSpecified;
		public RuleType[] InboxRules;
	}

	/// <summary>
	/// Priority and IsEnabled have no flags, so missing values read as 0 and false, while
	/// IsNotSupported and IsInError carry flags; Conditions and Exceptions share the
	/// RulePredicatesType shape.
	/// </summary>
	internal class RuleType {
		public string RuleId;
		public string DisplayName;
		public int Priority;
		public bool IsEnabled;
		public bool IsNotSupported;
		public bool IsNotSupportedSpecified;
		public bool IsInError;
		public bool IsInErrorSpecified;
		public RulePredicatesType Conditions;
		public RulePredicatesType Exceptions;
		public RuleActionsType Actions;
	}

	/// <summary>
	/// Each bool predicate is paired with a flag because false is itself a meaningful value:
	/// IsSigned false with IsSignedSpecified true differs from IsSigned left unset; array
	/// predicates are simply null when absent.
	/// </summary>
	internal class RulePredicatesType {
		public string[] Categories;
		public string[] ContainsBodyStrings;
		public string[] ContainsHeaderStrings;
		public string[] ContainsRecipientStrings;
		public string[] ContainsSenderStrings;
		public string[] ContainsSubjectOrBodyStrings;
		public string[] ContainsSubjectStrings;
		public FlaggedForActionType FlaggedForAction;
		public bool FlaggedForActionSpecified;
		public HCT[] FromAddresses;
		public string[] FromConnectedAccounts;
		public bool HasAttachments;
		public bool HasAttachmentsSpecified;
		public ImportanceChoicesType Importance;
		public bool ImportanceSpecified;
		public bool IsApprovalRequest;
		public bool IsApprovalRequestSpecified;
		public bool IsAutomaticForward;
		public bool IsAutomaticForwardSpecified;
		public bool IsAutomaticReply;
		public bool IsAutomaticReplySpecified;
		public bool IsEncrypted;
		public bool IsEncryptedSpecified;
		public bool IsMeetingRequest;
		public bool IsMeetingRequestSpecified;
		public bool IsMeetingResponse;
		public bool IsMeetingResponseSpecified;
		public bool IsNDR;
		public bool IsNDRSpecified;
		public bool IsPermissionControlled;
		public bool IsPermissionControlledSpecified;
		public bool IsReadReceipt;
		public bool IsReadReceiptSpecified;
		public bool IsSigned;
		public bool IsSignedSpecified;
		public bool IsVoicemail;
		public bool IsVoicemailSpecified;
		public string[] ItemClasses;
		public string[] MessageClassifications;
		public bool NotSentToMe;
		public bool NotSentToMeSpecified;
		public bool SentCcMe;
		public bool SentCcMeSpecified;
		public bool SentOnlyToMe;
		public bool SentOnlyToMeSpecified;
		public HCT[] SentToAddresses;
		public bool SentToMe;
		public bool SentToMeSpecified;
		public bool SentToOrCcMe;
		public bool SentToOrCcMeSpecified;
		public SensitivityChoicesType Sensitivity;
		public bool SensitivitySpecified;
		/// <summary>
		/// Both range objects may be null, and each bound inside them is optional on its own.
		/// </summary>
		public RulePredicateDateRangeType WithinDateRange;
		public RulePredicateSizeRangeType WithinSizeRange;
	}

	/// <summary>
	/// Either bound may stand alone: StartDateTimeSpecified true with EndDateTimeSpecified false
	/// gives a range with a start only, and EndDateTime then holds DateTime.MinValue, which must
	/// not be used as a bound.
	/// </summary>
	internal class RulePredicateDateRangeType {
		public System.DateTime StartDateTime;
		public bool StartDateTimeSpecified;
		public System.DateTime EndDateTime;
		public bool EndDateTimeSpecified;
	}

	/// <summary>
	/// Sizes are ints with one flag per bound, so a rule may carry just a minimum or just a
	/// maximum.
	/// </summary>
	internal class RulePredicateSizeRangeType {
		public int MinimumSize;
		public bool MinimumSizeSpecified;
		public int MaximumSize;
		public bool MaximumSizeSpecified;
	}

	/// <summary>
	/// Folder actions go through TargetFolderIdType wrappers, recipient actions through HCT arrays,
	/// and bool actions through value/flag pairs, so Delete false with DeleteSpecified true differs
	/// from no delete action being set.
	/// </summary>
	internal class RuleActionsType {
		public string[] AssignCategories;
		public TargetFolderIdType CopyToFolder;
		public bool Delete;
		public bool DeleteSpecified;
		public HCT[] ForwardAsAttachmentToRecipients;
		public HCT[] ForwardToRecipients;
		public ImportanceChoicesType MarkImportance;
		public bool MarkImportanceSpecified;
		public bool MarkAsRead;
		public bool MarkAsReadSpecified;
		public TargetFolderIdType MoveToFolder;
		public bool PermanentDelete;
		public bool PermanentDeleteSpecified;
		public HCT[] RedirectToRecipients;
		public HCT[] SendSMSAlertToRecipients;
		public BLT ServerReplyWithMessage;
		public bool StopProcessingRules;
		public bool StopProcessingRulesSpecified;
	}

	/// <summary>
	/// Wraps a single MCT; a reference may point to the derived UserConfigurationNameType, which a
	/// consumer can detect with a type test.
	/// </summary>
	internal class TargetFolderIdType {
		public MCT FolderId;
	}

	/// <summary>
	/// Inherits FolderId, so a configuration name is a folder plus Name.
	/// </summary>
	internal class UserConfigurationNameType : TargetFolderIdType {
		public string Name;
	}

	/// <summary>
	/// Errors is an array of TrackingPropertyArrayType, so each error is itself a list of
	/// name/value pairs; Properties lists appear at the response, report and event levels, each of
	/// which may be null.
	/// </summary>
	internal class GetMessageTrackingReportResponseMessageType : GLT {
		public MessageTrackingReportType MessageTrackingReport;
		public string[] Diagnostics;
		public TrackingPropertyArrayType[] Errors;
		public TrackingPropertyType[] Properties;
	}

	internal class MessageTrackingReportType {
		public HCT Sender;
		public HCT PurportedSender;
		public string Subject;
		/// <summary>
		/// SubmitTime has a flag here, but FindMessageTrackingSearchResultType.SubmittedTime does
		/// not, so only this one can tell a missing time from DateTime.MinValue.
		/// </summary>
		public System.DateTime SubmitTime;
		public bool SubmitTimeSpecified;
		public HCT[] OriginalRecipients;
		public RecipientTrackingEventType[] RecipientTrackingEvents;
		public TrackingPropertyType[] Properties;
	}

	/// <summary>
	/// Date has no flag, while BccRecipient and HiddenRecipient do; EventData is a string array
	/// kept without interpretation.
	/// </summary>
	internal class RecipientTrackingEventType {
		public System.DateTime Date;
		public HCT Recipient;
		public string DeliveryStatus;
		public string EventDescription;
		public string[] EventData;
		public string Server;
		public string InternalId;
		public bool BccRecipient;
		public bool BccRecipientSpecified;
		public bool HiddenRecipient;
		public bool HiddenRecipientSpecified;
		public string UniquePathId;
		public string RootAddress;
		public TrackingPropertyType[] Properties;
	}

	internal class TrackingPropertyType {
		public string Name;
		public string Value;
	}

	internal class TrackingPropertyArrayType {
		public TrackingPropertyType[] TrackingProperties;
	}

	internal class FindMessageTrackingReportResponseMessageType : GLT {
		public string[] Diagnostics;
		public FindMessageTrackingSearchResultType[] MessageTrackingSearchResults;
		public string ExecutedSearchScope;
		public TrackingPropertyArrayType[] Errors;
		public TrackingPropertyType[] Properties;
	}

	internal class FindMessageTrackingSearchResultType {
		public string Subject;
		public HCT Sender;
		public HCT PurportedSender;
		public HCT[] Recipients;
		/// <summary>
		/// No Specified flag, so a missing time reads as DateTime.MinValue.
		/// </summary>
		public System.DateTime SubmittedTime;
		public string MessageTrackingReportId;
		public string PreviousHopServer;
		public string FirstHopServer;
		public TrackingPropertyType[] Properties;
	}

	/// <summary>
	/// Each of the four configuration references stays null unless filled, so any combination of
	/// them may be present.
	/// </summary>
	internal class ServiceConfigurationResponseMessageType : GLT {
		public MailTipsServiceConfigurationType MailTipsConfiguration;
		public UnifiedMessageServiceConfigurationType UnifiedMessagingConfiguration;
		public ProtectionRulesServiceConfigurationType ProtectionRulesConfiguration;
		public PolicyNudgeRulesServiceConfigurationType PolicyNudgeRulesConfiguration;
	}

	/// <summary>
	/// Declares no fields; three configuration classes derive from it, but
	/// PolicyNudgeRulesServiceConfigurationType does not, so a ServiceConfigurationType variable
	/// cannot hold that one.
	/// </summary>
	internal class ServiceConfigurationType {
	}

	/// <summary>
	/// All the counts and switches here are plain ints and bools without flags, so missing values
	/// read as 0 and false.
	/// </summary>
	internal class MailTipsServiceConfigurationType : ServiceConfigurationType {
		public bool MailTipsEnabled;
		public int MaxRecipientsPerGetMailTipsRequest;
		public int MaxMessageSize;
		public int LargeAudienceThreshold;
		public bool ShowExternalRecipientCount;
		public SmtpDomainType[] InternalDomains;
		public bool PolicyTipsEnabled;
		public int LargeAudienceCap;
	}

	/// <summary>
	/// Shared by the MailTips and protection-rule configurations; IncludeSubdomains is only a
	/// reported value when IncludeSubdomainsSpecified is true.
	/// </summary>
	internal class SmtpDomainType {
		public string Name;
		public bool IncludeSubdomains;
		public bool IncludeSubdomainsSpecified;
	}

	internal class ProtectionRulesServiceConfigurationType : ServiceConfigurationType {
		public ProtectionRuleType[] Rules;
		public SmtpDomainType[] InternalDomains;
		public int RefreshInterval;
	}

	/// <summary>
	/// Priority and UserOverridable have no flags, so missing values read as 0 and false.
	/// </summary>
	internal class ProtectionRuleType {
		public ProtectionRuleConditionType Condition;
		public ProtectionRuleActionType Action;
		public string Name;
		public bool UserOverridable;
		public int Priority;
	}

	/// <summary>
	/// Item is typed object, so its class is known only at run time; the ItemElementName enum field
	/// is kept alongside so a consumer can tell which element the object came from.
	/// </summary>
	internal class ProtectionRuleConditionType {
		public object Item;
		public ItemChoiceType ItemElementName;
	}

	/// <summary>
	/// Items and ItemsElementName are parallel arrays: entry i of one goes with entry i of the
	/// other, so both must keep the same length and order.
	/// </summary>
	internal class ProtectionRuleAndType {
		public object[] Items;
		public ItemsChoiceType3[] ItemsElementName;
	}

	internal class ProtectionRuleRecipientIsType {
		public string[] Value;
	}

	internal class ProtectionRuleSenderDepartmentsType {
		public string[] Value;
	}

	/// <summary>
	/// The action kind is the enum Name, while Arguments are plain strings whose meaning depends on
	/// that kind.
	/// </summary>
	internal class ProtectionRuleActionType {
		public ProtectionRuleArgumentType[] Arguments;
		public ProtectionRuleActionKindType Name;
	}

	internal class ProtectionRuleArgumentType {
		public string Value;
	}

	internal class UnifiedMessageServiceConfigurationType : ServiceConfigurationType {
		public bool UmEnabled;
		public string PlayOnPhoneDialString;
		public bool PlayOnPhoneEnabled;
	}

	/// <summary>
	/// Keeps raw XmlElement nodes without parsing them, so any reading of their content is left to
	/// the caller.
	/// </summary>
	internal class PolicyNudgeRulesServiceConfigurationType {
		public System.Xml.XmlElement[] Any;
	}

	/// <summary>
	/// Each array entry is itself a GLT subclass, so GLT data exists both on this outer response
	/// and on every entry.
	/// </summary>
	internal class GetServiceConfigurationResponseMessageType : GLT {
		public ServiceConfigurationResponseMessageType[] ResponseMessages;
	}

	internal class ItemIdListResponseMessageType : GLT {
		public BLT[] ItemIds;
	}

	internal class GetRemindersResponseMessageType : GLT {
		public ReminderType[] Reminders;
	}

	/// <summary>
	/// ReminderTime, StartDate and EndDate have no flags, so missing values read as
	/// DateTime.MinValue; only ReminderGroup carries a Specified partner.
	/// </summary>
	internal class ReminderType {
		public string Subject;
		public string Location;
		public System.DateTime ReminderTime;
		public System.DateTime StartDate;
		public System.DateTime EndDate;
		public BLT ItemId;
		public BLT RecurringMasterItemId;
		public ReminderGroupType ReminderGroup;
		public bool ReminderGroupSpecified;
		public string UID;
	}

	internal class AddressEntryListResponseMessageType : GLT {
		public AddressEntryType[] Entries;
	}

	internal class AddressEntryBaseType {
		public HCT Id;
	}

	/// <summary>
	/// Adds nothing to AddressEntryBaseType; the separate type only gives the entry its own
	/// identity.
	/// </summary>
	internal class AddressEntryType : AddressEntryBaseType {
	}

	internal class AddressListResponseMessageType : GLT {
		public HCT[] Addresses;
	}

	/// <summary>
	/// This and the other EmptyResponseMessageNType classes add no fields of their own, so type
	/// identity is all that tells them apart.
	/// </summary>
	internal class EmptyResponseMessage1Type : GLT {
	}

	internal class EmptyResponseMessage2Type : GLT {
	}

	internal class GetUserConfigurationResponseMessageType : GLT {
		public UserConfigurationType UserConfiguration;
	}

	/// <summary>
	/// Dictionary, XmlData and BinaryData are independent and any of them may be null; the two byte
	/// arrays are kept unparsed.
	/// </summary>
	internal class UserConfigurationType {
		public UserConfigurationNameType UserConfigurationName;
		public BLT ItemId;
		public UserConfigurationDictionaryEntryType[] Dictionary;
		public byte[] XmlData;
		public byte[] BinaryData;
	}

	internal class UserConfigurationDictionaryEntryType {
		public UserConfigurationDictionaryObjectType DictionaryKey;
		public UserConfigurationDictionaryObjectType DictionaryValue;
	}

	/// <summary>
	/// Value is a string array whatever the Type says, so turning entries into numbers, dates or
	/// other values according to Type is up to the caller.
	/// </summary>
	internal class UserConfigurationDictionaryObjectType {
		public UserConfigurationDictionaryObjectTypesType Type;
		public string[] Value;
	}

	internal class GetSharingFolderResponseMessageType : GLT {
		public BCT SharingFolderId;
	}

	internal class EmptyResponseMessage3Type : GLT {
	}

	internal class GetSharingMetadataResponseMessageType : GLT {
		public EncryptedSharedFolderDataType[] EncryptedSharedFolderDataCollection;
		public InvalidRecipientType[] InvalidRecipients;
	}

	/// <summary>
	/// Token and Data stay as raw XmlElement nodes and are not decoded here.
	/// </summary>
	internal class EncryptedSharedFolderDataType {
		public System.Xml.XmlElement Token;
		public System.Xml.XmlElement Data;
	}

	internal class InvalidRecipientType {
		public string SmtpAddress;
		public InvalidRecipientResponseCodeType ResponseCode;
		public string MessageText;
	}

	/// <summary>
	/// Abstract, so only the derived delegate response classes are created; GLT data exists both on
	/// the outer object and on each DelegateUserResponseMessageType entry.
	/// </summary>
	internal abstract class BaseDelegateResponseMessageType : GLT {
		public DelegateUserResponseMessageType[] ResponseMessages;
	}

	internal class DelegateUserResponseMessageType : GLT {
		public DelegateUserType DelegateUser;
	}

	internal class DelegateUserType {
		public UserIdType UserId;
		public DelegatePermissionsType DelegatePermissions;
		public bool ReceiveCopiesOfMeetingMessages;
		public bool ReceiveCopiesOfMeetingMessagesSpecified;
		public bool ViewPrivateItems;
		public bool ViewPrivateItemsSpecified;
	}

	internal class UserIdType {
		public string SID;
		public string PrimarySmtpAddress;
		public string DisplayName;
		public DistinguishedUserType DistinguishedUser;
		public bool DistinguishedUserSpecified;
		public string ExternalUserIdentity;
	}

	/// <summary>
	/// Each of the six folder levels has its own flag, so any subset may be reported; an unreported
	/// level keeps the enum's default member.
	/// </summary>
	internal class DelegatePermissionsType {
		public DelegateFolderPermissionLevelType CalendarFolderPermissionLevel;
		public bool CalendarFolderPermissionLevelSpecified;
		public DelegateFolderPermissionLevelType TasksFolderPermissionLevel;
		public bool TasksFolderPermissionLevelSpecified;
		public DelegateFolderPermissionLevelType InboxFolderPermissionLevel;
		public bool InboxFolderPermissionLevelSpecified;
		public DelegateFolderPermissionLevelType ContactsFolderPermissionLevel;
		public bool ContactsFolderPermissionLevelSpecified;
		public DelegateFolderPermissionLevelType NotesFolderPermissionLevel;
		public bool NotesFolderPermissionLevelSpecified;
		public DelegateFolderPermissionLevelType JournalFolderPermissionLevel;
		public bool JournalFolderPermissionLevelSpecified;
	}

	/// <summary>
	/// The three numbered delegate responses add nothing to the base, while
	/// GetDelegateResponseMessageType adds an optional DeliverMeetingRequests.
	/// </summary>
	internal class DelegateResponseMessage1Type : BaseDelegateResponseMessageType {
	}

	internal class DelegateResponseMessage2Type : BaseDelegateResponseMessageType {
	}

	internal class DelegateResponseMessage3Type : BaseDelegateResponseMessageType {
	}

	internal class GetDelegateResponseMessageType : BaseDelegateResponseMessageType {
		public DeliverMeetingRequestsType DeliverMeetingRequests;
		public bool DeliverMeetingRequestsSpecified;
	}

	internal class ConvertIdResponseMessageType : GLT {
		public AlternateIdBaseType AlternateId;
	}

	/// <summary>
	/// Abstract, so AlternateId always holds a subclass; because AlternatePublicFolderItemIdType
	/// derives from AlternatePublicFolderIdType, type tests must check the item class first or
	/// items will be taken for folders.
	/// </summary>
	internal abstract class AlternateIdBaseType {
		public IdFormatType Format;
	}

	internal class AlternatePublicFolderIdType : AlternateIdBaseType {
		public string FolderId;
	}

	internal class AlternatePublicFolderItemIdType : AlternatePublicFolderIdType {
		public string ItemId;
	}

	/// <summary>
	/// IsArchive has a Specified partner, so an id with no archive information differs from one
	/// explicitly marked false.
	/// </summary>
	internal class AlternateIdType : AlternateIdBaseType {
		public string Id;
		public string Mailbox;
		public bool IsArchive;
		public bool IsArchiveSpecified;
	}

	internal class SyncFolderItemsResponseMessageType : GLT {
		/// <summary>
		/// SyncState is kept as an opaque string, with no parsing or checking here.
		/// </summary>
		public string SyncState;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public SyncFolderItemsChangesType Changes;
	}

	/// <summary>
	/// Items holds objects of differing classes, and ItemsElementName is parallel to it, index for
	/// index.
	/// </summary>
	internal class SyncFolderItemsChangesType {
		public object[] Items;
		public ItemsChoiceType2[] ItemsElementName;
	}

	/// <summary>
	/// One class covers both creation and update and has no field saying which, so Item alone does
	/// not tell the two cases apart.
	/// </summary>
	internal class SyncFolderItemsCreateOrUpdateType {
		public IQT Item;
	}

	internal class SyncFolderItemsDeleteType {
		public BLT ItemId;
	}

	internal class SyncFolderItemsReadFlagType {
		public BLT ItemId;
		/// <summary>
		/// IsRead has no flag, so a missing value reads as false.
		/// </summary>
		public bool IsRead;
	}

	internal class SyncFolderHierarchyResponseMessageType : GLT {
		public string SyncState;
		public bool IncludesLastFolderInRange;
		public bool IncludesLastFolderInRangeSpecified;
		/// <summary>
		/// Mirrors the item sync response but for folders; its Changes use ItemsChoiceType1 rather
		/// than ItemsChoiceType2 for the parallel name array.
		/// </summary>
		public SyncFolderHierarchyChangesType Changes;
	}

	internal class SyncFolderHierarchyChangesType {
		public object[] Items;
		public ItemsChoiceType1[] ItemsElementName;
	}

	internal class SyncFolderHierarchyCreateOrUpdateType {
		public BaseFolderType Folder;
	}

	/// <summary>
	/// Abstract; the concrete subclasses in this file are CalendarFolderType, ContactsFolderType,
	/// FolderType, TasksFolderType and SearchFolderType, and the last two derive from FolderType,
	/// so a test for FolderType also matches them and must come after the more specific tests.
	/// </summary>
	internal abstract class BaseFolderType {
		public BCT FolderId;
		public BCT ParentFolderId;
		public string FolderClass;
		public string DisplayName;
		/// <summary>
		/// With TotalCountSpecified false, TotalCount reads 0, which must not be taken as an empty
		/// folder; the same goes for ChildFolderCount.
		/// </summary>
		public int TotalCount;
		public bool TotalCountSpecified;
		public int ChildFolderCount;
		public bool ChildFolderCountSpecified;
		public VCT[] ExtendedProperties;
		public ManagedFolderInformationType ManagedFolderInformation;
		public VBT EffectiveRights;
		public DistinguishedFolderIdNameType DistinguishedFolderId;
		public bool DistinguishedFolderIdSpecified;
		public MBT PolicyTag;
		public MBT ArchiveTag;
	}

	/// <summary>
	/// Calendar folders use CalendarPermissionSetType, while contacts and generic folders use
	/// PermissionSetType, so permission readers must handle both shapes.
	/// </summary>
	internal class CalendarFolderType : BaseFolderType {
		public CalendarPermissionReadAccessType SharingEffectiveRights;
		public bool SharingEffectiveRightsSpecified;
		public CalendarPermissionSetType PermissionSet;
	}

	internal class CalendarPermissionSetType {
		public CalendarPermissionType[] CalendarPermissions;
		/// <summary>
		/// Entries not mapped to a CalendarPermissionType are kept as raw strings beside the typed
		/// list.
		/// </summary>
		public string[] UnknownEntries;
	}

	/// <summary>
	/// Abstract base of CalendarPermissionType and PermissionType; the two subclasses differ only
	/// in the enum types of ReadItems and the permission level, and neither level field has a
	/// Specified flag.
	/// </summary>
	internal abstract class BasePermissionType {
		public UserIdType UserId;
		public bool CanCreateItems;
		public bool CanCreateItemsSpecified;
		public bool CanCreateSubFolders;
		public bool CanCreateSubFoldersSpecified;
		public bool IsFolderOwner;
		public bool IsFolderOwnerSpecified;
		public bool IsFolderVisible;
		public bool IsFolderVisibleSpecified;
		public bool IsFolderContact;
		public bool IsFolderContactSpecified;
		public PermissionActionType EditItems;
		public bool EditItemsSpecified;
		public PermissionActionType DeleteItems;
		public bool DeleteItemsSpecified;
	}

	internal class CalendarPermissionType : BasePermissionType {
		public CalendarPermissionReadAccessType ReadItems;
		public bool ReadItemsSpecified;
		public CalendarPermissionLevelType CalendarPermissionLevel;
	}

	internal class PermissionType : BasePermissionType {
		public PermissionReadAccessType ReadItems;
		public bool ReadItemsSpecified;
		public PermissionLevelType PermissionLevel;
	}

	/// <summary>
	/// StorageQuota and FolderSize are ints with Specified partners, so a missing quota differs
	/// from a quota of 0.
	/// </summary>
	internal class ManagedFolderInformationType {
		public bool CanDelete;
		public bool CanDeleteSpecified;
		public bool CanRenameOrMove;
		public bool CanRenameOrMoveSpecified;
		public bool MustDisplayComment;
		public bool MustDisplayCommentSpecified;
		public bool HasQuota;
		public bool HasQuotaSpecified;
		public bool IsManagedFoldersRoot;
		public bool IsManagedFoldersRootSpecified;
		public string ManagedFolderId;
		public string Comment;
		public int StorageQuota;
		public bool StorageQuotaSpecified;
		public int FolderSize;
		public bool FolderSizeSpecified;
		public string HomePage;
	}

	internal class ContactsFolderType : BaseFolderType {
		public PermissionReadAccessType SharingEffectiveRights;
		public bool SharingEffectiveRightsSpecified;
		public PermissionSetType PermissionSet;
	}

	internal class PermissionSetType {
		public PermissionType[] Permissions;
		public string[] UnknownEntries;
	}

	internal class FolderType : BaseFolderType {
		public PermissionSetType PermissionSet;
		/// <summary>
		/// UnreadCount is optional; with UnreadCountSpecified false it reads 0, the same as a
		/// folder with no unread items.
		/// </summary>
		public int UnreadCount;
		public bool UnreadCountSpecified;
	}

	internal class TasksFolderType : FolderType {
	}

	internal class SearchFolderType : FolderType {
		public SearchParametersType SearchParameters;
	}

	/// <summary>
	/// Holds the search's restriction tree, the folders it starts from, and an optional Traversal;
	/// BaseFolderIds may be null.
	/// </summary>
	internal class SearchParametersType {
		public RestrictionType Restriction;
		public MCT[] BaseFolderIds;
		public SearchFolderTraversalType Traversal;
		public bool TraversalSpecified;
	}

	/// <summary>
	/// Root of an expression tree that recurses through NotType.Item and
	/// MultipleOperandBooleanExpressionType.Items, so code walking it must recurse and handle null
	/// children; nothing in these types limits the depth.
	/// </summary>
	internal class RestrictionType {
		public SearchExpressionType Item;
	}

	/// <summary>
	/// Has no fields, so the kind of each node is known only from its runtime class.
	/// </summary>
	internal abstract class SearchExpressionType {
	}

	internal abstract class MultipleOperandBooleanExpressionType : SearchExpressionType {
		public SearchExpressionType[] Items;
	}

	/// <summary>
	/// BooleanExpression1Type and BooleanExpression2Type have identical shapes, so only a type test
	/// separates them.
	/// </summary>
	internal class BooleanExpression1Type : MultipleOperandBooleanExpressionType {
	}

	/// <summary>
	/// ContainmentMode and ContainmentComparison are optional, each with its own flag; Constant is
	/// a wrapper object that may itself be null.
	/// </summary>
	internal class ContainsExpressionType : SearchExpressionType {
		public ECT Item;
		public ConstantValueType Constant;
		public ContainmentModeType ContainmentMode;
		public bool ContainmentModeSpecified;
		public ContainmentComparisonType ContainmentComparison;
		public bool ContainmentComparisonSpecified;
	}

	internal class ConstantValueType {
		public string Value;
	}

	internal class NotType : SearchExpressionType {
		public SearchExpressionType Item;
	}

	internal class ExcludesType : SearchExpressionType {
		public ECT Item;
		/// <summary>
		/// The bitmask is stored as a string inside ExcludesValueType and is not converted to a
		/// number here.
		/// </summary>
		public ExcludesValueType Bitmask;
	}

	internal class ExcludesValueType {
		public string Value;
	}

	internal class ExistsType : SearchExpressionType {
		public ECT Item;
	}

	/// <summary>
	/// The left operand is a single ECT, while the right operand goes through
	/// FieldURIOrConstantType, whose Item is an untyped object.
	/// </summary>
	internal abstract class TwoOperandExpressionType : SearchExpressionType {
		public ECT Item;
		public FieldURIOrConstantType FieldURIOrConstant;
	}

	/// <summary>
	/// The six numbered comparison classes add nothing to TwoOperandExpressionType, so only a
	/// runtime type test distinguishes them.
	/// </summary>
	internal class ComparisonExpression1Type : TwoOperandExpressionType {
	}

	/// <summary>
	/// Item is typed object and, unlike ProtectionRuleConditionType, has no enum field beside it,
	/// so its runtime class is the only clue to what it holds.
	/// </summary>
	internal class FieldURIOrConstantType {
		public object Item;
	}

	internal class ComparisonExpression2Type : TwoOperandExpressionType {
	}

	internal class ComparisonExpression3Type : TwoOperandExpressionType {
	}

	internal class ComparisonExpression4Type : TwoOperandExpressionType {
	}

	internal class ComparisonExpression5Type : TwoOperandExpressionType {
	}

	internal class ComparisonExpression6Type : TwoOperandExpressionType {
	}

	internal class BooleanExpression2Type : MultipleOperandBooleanExpressionType {
	}

	internal class FolderIdWrapperType {
		public BCT FolderId;
	}

	internal class GetEventsResponseMessageType : GLT {
		public NotificationType Notification;
	}

	/// <summary>
	/// Items and ItemsElementName are parallel arrays; the event classes here carry no kind field
	/// of their own, so the runtime class alone does not tell what kind of event an entry is.
	/// </summary>
	internal class NotificationType {
		public string SubscriptionId;
		public string PreviousWatermark;
		public bool MoreEvents;
		public bool MoreEventsSpecified;
		public BaseNotificationEventType[] Items;
		public ItemsChoiceType[] ItemsElementName;
	}

	/// <summary>
	/// Not abstract, so an entry may be a bare instance carrying only a Watermark.
	/// </summary>
	internal class BaseNotificationEventType {
		public string Watermark;
	}

	/// <summary>
	/// TimeStamp has no flag, and Item is an untyped object whose class must be tested at run time.
	/// </summary>
	internal class BaseObjectChangedEventType : BaseNotificationEventType {
		public System.DateTime TimeStamp;
		public object Item;
		public BCT ParentFolderId;
	}

	/// <summary>
	/// MovedCopiedEventType and ModifiedEventType both derive from BaseObjectChangedEventType, so
	/// type tests must check them before the base class.
	/// </summary>
	internal class MovedCopiedEventType : BaseObjectChangedEventType {
		public object OldItem;
		public BCT OldParentFolderId;
	}

	internal class ModifiedEventType : BaseObjectChangedEventType {
		public int UnreadCount;
		public bool UnreadCountSpecified;
	}

	/// <summary>
	/// One streaming response can carry several notifications plus a list of failing subscription
	/// ids; ConnectionStatus is only a reported value when ConnectionStatusSpecified is true.
	/// </summary>
	internal class GetStreamingEventsResponseMessageType : GLT {
		public NotificationType[] Notifications;
		public string[] ErrorSubscriptionIds;
		public ConnectionStatusType ConnectionStatus;
		public bool ConnectionStatusSpecified;
	}

	internal class SendNotificationResponseMessageType : GLT {
		public NotificationType Notification;
	}

	internal class SubscribeResponseMessageType : GLT {
		public string SubscriptionId;
		public string Watermark;
	}

	internal class RecordListResponseMessageType : GLT {
		public RecordListType RecordList;
	}

	internal class RecordListType {
		public QFT[] Records;
	}

	/// <summary>
	/// The same five paging fields exist both here and inside DLExpansionType, each with its own
	/// flags, and nothing in these classes keeps the two sets consistent.
	/// </summary>
	internal class ExpandDLResponseMessageType : GLT {
		public DLExpansionType DLExpansion;
		public int IndexedPagingOffset;
		public bool IndexedPagingOffsetSpecified;
		public int NumeratorOffset;
		public bool NumeratorOffsetSpecified;
		public int AbsoluteDenominator;
		public bool AbsoluteDenominatorSpecified;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public int TotalItemsInView;
		public bool TotalItemsInViewSpecified;
	}

	internal class DLExpansionType {
		public HCT[] Mailboxes;
		public int IndexedPagingOffset;
		public bool IndexedPagingOffsetSpecified;
		public int NumeratorOffset;
		public bool NumeratorOffsetSpecified;
		public int AbsoluteDenominator;
		public bool AbsoluteDenominatorSpecified;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public int TotalItemsInView;
		public bool TotalItemsInViewSpecified;
	}

	internal class BinaryDataResponseMessageType : GLT {
		public byte[] Data;
	}

	internal class StringListResponseMessageType : GLT {
		public string[] Values;
	}

	internal class EmptyResponseMessage4Type : GLT {
	}

	internal class EmptyResponseMessage5Type : GLT {
	}

	internal class EmptyResponseMessage6Type : GLT {
	}

	internal class GetPhoneCallInformationResponseMessageType : GLT {
		public PhoneCallInformationType PhoneCallInformation;
	}

	/// <summary>
	/// Only SIPResponseCode has a Specified partner; PhoneCallState and ConnectionFailureCause
	/// always read as some enum member, their default when unset.
	/// </summary>
	internal class PhoneCallInformationType {
		public PhoneCallStateType PhoneCallState;
		public ConnectionFailureCauseType ConnectionFailureCause;
		public string SIPResponseText;
		public int SIPResponseCode;
		public bool SIPResponseCodeSpecified;
	}

	internal class PlayOnPhoneResponseMessageType : GLT {
		public PhoneCallIdType PhoneCallId;
	}

	internal class PhoneCallIdType {
		public string Id;
	}

	internal class MailTipsResponseMessageType : GLT {
		public MailTipsType MailTips;
	}

	/// <summary>
	/// PendingMailTips has no flag, unlike most other value fields here; Scope is a plain int with
	/// its own ScopeSpecified partner.
	/// </summary>
	internal class MailTipsType {
		public HCT RecipientAddress;
		public MailTipTypes PendingMailTips;
		public OutOfOfficeMailTipType OutOfOffice;
		public bool MailboxFull;
		public bool MailboxFullSpecified;
		public string CustomMailTip;
		public int TotalMemberCount;
		public bool TotalMemberCountSpecified;
		public int ExternalMemberCount;
		public bool ExternalMemberCountSpecified;
		public int MaxMessageSize;
		public bool MaxMessageSizeSpecified;
		public bool DeliveryRestricted;
		public bool DeliveryRestrictedSpecified;
		public bool IsModerated;
		public bool IsModeratedSpecified;
		public bool InvalidRecipient;
		public bool InvalidRecipientSpecified;
		public int Scope;
		public bool ScopeSpecified;
	}

	/// <summary>
	/// Shares ReplyBodyType and DurationType with UserOofSettingsType, so changing either class
	/// affects both out-of-office shapes.
	/// </summary>
	internal class OutOfOfficeMailTipType {
		public ReplyBodyType ReplyBody;
		public DurationType Duration;
	}

	internal class ReplyBodyType {
		public string Message;
		public string Lang;
	}

	/// <summary>
	/// Neither bound has a flag, so a missing bound reads as DateTime.MinValue.
	/// </summary>
	internal class DurationType {
		public System.DateTime StartTime;
		public System.DateTime EndTime;
	}

	internal class GetMailTipsResponseMessageType : GLT {
		public MailTipsResponseMessageType[] ResponseMessages;
	}

	internal class GetPasswordExpirationDateResponseMessageType : GLT {
		/// <summary>
		/// No Specified partner, so a missing date reads as DateTime.MinValue.
		/// </summary>
		public System.DateTime PasswordExpirationDate;
	}

	internal class ResolveNamesResponseMessageType : GLT {
		public ResolutionSetType ResolutionSet;
	}

	internal class ResolutionSetType {
		public ResolutionType[] Resolutions;
		public int IndexedPagingOffset;
		public bool IndexedPagingOffsetSpecified;
		public int NumeratorOffset;
		public bool NumeratorOffsetSpecified;
		public int AbsoluteDenominator;
		public bool AbsoluteDenominatorSpecified;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public int TotalItemsInView;
		public bool TotalItemsInViewSpecified;
	}

	/// <summary>
	/// Mailbox and Contact are independent references, and either may be null.
	/// </summary>
	internal class ResolutionType {
		public HCT Mailbox;
		public UFT Contact;
	}

	internal class GetClientAccessTokenResponseMessageType : GLT {
		public ClientAccessTokenType Token;
	}

	internal class ClientAccessTokenType {
		public string Id;
		public ClientAccessTokenTypeType TokenType;
		public string TokenValue;
		/// <summary>
		/// TTL is kept as a string and must be parsed by the caller before any arithmetic.
		/// </summary>
		public string TTL;
	}

	internal class FindItemResponseMessageType : GLT {
		public FindItemParentType RootFolder;
		public HighlightTermType[] HighlightTerms;
	}

	/// <summary>
	/// Item is an untyped object with no choice field, so the item list has to be found by testing
	/// its runtime class.
	/// </summary>
	internal class FindItemParentType {
		public object Item;
		public int IndexedPagingOffset;
		public bool IndexedPagingOffsetSpecified;
		public int NumeratorOffset;
		public bool NumeratorOffsetSpecified;
		public int AbsoluteDenominator;
		public bool AbsoluteDenominatorSpecified;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public int TotalItemsInView;
		public bool TotalItemsInViewSpecified;
	}

	internal class GroupedItemsArrayType {
		public GroupedItemsType[] GroupedItems;
	}

	/// <summary>
	/// GroupIndex is a string label, and each group holds its items through RealItemsArrayType, the
	/// same wrapper ItemInfoResponseMessageType uses.
	/// </summary>
	internal class GroupedItemsType {
		public string GroupIndex;
		public RealItemsArrayType Items;
	}

	internal class RealItemsArrayType {
		public IQT[] Items;
	}

	internal class HighlightTermType {
		public string Scope;
		public string Value;
	}

	internal class UnifiedGroupListResponseMessageType : GLT {
		public UnifiedGroupType[] Groups;
		/// <summary>
		/// State is an opaque string kept as received.
		/// </summary>
		public string State;
	}

	internal class UnifiedGroupType {
		public string SmtpAddress;
		public string LegacyDN;
		public string MailboxGuid;
		public string DisplayName;
		public FederatedDirectoryGroupTypeType GroupType;
		public bool GroupTypeSpecified;
		public string ExternalDirectoryObjectId;
		public bool IsFavorite;
		public bool IsMember;
		public bool IsOwner;
		public bool IsHidden;
		public System.DateTime LastVisitedTime;
		public bool LastVisitedTimeSpecified;
		public string Description;
		public string PictureUrl;
		public string Classification;
		public string Alias;
	}

	internal class GetPersonaResponseMessageType : GLT {
		public LCT Persona;
	}

	/// <summary>
	/// The three counters are optional, each with a flag, so a zero total is only real when
	/// TotalNumberOfPeopleInViewSpecified is true.
	/// </summary>
	internal class FindPeopleResponseMessageType : GLT {
		public LCT[] People;
		public int TotalNumberOfPeopleInView;
		public bool TotalNumberOfPeopleInViewSpecified;
		public int FirstMatchingRowIndex;
		public bool FirstMatchingRowIndexSpecified;
		public int FirstLoadedRowIndex;
		public bool FirstLoadedRowIndexSpecified;
	}

	internal class FindConversationResponseMessageType : GLT {
		public ConversationType[] Conversations;
		public HighlightTermType[] HighlightTerms;
		public int TotalConversationsInView;
		public bool TotalConversationsInViewSpecified;
		public int IndexedOffset;
		public bool IndexedOffsetSpecified;
	}

	/// <summary>
	/// Most values come in a local and a Global form, each with its own flag: MessageCountSpecified
	/// true with 3 next to GlobalMessageCountSpecified false leaves GlobalMessageCount at 0, which
	/// must not be read as zero messages.
	/// </summary>
	internal class ConversationType {
		public BLT ConversationId;
		public string ConversationTopic;
		public string[] UniqueRecipients;
		public string[] GlobalUniqueRecipients;
		public string[] UniqueUnreadSenders;
		public string[] GlobalUniqueUnreadSenders;
		public string[] UniqueSenders;
		public string[] GlobalUniqueSenders;
		public System.DateTime LastDeliveryTime;
		public bool LastDeliveryTimeSpecified;
		public System.DateTime GlobalLastDeliveryTime;
		public bool GlobalLastDeliveryTimeSpecified;
		public string[] Categories;
		public string[] GlobalCategories;
		public FlagStatusType FlagStatus;
		public bool FlagStatusSpecified;
		public FlagStatusType GlobalFlagStatus;
		public bool GlobalFlagStatusSpecified;
		public bool HasAttachments;
		public bool HasAttachmentsSpecified;
		public bool GlobalHasAttachments;
		public bool GlobalHasAttachmentsSpecified;
		public int MessageCount;
		public bool MessageCountSpecified;
		public int GlobalMessageCount;
		public bool GlobalMessageCountSpecified;
		public int UnreadCount;
		public bool UnreadCountSpecified;
		public int GlobalUnreadCount;
		public bool GlobalUnreadCountSpecified;
		public int Size;
		public bool SizeSpecified;
		public int GlobalSize;
		public bool GlobalSizeSpecified;
		public string[] ItemClasses;
		public string[] GlobalItemClasses;
		public ImportanceChoicesType Importance;
		public bool ImportanceSpecified;
		public ImportanceChoicesType GlobalImportance;
		public bool GlobalImportanceSpecified;
		public MLT[] ItemIds;
		public MLT[] GlobalItemIds;
		public System.DateTime LastModifiedTime;
		public bool LastModifiedTimeSpecified;
		/// <summary>
		/// InstanceKey is a raw byte array, not decoded here.
		/// </summary>
		public byte[] InstanceKey;
		public string Preview;
		public PredictedMessageActionType PredictedAction;
		public bool PredictedActionSpecified;
		public PredictedMessageActionType GlobalPredictedAction;
		public bool GlobalPredictedActionSpecified;
		public MailboxSearchLocationType MailboxScope;
		public bool MailboxScopeSpecified;
		public IconIndexType IconIndex;
		public bool IconIndexSpecified;
		public IconIndexType GlobalIconIndex;
		public bool GlobalIconIndexSpecified;
		public MLT[] DraftItemIds;
		public bool HasIrm;
		public bool HasIrmSpecified;
		public bool GlobalHasIrm;
		public bool GlobalHasIrmSpecified;
	}

	internal class GetConversationItemsResponseMessageType : GLT {
		public PLT Conversation;
	}

	internal class EntityListResponseMessageType : GLT {
		public GHT[] Entities;
	}

	internal class ItemInfoResponseMessageType : GLT {
		public RealItemsArrayType Items;
	}

	/// <summary>
	/// Both update response classes derive from ItemInfoResponseMessageType, so code testing for
	/// that base must test these subclasses first; ConflictResultsType.Count is a plain int with no
	/// flag.
	/// </summary>
	internal class UpdateItemWithEntitiesResponseMessageType : ItemInfoResponseMessageType {
		public GHT[] Entities;
		public ConflictResultsType ConflictResults;
	}

	internal class ConflictResultsType {
		public int Count;
	}

	internal class UpdateItemResponseMessageType : ItemInfoResponseMessageType {
		public ConflictResultsType ConflictResults;
	}

	internal class FindFolderResponseMessageType : GLT {
		public FindFolderParentType RootFolder;
	}

	/// <summary>
	/// Folders is typed by the abstract BaseFolderType, so each entry is one of its concrete
	/// subclasses; the paging fields repeat the optional pattern used by FindItemParentType.
	/// </summary>
	internal class FindFolderParentType {
		public BaseFolderType[] Folders;
		public int IndexedPagingOffset;
		public bool IndexedPagingOffsetSpecified;
		public int NumeratorOffset;
		public bool NumeratorOffsetSpecified;
		public int AbsoluteDenominator;
		public bool AbsoluteDenominatorSpecified;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public int TotalItemsInView;
		public bool TotalItemsInViewSpecified;
	}

	internal class FolderInfoResponseMessageType : GLT {
		public BaseFolderType[] Folders;
	}

	/// <summary>
	/// Data is a raw byte array kept as received, next to the ItemId it belongs to.
	/// </summary>
	internal class ExportItemsResponseMessageType : GLT {
		public BLT ItemId;
		public byte[] Data;
	}

	internal class ItemIdResponseMessageType : GLT {
		public BLT ItemId;
	}

	/// <summary>
	/// Holds its GLT as the field ResponseMessage instead of deriving from it, as
	/// SuggestionsResponseType and FreeBusyResponseType also do.
	/// </summary>
	internal class GetUserOofSettingsResponseType {
		public GLT ResponseMessage;
		public UserOofSettingsType OofSettings;
		public ExternalAudience AllowExternalOof;
		public bool AllowExternalOofSpecified;
	}

	internal class UserOofSettingsType {
		public OofState OofState;
		public ExternalAudience ExternalAudience;
		public DurationType Duration;
		public ReplyBodyType InternalReply;
		public ReplyBodyType ExternalReply;
	}

	/// <summary>
	/// Abstract; UnknownAttendeeConflictDataType and TooBigGroupAttendeeConflictDataType carry no
	/// fields, so for them the runtime class is the whole answer.
	/// </summary>
	internal abstract class AttendeeConflictDataType {
	}

	internal class GroupAttendeeConflictDataType : AttendeeConflictDataType {
		public int NumberOfMembers;
		public int NumberOfMembersAvailable;
		public int NumberOfMembersWithConflict;
		public int NumberOfMembersWithNoData;
	}

	internal class IndividualAttendeeConflictDataType : AttendeeConflictDataType {
		public LegacyFreeBusyType BusyType;
	}

	internal class UnknownAttendeeConflictDataType : AttendeeConflictDataType {
	}

	internal class TooBigGroupAttendeeConflictDataType : AttendeeConflictDataType {
	}

	internal class SuggestionType {
		public System.DateTime MeetingTime;
		public bool IsWorkTime;
		public SuggestionQuality SuggestionQuality;
		public AttendeeConflictDataType[] AttendeeConflictDataArray;
	}

	internal class SuggestionDayResultType {
		public System.DateTime Date;
		public SuggestionQuality DayQuality;
		public SuggestionType[] SuggestionArray;
	}

	internal class SuggestionsResponseType {
		public GLT ResponseMessage;
		public SuggestionDayResultType[] SuggestionDayResultArray;
	}

	/// <summary>
	/// Times are plain ints with the unit in the name: 480 minutes is 8 hours, so build TimeSpans
	/// with TimeSpan.FromMinutes; DayOfWeek is a string, not an enum.
	/// </summary>
	internal class WorkingPeriodType {
		public string DayOfWeek;
		public int StartTimeInMinutes;
		public int EndTimeInMinutes;
	}

	internal class WorkingHoursType {
		public SerializableTimeZoneType TimeZone;
		public WorkingPeriodType[] WorkingPeriodArray;
	}

	/// <summary>
	/// Bias appears both here and in each of the two period objects; Time and Year are strings the
	/// caller must parse, while DayOrder and Month are shorts.
	/// </summary>
	internal class SerializableTimeZoneType {
		public int Bias;
		public SerializableTimeZoneTimeType StandardTime;
		public SerializableTimeZoneTimeType DaylightTime;
	}

	internal class SerializableTimeZoneTimeType {
		public int Bias;
		public string Time;
		public short DayOrder;
		public short Month;
		public string DayOfWeek;
		public string Year;
	}

	/// <summary>
	/// Every flag here is a plain bool with no Specified partner, so missing values read as false.
	/// </summary>
	internal class CalendarEventDetailsType {
		public string ID;
		public string Subject;
		public string Location;
		public bool IsMeeting;
		public bool IsRecurring;
		public bool IsException;
		public bool IsReminderSet;
		public bool IsPrivate;
	}

	internal class CalendarEventType {
		public System.DateTime StartTime;
		public System.DateTime EndTime;
		public LegacyFreeBusyType BusyType;
		public CalendarEventDetailsType CalendarEventDetails;
	}

	/// <summary>
	/// MergedFreeBusy is kept as one string, not split into slots, next to the optional event list
	/// and working hours.
	/// </summary>
	internal class FreeBusyViewDataType {
		public FreeBusyViewType FreeBusyViewType;
		public string MergedFreeBusy;
		public CalendarEventType[] CalendarEventArray;
		public WorkingHoursType WorkingHours;
	}

	internal class FreeBusyResponseType {
		public GLT ResponseMessage;
		public FreeBusyViewDataType FreeBusyView;
	}

	internal class GetUserAvailabilityResponseType {
		public FreeBusyResponseType[] FreeBusyResponseArray;
		public SuggestionsResponseType SuggestionsResponse;
	}

	internal class StringValueType {
		public string Value;
	}

	/// <summary>
	/// Items and ItemsElementName are parallel arrays, so entry i of the names tells which element
	/// produced Items[i]; each item is typed only as GLT and must be type-tested for its payload.
	/// </summary>
	internal class ResponseMessagesArrayType {
		public GLT[] Items;
		public ItemsChoiceType4[] ItemsElementName;
	}

	/// <summary>
	/// Not abstract; it holds one ResponseMessagesArrayType, and the numbered OperationResponse
	/// classes below derive from it.
	/// </summary>
	internal class BaseResponseMessageType {
		public ResponseMessagesArrayType ResponseMessages;
	}

	/// <summary>
	/// OperationResponse01Type through OperationResponse48Type share this shape; only
	/// OperationResponse37Type declares fields of its own, so the rest differ by type identity
	/// alone.
	/// </summary>
	internal class OperationResponse01Type : BaseResponseMessageType {
	}

	internal class OperationResponse02Type : BaseResponseMessageType {
	}

	internal class OperationResponse03Type : BaseResponseMessageType {
	}

	internal class OperationResponse04Type : BaseResponseMessageType {
	}

	internal class OperationResponse05Type : BaseResponseMessageType {
	}

	internal class OperationResponse06Type : BaseResponseMessageType {
	}

	internal class OperationResponse07Type : BaseResponseMessageType {
	}

	internal class OperationResponse08Type : BaseResponseMessageType {
	}

	internal class OperationResponse09Type : BaseResponseMessageType {
	}

	internal class OperationResponse10Type : BaseResponseMessageType {
	}

	internal class OperationResponse11Type : BaseResponseMessageType {
	}

	internal class OperationResponse12Type : BaseResponseMessageType {
	}

	internal class OperationResponse13Type : BaseResponseMessageType {
	}

	internal class OperationResponse14Type : BaseResponseMessageType {
	}

	internal class OperationResponse15Type : BaseResponseMessageType {
	}

	internal class OperationResponse16Type : BaseResponseMessageType {
	}

	internal class OperationResponse17Type : BaseResponseMessageType {
	}

	internal class OperationResponse18Type : BaseResponseMessageType {
	}

	internal class OperationResponse19Type : BaseResponseMessageType {
	}

	internal class OperationResponse20Type : BaseResponseMessageType {
	}

	internal class OperationResponse21Type : BaseResponseMessageType {
	}

	internal class OperationResponse22Type : BaseResponseMessageType {
	}

	internal class OperationResponse23Type : BaseResponseMessageType {
	}

	internal class OperationResponse24Type : BaseResponseMessageType {
	}

	internal class OperationResponse25Type : BaseResponseMessageType {
	}

	internal class OperationResponse26Type : BaseResponseMessageType {
	}

	internal class OperationResponse27Type : BaseResponseMessageType {
	}

	internal class OperationResponse28Type : BaseResponseMessageType {
	}

	internal class OperationResponse29Type : BaseResponseMessageType {
	}

	internal class OperationResponse30Type : BaseResponseMessageType {
	}

	internal class OperationResponse31Type : BaseResponseMessageType {
	}

	internal class OperationResponse32Type : BaseResponseMessageType {
	}

	internal class OperationResponse33Type : BaseResponseMessageType {
	}

	internal class OperationResponse34Type : BaseResponseMessageType {
	}

	internal class OperationResponse35Type : BaseResponseMessageType {
	}

	internal class OperationResponse36Type : BaseResponseMessageType {
	}

	/// <summary>
	/// Adds two arrays of StringValueType, each entry wrapping a single string; either array may be
	/// null independently of ResponseMessages.
	/// </summary>
	internal class OperationResponse37Type : BaseResponseMessageType {
		public StringValueType[] PrimaryValues;
		public StringValueType[] SecondaryValues;
	}

	internal class OperationResponse38Type : BaseResponseMessageType {
	}

	internal class OperationResponse39Type : BaseResponseMessageType {
	}

	internal class OperationResponse40Type : BaseResponseMessageType {
	}

	internal class OperationResponse41Type : BaseResponseMessageType {
	}

	internal class OperationResponse42Type : BaseResponseMessageType {
	}

	internal class OperationResponse43Type : BaseResponseMessageType {
	}

	internal class OperationResponse44Type : BaseResponseMessageType {
	}

	internal class OperationResponse45Type : BaseResponseMessageType {
	}

	internal class OperationResponse46Type : BaseResponseMessageType {
	}

	internal class OperationResponse47Type : BaseResponseMessageType {
	}

	internal class OperationResponse48Type : BaseResponseMessageType {
	}
}
