/*
 * Holds server response payloads for search, hold, rule, tracking, configuration, delegate, sync,
 * notification, folder, item and availability operations as plain data classes. Every class has
 * only public fields and an empty constructor, so each field starts at its language default (null,
 * false, 0 or DateTime.MinValue) until something fills it. Most per-operation message classes
 * derive from GND, and the many ...ResponseType classes derive from BaseResponseMessageType, whose
 * ArrayOfResponseMessagesType holds those messages as GND entries beside a parallel
 * ItemsElementName array. A few wrappers hold a GND in a ResponseMessage field instead of deriving
 * from it. Value-type fields that may be absent are paired with a bool ...Specified twin, and
 * fields typed object, or held in choice arrays, must be type-tested before use.
 */
namespace Rebex.Exchange {
    /// <summary>
    /// Derives from GND and adds one result object; while NonIndexableItemDetailsResult is null,
    /// the message carries only what GND holds.
    /// </summary>
    internal class GetNonIndexableItemDetailsResponseMessageType : GND {
        public NonIndexableItemDetailResultType NonIndexableItemDetailsResult;

        public GetNonIndexableItemDetailsResponseMessageType() {
        }
    }

    internal class NonIndexableItemDetailResultType {
        /// <summary>
        /// Items and FailedMailboxes are independent arrays, so one result can list detail entries
        /// and mailbox failures at the same time; either may be null or empty, and each needs its
        /// own check.
        /// </summary>
        public NonIndexableItemDetailType[] Items;
        public FailedSearchMailboxType[] FailedMailboxes;

        public NonIndexableItemDetailResultType() {
        }
    }

    internal class NonIndexableItemDetailType {
        public END ItemId;
        public ItemIndexErrorType ErrorCode;
        public string ErrorDescription;
        public bool IsPartiallyIndexed;
        public bool IsPermanentFailure;
        public string SortValue;
        /// <summary>
        /// AttemptCount has no Specified twin, so an absent count and a real count of 0 both read
        /// as 0, unlike LastAttemptTime below, which is flagged.
        /// </summary>
        public int AttemptCount;
        /// <summary>
        /// A DateTime can't be null, so when this is never set it stays at DateTime.MinValue; check
        /// LastAttemptTimeSpecified before treating it as a real time.
        /// </summary>
        public System.DateTime LastAttemptTime;
        public bool LastAttemptTimeSpecified;
        public string AdditionalInfo;

        public NonIndexableItemDetailType() {
        }
    }

    /// <summary>
    /// The same failure shape is used by NonIndexableItemDetailResultType,
    /// SearchMailboxesResultType and GetSearchableMailboxesResponseMessageType, so a change to its
    /// fields reaches all three.
    /// </summary>
    internal class FailedSearchMailboxType {
        public string Mailbox;
        /// <summary>
        /// ErrorCode is a plain int here, unlike the enum-typed ErrorCode in
        /// NonIndexableItemDetailType, and it has no flag, so 0 is both its default and a possible
        /// value.
        /// </summary>
        public int ErrorCode;
        public string ErrorMessage;
        public bool IsArchive;

        public FailedSearchMailboxType() {
        }
    }

    /// <summary>
    /// Carries one statistic entry per array element and no paging fields, so the whole set arrives
    /// in one array.
    /// </summary>
    internal class GetNonIndexableItemStatisticsResponseMessageType : GND {
        public NonIndexableItemStatisticType[] NonIndexableItemStatistics;

        public GetNonIndexableItemStatisticsResponseMessageType() {
        }
    }

    internal class NonIndexableItemStatisticType {
        public string Mailbox;
        /// <summary>
        /// ItemCount is a long, while KeywordStatisticsSearchResultType counts hits in an int that
        /// stops at int.MaxValue (2,147,483,647).
        /// </summary>
        public long ItemCount;
        public string ErrorMessage;

        public NonIndexableItemStatisticType() {
        }
    }

    internal class SetHoldOnMailboxesResponseMessageType : GND {
        /// <summary>
        /// Uses the same MailboxHoldResultType as GetHoldOnMailboxesResponseMessageType, so code
        /// reading hold results can treat both messages alike through this one field.
        /// </summary>
        public MailboxHoldResultType MailboxHoldResult;

        public SetHoldOnMailboxesResponseMessageType() {
        }
    }

    internal class MailboxHoldResultType {
        public string HoldId;
        public string Query;
        /// <summary>
        /// All per-mailbox statuses sit under the single HoldId and Query above; each
        /// MailboxHoldStatusType names its mailbox as a plain string.
        /// </summary>
        public MailboxHoldStatusType[] MailboxHoldStatuses;

        public MailboxHoldResultType() {
        }
    }

    internal class MailboxHoldStatusType {
        public string Mailbox;
        public HoldStatusType Status;
        public string AdditionalInfo;

        public MailboxHoldStatusType() {
        }
    }

    internal class GetHoldOnMailboxesResponseMessageType : GND {
        public MailboxHoldResultType MailboxHoldResult;

        public GetHoldOnMailboxesResponseMessageType() {
        }
    }

    internal class GetDiscoverySearchConfigurationResponseMessageType : GND {
        /// <summary>
        /// Configurations arrive as an array, and each entry nests its own SearchableMailboxes
        /// array, so mailbox lists are per configuration rather than shared.
        /// </summary>
        public DiscoverySearchConfigurationType[] DiscoverySearchConfigurations;

        public GetDiscoverySearchConfigurationResponseMessageType() {
        }
    }

    internal class DiscoverySearchConfigurationType {
        public string SearchId;
        public string SearchQuery;
        /// <summary>
        /// SearchableMailboxType is also the element type of
        /// GetSearchableMailboxesResponseMessageType.SearchableMailboxes, so both places share one
        /// mailbox shape.
        /// </summary>
        public SearchableMailboxType[] SearchableMailboxes;
        public string InPlaceHoldIdentity;
        public string ManagedByOrganization;
        public string Language;

        public DiscoverySearchConfigurationType() {
        }
    }

    /// <summary>
    /// Guid is held as a string, not System.Guid, so setting it checks no format; IsExternalMailbox
    /// and IsMembershipGroup have no flags, so false is also their unset value.
    /// </summary>
    internal class SearchableMailboxType {
        public string Guid;
        public string PrimarySmtpAddress;
        public bool IsExternalMailbox;
        public string ExternalEmailAddress;
        public string DisplayName;
        public bool IsMembershipGroup;
        public string ReferenceId;

        public SearchableMailboxType() {
        }
    }

    internal class SearchMailboxesResponseMessageType : GND {
        public SearchMailboxesResultType SearchMailboxesResult;

        public SearchMailboxesResponseMessageType() {
        }
    }

    /// <summary>
    /// Bundles totals, page-level counts, keyword statistics, preview items, failures, refiners and
    /// per-mailbox statistics in one object; any array left unset stays null.
    /// </summary>
    internal class SearchMailboxesResultType {
        public MailboxQueryType[] SearchQueries;
        public SearchResultType ResultType;
        /// <summary>
        /// Totals and sizes use long, but PageItemCount alone is an int, so it caps at int.MaxValue
        /// (2,147,483,647) where the long fields do not; arithmetic mixing them widens to long.
        /// </summary>
        public long ItemCount;
        public long Size;
        public int PageItemCount;
        public long PageItemSize;
        public KeywordStatisticsSearchResultType[] KeywordStats;
        public SearchPreviewItemType[] Items;
        public FailedSearchMailboxType[] FailedMailboxes;
        public SearchRefinerItemType[] Refiners;
        public MailboxStatisticsItemType[] MailboxStats;

        public SearchMailboxesResultType() {
        }
    }

    /// <summary>
    /// Pairs one query string with the mailboxes it applies to; each scope carries its own location
    /// enum and extended attributes, so scopes in one query can differ.
    /// </summary>
    internal class MailboxQueryType {
        public string Query;
        public MailboxSearchScopeType[] MailboxSearchScopes;

        public MailboxQueryType() {
        }
    }

    internal class MailboxSearchScopeType {
        public string Mailbox;
        public MailboxSearchLocationType SearchScope;
        public ExtendedAttributeType[] ExtendedAttributes;

        public MailboxSearchScopeType() {
        }
    }

    /// <summary>
    /// A plain Name/Value string pair; nothing here keeps Names unique within an ExtendedAttributes
    /// array, so duplicates stay as separate entries.
    /// </summary>
    internal class ExtendedAttributeType {
        public string Name;
        public string Value;

        public ExtendedAttributeType() {
        }
    }

    /// <summary>
    /// Reused both as an array in SearchMailboxesResultType.KeywordStats and as a single value in
    /// MailboxStatisticsSearchResultType, so one keyword statistic shape serves both.
    /// </summary>
    internal class KeywordStatisticsSearchResultType {
        public string Keyword;
        public int ItemHits;
        public long Size;

        public KeywordStatisticsSearchResultType() {
        }
    }

    /// <summary>
    /// Mixes reference fields, which signal absence by null, with value fields that each need a
    /// Specified twin; for example Read = false with ReadSpecified = true is a different state from
    /// both left at false.
    /// </summary>
    internal class SearchPreviewItemType {
        public END Id;
        public PreviewItemMailboxType Mailbox;
        public END ParentId;
        public string ItemClass;
        public string UniqueHash;
        public string SortValue;
        public string OwaLink;
        public string Sender;
        public string[] ToRecipients;
        public string[] CcRecipients;
        public string[] BccRecipients;
        /// <summary>
        /// CreatedTime, ReceivedTime and SentTime each have their own flag, so any subset of the
        /// three may be present; an unset one stays at DateTime.MinValue.
        /// </summary>
        public System.DateTime CreatedTime;
        public bool CreatedTimeSpecified;
        public System.DateTime ReceivedTime;
        public bool ReceivedTimeSpecified;
        public System.DateTime SentTime;
        public bool SentTimeSpecified;
        public string Subject;
        /// <summary>
        /// Size is a long here but an int in ConversationType.Size, so moving values between the
        /// two can't always be done without a range check.
        /// </summary>
        public long Size;
        public bool SizeSpecified;
        public string Preview;
        public ImportanceChoicesType Importance;
        public bool ImportanceSpecified;
        public bool Read;
        public bool ReadSpecified;
        public bool HasAttachment;
        public bool HasAttachmentSpecified;
        public PVD ExtendedProperties;

        public SearchPreviewItemType() {
        }
    }

    internal class PreviewItemMailboxType {
        public string MailboxId;
        public string PrimarySmtpAddress;

        public PreviewItemMailboxType() {
        }
    }

    /// <summary>
    /// A refiner entry with its Count as a long and its Token as an opaque string; nothing here
    /// links Token to Name or Value.
    /// </summary>
    internal class SearchRefinerItemType {
        public string Name;
        public string Value;
        public long Count;
        public string Token;

        public SearchRefinerItemType() {
        }
    }

    internal class MailboxStatisticsItemType {
        /// <summary>
        /// MailboxId is a plain string, and ItemCount and Size have no flags, so an unset entry
        /// reads as 0 items of size 0.
        /// </summary>
        public string MailboxId;
        public string DisplayName;
        public long ItemCount;
        public long Size;

        public MailboxStatisticsItemType() {
        }
    }

    /// <summary>
    /// Searchable mailboxes and failures are independent arrays, so one message can report both,
    /// and either may be null.
    /// </summary>
    internal class GetSearchableMailboxesResponseMessageType : GND {
        public SearchableMailboxType[] SearchableMailboxes;
        public FailedSearchMailboxType[] FailedMailboxes;

        public GetSearchableMailboxesResponseMessageType() {
        }
    }

    /// <summary>
    /// Wraps a single MailboxStatisticsSearchResultType, which pairs one UserMailboxType with one
    /// keyword statistic rather than holding arrays.
    /// </summary>
    internal class FindMailboxStatisticsByKeywordsResponseMessageType : GND {
        public MailboxStatisticsSearchResultType MailboxStatisticsSearchResult;

        public FindMailboxStatisticsByKeywordsResponseMessageType() {
        }
    }

    internal class MailboxStatisticsSearchResultType {
        public UserMailboxType UserMailbox;
        public KeywordStatisticsSearchResultType KeywordStatisticsSearchResult;

        public MailboxStatisticsSearchResultType() {
        }
    }

    internal class UserMailboxType {
        public string Id;
        /// <summary>
        /// IsArchive has no Specified twin, so false is also what an unset value reads as.
        /// </summary>
        public bool IsArchive;

        public UserMailboxType() {
        }
    }

    internal class UpdateInboxRulesResponseType : GND {
        /// <summary>
        /// Beyond GND's own content, this message carries only rule operation errors; when
        /// RuleOperationErrors is null or empty it holds no per-operation detail.
        /// </summary>
        public RuleOperationErrorType[] RuleOperationErrors;

        public UpdateInboxRulesResponseType() {
        }
    }

    internal class RuleOperationErrorType {
        /// <summary>
        /// Identifies the failed operation by an int position rather than by an id, and one entry
        /// can carry several ValidationErrors for that operation.
        /// </summary>
        public int OperationIndex;
        public RuleValidationErrorType[] ValidationErrors;

        public RuleOperationErrorType() {
        }
    }

    internal class RuleValidationErrorType {
        /// <summary>
        /// Names the failing field by RuleFieldURIType and keeps the rejected value in FieldValue
        /// as a string, whatever the field's own type.
        /// </summary>
        public RuleFieldURIType FieldURI;
        public RuleValidationErrorCodeType ErrorCode;
        public string ErrorMessage;
        public string FieldValue;

        public RuleValidationErrorType() {
        }
    }

    internal class GetInboxRulesResponseType : GND {
        /// <summary>
        /// OutlookRuleBlobExists is paired with its Specified twin, so false with the twin false
        /// means unset, not a reported false; InboxRules may be null.
        /// </summary>
        public bool OutlookRuleBlobExists;
        public bool OutlookRuleBlobExistsSpecified;
        public RuleType[] InboxRules;

        public GetInboxRulesResponseType() {
        }
    }

    /// <summary>
    /// Conditions and Exceptions share RulePredicatesType, so the same predicate set describes
    /// both; Priority and IsEnabled have no flags, so an unset rule reads as priority 0 and
    /// disabled.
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

        public RuleType() {
        }
    }

    /// <summary>
    /// Every predicate is optional: arrays and objects signal absence by null, and each bool or
    /// enum predicate has a Specified twin, giving three states (unset, true, false) for entries
    /// such as HasAttachments.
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
        /// <summary>
        /// FromAddresses and SentToAddresses hold TVD entries, while the Contains... predicates
        /// above hold plain strings.
        /// </summary>
        public TVD[] FromAddresses;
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
        public TVD[] SentToAddresses;
        public bool SentToMe;
        public bool SentToMeSpecified;
        public bool SentToOrCcMe;
        public bool SentToOrCcMeSpecified;
        public SensitivityChoicesType Sensitivity;
        public bool SensitivitySpecified;
        /// <summary>
        /// Date and size bounds live in their own types, so a null WithinDateRange or
        /// WithinSizeRange means no range at all, while a set object may still have only one bound.
        /// </summary>
        public RulePredicateDateRangeType WithinDateRange;
        public RulePredicateSizeRangeType WithinSizeRange;

        public RulePredicatesType() {
        }
    }

    /// <summary>
    /// Each end has its own flag: StartDateTimeSpecified true with EndDateTimeSpecified false gives
    /// a range with a start only, and the unset end stays at DateTime.MinValue.
    /// </summary>
    internal class RulePredicateDateRangeType {
        public System.DateTime StartDateTime;
        public bool StartDateTimeSpecified;
        public System.DateTime EndDateTime;
        public bool EndDateTimeSpecified;

        public RulePredicateDateRangeType() {
        }
    }

    internal class RulePredicateSizeRangeType {
        /// <summary>
        /// Bounds are ints, so the largest size this type can express is int.MaxValue
        /// (2,147,483,647); with only MinimumSizeSpecified true, just the lower bound is set.
        /// </summary>
        public int MinimumSize;
        public bool MinimumSizeSpecified;
        public int MaximumSize;
        public bool MaximumSizeSpecified;

        public RulePredicateSizeRangeType() {
        }
    }

    /// <summary>
    /// Delete and PermanentDelete are separate flags, each with its own Specified twin; recipient
    /// actions take TVD arrays and folder actions take a TargetFolderIdType.
    /// </summary>
    internal class RuleActionsType {
        public string[] AssignCategories;
        public TargetFolderIdType CopyToFolder;
        public bool Delete;
        public bool DeleteSpecified;
        public TVD[] ForwardAsAttachmentToRecipients;
        public TVD[] ForwardToRecipients;
        public ImportanceChoicesType MarkImportance;
        public bool MarkImportanceSpecified;
        public bool MarkAsRead;
        public bool MarkAsReadSpecified;
        public TargetFolderIdType MoveToFolder;
        public bool PermanentDelete;
        public bool PermanentDeleteSpecified;
        public TVD[] RedirectToRecipients;
        public TVD[] SendSMSAlertToRecipients;
        public END ServerReplyWithMessage;
        public bool StopProcessingRules;
        public bool StopProcessingRulesSpecified;

        public RuleActionsType() {
        }
    }

    /// <summary>
    /// Wraps one AVD in Item; UserConfigurationNameType derives from it, so a configuration name
    /// also carries this Item.
    /// </summary>
    internal class TargetFolderIdType {
        public AVD Item;

        public TargetFolderIdType() {
        }
    }

    /// <summary>
    /// Adds only Name to the inherited Item.
    /// </summary>
    internal class UserConfigurationNameType : TargetFolderIdType {
        public string Name;

        public UserConfigurationNameType() {
        }
    }

    /// <summary>
    /// Errors is an array of ArrayOfTrackingPropertiesType, so each error is itself a list of
    /// name/value properties, while Diagnostics stays as raw strings.
    /// </summary>
    internal class GetMessageTrackingReportResponseMessageType : GND {
        public MessageTrackingReportType MessageTrackingReport;
        public string[] Diagnostics;
        public ArrayOfTrackingPropertiesType[] Errors;
        public TrackingPropertyType[] Properties;

        public GetMessageTrackingReportResponseMessageType() {
        }
    }

    internal class MessageTrackingReportType {
        /// <summary>
        /// Sender and PurportedSender are separate TVD fields that can differ; SubmitTime is
        /// flagged, so check SubmitTimeSpecified before reading it.
        /// </summary>
        public TVD Sender;
        public TVD PurportedSender;
        public string Subject;
        public System.DateTime SubmitTime;
        public bool SubmitTimeSpecified;
        public TVD[] OriginalRecipients;
        public RecipientTrackingEventType[] RecipientTrackingEvents;
        public TrackingPropertyType[] Properties;

        public MessageTrackingReportType() {
        }
    }

    internal class RecipientTrackingEventType {
        /// <summary>
        /// Date has no Specified twin, unlike BccRecipient and HiddenRecipient, so an unset Date
        /// reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime Date;
        public TVD Recipient;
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

        public RecipientTrackingEventType() {
        }
    }

    /// <summary>
    /// The name/value pair used for Properties across report, event and search-result types;
    /// nothing here keeps names unique.
    /// </summary>
    internal class TrackingPropertyType {
        public string Name;
        public string Value;

        public TrackingPropertyType() {
        }
    }

    /// <summary>
    /// Wraps one array, which lets Errors hold a list of property lists.
    /// </summary>
    internal class ArrayOfTrackingPropertiesType {
        public TrackingPropertyType[] Items;

        public ArrayOfTrackingPropertiesType() {
        }
    }

    /// <summary>
    /// Carries the same Diagnostics, Errors and Properties trio as
    /// GetMessageTrackingReportResponseMessageType, plus the search results and an
    /// ExecutedSearchScope string.
    /// </summary>
    internal class FindMessageTrackingReportResponseMessageType : GND {
        public string[] Diagnostics;
        public FindMessageTrackingSearchResultType[] MessageTrackingSearchResults;
        public string ExecutedSearchScope;
        public ArrayOfTrackingPropertiesType[] Errors;
        public TrackingPropertyType[] Properties;

        public FindMessageTrackingReportResponseMessageType() {
        }
    }

    internal class FindMessageTrackingSearchResultType {
        public string Subject;
        public TVD Sender;
        public TVD PurportedSender;
        public TVD[] Recipients;
        /// <summary>
        /// SubmittedTime has no Specified twin here, unlike SubmitTime in
        /// MessageTrackingReportType, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime SubmittedTime;
        public string MessageId;
        public string FirstHopServer;
        public string PreviousHopServer;
        public TrackingPropertyType[] Properties;

        public FindMessageTrackingSearchResultType() {
        }
    }

    /// <summary>
    /// Holds four optional configuration blocks, each null unless filled; three of their types
    /// derive from ServiceConfigurationType and PolicyNudgeRulesServiceConfiguration does not.
    /// </summary>
    internal class ServiceConfigurationResponseMessageType : GND {
        public MailTipsServiceConfiguration MailTipsConfiguration;
        public UnifiedMessageServiceConfiguration UnifiedMessagingConfiguration;
        public ProtectionRulesServiceConfiguration ProtectionRulesConfiguration;
        public PolicyNudgeRulesServiceConfiguration PolicyNudgeRulesConfiguration;

        public ServiceConfigurationResponseMessageType() {
        }
    }

    /// <summary>
    /// An empty base with no fields; MailTips, unified messaging and protection rules
    /// configurations derive from it so they can be handled through one type.
    /// </summary>
    internal class ServiceConfigurationType {
        public ServiceConfigurationType() {
        }
    }

    internal class MailTipsServiceConfiguration : ServiceConfigurationType {
        public bool MailTipsEnabled;
        /// <summary>
        /// These int limits have no Specified twins, so 0 stands both for unset and for a real
        /// zero.
        /// </summary>
        public int MaxRecipientsPerGetMailTipsRequest;
        public int MaxMessageSize;
        public int LargeAudienceThreshold;
        public bool ShowExternalRecipientCount;
        public SmtpDomain[] InternalDomains;
        public bool PolicyTipsEnabled;
        public int LargeAudienceCap;

        public MailTipsServiceConfiguration() {
        }
    }

    /// <summary>
    /// Name is a plain string with no format check; IncludeSubdomains is flagged, so false with the
    /// twin false means unset.
    /// </summary>
    internal class SmtpDomain {
        public string Name;
        public bool IncludeSubdomains;
        public bool IncludeSubdomainsSpecified;

        public SmtpDomain() {
        }
    }

    internal class ProtectionRulesServiceConfiguration : ServiceConfigurationType {
        public ProtectionRuleType[] Rules;
        public SmtpDomain[] InternalDomains;
        /// <summary>
        /// RefreshInterval is a bare int with no flag, and no unit is recorded in this type.
        /// </summary>
        public int RefreshInterval;

        public ProtectionRulesServiceConfiguration() {
        }
    }

    internal class ProtectionRuleType {
        public ProtectionRuleConditionType Condition;
        public ProtectionRuleActionType Action;
        public string Name;
        public bool UserOverridable;
        public int Priority;

        public ProtectionRuleType() {
        }
    }

    internal class ProtectionRuleConditionType {
        /// <summary>
        /// Item is typed object, so the compiler checks nothing about it; ItemElementName is kept
        /// beside it as its choice tag, and the two must be set together.
        /// </summary>
        public object Item;
        public ItemChoiceType ItemElementName;

        public ProtectionRuleConditionType() {
        }
    }

    internal class ProtectionRuleAndType {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays; keep them the same length and order so
        /// each tag stays aligned with its entry.
        /// </summary>
        public object[] Items;
        public ItemsChoiceType3[] ItemsElementName;

        public ProtectionRuleAndType() {
        }
    }

    internal class ProtectionRuleRecipientIsType {
        /// <summary>
        /// Wraps a string array in Value; ProtectionRuleSenderDepartmentsType below has the same
        /// shape.
        /// </summary>
        public string[] Value;

        public ProtectionRuleRecipientIsType() {
        }
    }

    internal class ProtectionRuleSenderDepartmentsType {
        public string[] Value;

        public ProtectionRuleSenderDepartmentsType() {
        }
    }

    internal class ProtectionRuleActionType {
        /// <summary>
        /// Arguments is an array of string-valued arguments and Name is an enum with no flag, so an
        /// unset action reads as the enum's zero value.
        /// </summary>
        public ProtectionRuleArgumentType[] Arguments;
        public ProtectionRuleActionKindType Name;

        public ProtectionRuleActionType() {
        }
    }

    internal class ProtectionRuleArgumentType {
        public string Value;

        public ProtectionRuleArgumentType() {
        }
    }

    internal class UnifiedMessageServiceConfiguration : ServiceConfigurationType {
        public bool UmEnabled;
        public string PlayOnPhoneDialString;
        public bool PlayOnPhoneEnabled;

        public UnifiedMessageServiceConfiguration() {
        }
    }

    /// <summary>
    /// Unlike the other three configuration types, this one does not derive from
    /// ServiceConfigurationType, and it keeps its content as raw XmlElement nodes with no typed
    /// fields.
    /// </summary>
    internal class PolicyNudgeRulesServiceConfiguration {
        public System.Xml.XmlElement[] Any;

        public PolicyNudgeRulesServiceConfiguration() {
        }
    }

    internal class GetServiceConfigurationResponseMessageType : GND {
        /// <summary>
        /// Itself GND-derived, this message nests an array of
        /// ServiceConfigurationResponseMessageType, which are GND-derived too, so one response
        /// message holds further response messages.
        /// </summary>
        public ServiceConfigurationResponseMessageType[] ResponseMessages;

        public GetServiceConfigurationResponseMessageType() {
        }
    }

    internal class PerformReminderActionResponseMessageType : GND {
        /// <summary>
        /// Returns the updated item ids as an END array; a null array leaves the message with only
        /// GND's content.
        /// </summary>
        public END[] UpdatedItemIds;

        public PerformReminderActionResponseMessageType() {
        }
    }

    internal class GetRemindersResponseMessageType : GND {
        public ReminderType[] Reminders;

        public GetRemindersResponseMessageType() {
        }
    }

    /// <summary>
    /// ReminderTime, StartDate and EndDate carry no flags, so each reads DateTime.MinValue when
    /// unset; only ReminderGroup has a Specified twin.
    /// </summary>
    internal class ReminderType {
        public string Subject;
        public string Location;
        public System.DateTime ReminderTime;
        public System.DateTime StartDate;
        public System.DateTime EndDate;
        public END ItemId;
        public END RecurringMasterItemId;
        public ReminderGroupType ReminderGroup;
        public bool ReminderGroupSpecified;
        public string UID;

        public ReminderType() {
        }
    }

    internal class GetRoomsResponseMessageType : GND {
        public RoomType[] Rooms;

        public GetRoomsResponseMessageType() {
        }
    }

    internal class RoomBaseType {
        public TVD Id;

        public RoomBaseType() {
        }
    }

    /// <summary>
    /// Adds nothing to RoomBaseType, so a RoomType holds only the inherited Id.
    /// </summary>
    internal class RoomType : RoomBaseType {
        public RoomType() {
        }
    }

    internal class GetRoomListsResponseMessageType : GND {
        /// <summary>
        /// Room lists come as TVD entries directly, while GetRoomsResponseMessageType wraps each
        /// room in a RoomType.
        /// </summary>
        public TVD[] RoomLists;

        public GetRoomListsResponseMessageType() {
        }
    }

    /// <summary>
    /// Has no fields of its own, so it carries only what GND holds; the delete message below has
    /// the same shape.
    /// </summary>
    internal class UpdateUserConfigurationResponseMessageType : GND {
        public UpdateUserConfigurationResponseMessageType() {
        }
    }

    internal class DeleteUserConfigurationResponseMessageType : GND {
        public DeleteUserConfigurationResponseMessageType() {
        }
    }

    internal class GetUserConfigurationResponseMessageType : GND {
        public UserConfigurationType UserConfiguration;

        public GetUserConfigurationResponseMessageType() {
        }
    }

    /// <summary>
    /// A configuration may hold a dictionary, XML bytes and binary bytes at once; each is
    /// independent and null when absent.
    /// </summary>
    internal class UserConfigurationType {
        public UserConfigurationNameType UserConfigurationName;
        public END ItemId;
        public UserConfigurationDictionaryEntryType[] Dictionary;
        /// <summary>
        /// XmlData is kept as a byte array, not parsed XML, so reading it as XML is left to its
        /// consumer.
        /// </summary>
        public byte[] XmlData;
        public byte[] BinaryData;

        public UserConfigurationType() {
        }
    }

    internal class UserConfigurationDictionaryEntryType {
        public UserConfigurationDictionaryObjectType DictionaryKey;
        public UserConfigurationDictionaryObjectType DictionaryValue;

        public UserConfigurationDictionaryEntryType() {
        }
    }

    internal class UserConfigurationDictionaryObjectType {
        /// <summary>
        /// Value is a string array whatever Type says, so converting entries to the typed value is
        /// left to whoever reads this object.
        /// </summary>
        public UserConfigurationDictionaryObjectTypesType Type;
        public string[] Value;

        public UserConfigurationDictionaryObjectType() {
        }
    }

    internal class GetSharingFolderResponseMessageType : GND {
        public EVD SharingFolderId;

        public GetSharingFolderResponseMessageType() {
        }
    }

    internal class RefreshSharingFolderResponseMessageType : GND {
        public RefreshSharingFolderResponseMessageType() {
        }
    }

    internal class GetSharingMetadataResponseMessageType : GND {
        /// <summary>
        /// Encrypted folder data and invalid recipients are independent arrays, so one message can
        /// carry both.
        /// </summary>
        public EncryptedSharedFolderDataType[] EncryptedSharedFolderDataCollection;
        public InvalidRecipientType[] InvalidRecipients;

        public GetSharingMetadataResponseMessageType() {
        }
    }

    internal class EncryptedSharedFolderDataType {
        /// <summary>
        /// Token and Data stay as raw XmlElement nodes; nothing here maps them to typed fields.
        /// </summary>
        public System.Xml.XmlElement Token;
        public System.Xml.XmlElement Data;

        public EncryptedSharedFolderDataType() {
        }
    }

    internal class InvalidRecipientType {
        public string SmtpAddress;
        /// <summary>
        /// ResponseCode is an enum with no flag, so an unset entry reads as the enum's zero value;
        /// SmtpAddress is an unchecked string.
        /// </summary>
        public InvalidRecipientResponseCodeType ResponseCode;
        public string MessageText;

        public InvalidRecipientType() {
        }
    }

    /// <summary>
    /// Abstract base for the four delegate messages below; all share the ResponseMessages array,
    /// whose DelegateUserResponseMessageType entries are themselves GND-derived.
    /// </summary>
    internal abstract class BaseDelegateResponseMessageType : GND {
        public DelegateUserResponseMessageType[] ResponseMessages;

        protected BaseDelegateResponseMessageType() {
        }
    }

    internal class DelegateUserResponseMessageType : GND {
        public DelegateUserType DelegateUser;

        public DelegateUserResponseMessageType() {
        }
    }

    internal class DelegateUserType {
        /// <summary>
        /// DelegatePermissions is null when absent; the two meeting and private-item bools each
        /// have a Specified twin.
        /// </summary>
        public UserIdType UserId;
        public DelegatePermissionsType DelegatePermissions;
        public bool ReceiveCopiesOfMeetingMessages;
        public bool ReceiveCopiesOfMeetingMessagesSpecified;
        public bool ViewPrivateItems;
        public bool ViewPrivateItemsSpecified;

        public DelegateUserType() {
        }
    }

    /// <summary>
    /// Several identifier fields sit side by side, and nothing here ties them together, so any
    /// combination may be set; DistinguishedUser is flagged.
    /// </summary>
    internal class UserIdType {
        public string SID;
        public string PrimarySmtpAddress;
        public string DisplayName;
        public DistinguishedUserType DistinguishedUser;
        public bool DistinguishedUserSpecified;
        public string ExternalUserIdentity;

        public UserIdType() {
        }
    }

    /// <summary>
    /// Each of the six folder levels has its own flag; with only
    /// CalendarFolderPermissionLevelSpecified true, the other five stay at the enum's zero value
    /// and are unset.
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

        public DelegatePermissionsType() {
        }
    }

    internal class AddDelegateResponseMessageType : BaseDelegateResponseMessageType {
        public AddDelegateResponseMessageType() {
        }
    }

    internal class RemoveDelegateResponseMessageType : BaseDelegateResponseMessageType {
        public RemoveDelegateResponseMessageType() {
        }
    }

    internal class UpdateDelegateResponseMessageType : BaseDelegateResponseMessageType {
        public UpdateDelegateResponseMessageType() {
        }
    }

    internal class GetDelegateResponseMessageType : BaseDelegateResponseMessageType {
        /// <summary>
        /// Only this delegate message adds a field; DeliverMeetingRequests has a Specified twin,
        /// and Add, Remove and Update add nothing to the base.
        /// </summary>
        public DeliverMeetingRequestsType DeliverMeetingRequests;
        public bool DeliverMeetingRequestsSpecified;

        public GetDelegateResponseMessageType() {
        }
    }

    internal class ConvertIdResponseMessageType : GND {
        /// <summary>
        /// AlternateId is typed as the abstract base, so the runtime subclass decides which id
        /// fields exist and readers must type-test it.
        /// </summary>
        public AlternateIdBaseType AlternateId;

        public ConvertIdResponseMessageType() {
        }
    }

    internal abstract class AlternateIdBaseType {
        /// <summary>
        /// Format is an enum with no flag, so every alternate id reads some format, the zero value
        /// when unset.
        /// </summary>
        public IdFormatType Format;

        protected AlternateIdBaseType() {
        }
    }

    internal class AlternatePublicFolderIdType : AlternateIdBaseType {
        public string FolderId;

        public AlternatePublicFolderIdType() {
        }
    }

    /// <summary>
    /// Derives from AlternatePublicFolderIdType, so a public folder item id carries FolderId and
    /// ItemId together.
    /// </summary>
    internal class AlternatePublicFolderItemIdType : AlternatePublicFolderIdType {
        public string ItemId;

        public AlternatePublicFolderItemIdType() {
        }
    }

    internal class AlternateIdType : AlternateIdBaseType {
        public string Id;
        public string Mailbox;
        public bool IsArchive;
        public bool IsArchiveSpecified;

        public AlternateIdType() {
        }
    }

    internal class SyncFolderItemsResponseMessageType : GND {
        /// <summary>
        /// SyncState is kept as an opaque string, and nothing in these types interprets it;
        /// IncludesLastItemInRange has a Specified twin.
        /// </summary>
        public string SyncState;
        public bool IncludesLastItemInRange;
        public bool IncludesLastItemInRangeSpecified;
        public SyncFolderItemsChangesType Changes;

        public SyncFolderItemsResponseMessageType() {
        }
    }

    internal class SyncFolderItemsChangesType {
        /// <summary>
        /// Items is typed object, so entries must be type-tested; ItemsElementName is the parallel
        /// tag array and must stay the same length and order.
        /// </summary>
        public object[] Items;
        public ItemsChoiceType2[] ItemsElementName;

        public SyncFolderItemsChangesType() {
        }
    }

    internal class SyncFolderItemsCreateOrUpdateType {
        public OSD Item;

        public SyncFolderItemsCreateOrUpdateType() {
        }
    }

    internal class SyncFolderItemsDeleteType {
        public END ItemId;

        public SyncFolderItemsDeleteType() {
        }
    }

    internal class SyncFolderItemsReadFlagType {
        public END ItemId;
        /// <summary>
        /// IsRead has no Specified twin, so false is also its unset value.
        /// </summary>
        public bool IsRead;

        public SyncFolderItemsReadFlagType() {
        }
    }

    internal class SyncFolderHierarchyResponseMessageType : GND {
        /// <summary>
        /// Mirrors SyncFolderItemsResponseMessageType with folder-level fields: an opaque
        /// SyncState, a flagged range flag and a Changes object.
        /// </summary>
        public string SyncState;
        public bool IncludesLastFolderInRange;
        public bool IncludesLastFolderInRangeSpecified;
        public SyncFolderHierarchyChangesType Changes;

        public SyncFolderHierarchyResponseMessageType() {
        }
    }

    internal class SyncFolderHierarchyChangesType {
        public object[] Items;
        public ItemsChoiceType1[] ItemsElementName;

        public SyncFolderHierarchyChangesType() {
        }
    }

    internal class SyncFolderHierarchyCreateOrUpdateType {
        /// <summary>
        /// Item is typed as the abstract BaseFolderType, so the runtime subclass decides which
        /// extra fields exist.
        /// </summary>
        public BaseFolderType Item;

        public SyncFolderHierarchyCreateOrUpdateType() {
        }
    }

    /// <summary>
    /// Abstract base for every folder shape; TotalCount, ChildFolderCount and DistinguishedFolderId
    /// are flagged, while references such as FolderId are null when absent.
    /// </summary>
    internal abstract class BaseFolderType {
        public EVD FolderId;
        public EVD ParentFolderId;
        public string FolderClass;
        public string DisplayName;
        public int TotalCount;
        public bool TotalCountSpecified;
        public int ChildFolderCount;
        public bool ChildFolderCountSpecified;
        public XVD[] ExtendedProperty;
        public ManagedFolderInformationType ManagedFolderInformation;
        public XYP EffectiveRights;
        public DistinguishedFolderIdNameType DistinguishedFolderId;
        public bool DistinguishedFolderIdSpecified;
        public AYP PolicyTag;
        public AYP ArchiveTag;

        protected BaseFolderType() {
        }
    }

    internal class CalendarFolderType : BaseFolderType {
        /// <summary>
        /// Calendar folders use CalendarPermissionSetType and a calendar-specific rights enum,
        /// while contacts and plain folders use PermissionSetType with PermissionReadAccessType.
        /// </summary>
        public CalendarPermissionReadAccessType SharingEffectiveRights;
        public bool SharingEffectiveRightsSpecified;
        public CalendarPermissionSetType PermissionSet;

        public CalendarFolderType() {
        }
    }

    internal class CalendarPermissionSetType {
        public CalendarPermissionType[] CalendarPermissions;
        /// <summary>
        /// UnknownEntries keeps entries as strings, outside the typed CalendarPermissions array.
        /// </summary>
        public string[] UnknownEntries;

        public CalendarPermissionSetType() {
        }
    }

    /// <summary>
    /// Abstract base for both permission kinds; each bool or enum has a Specified twin, and
    /// subclasses add ReadItems and a permission level.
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

        protected BasePermissionType() {
        }
    }

    internal class CalendarPermissionType : BasePermissionType {
        public CalendarPermissionReadAccessType ReadItems;
        public bool ReadItemsSpecified;
        /// <summary>
        /// CalendarPermissionLevel has no flag, unlike ReadItems, so an unset level reads as the
        /// enum's zero value.
        /// </summary>
        public CalendarPermissionLevelType CalendarPermissionLevel;

        public CalendarPermissionType() {
        }
    }

    internal class PermissionType : BasePermissionType {
        public PermissionReadAccessType ReadItems;
        public bool ReadItemsSpecified;
        /// <summary>
        /// PermissionLevel, like its calendar counterpart, has no flag and reads as the enum's zero
        /// value when unset.
        /// </summary>
        public PermissionLevelType PermissionLevel;

        public PermissionType() {
        }
    }

    /// <summary>
    /// Every bool and int here has a Specified twin; ManagedFolderId, Comment and HomePage are
    /// strings that are null when absent.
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

        public ManagedFolderInformationType() {
        }
    }

    internal class ContactsFolderType : BaseFolderType {
        public PermissionReadAccessType SharingEffectiveRights;
        public bool SharingEffectiveRightsSpecified;
        public PermissionSetType PermissionSet;

        public ContactsFolderType() {
        }
    }

    internal class PermissionSetType {
        public PermissionType[] Permissions;
        public string[] UnknownEntries;

        public PermissionSetType() {
        }
    }

    /// <summary>
    /// Adds PermissionSet and a flagged UnreadCount; TasksFolderType and SearchFolderType inherit
    /// both, while calendar and contacts folders do not have UnreadCount.
    /// </summary>
    internal class FolderType : BaseFolderType {
        public PermissionSetType PermissionSet;
        public int UnreadCount;
        public bool UnreadCountSpecified;

        public FolderType() {
        }
    }

    /// <summary>
    /// Adds nothing, so only its runtime type tells it apart from FolderType.
    /// </summary>
    internal class TasksFolderType : FolderType {
        public TasksFolderType() {
        }
    }

    internal class SearchFolderType : FolderType {
        public SearchParametersType SearchParameters;

        public SearchFolderType() {
        }
    }

    internal class SearchParametersType {
        /// <summary>
        /// Holds one restriction, an AVD array of base folders and a flagged Traversal enum.
        /// </summary>
        public RestrictionType Restriction;
        public AVD[] BaseFolderIds;
        public SearchFolderTraversalType Traversal;
        public bool TraversalSpecified;

        public SearchParametersType() {
        }
    }

    internal class RestrictionType {
        /// <summary>
        /// Holds one root expression; trees are built from the subclasses below, where AndType and
        /// OrType hold several children, NotType wraps one, and the comparison types compare an FVD
        /// with a field or constant.
        /// </summary>
        public SearchExpressionType Item;

        public RestrictionType() {
        }
    }

    /// <summary>
    /// Abstract and empty; every expression node derives from it, so any node can sit inside And,
    /// Or or Not.
    /// </summary>
    internal abstract class SearchExpressionType {
        protected SearchExpressionType() {
        }
    }

    internal abstract class MultipleOperandBooleanExpressionType : SearchExpressionType {
        /// <summary>
        /// Items holds the child expressions; AndType and OrType add nothing, so only the runtime
        /// type tells which operator applies.
        /// </summary>
        public SearchExpressionType[] Items;

        protected MultipleOperandBooleanExpressionType() {
        }
    }

    internal class AndType : MultipleOperandBooleanExpressionType {
        public AndType() {
        }
    }

    /// <summary>
    /// Compares an FVD against a string Constant; ContainmentMode and ContainmentComparison each
    /// have a Specified twin.
    /// </summary>
    internal class ContainsExpressionType : SearchExpressionType {
        public FVD Item;
        public ConstantValueType Constant;
        public ContainmentModeType ContainmentMode;
        public bool ContainmentModeSpecified;
        public ContainmentComparisonType ContainmentComparison;
        public bool ContainmentComparisonSpecified;

        public ContainsExpressionType() {
        }
    }

    internal class ConstantValueType {
        /// <summary>
        /// Value is always a string, whatever the type of the property it is compared with.
        /// </summary>
        public string Value;

        public ConstantValueType() {
        }
    }

    internal class NotType : SearchExpressionType {
        /// <summary>
        /// Wraps exactly one child expression in Item, which may itself be any expression node.
        /// </summary>
        public SearchExpressionType Item;

        public NotType() {
        }
    }

    internal class ExcludesType : SearchExpressionType {
        public FVD Item;
        /// <summary>
        /// The bitmask is held as a string inside ExcludesValueType, not as a number.
        /// </summary>
        public ExcludesValueType Bitmask;

        public ExcludesType() {
        }
    }

    internal class ExcludesValueType {
        public string Value;

        public ExcludesValueType() {
        }
    }

    internal class ExistsType : SearchExpressionType {
        public FVD Item;

        public ExistsType() {
        }
    }

    /// <summary>
    /// The left side is an FVD and the right side a FieldURIOrConstantType; the six comparison
    /// classes in this file add nothing, so the operator is carried only by the runtime type.
    /// </summary>
    internal abstract class TwoOperandExpressionType : SearchExpressionType {
        public FVD Item;
        public FieldURIOrConstantType FieldURIOrConstant;

        protected TwoOperandExpressionType() {
        }
    }

    internal class IsEqualToType : TwoOperandExpressionType {
        public IsEqualToType() {
        }
    }

    internal class FieldURIOrConstantType {
        /// <summary>
        /// Item is typed object, so the compiler can't check it; type-test before use.
        /// </summary>
        public object Item;

        public FieldURIOrConstantType() {
        }
    }

    internal class IsNotEqualToType : TwoOperandExpressionType {
        public IsNotEqualToType() {
        }
    }

    internal class IsGreaterThanType : TwoOperandExpressionType {
        public IsGreaterThanType() {
        }
    }

    internal class IsGreaterThanOrEqualToType : TwoOperandExpressionType {
        public IsGreaterThanOrEqualToType() {
        }
    }

    internal class IsLessThanType : TwoOperandExpressionType {
        public IsLessThanType() {
        }
    }

    internal class IsLessThanOrEqualToType : TwoOperandExpressionType {
        public IsLessThanOrEqualToType() {
        }
    }

    internal class OrType : MultipleOperandBooleanExpressionType {
        public OrType() {
        }
    }

    internal class SyncFolderHierarchyDeleteType {
        public EVD FolderId;

        public SyncFolderHierarchyDeleteType() {
        }
    }

    internal class GetEventsResponseMessageType : GND {
        public NotificationType Notification;

        public GetEventsResponseMessageType() {
        }
    }

    /// <summary>
    /// SubscriptionId and PreviousWatermark are strings; MoreEvents has a Specified twin, so false
    /// with the twin false means unset.
    /// </summary>
    internal class NotificationType {
        public string SubscriptionId;
        public string PreviousWatermark;
        public bool MoreEvents;
        public bool MoreEventsSpecified;
        /// <summary>
        /// Items and ItemsElementName are parallel arrays; keep them the same length and order so
        /// each tag stays with its event.
        /// </summary>
        public BaseNotificationEventType[] Items;
        public ItemsChoiceType[] ItemsElementName;

        public NotificationType() {
        }
    }

    /// <summary>
    /// Concrete, with only Watermark; the changed-object events below add a time, an item and a
    /// parent folder.
    /// </summary>
    internal class BaseNotificationEventType {
        public string Watermark;

        public BaseNotificationEventType() {
        }
    }

    internal class BaseObjectChangedEventType : BaseNotificationEventType {
        public System.DateTime TimeStamp;
        /// <summary>
        /// Item is typed object, so it must be type-tested before use.
        /// </summary>
        public object Item;
        public EVD ParentFolderId;

        public BaseObjectChangedEventType() {
        }
    }

    /// <summary>
    /// Keeps the old item and old parent here and inherits the new ones, so one event holds both
    /// positions.
    /// </summary>
    internal class MovedCopiedEventType : BaseObjectChangedEventType {
        public object OldItem;
        public EVD OldParentFolderId;

        public MovedCopiedEventType() {
        }
    }

    internal class ModifiedEventType : BaseObjectChangedEventType {
        /// <summary>
        /// UnreadCount is flagged, so check UnreadCountSpecified before trusting a 0.
        /// </summary>
        public int UnreadCount;
        public bool UnreadCountSpecified;

        public ModifiedEventType() {
        }
    }

    internal class GetStreamingEventsResponseMessageType : GND {
        /// <summary>
        /// Can hold several notifications, failed subscription ids and a flagged ConnectionStatus
        /// in one message.
        /// </summary>
        public NotificationType[] Notifications;
        public string[] ErrorSubscriptionIds;
        public ConnectionStatusType ConnectionStatus;
        public bool ConnectionStatusSpecified;

        public GetStreamingEventsResponseMessageType() {
        }
    }

    internal class SendNotificationResponseMessageType : GND {
        public NotificationType Notification;

        public SendNotificationResponseMessageType() {
        }
    }

    internal class SubscribeResponseMessageType : GND {
        public string SubscriptionId;
        public string Watermark;

        public SubscribeResponseMessageType() {
        }
    }

    internal class GetServerTimeZonesResponseMessageType : GND {
        public ArrayOfTimeZoneDefinitionType TimeZoneDefinitions;

        public GetServerTimeZonesResponseMessageType() {
        }
    }

    internal class ArrayOfTimeZoneDefinitionType {
        /// <summary>
        /// Holds the definitions as one BRD array.
        /// </summary>
        public BRD[] TimeZoneDefinition;

        public ArrayOfTimeZoneDefinitionType() {
        }
    }

    /// <summary>
    /// The five paging fields appear here and again inside ArrayOfDLExpansionType, and no code here
    /// keeps them in step, so a reader may find values at either level.
    /// </summary>
    internal class ExpandDLResponseMessageType : GND {
        public ArrayOfDLExpansionType DLExpansion;
        /// <summary>
        /// Each paging int has its own flag; with IndexedPagingOffsetSpecified false, the 0 read
        /// from IndexedPagingOffset is not a real offset.
        /// </summary>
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

        public ExpandDLResponseMessageType() {
        }
    }

    internal class ArrayOfDLExpansionType {
        /// <summary>
        /// Holds the expanded members as a TVD array, next to its own copy of the paging fields.
        /// </summary>
        public TVD[] Mailbox;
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

        public ArrayOfDLExpansionType() {
        }
    }

    internal class GetUMPromptResponseMessageType : GND {
        /// <summary>
        /// AudioData is raw bytes with no format recorded here.
        /// </summary>
        public byte[] AudioData;

        public GetUMPromptResponseMessageType() {
        }
    }

    internal class GetUMPromptNamesResponseMessageType : GND {
        public string[] PromptNames;

        public GetUMPromptNamesResponseMessageType() {
        }
    }

    internal class DeleteUMPromptsResponseMessageType : GND {
        public DeleteUMPromptsResponseMessageType() {
        }
    }

    internal class CreateUMPromptResponseMessageType : GND {
        public CreateUMPromptResponseMessageType() {
        }
    }

    internal class DisconnectPhoneCallResponseMessageType : GND {
        public DisconnectPhoneCallResponseMessageType() {
        }
    }

    internal class GetPhoneCallInformationResponseMessageType : GND {
        public PhoneCallInformationType PhoneCallInformation;

        public GetPhoneCallInformationResponseMessageType() {
        }
    }

    internal class PhoneCallInformationType {
        /// <summary>
        /// SIPResponseCode is flagged, but PhoneCallState and ConnectionFailureCause are enums with
        /// no flags and read as their zero value when unset.
        /// </summary>
        public PhoneCallStateType PhoneCallState;
        public ConnectionFailureCauseType ConnectionFailureCause;
        public string SIPResponseText;
        public int SIPResponseCode;
        public bool SIPResponseCodeSpecified;

        public PhoneCallInformationType() {
        }
    }

    internal class PlayOnPhoneResponseMessageType : GND {
        public PhoneCallIdType PhoneCallId;

        public PlayOnPhoneResponseMessageType() {
        }
    }

    internal class PhoneCallIdType {
        public string Id;

        public PhoneCallIdType() {
        }
    }

    internal class MailTipsResponseMessageType : GND {
        public MailTips MailTips;

        public MailTipsResponseMessageType() {
        }
    }

    /// <summary>
    /// RecipientAddress is a TVD and PendingMailTips an enum with no flag; each numeric or bool tip
    /// has a Specified twin, and CustomMailTip is null when absent.
    /// </summary>
    internal class MailTips {
        public TVD RecipientAddress;
        public MailTipTypes PendingMailTips;
        public OutOfOfficeMailTip OutOfOffice;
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
        /// <summary>
        /// Scope is a flagged int, so a 0 counts only when ScopeSpecified is true.
        /// </summary>
        public int Scope;
        public bool ScopeSpecified;

        public MailTips() {
        }
    }

    internal class OutOfOfficeMailTip {
        /// <summary>
        /// ReplyBody and Duration are shared with UserOofSettings, so a change to either type
        /// affects both.
        /// </summary>
        public ReplyBody ReplyBody;
        public Duration Duration;

        public OutOfOfficeMailTip() {
        }
    }

    internal class ReplyBody {
        public string Message;
        public string Language;

        public ReplyBody() {
        }
    }

    internal class Duration {
        /// <summary>
        /// Both times lack flags, and nothing here checks that EndTime comes after StartTime.
        /// </summary>
        public System.DateTime StartTime;
        public System.DateTime EndTime;

        public Duration() {
        }
    }

    internal class GetMailTipsResponseMessageType : GND {
        /// <summary>
        /// Nests GND-derived MailTipsResponseMessageType entries inside a GND-derived message.
        /// </summary>
        public MailTipsResponseMessageType[] ResponseMessages;

        public GetMailTipsResponseMessageType() {
        }
    }

    internal class GetPasswordExpirationDateResponseMessageType : GND {
        /// <summary>
        /// Has no flag, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime PasswordExpirationDate;

        public GetPasswordExpirationDateResponseMessageType() {
        }
    }

    internal class ResolveNamesResponseMessageType : GND {
        public ArrayOfResolutionType ResolutionSet;

        public ResolveNamesResponseMessageType() {
        }
    }

    /// <summary>
    /// Carries the same five flagged paging fields as FindItemParentType and FindFolderParentType,
    /// beside the Resolution array.
    /// </summary>
    internal class ArrayOfResolutionType {
        public ResolutionType[] Resolution;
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

        public ArrayOfResolutionType() {
        }
    }

    internal class ResolutionType {
        /// <summary>
        /// Mailbox is a TVD and Contact an RRD; either may be null.
        /// </summary>
        public TVD Mailbox;
        public RRD Contact;

        public ResolutionType() {
        }
    }

    internal class GetClientAccessTokenResponseMessageType : GND {
        public ClientAccessTokenType Token;

        public GetClientAccessTokenResponseMessageType() {
        }
    }

    internal class ClientAccessTokenType {
        public string Id;
        public ClientAccessTokenTypeType TokenType;
        public string TokenValue;
        /// <summary>
        /// TTL is held as a string, not a number, so parsing it is left to the caller.
        /// </summary>
        public string TTL;

        public ClientAccessTokenType() {
        }
    }

    internal class FindItemResponseMessageType : GND {
        public FindItemParentType RootFolder;
        public HighlightTermType[] HighlightTerms;

        public FindItemResponseMessageType() {
        }
    }

    internal class FindItemParentType {
        /// <summary>
        /// Item is typed object, so callers type-test it; each paging field beside it has its own
        /// flag.
        /// </summary>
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

        public FindItemParentType() {
        }
    }

    internal class ArrayOfGroupedItemsType {
        /// <summary>
        /// Each group holds a GroupIndex string and its own ArrayOfRealItemsType.
        /// </summary>
        public GroupedItemsType[] GroupedItems;

        public ArrayOfGroupedItemsType() {
        }
    }

    internal class GroupedItemsType {
        public string GroupIndex;
        public ArrayOfRealItemsType Items;

        public GroupedItemsType() {
        }
    }

    internal class ArrayOfRealItemsType {
        /// <summary>
        /// ArrayOfRealItemsType is also used by ItemInfoResponseMessageType.Items, so grouped and
        /// ungrouped results share one item array shape.
        /// </summary>
        public OSD[] Items;

        public ArrayOfRealItemsType() {
        }
    }

    /// <summary>
    /// Used by both FindItemResponseMessageType and FindConversationResponseMessageType for
    /// highlight terms.
    /// </summary>
    internal class HighlightTermType {
        public string Scope;
        public string Value;

        public HighlightTermType() {
        }
    }

    internal class GetUnifiedGroupsResponseMessageType : GND {
        /// <summary>
        /// Groups arrive with a SyncState string, kept opaque here.
        /// </summary>
        public UnifiedGroupType[] Groups;
        public string SyncState;

        public GetUnifiedGroupsResponseMessageType() {
        }
    }

    /// <summary>
    /// GroupType, IsFavorite, IsMember and LastVisitedTimeUtc are flagged; AccessType is a string
    /// rather than an enum.
    /// </summary>
    internal class UnifiedGroupType {
        public string SmtpAddress;
        public string LegacyDN;
        public string MailboxGuid;
        public string DisplayName;
        public FederatedDirectoryGroupTypeType GroupType;
        public bool GroupTypeSpecified;
        public string AccessType;
        public bool IsFavorite;
        public bool IsFavoriteSpecified;
        public bool IsMember;
        public bool IsMemberSpecified;
        public System.DateTime LastVisitedTimeUtc;
        public bool LastVisitedTimeUtcSpecified;
        public string ExternalDirectoryObjectId;
        public string Description;
        public string OwnerSmtpAddress;
        public string Classification;

        public UnifiedGroupType() {
        }
    }

    internal class GetPersonaResponseMessageType : GND {
        public WVD Persona;

        public GetPersonaResponseMessageType() {
        }
    }

    internal class FindPeopleResponseMessageType : GND {
        /// <summary>
        /// People is a WVD array; the three row counts each have a Specified twin.
        /// </summary>
        public WVD[] People;
        public int TotalNumberOfPeopleInView;
        public bool TotalNumberOfPeopleInViewSpecified;
        public int FirstMatchingRowIndex;
        public bool FirstMatchingRowIndexSpecified;
        public int FirstLoadedRowIndex;
        public bool FirstLoadedRowIndexSpecified;

        public FindPeopleResponseMessageType() {
        }
    }

    internal class FindConversationResponseMessageType : GND {
        /// <summary>
        /// TotalConversationsInView and IndexedOffset are flagged, while Conversations and
        /// HighlightTerms are null when absent.
        /// </summary>
        public ConversationType[] Conversations;
        public HighlightTermType[] HighlightTerms;
        public int TotalConversationsInView;
        public bool TotalConversationsInViewSpecified;
        public int IndexedOffset;
        public bool IndexedOffsetSpecified;

        public FindConversationResponseMessageType() {
        }
    }

    /// <summary>
    /// Most properties come in pairs, one plain and one prefixed Global, each with its own flag;
    /// setting MessageCount and MessageCountSpecified leaves GlobalMessageCount unset.
    /// </summary>
    internal class ConversationType {
        public END ConversationId;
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
        /// <summary>
        /// ItemIds, GlobalItemIds and DraftItemIds are independent AND arrays.
        /// </summary>
        public AND[] ItemIds;
        public AND[] GlobalItemIds;
        public System.DateTime LastModifiedTime;
        public bool LastModifiedTimeSpecified;
        /// <summary>
        /// InstanceKey is raw bytes with no structure recorded here.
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
        public AND[] DraftItemIds;
        public bool HasIrm;
        public bool HasIrmSpecified;
        public bool GlobalHasIrm;
        public bool GlobalHasIrmSpecified;

        public ConversationType() {
        }
    }

    internal class DeleteAttachmentResponseMessageType : GND {
        /// <summary>
        /// Returns only the root item id as a UND.
        /// </summary>
        public UND RootItemId;

        public DeleteAttachmentResponseMessageType() {
        }
    }

    internal class AttachmentInfoResponseMessageType : GND {
        /// <summary>
        /// Attachments is a GOD array; a null array leaves only GND's content.
        /// </summary>
        public GOD[] Attachments;

        public AttachmentInfoResponseMessageType() {
        }
    }

    internal class ItemInfoResponseMessageType : GND {
        public ArrayOfRealItemsType Items;

        public ItemInfoResponseMessageType() {
        }
    }

    /// <summary>
    /// Inherits Items from ItemInfoResponseMessageType and adds Attachments and ConflictResults,
    /// while UpdateItemResponseMessageType adds only ConflictResults.
    /// </summary>
    internal class UpdateItemInRecoverableItemsResponseMessageType : ItemInfoResponseMessageType {
        public GOD[] Attachments;
        public ConflictResultsType ConflictResults;

        public UpdateItemInRecoverableItemsResponseMessageType() {
        }
    }

    internal class ConflictResultsType {
        /// <summary>
        /// Count is an int with no flag, so an unset count reads as 0.
        /// </summary>
        public int Count;

        public ConflictResultsType() {
        }
    }

    internal class UpdateItemResponseMessageType : ItemInfoResponseMessageType {
        public ConflictResultsType ConflictResults;

        public UpdateItemResponseMessageType() {
        }
    }

    internal class FindFolderResponseMessageType : GND {
        public FindFolderParentType RootFolder;

        public FindFolderResponseMessageType() {
        }
    }

    internal class FindFolderParentType {
        /// <summary>
        /// Folders is typed as the abstract BaseFolderType, so each entry must be type-tested; the
        /// five paging fields beside it are flagged.
        /// </summary>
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

        public FindFolderParentType() {
        }
    }

    internal class FolderInfoResponseMessageType : GND {
        /// <summary>
        /// Also typed as BaseFolderType, so the runtime subclass of each entry decides its fields.
        /// </summary>
        public BaseFolderType[] Folders;

        public FolderInfoResponseMessageType() {
        }
    }

    internal class ExportItemsResponseMessageType : GND {
        /// <summary>
        /// Data is raw bytes beside the item id.
        /// </summary>
        public END ItemId;
        public byte[] Data;

        public ExportItemsResponseMessageType() {
        }
    }

    internal class UploadItemsResponseMessageType : GND {
        public END ItemId;

        public UploadItemsResponseMessageType() {
        }
    }

    /// <summary>
    /// Does not derive from GND; it holds one in ResponseMessage instead, so code handling
    /// GND-derived messages won't see this type as one.
    /// </summary>
    internal class GetUserOofSettingsResponse {
        public GND ResponseMessage;
        public UserOofSettings OofSettings;
        public ExternalAudience AllowExternalOof;
        public bool AllowExternalOofSpecified;

        public GetUserOofSettingsResponse() {
        }
    }

    internal class UserOofSettings {
        /// <summary>
        /// OofState and ExternalAudience have no flags; Duration and ReplyBody are the same types
        /// MailTips uses.
        /// </summary>
        public OofState OofState;
        public ExternalAudience ExternalAudience;
        public Duration Duration;
        public ReplyBody InternalReply;
        public ReplyBody ExternalReply;

        public UserOofSettings() {
        }
    }

    /// <summary>
    /// Abstract and empty; UnknownAttendeeConflictData and TooBigGroupAttendeeConflictData add no
    /// fields, so only the runtime type tells them apart.
    /// </summary>
    internal abstract class AttendeeConflictData {
        protected AttendeeConflictData() {
        }
    }

    /// <summary>
    /// The four counts have no flags, and nothing here checks that available, conflicting and
    /// no-data members add up to NumberOfMembers (for example 6 + 3 + 1 = 10).
    /// </summary>
    internal class GroupAttendeeConflictData : AttendeeConflictData {
        public int NumberOfMembers;
        public int NumberOfMembersAvailable;
        public int NumberOfMembersWithConflict;
        public int NumberOfMembersWithNoData;

        public GroupAttendeeConflictData() {
        }
    }

    internal class IndividualAttendeeConflictData : AttendeeConflictData {
        public LegacyFreeBusyType BusyType;

        public IndividualAttendeeConflictData() {
        }
    }

    internal class UnknownAttendeeConflictData : AttendeeConflictData {
        public UnknownAttendeeConflictData() {
        }
    }

    internal class TooBigGroupAttendeeConflictData : AttendeeConflictData {
        public TooBigGroupAttendeeConflictData() {
        }
    }

    internal class Suggestion {
        public System.DateTime MeetingTime;
        public bool IsWorkTime;
        public SuggestionQuality SuggestionQuality;
        /// <summary>
        /// The array is typed as the abstract conflict base, so each entry must be type-tested;
        /// MeetingTime and IsWorkTime have no flags.
        /// </summary>
        public AttendeeConflictData[] AttendeeConflictDataArray;

        public Suggestion() {
        }
    }

    internal class SuggestionDayResult {
        /// <summary>
        /// Groups suggestions under one Date with a day-level quality.
        /// </summary>
        public System.DateTime Date;
        public SuggestionQuality DayQuality;
        public Suggestion[] SuggestionArray;

        public SuggestionDayResult() {
        }
    }

    internal class SuggestionsResponseType {
        /// <summary>
        /// Holds a GND in ResponseMessage rather than deriving from it.
        /// </summary>
        public GND ResponseMessage;
        public SuggestionDayResult[] SuggestionDayResultArray;

        public SuggestionsResponseType() {
        }
    }

    internal class WorkingPeriod {
        public string DayOfWeek;
        /// <summary>
        /// Both ends are plain ints with no flags, and the type enforces no order between them.
        /// </summary>
        public int StartTimeInMinutes;
        public int EndTimeInMinutes;

        public WorkingPeriod() {
        }
    }

    internal class WorkingHours {
        public SerializableTimeZone TimeZone;
        public WorkingPeriod[] WorkingPeriodArray;

        public WorkingHours() {
        }
    }

    internal class SerializableTimeZone {
        /// <summary>
        /// Bias is an int with no flag; StandardTime and DaylightTime are null when absent.
        /// </summary>
        public int Bias;
        public SerializableTimeZoneTime StandardTime;
        public SerializableTimeZoneTime DaylightTime;

        public SerializableTimeZone() {
        }
    }

    internal class SerializableTimeZoneTime {
        /// <summary>
        /// Time, DayOfWeek and Year are strings, while DayOrder and Month are shorts, so each needs
        /// its own conversion.
        /// </summary>
        public int Bias;
        public string Time;
        public short DayOrder;
        public short Month;
        public string DayOfWeek;
        public string Year;

        public SerializableTimeZoneTime() {
        }
    }

    internal class CalendarEventDetails {
        /// <summary>
        /// All the bools here lack flags, so false is also their unset value.
        /// </summary>
        public string ID;
        public string Subject;
        public string Location;
        public bool IsMeeting;
        public bool IsRecurring;
        public bool IsException;
        public bool IsReminderSet;
        public bool IsPrivate;

        public CalendarEventDetails() {
        }
    }

    internal class CalendarEvent {
        /// <summary>
        /// StartTime and EndTime have no flags; CalendarEventDetails is null when absent.
        /// </summary>
        public System.DateTime StartTime;
        public System.DateTime EndTime;
        public LegacyFreeBusyType BusyType;
        public CalendarEventDetails CalendarEventDetails;

        public CalendarEvent() {
        }
    }

    internal class FreeBusyView {
        /// <summary>
        /// MergedFreeBusy is a string, kept separate from the typed CalendarEventArray and
        /// WorkingHours.
        /// </summary>
        public FreeBusyViewType FreeBusyViewType;
        public string MergedFreeBusy;
        public CalendarEvent[] CalendarEventArray;
        public WorkingHours WorkingHours;

        public FreeBusyView() {
        }
    }

    internal class FreeBusyResponseType {
        /// <summary>
        /// Holds a GND in ResponseMessage rather than deriving from it.
        /// </summary>
        public GND ResponseMessage;
        public FreeBusyView FreeBusyView;

        public FreeBusyResponseType() {
        }
    }

    internal class GetUserAvailabilityResponseType {
        /// <summary>
        /// Not GND-derived: an array of free/busy responses, each carrying its own GND, plus an
        /// optional suggestions response.
        /// </summary>
        public FreeBusyResponseType[] FreeBusyResponseArray;
        public SuggestionsResponseType SuggestionsResponse;

        public GetUserAvailabilityResponseType() {
        }
    }

    internal class IdValueType {
        public string Value;

        public IdValueType() {
        }
    }

    /// <summary>
    /// Items is a GND array parallel to ItemsElementName; keep both the same length and order, and
    /// type-test each entry, since the runtime subclass gives its fields.
    /// </summary>
    internal class ArrayOfResponseMessagesType {
        public GND[] Items;
        public ItemsChoiceType4[] ItemsElementName;

        public ArrayOfResponseMessagesType() {
        }
    }

    /// <summary>
    /// Every ...ResponseType below derives from it, and all except IdListsResponseType add nothing,
    /// so they differ only by class.
    /// </summary>
    internal class BaseResponseMessageType {
        public ArrayOfResponseMessagesType ResponseMessages;

        public BaseResponseMessageType() {
        }
    }

    internal class ResolveNamesResponseType : BaseResponseMessageType {
        public ResolveNamesResponseType() {
        }
    }

    internal class ExpandDLResponseType : BaseResponseMessageType {
        public ExpandDLResponseType() {
        }
    }

    internal class GetServerTimeZonesResponseType : BaseResponseMessageType {
        public GetServerTimeZonesResponseType() {
        }
    }

    internal class FindFolderResponseType : BaseResponseMessageType {
        public FindFolderResponseType() {
        }
    }

    internal class FindItemResponseType : BaseResponseMessageType {
        public FindItemResponseType() {
        }
    }

    internal class GetFolderResponseType : BaseResponseMessageType {
        public GetFolderResponseType() {
        }
    }

    internal class UploadItemsResponseType : BaseResponseMessageType {
        public UploadItemsResponseType() {
        }
    }

    internal class ExportItemsResponseType : BaseResponseMessageType {
        public ExportItemsResponseType() {
        }
    }

    internal class ConvertIdResponseType : BaseResponseMessageType {
        public ConvertIdResponseType() {
        }
    }

    internal class CreateFolderResponseType : BaseResponseMessageType {
        public CreateFolderResponseType() {
        }
    }

    internal class CreateFolderPathResponseType : BaseResponseMessageType {
        public CreateFolderPathResponseType() {
        }
    }

    internal class DeleteFolderResponseType : BaseResponseMessageType {
        public DeleteFolderResponseType() {
        }
    }

    internal class EmptyFolderResponseType : BaseResponseMessageType {
        public EmptyFolderResponseType() {
        }
    }

    internal class UpdateFolderResponseType : BaseResponseMessageType {
        public UpdateFolderResponseType() {
        }
    }

    internal class MoveFolderResponseType : BaseResponseMessageType {
        public MoveFolderResponseType() {
        }
    }

    internal class CopyFolderResponseType : BaseResponseMessageType {
        public CopyFolderResponseType() {
        }
    }

    internal class SubscribeResponseType : BaseResponseMessageType {
        public SubscribeResponseType() {
        }
    }

    internal class UnsubscribeResponseType : BaseResponseMessageType {
        public UnsubscribeResponseType() {
        }
    }

    internal class GetEventsResponseType : BaseResponseMessageType {
        public GetEventsResponseType() {
        }
    }

    internal class GetStreamingEventsResponseType : BaseResponseMessageType {
        public GetStreamingEventsResponseType() {
        }
    }

    internal class SendNotificationResponseType : BaseResponseMessageType {
        public SendNotificationResponseType() {
        }
    }

    internal class SyncFolderHierarchyResponseType : BaseResponseMessageType {
        public SyncFolderHierarchyResponseType() {
        }
    }

    internal class SyncFolderItemsResponseType : BaseResponseMessageType {
        public SyncFolderItemsResponseType() {
        }
    }

    internal class CreateManagedFolderResponseType : BaseResponseMessageType {
        public CreateManagedFolderResponseType() {
        }
    }

    internal class GetItemResponseType : BaseResponseMessageType {
        public GetItemResponseType() {
        }
    }

    internal class CreateItemResponseType : BaseResponseMessageType {
        public CreateItemResponseType() {
        }
    }

    internal class DeleteItemResponseType : BaseResponseMessageType {
        public DeleteItemResponseType() {
        }
    }

    internal class UpdateItemResponseType : BaseResponseMessageType {
        public UpdateItemResponseType() {
        }
    }

    internal class UpdateItemInRecoverableItemsResponseType : BaseResponseMessageType {
        public UpdateItemInRecoverableItemsResponseType() {
        }
    }

    internal class SendItemResponseType : BaseResponseMessageType {
        public SendItemResponseType() {
        }
    }

    internal class MoveItemResponseType : BaseResponseMessageType {
        public MoveItemResponseType() {
        }
    }

    internal class CopyItemResponseType : BaseResponseMessageType {
        public CopyItemResponseType() {
        }
    }

    internal class ArchiveItemResponseType : BaseResponseMessageType {
        public ArchiveItemResponseType() {
        }
    }

    internal class CreateAttachmentResponseType : BaseResponseMessageType {
        public CreateAttachmentResponseType() {
        }
    }

    internal class DeleteAttachmentResponseType : BaseResponseMessageType {
        public DeleteAttachmentResponseType() {
        }
    }

    internal class GetAttachmentResponseType : BaseResponseMessageType {
        public GetAttachmentResponseType() {
        }
    }

    /// <summary>
    /// The only subclass here that adds fields: two IdValueType arrays beside the inherited
    /// ResponseMessages.
    /// </summary>
    internal class IdListsResponseType : BaseResponseMessageType {
        public IdValueType[] PrimaryIds;
        public IdValueType[] SecondaryIds;

        public IdListsResponseType() {
        }
    }

    internal class GetClientAccessTokenResponseType : BaseResponseMessageType {
        public GetClientAccessTokenResponseType() {
        }
    }

    internal class CreateUserConfigurationResponseType : BaseResponseMessageType {
        public CreateUserConfigurationResponseType() {
        }
    }

    internal class DeleteUserConfigurationResponseType : BaseResponseMessageType {
        public DeleteUserConfigurationResponseType() {
        }
    }

    internal class GetUserConfigurationResponseType : BaseResponseMessageType {
        public GetUserConfigurationResponseType() {
        }
    }

    internal class UpdateUserConfigurationResponseType : BaseResponseMessageType {
        public UpdateUserConfigurationResponseType() {
        }
    }

    internal class GetSharingMetadataResponseType : BaseResponseMessageType {
        public GetSharingMetadataResponseType() {
        }
    }

    internal class RefreshSharingFolderResponseType : BaseResponseMessageType {
        public RefreshSharingFolderResponseType() {
        }
    }

    internal class GetSharingFolderResponseType : BaseResponseMessageType {
        public GetSharingFolderResponseType() {
        }
    }

    internal class GetConversationItemsResponseType : BaseResponseMessageType {
        public GetConversationItemsResponseType() {
        }
    }

    internal class ApplyConversationActionResponseType : BaseResponseMessageType {
        public ApplyConversationActionResponseType() {
        }
    }

    internal class MarkAllItemsAsReadResponseType : BaseResponseMessageType {
        public MarkAllItemsAsReadResponseType() {
        }
    }

    internal class MarkAsJunkResponseType : BaseResponseMessageType {
        public MarkAsJunkResponseType() {
        }
    }

    internal class FindMailboxStatisticsByKeywordsResponseType : BaseResponseMessageType {
        public FindMailboxStatisticsByKeywordsResponseType() {
        }
    }

    internal class GetUserPhotoResponseType : BaseResponseMessageType {
        public GetUserPhotoResponseType() {
        }
    }

    /// <summary>
    /// Has no fields, so every instance is alike, and only whether a reference is null or set tells
    /// anything.
    /// </summary>
    internal class EmptyElementType {
        public EmptyElementType() {
        }
    }
}
