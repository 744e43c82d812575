/*
 * Defines field-only classes, with no methods, that carry service results and the mail items,
 * contacts, calendar entries, tasks and personas they contain as plain object graphs. Result
 * classes such as SettingsResponseData derive from ResponseMessageData, which holds the shared
 * result text, code, class and raw XML, and many of them add no fields, so their runtime type is
 * what tells them apart. Items form an inheritance chain from ItemData through MessageData to the
 * response-object and meeting types, and the graph can nest: items hold attachments that hold
 * items, and items list response objects that are themselves messages. Value-type fields that may
 * be absent come with a companion bool ending in Specified, because an int, bool, double or
 * DateTime cannot be null and would otherwise be read as its default. Since the classes carry no
 * logic, keeping fields consistent, such as setting a flag together with its value, is up to the
 * code that fills them.
 */
using System;
using System.IO;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Declares no fields and serves as a common base type, so AttributedHeaderData instances can
    /// be held through this type.
    /// </summary>
    internal class HeaderData
    {
    }

    internal class AttributedHeaderData : HeaderData
    {
        /// <summary>
        /// These attributes remain tied to the XmlDocument that created them; adding one to another
        /// document's elements needs XmlDocument.ImportNode first, because appending a node from a
        /// different document throws.
        /// </summary>
        public XmlAttribute[] AnyAttributes;
        public string Value;
    }

    /// <summary>
    /// The field is typed as the base ResponseMessageData, so it can hold any subclass, for example
    /// a SettingsResponseData; a reader must type-test it to reach the subclass payload.
    /// </summary>
    internal class ResponseMessageHolderData
    {
        public ResponseMessageData Message;
    }

    /// <summary>
    /// Base of the result classes; the fields here are shared by every subclass, including those
    /// that declare nothing of their own.
    /// </summary>
    internal class ResponseMessageData
    {
        public string MessageText;
        public ResponseCodeType ResponseCode;
        /// <summary>
        /// When this is false, ResponseCode is treated as absent, whatever value it holds.
        /// </summary>
        public bool ResponseCodeSpecified;
        /// <summary>
        /// An int defaults to 0, so the paired flag is what separates "no key" from a real key of
        /// 0: with DescriptiveLinkKeySpecified false, 0 means absent; with it true, 0 is the value.
        /// </summary>
        public int DescriptiveLinkKey;
        public bool DescriptiveLinkKeySpecified;
        public ResponseMessageXmlData MessageXml;
        /// <summary>
        /// Unlike ResponseCode, this field has no Specified companion, so its presence is not
        /// tracked apart from its value.
        /// </summary>
        public ResponseClassType ResponseClass;
    }

    internal class ResponseMessageXmlData
    {
        /// <summary>
        /// Raw elements are kept as DOM nodes owned by their source XmlDocument; a null array and
        /// an empty array are both possible and mean different things to a reader that checks
        /// Length.
        /// </summary>
        public XmlElement[] Any;
    }

    /// <summary>
    /// None of the six added fields has a Specified flag, so a default instance reads false for the
    /// three bools and null for the rest, the same as an explicit false.
    /// </summary>
    internal class UMCallAnsweringResponseData : ResponseMessageData
    {
        public bool IsOof;
        public UMMailboxTranscriptionEnabledSetting IsTranscriptionEnabledInMailboxConfig;
        public bool IsMailboxQuotaExceeded;
        /// <summary>
        /// Greeting is raw bytes; null means no data, while an empty array is a present but
        /// zero-length value.
        /// </summary>
        public byte[] Greeting;
        public string GreetingName;
        public bool TaskTimedOut;
    }

    internal class ClientIntentResponseData : ResponseMessageData
    {
        public ClientIntentData ClientIntent;
    }

    /// <summary>
    /// ItemId is declared as the concrete ItemIdData, so it accepts that class and its subclass
    /// ItemIdWithRangesData, but none of the other BaseItemIdData shapes.
    /// </summary>
    internal class ClientIntentData
    {
        public ItemIdData ItemId;
        /// <summary>
        /// Intent and ItemVersion have no flags, so 0 stands both for an unset field and for a real
        /// zero.
        /// </summary>
        public int Intent;
        public int ItemVersion;
        public bool WouldRepair;
        public ClientIntentMeetingInquiryActionType PredictedAction;
        /// <summary>
        /// Set together with PredictedAction; when false the action is treated as absent.
        /// </summary>
        public bool PredictedActionSpecified;
    }

    /// <summary>
    /// Has no members and cannot be instantiated; a field of this type can hold any of the id
    /// classes below, including AttachmentIdData, and readers pick behaviour by runtime type.
    /// </summary>
    internal abstract class BaseItemIdData
    {
    }

    internal class ItemIdData : BaseItemIdData
    {
        /// <summary>
        /// Id and ChangeKey are independent strings; nothing here requires ChangeKey to be set when
        /// Id is.
        /// </summary>
        public string Id;
        public string ChangeKey;
    }

    internal class RecurringMasterItemIdData : BaseItemIdData
    {
        public string OccurrenceId;
        public string ChangeKey;
    }

    internal class OccurrenceItemIdData : BaseItemIdData
    {
        public string RecurringMasterId;
        public string ChangeKey;
        /// <summary>
        /// InstanceIndex has no Specified flag, so a default instance reads 0.
        /// </summary>
        public int InstanceIndex;
    }

    internal class SecondaryItemIdData : BaseItemIdData
    {
        public string Value;
        public string Kind;
    }

    /// <summary>
    /// AttachmentIdData derives from this, so an AttachmentIdData can be passed wherever a
    /// RequestAttachmentIdData or a BaseItemIdData is expected.
    /// </summary>
    internal class RequestAttachmentIdData : BaseItemIdData
    {
        public string Id;
    }

    internal class AttachmentIdData : RequestAttachmentIdData
    {
        /// <summary>
        /// Adds the root item's id and change key to the attachment id inherited from
        /// RequestAttachmentIdData.
        /// </summary>
        public string RootItemId;
        public string RootItemChangeKey;
    }

    internal class ItemIdWithRangesData : ItemIdData
    {
        /// <summary>
        /// Each range in the array carries its own Specified flags, so two ranges in one array can
        /// describe different combinations of start, end, count and flag.
        /// </summary>
        public ItemRangeData[] Ranges;
    }

    /// <summary>
    /// All four values have their own flag. Example: Count = 5 with CountSpecified true and
    /// StartSpecified false means only a count was given; Start then reads DateTime.MinValue and
    /// must not be used.
    /// </summary>
    internal class ItemRangeData
    {
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
        public int Count;
        public bool CountSpecified;
        public bool Flag;
        public bool FlagSpecified;
    }

    /// <summary>
    /// SettingsUpdateResponseData has the same single field, but neither class inherits from the
    /// other, so a method taking one does not accept the other.
    /// </summary>
    internal class SettingsResponseData : ResponseMessageData
    {
        public SettingsData Settings;
    }

    internal class SettingsData
    {
        public string Name;
        /// <summary>
        /// Both bools have flags, so false with its flag set is a stated false, while false with
        /// the flag clear means the value was not given.
        /// </summary>
        public bool FirstFlag;
        public bool FirstFlagSpecified;
        public bool SecondFlag;
        public bool SecondFlagSpecified;
    }

    /// <summary>
    /// Adds nothing to ResponseMessageData; the type alone identifies the kind of result, and the
    /// same holds for the other empty result classes below.
    /// </summary>
    internal class UpdateResponseData : ResponseMessageData
    {
    }

    internal class SettingsUpdateResponseData : ResponseMessageData
    {
        public SettingsData Settings;
    }

    internal class DeleteResponseData : ResponseMessageData
    {
    }

    internal class CreateResponseData : ResponseMessageData
    {
    }

    internal class StatisticsResponseData : ResponseMessageData
    {
        /// <summary>
        /// A null Entries and an empty array are distinct states for a reader.
        /// </summary>
        public StatisticsEntryData[] Entries;
    }

    /// <summary>
    /// Holds nine long counters with no flags, plus a timestamp and a details object; the code
    /// gives the numbered counters no meaning beyond their names and nothing here relates them to
    /// each other or to Details.TotalCount.
    /// </summary>
    internal class StatisticsEntryData
    {
        public long FirstCount;
        public long SecondCount;
        public long ThirdCount;
        public long FourthCount;
        public long FifthCount;
        public long SixthCount;
        public long SeventhCount;
        public long EighthCount;
        public long NinthCount;
        public DateTime Timestamp;
        /// <summary>
        /// Details is a reference and may be null even when the counters are set.
        /// </summary>
        public StatisticsDetailsData Details;
    }

    /// <summary>
    /// Each of the six MeasureData fields is a separate reference that may be null independently;
    /// TotalCount is a plain long that defaults to 0.
    /// </summary>
    internal class StatisticsDetailsData
    {
        public MeasureData FirstMeasure;
        public MeasureData SecondMeasure;
        public MeasureData ThirdMeasure;
        public MeasureData FourthMeasure;
        public MeasureData FifthMeasure;
        public MeasureData SixthMeasure;
        public long TotalCount;
    }

    /// <summary>
    /// Both values are doubles that default to 0.0 and can also hold NaN or infinities; NaN never
    /// compares equal to itself, so equality tests on these fields need care.
    /// </summary>
    internal class MeasureData
    {
        public double FirstValue;
        public double SecondValue;
    }

    internal class RecordsResponseData : ResponseMessageData
    {
        /// <summary>
        /// Records may be null or empty, and its elements may themselves be null.
        /// </summary>
        public RecordData[] Records;
    }

    /// <summary>
    /// Carries 21 strings named Text1 to Text21, an int Number placed between Text6 and Text7, a
    /// ScoreData reference and two DateTime fields, none with Specified flags.
    /// </summary>
    internal class RecordData
    {
        public DateTime Timestamp;
        public string Text1;
        public string Text2;
        public string Text3;
        public string Text4;
        public string Text5;
        public string Text6;
        public int Number;
        public string Text7;
        public string Text8;
        public string Text9;
        public string Text10;
        public string Text11;
        public string Text12;
        public string Text13;
        public string Text14;
        public string Text15;
        public string Text16;
        public string Text17;
        public string Text18;
        public string Text19;
        public string Text20;
        public string Text21;
        /// <summary>
        /// Scores is a reference that may be null while the strings are filled.
        /// </summary>
        public ScoreData Scores;
        public DateTime LastModified;
    }

    /// <summary>
    /// Nine float fields and a label; floats keep about seven significant digits, so 0.1f widened
    /// to double reads as 0.100000001490116, and narrowing a double back to float rounds.
    /// </summary>
    internal class ScoreData
    {
        public float Score1;
        public float Score2;
        public float Score3;
        public float Score4;
        public float Score5;
        public float Score6;
        public float Score7;
        public float Score8;
        public float Score9;
        public string Label;
    }

    internal class SendResponseData : ResponseMessageData
    {
    }

    /// <summary>
    /// ValueData and OtherValueData have the same single string field but are distinct types, so
    /// one cannot be passed where the other is expected.
    /// </summary>
    internal class ValueResponseData : ResponseMessageData
    {
        public ValueData Result;
    }

    internal class ValueData
    {
        public string Value;
    }

    internal class OtherValueResponseData : ResponseMessageData
    {
        public OtherValueData Result;
    }

    internal class OtherValueData
    {
        public string Value;
    }

    internal class UserPhotoResponseData : ResponseMessageData
    {
        /// <summary>
        /// HasChanged has no flag, so a default instance reports false.
        /// </summary>
        public bool HasChanged;
        /// <summary>
        /// Null PictureData means no bytes were provided; an empty array is a present but
        /// zero-length picture.
        /// </summary>
        public byte[] PictureData;
    }

    internal class RetentionPolicyTagsResponseData : ResponseMessageData
    {
        public RetentionPolicyTagData[] RetentionPolicyTags;
    }

    /// <summary>
    /// RetentionPeriod has no Specified flag, so a default instance reads 0; Type and
    /// RetentionAction likewise have no flags.
    /// </summary>
    internal class RetentionPolicyTagData
    {
        public string DisplayName;
        public string RetentionId;
        public int RetentionPeriod;
        public ElcFolderType Type;
        public RetentionActionType RetentionAction;
        public string Description;
        public bool IsVisible;
        public bool OptedInto;
        public bool IsArchive;
    }

    /// <summary>
    /// Move, Copy, Mark, Subscribe and Unsubscribe results add no fields; only their types differ.
    /// </summary>
    internal class MoveResponseData : ResponseMessageData
    {
    }

    internal class CopyResponseData : ResponseMessageData
    {
    }

    internal class MarkResponseData : ResponseMessageData
    {
    }

    internal class SubscribeResponseData : ResponseMessageData
    {
    }

    internal class UnsubscribeResponseData : ResponseMessageData
    {
    }

    internal class PeopleResponseData : ResponseMessageData
    {
        public PeopleResultData Result;
    }

    /// <summary>
    /// Groups and Personas are separate arrays and either may be null; group members are listed by
    /// ItemIdData, the same type used for PersonaData.PersonaId.
    /// </summary>
    internal class PeopleResultData
    {
        public PeopleGroupData[] Groups;
        public PersonaData[] Personas;
    }

    internal class PeopleGroupData
    {
        public string Name;
        public string Description;
        public ItemIdData ItemId;
        /// <summary>
        /// MemberIds is an array of ids, not of persona objects, so reaching a member's details
        /// means matching these ids against other data.
        /// </summary>
        public ItemIdData[] MemberIds;
        /// <summary>
        /// ExtendedProperties adds a wrapper level: the wrapper itself and its Items array can each
        /// be null.
        /// </summary>
        public ExtendedPropertyListData ExtendedProperties;
        public string Tag;
    }

    internal class ExtendedPropertyListData
    {
        public ExtendedPropertyData[] Items;
    }

    internal class ExtendedPropertyData
    {
        public ExtendedFieldPathData FieldUri;
        /// <summary>
        /// Value is typed as object, so it can hold any runtime type; readers must type-test or
        /// cast it.
        /// </summary>
        public object Value;
    }

    /// <summary>
    /// Abstract and empty; the four path classes that follow derive from it, and a field of this
    /// type is resolved by runtime type.
    /// </summary>
    internal abstract class BasePathData
    {
    }

    /// <summary>
    /// Several alternative ways to name a property live side by side; DistinguishedPropertySetId
    /// and PropertyId have Specified flags, the three string fields use null for absent, and
    /// nothing here enforces which combination is set.
    /// </summary>
    internal class ExtendedFieldPathData : BasePathData
    {
        public DistinguishedPropertySetType DistinguishedPropertySetId;
        public bool DistinguishedPropertySetIdSpecified;
        public string PropertySetId;
        public string PropertyTag;
        public string PropertyName;
        public int PropertyId;
        public bool PropertyIdSpecified;
        /// <summary>
        /// PropertyType has no flag, so it always holds some value even when no type was given.
        /// </summary>
        public MapiPropertyTypeType PropertyType;
    }

    internal class ExceptionFieldPathData : BasePathData
    {
        public ExceptionPropertyURIType FieldUri;
    }

    internal class IndexedFieldPathData : BasePathData
    {
        public DictionaryURIType FieldUri;
        /// <summary>
        /// FieldIndex qualifies FieldUri; a null FieldIndex leaves only the URI.
        /// </summary>
        public string FieldIndex;
    }

    internal class UnindexedFieldPathData : BasePathData
    {
        public UnindexedFieldURIType FieldUri;
    }

    internal class StringArrayData
    {
        /// <summary>
        /// Wrapping the array in its own class makes "no wrapper" and "wrapper with null Items" two
        /// distinct states.
        /// </summary>
        public string[] Items;
    }

    /// <summary>
    /// Holds both single summary fields, such as DisplayName, and attributed arrays, such as
    /// DisplayNames; nothing here keeps the two forms consistent, so code that changes one must
    /// decide whether to change the other.
    /// </summary>
    internal class PersonaData
    {
        public ItemIdData PersonaId;
        public string PersonaType;
        public string PersonaObjectStatus;
        public DateTime CreationTime;
        /// <summary>
        /// CreationTime defaults to DateTime.MinValue, so CreationTimeSpecified must be checked
        /// before the time is used.
        /// </summary>
        public bool CreationTimeSpecified;
        public BodyContentAttributedValueData[] Bodies;
        public string DisplayNameFirstLastSortKey;
        public string DisplayNameLastFirstSortKey;
        public string CompanyNameSortKey;
        public string HomeCitySortKey;
        public string WorkCitySortKey;
        public string DisplayNameFirstLastHeader;
        public string DisplayNameLastFirstHeader;
        public string FileAsHeader;
        public string DisplayName;
        public string DisplayNameFirstLast;
        public string DisplayNameLastFirst;
        public string FileAs;
        public string FileAsId;
        public string DisplayNamePrefix;
        public string GivenName;
        public string MiddleName;
        public string Surname;
        public string Generation;
        public string Nickname;
        public string YomiCompanyName;
        public string YomiFirstName;
        public string YomiLastName;
        public string Title;
        public string Department;
        public string CompanyName;
        public EmailAddressData EmailAddress;
        /// <summary>
        /// EmailAddress and EmailAddresses are independent; either may be set without the other.
        /// </summary>
        public EmailAddressData[] EmailAddresses;
        public PhoneNumberData PhoneNumber;
        public string ImAddress;
        public string HomeCity;
        public string WorkCity;
        public int RelevanceScore;
        /// <summary>
        /// RelevanceScore 0 with the flag clear means no score; with the flag set it is a real
        /// score of 0.
        /// </summary>
        public bool RelevanceScoreSpecified;
        public FolderIdData[] FolderIds;
        public PersonaAttributionData[] Attributions;
        /// <summary>
        /// Each element of the attributed arrays pairs one value with its own Attributions array,
        /// which may itself be null or empty.
        /// </summary>
        public StringAttributedValueData[] DisplayNames;
        public StringAttributedValueData[] FileAses;
        public StringAttributedValueData[] FileAsIds;
        public StringAttributedValueData[] DisplayNamePrefixes;
        public StringAttributedValueData[] GivenNames;
        public StringAttributedValueData[] MiddleNames;
        public StringAttributedValueData[] Surnames;
        public StringAttributedValueData[] Generations;
        public StringAttributedValueData[] Nicknames;
        public StringAttributedValueData[] Initials;
        public StringAttributedValueData[] YomiCompanyNames;
        public StringAttributedValueData[] YomiFirstNames;
        public StringAttributedValueData[] YomiLastNames;
        public PhoneNumberAttributedValueData[] BusinessPhoneNumbers;
        /// <summary>
        /// BusinessPhoneNumbers and BusinessPhoneNumbers2 are separate arrays, as are the other
        /// numbered pairs below; nothing merges them.
        /// </summary>
        public PhoneNumberAttributedValueData[] BusinessPhoneNumbers2;
        public PhoneNumberAttributedValueData[] HomePhones;
        public PhoneNumberAttributedValueData[] HomePhones2;
        public PhoneNumberAttributedValueData[] MobilePhones;
        public PhoneNumberAttributedValueData[] MobilePhones2;
        public PhoneNumberAttributedValueData[] AssistantPhoneNumbers;
        public PhoneNumberAttributedValueData[] CallbackPhones;
        public PhoneNumberAttributedValueData[] CarPhones;
        public PhoneNumberAttributedValueData[] HomeFaxes;
        public PhoneNumberAttributedValueData[] OrganizationMainPhones;
        public PhoneNumberAttributedValueData[] OtherFaxes;
        public PhoneNumberAttributedValueData[] OtherTelephones;
        public PhoneNumberAttributedValueData[] OtherPhones2;
        public PhoneNumberAttributedValueData[] Pagers;
        public PhoneNumberAttributedValueData[] RadioPhones;
        public PhoneNumberAttributedValueData[] TelexNumbers;
        public PhoneNumberAttributedValueData[] TtyTddPhoneNumbers;
        public PhoneNumberAttributedValueData[] WorkFaxes;
        public EmailAddressAttributedValueData[] Emails1;
        public EmailAddressAttributedValueData[] Emails2;
        public EmailAddressAttributedValueData[] Emails3;
        public StringAttributedValueData[] BusinessHomePages;
        public StringAttributedValueData[] PersonalHomePages;
        public StringAttributedValueData[] OfficeLocations;
        public StringAttributedValueData[] ImAddresses;
        public StringAttributedValueData[] ImAddresses2;
        public StringAttributedValueData[] ImAddresses3;
        public PostalAddressAttributedValueData[] BusinessAddresses;
        public PostalAddressAttributedValueData[] HomeAddresses;
        public PostalAddressAttributedValueData[] OtherAddresses;
        public StringAttributedValueData[] Titles;
        public StringAttributedValueData[] Departments;
        public StringAttributedValueData[] CompanyNames;
        public StringAttributedValueData[] Managers;
        public StringAttributedValueData[] AssistantNames;
        public StringAttributedValueData[] Professions;
        public StringAttributedValueData[] SpouseNames;
        /// <summary>
        /// Children uses the array-valued form, so one attributed entry can hold several strings.
        /// </summary>
        public StringArrayAttributedValueData[] Children;
        public StringAttributedValueData[] Schools;
        public StringAttributedValueData[] Hobbies;
        public StringAttributedValueData[] WeddingAnniversaries;
        public StringAttributedValueData[] Birthdays;
        public StringAttributedValueData[] Locations;
        /// <summary>
        /// Extended properties here carry attributions, unlike the plain ExtendedPropertyData
        /// arrays elsewhere.
        /// </summary>
        public ExtendedPropertyAttributedValueData[] ExtendedProperties;
    }

    internal class BodyContentAttributedValueData
    {
        public BodyContentData Value;
        public string[] Attributions;
    }

    /// <summary>
    /// BodyContentData and BodyData further down both pair a Value with a BodyType, but they are
    /// unrelated types and only BodyData records truncation.
    /// </summary>
    internal class BodyContentData
    {
        public string Value;
        public BodyTypeType BodyType;
    }

    /// <summary>
    /// Unlike BaseItemIdData and BaseFolderIdData this base is not abstract, so an instance of it
    /// with no fields can itself be created.
    /// </summary>
    internal class BaseEmailAddressData
    {
    }

    internal class EmailAddressData : BaseEmailAddressData
    {
        public string Name;
        public string EmailAddress;
        public string RoutingType;
        public MailboxTypeType MailboxType;
        /// <summary>
        /// MailboxType is meaningful only when this flag is true.
        /// </summary>
        public bool MailboxTypeSpecified;
        /// <summary>
        /// ItemId is a reference that may be null for addresses with no backing item.
        /// </summary>
        public ItemIdData ItemId;
        public string OriginalDisplayName;
    }

    internal class PhoneNumberData
    {
        public string Number;
        public string Type;
    }

    /// <summary>
    /// Abstract and empty; FolderIdData, AddressListIdData and DistinguishedFolderIdData derive
    /// from it and are told apart by runtime type.
    /// </summary>
    internal abstract class BaseFolderIdData
    {
    }

    internal class FolderIdData : BaseFolderIdData
    {
        public string Id;
        public string ChangeKey;
    }

    internal class AddressListIdData : BaseFolderIdData
    {
        public string Id;
    }

    internal class DistinguishedFolderIdData : BaseFolderIdData
    {
        /// <summary>
        /// Mailbox is optional and may be null; Id has no flag.
        /// </summary>
        public EmailAddressData Mailbox;
        public DistinguishedFolderIdNameType Id;
        public string ChangeKey;
    }

    internal class PersonaAttributionData
    {
        public string Id;
        public ItemIdData SourceId;
        public string DisplayName;
        public bool IsWritable;
        /// <summary>
        /// Each of the three bools has a flag, so false with the flag clear means not stated, not a
        /// stated false.
        /// </summary>
        public bool IsWritableSpecified;
        public bool IsQuickContact;
        public bool IsQuickContactSpecified;
        public bool IsHidden;
        public bool IsHiddenSpecified;
        public FolderIdData FolderId;
    }

    /// <summary>
    /// This and the next attributed-value classes share one shape, a Value plus a string array of
    /// Attributions, and differ only in the Value type.
    /// </summary>
    internal class StringAttributedValueData
    {
        public string Value;
        public string[] Attributions;
    }

    internal class PhoneNumberAttributedValueData
    {
        public PhoneNumberData Value;
        public string[] Attributions;
    }

    internal class EmailAddressAttributedValueData
    {
        public EmailAddressData Value;
        public string[] Attributions;
    }

    internal class PostalAddressAttributedValueData
    {
        public PersonaPostalAddressData Value;
        public string[] Attributions;
    }

    /// <summary>
    /// Coordinates and accuracies are doubles whose 0.0 is a legitimate value, so each has a flag:
    /// Latitude 0 with LatitudeSpecified false means no latitude, while with the flag true it is a
    /// latitude of zero.
    /// </summary>
    internal class PersonaPostalAddressData
    {
        public string Street;
        public string City;
        public string State;
        public string Country;
        public string PostalCode;
        public string PostOfficeBox;
        public string Type;
        public double Latitude;
        public bool LatitudeSpecified;
        public double Longitude;
        public bool LongitudeSpecified;
        public double Accuracy;
        public bool AccuracySpecified;
        public double Altitude;
        public bool AltitudeSpecified;
        public double AltitudeAccuracy;
        public bool AltitudeAccuracySpecified;
        public string FormattedAddress;
        public string LocationUri;
        public LocationSourceType LocationSource;
        /// <summary>
        /// LocationSource is meaningful only when this flag is true.
        /// </summary>
        public bool LocationSourceSpecified;
    }

    internal class StringArrayAttributedValueData
    {
        public string[] Values;
        public string[] Attributions;
    }

    internal class ExtendedPropertyAttributedValueData
    {
        public ExtendedPropertyData Value;
        public string[] Attributions;
    }

    /// <summary>
    /// Same payload shape as PeopleResponseData but a separate type.
    /// </summary>
    internal class PeopleUpdateResponseData : ResponseMessageData
    {
        public PeopleResultData Result;
    }

    /// <summary>
    /// GroupResponseData and GroupUpdateResponseData both carry one PeopleGroupData; the same
    /// pairing holds for the persona result classes below.
    /// </summary>
    internal class GroupResponseData : ResponseMessageData
    {
        public PeopleGroupData Group;
    }

    internal class GroupUpdateResponseData : ResponseMessageData
    {
        public PeopleGroupData Group;
    }

    /// <summary>
    /// EmptyFolder, Archive, Set, Remove, Apply and Disable results add no fields.
    /// </summary>
    internal class EmptyFolderResponseData : ResponseMessageData
    {
    }

    internal class ArchiveResponseData : ResponseMessageData
    {
    }

    internal class PersonaResponseData : ResponseMessageData
    {
        public PersonaData Persona;
    }

    internal class PersonaUpdateResponseData : ResponseMessageData
    {
        public PersonaData Persona;
    }

    internal class SetResponseData : ResponseMessageData
    {
    }

    internal class RemoveResponseData : ResponseMessageData
    {
    }

    internal class ApplyResponseData : ResponseMessageData
    {
    }

    /// <summary>
    /// ItemId is the concrete ItemIdData, so it may also hold an ItemIdWithRangesData.
    /// </summary>
    internal class ItemIdResponseData : ResponseMessageData
    {
        public ItemIdData ItemId;
    }

    internal class TextResponseData : ResponseMessageData
    {
        public string Text;
    }

    internal class BinaryListResponseData : ResponseMessageData
    {
        /// <summary>
        /// A jagged array: the outer array, any inner array, or both may be null, and inner lengths
        /// vary. Example: Items = { new byte[3], null } has Length 2 while only the first entry
        /// holds bytes.
        /// </summary>
        public byte[][] Items;
    }

    internal class DisableResponseData : ResponseMessageData
    {
    }

    internal class DetailsResponseData : ResponseMessageData
    {
        /// <summary>
        /// Four independent strings with no ordering or relation enforced here.
        /// </summary>
        public string FirstValue;
        public string SecondValue;
        public string ThirdValue;
        public string FourthValue;
    }

    internal class ClientExtensionsResponseData : ResponseMessageData
    {
        /// <summary>
        /// The parsed extensions and RawMasterTableXml are carried side by side; nothing here keeps
        /// the raw text in step with the array.
        /// </summary>
        public ClientExtensionData[] ClientExtensions;
        public string RawMasterTableXml;
    }

    /// <summary>
    /// Three bools and three typed fields each have a flag; the strings and byte array use null for
    /// absent.
    /// </summary>
    internal class ClientExtensionData
    {
        public string[] SpecificUsers;
        /// <summary>
        /// Manifest is raw bytes; null and an empty array are distinct.
        /// </summary>
        public byte[] Manifest;
        public bool IsAvailable;
        public bool IsAvailableSpecified;
        public bool IsMandatory;
        public bool IsMandatorySpecified;
        public bool IsEnabledByDefault;
        public bool IsEnabledByDefaultSpecified;
        public ClientExtensionProvidedToType ProvidedTo;
        public bool ProvidedToSpecified;
        public ClientExtensionTypeType Type;
        public bool TypeSpecified;
        public ClientExtensionScopeType Scope;
        public bool ScopeSpecified;
        public string MarketplaceAssetId;
        public string MarketplaceContentMarket;
        public string AppStatus;
        public string Etoken;
    }

    internal class ConversationResponseData : ResponseMessageData
    {
        public ConversationData Conversation;
    }

    internal class ConversationData
    {
        public ItemIdData ConversationId;
        /// <summary>
        /// SyncState is kept as opaque bytes and is not interpreted by these classes.
        /// </summary>
        public byte[] SyncState;
        public ConversationNodeData[] ConversationNodes;
    }

    /// <summary>
    /// Nodes sit in a flat array; the parent link is a string, so rebuilding a tree means matching
    /// ParentInternetMessageId against another node's InternetMessageId.
    /// </summary>
    internal class ConversationNodeData
    {
        public string InternetMessageId;
        public string ParentInternetMessageId;
        /// <summary>
        /// Items wraps its own array, adding a null level between the node and its items.
        /// </summary>
        public ItemListData Items;
    }

    internal class ItemListData
    {
        /// <summary>
        /// Elements are typed as ItemData, so the array can mix messages, calendar items, contacts,
        /// tasks and posts.
        /// </summary>
        public ItemData[] Items;
    }

    /// <summary>
    /// Base of every item class; each value-type field that may be missing has a Specified
    /// companion, while reference fields use null for absent.
    /// </summary>
    internal class ItemData
    {
        public MimeContentData MimeContent;
        public ItemIdData ItemId;
        public FolderIdData ParentFolderId;
        public string ItemClass;
        public string Subject;
        public SensitivityChoicesType Sensitivity;
        public bool SensitivitySpecified;
        public BodyData Body;
        /// <summary>
        /// The array is typed by the base AttachmentData, so entries can be file, reference or item
        /// attachments.
        /// </summary>
        public AttachmentData[] Attachments;
        public DateTime DateTimeReceived;
        public bool DateTimeReceivedSpecified;
        public int Size;
        /// <summary>
        /// Size 0 with SizeSpecified false means unknown size, not an empty item.
        /// </summary>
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
        /// <summary>
        /// Headers are an ordered array, so repeated header names and their order are preserved.
        /// </summary>
        public InternetHeaderData[] InternetMessageHeaders;
        public DateTime DateTimeSent;
        public bool DateTimeSentSpecified;
        public DateTime DateTimeCreated;
        public bool DateTimeCreatedSpecified;
        /// <summary>
        /// ResponseObjectData derives from MessageData and so from ItemData, so each response
        /// object has its own ResponseObjects; code that walks this field recursively must expect
        /// nesting.
        /// </summary>
        public ResponseObjectData[] ResponseObjects;
        public DateTime ReminderDueBy;
        public bool ReminderDueBySpecified;
        public bool ReminderIsSet;
        public bool ReminderIsSetSpecified;
        public DateTime ReminderNextTime;
        public bool ReminderNextTimeSpecified;
        /// <summary>
        /// Unlike the numeric fields nearby, this is a string, so any numeric use requires parsing
        /// by the reader.
        /// </summary>
        public string ReminderMinutesBeforeStart;
        public string DisplayCc;
        public string DisplayTo;
        public bool HasAttachments;
        public bool HasAttachmentsSpecified;
        /// <summary>
        /// A plain array here, unlike the wrapped ExtendedPropertyListData used by PeopleGroupData.
        /// </summary>
        public ExtendedPropertyData[] ExtendedProperties;
        public string Culture;
        public EffectiveRightsData EffectiveRights;
        public string LastModifiedName;
        public DateTime LastModifiedTime;
        public bool LastModifiedTimeSpecified;
        public bool IsAssociated;
        public bool IsAssociatedSpecified;
        public string WebClientReadFormQueryString;
        public string WebClientEditFormQueryString;
        public ItemIdData ConversationId;
        /// <summary>
        /// UniqueBody, NormalizedBody and TextBody are separate BodyData references alongside Body,
        /// and any of them may be null independently.
        /// </summary>
        public BodyData UniqueBody;
        public FlagData Flag;
        /// <summary>
        /// StoreEntryId and InstanceKey are raw byte arrays, not interpreted here.
        /// </summary>
        public byte[] StoreEntryId;
        public byte[] InstanceKey;
        public BodyData NormalizedBody;
        public EntityExtractionResultData EntityExtractionResult;
        public RetentionTagData PolicyTag;
        public RetentionTagData ArchiveTag;
        public DateTime RetentionDate;
        public bool RetentionDateSpecified;
        public string Preview;
        public RightsManagementLicenseData RightsManagementLicense;
        public PredictedMessageActionType PredictedAction;
        public bool PredictedActionSpecified;
        public PredictedMessageActionType GroupingAction;
        public bool GroupingActionSpecified;
        /// <summary>
        /// This array has no flag; null means not provided.
        /// </summary>
        public PredictedActionReasonType[] PredictedActionReasons;
        public bool IsClutter;
        public bool IsClutterSpecified;
        public bool BlockStatus;
        public bool BlockStatusSpecified;
        public bool HasBlockedImages;
        public bool HasBlockedImagesSpecified;
        public BodyData TextBody;
        public IconIndexType IconIndex;
        public bool IconIndexSpecified;
    }

    /// <summary>
    /// Sender, From, ReceivedBy and ReceivedRepresenting are SingleRecipientData wrappers, so
    /// reaching an address means checking both the wrapper and its Mailbox for null.
    /// </summary>
    internal class MessageData : ItemData
    {
        public SingleRecipientData Sender;
        public EmailAddressData[] ToRecipients;
        public EmailAddressData[] CcRecipients;
        public EmailAddressData[] BccRecipients;
        public bool IsReadReceiptRequested;
        public bool IsReadReceiptRequestedSpecified;
        public bool IsDeliveryReceiptRequested;
        public bool IsDeliveryReceiptRequestedSpecified;
        /// <summary>
        /// ConversationIndex is kept as raw bytes.
        /// </summary>
        public byte[] ConversationIndex;
        public string ConversationTopic;
        public SingleRecipientData From;
        public string InternetMessageId;
        public bool IsRead;
        public bool IsReadSpecified;
        public bool IsResponseRequested;
        public bool IsResponseRequestedSpecified;
        /// <summary>
        /// References is a single string, not a parsed list.
        /// </summary>
        public string References;
        public EmailAddressData[] ReplyTo;
        public SingleRecipientData ReceivedBy;
        public SingleRecipientData ReceivedRepresenting;
        public ApprovalRequestData ApprovalRequest;
        public VotingInformationData VotingInformation;
        public ReminderMessageData ReminderMessage;
    }

    /// <summary>
    /// Being abstract and derived from MessageData, every response object inherits the full message
    /// and item field set plus the referenced item id.
    /// </summary>
    internal abstract class ResponseObjectCoreData : MessageData
    {
        public ItemIdData ReferenceItemId;
    }

    /// <summary>
    /// ObjectName is a free string shared by all response-object subclasses.
    /// </summary>
    internal abstract class ResponseObjectData : ResponseObjectCoreData
    {
        public string ObjectName;
    }

    /// <summary>
    /// Adds no fields; the meeting response classes build on it.
    /// </summary>
    internal class WellKnownResponseObjectData : ResponseObjectData
    {
    }

    /// <summary>
    /// AcceptItemData, TentativelyAcceptItemData and DeclineItemData derive from this class and
    /// share the proposed-time fields; each time is meaningful only with its flag set.
    /// </summary>
    internal class MeetingResponseObjectData : WellKnownResponseObjectData
    {
        public DateTime ProposedStart;
        public bool ProposedStartSpecified;
        public DateTime ProposedEnd;
        public bool ProposedEndSpecified;
    }

    internal class AcceptItemData : MeetingResponseObjectData
    {
    }

    internal class SingleRecipientData
    {
        /// <summary>
        /// Mailbox may be null, in which case the wrapper carries no address.
        /// </summary>
        public EmailAddressData Mailbox;
    }

    internal class ApprovalRequestData
    {
        public bool IsUndecidedApprovalRequest;
        public bool IsUndecidedApprovalRequestSpecified;
        /// <summary>
        /// ApprovalDecision is an int whose 0 is meaningful only when ApprovalDecisionSpecified is
        /// true.
        /// </summary>
        public int ApprovalDecision;
        public bool ApprovalDecisionSpecified;
        public string ApprovalDecisionMaker;
        public DateTime ApprovalDecisionTime;
        public bool ApprovalDecisionTimeSpecified;
    }

    internal class VotingInformationData
    {
        /// <summary>
        /// UserOptions may be null; each option's SendPrompt needs its flag checked.
        /// </summary>
        public VotingOptionData[] UserOptions;
        public string VotingResponse;
    }

    internal class VotingOptionData
    {
        public string DisplayName;
        public SendPromptType SendPrompt;
        public bool SendPromptSpecified;
    }

    internal class ReminderMessageData
    {
        public string ReminderText;
        public string Location;
        /// <summary>
        /// Start and end times default to DateTime.MinValue, so their flags must be checked first.
        /// </summary>
        public DateTime StartTime;
        public bool StartTimeSpecified;
        public DateTime EndTime;
        public bool EndTimeSpecified;
    }

    /// <summary>
    /// Holds content either as text in Value or as a Stream; Stream is disposable and this class
    /// does not dispose it, so the code that sets or reads it must manage its lifetime.
    /// </summary>
    internal class MimeContentData
    {
        public string CharacterSet;
        public string Value;
        public Stream Stream;
    }

    internal class BodyData
    {
        public BodyTypeType BodyType;
        /// <summary>
        /// IsTruncated is meaningful only when IsTruncatedSpecified is true.
        /// </summary>
        public bool IsTruncated;
        public bool IsTruncatedSpecified;
        public string Value;
    }

    /// <summary>
    /// Concrete base of the attachment classes; FileAttachmentData, ReferenceAttachmentData and
    /// ItemAttachmentData add their own payloads.
    /// </summary>
    internal class AttachmentData
    {
        public AttachmentIdData AttachmentId;
        public string Name;
        public string ContentType;
        public string ContentId;
        public string ContentLocation;
        public int Size;
        public bool SizeSpecified;
        public DateTime LastModifiedTime;
        public bool LastModifiedTimeSpecified;
        public bool IsInline;
        public bool IsInlineSpecified;
    }

    internal class FileAttachmentData : AttachmentData
    {
        public bool IsContactPhoto;
        public bool IsContactPhotoSpecified;
        /// <summary>
        /// Content null means no bytes were provided; an empty array is a zero-length file.
        /// </summary>
        public byte[] Content;
    }

    internal class ReferenceAttachmentData : AttachmentData
    {
        public string AttachLongPathName;
    }

    internal class ItemAttachmentData : AttachmentData
    {
        /// <summary>
        /// Item can be any ItemData, which can hold further attachments, so attachment trees can
        /// nest to any depth.
        /// </summary>
        public ItemData Item;
    }

    /// <summary>
    /// Extends ItemData with calendar fields; every value-type field that may be missing here has a
    /// Specified flag, while strings and references use null.
    /// </summary>
    internal class CalendarItemData : ItemData
    {
        public string Uid;
        public DateTime RecurrenceId;
        public bool RecurrenceIdSpecified;
        public DateTime DateTimeStamp;
        public bool DateTimeStampSpecified;
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
        public DateTime OriginalStart;
        public bool OriginalStartSpecified;
        public bool IsAllDayEvent;
        public bool IsAllDayEventSpecified;
        public LegacyFreeBusyType LegacyFreeBusyStatus;
        public bool LegacyFreeBusyStatusSpecified;
        public string Location;
        public string When;
        public bool IsMeeting;
        public bool IsMeetingSpecified;
        public bool IsCancelled;
        public bool IsCancelledSpecified;
        public bool IsRecurring;
        public bool IsRecurringSpecified;
        public bool MeetingRequestWasSent;
        public bool MeetingRequestWasSentSpecified;
        public bool IsResponseRequested;
        public bool IsResponseRequestedSpecified;
        public CalendarItemTypeType CalendarItemType;
        public bool CalendarItemTypeSpecified;
        public ResponseTypeType MyResponseType;
        public bool MyResponseTypeSpecified;
        public SingleRecipientData Organizer;
        public AttendeeData[] RequiredAttendees;
        public AttendeeData[] OptionalAttendees;
        public AttendeeData[] Resources;
        public int ConflictingMeetingCount;
        public bool ConflictingMeetingCountSpecified;
        public int AdjacentMeetingCount;
        public bool AdjacentMeetingCountSpecified;
        /// <summary>
        /// The lists and the counts above are set separately; nothing here keeps
        /// ConflictingMeetingCount equal to the number of entries in ConflictingMeetings.Items.
        /// </summary>
        public ItemListData ConflictingMeetings;
        public ItemListData AdjacentMeetings;
        /// <summary>
        /// Duration and TimeZone are kept as strings and are not parsed here.
        /// </summary>
        public string Duration;
        public string TimeZone;
        public DateTime AppointmentReplyTime;
        public bool AppointmentReplyTimeSpecified;
        public int AppointmentSequenceNumber;
        public bool AppointmentSequenceNumberSpecified;
        /// <summary>
        /// AppointmentState is a plain int, meaningful only with its flag set.
        /// </summary>
        public int AppointmentState;
        public bool AppointmentStateSpecified;
        public RecurrenceData Recurrence;
        public OccurrenceInfoData FirstOccurrence;
        public OccurrenceInfoData LastOccurrence;
        public OccurrenceInfoData[] ModifiedOccurrences;
        public DeletedOccurrenceInfoData[] DeletedOccurrences;
        /// <summary>
        /// Time zones can arrive in several forms, MeetingTimeZone, StartTimeZone and EndTimeZone
        /// here and the id strings further down, each independent of the others.
        /// </summary>
        public TimeZoneData MeetingTimeZone;
        public TimeZoneDefinitionData StartTimeZone;
        public TimeZoneDefinitionData EndTimeZone;
        public int ConferenceType;
        public bool ConferenceTypeSpecified;
        public bool AllowNewTimeProposal;
        public bool AllowNewTimeProposalSpecified;
        public bool IsOnlineMeeting;
        public bool IsOnlineMeetingSpecified;
        public string MeetingWorkspaceUrl;
        public string NetShowUrl;
        public EnhancedLocationData EnhancedLocation;
        public DateTime StartWallClock;
        public bool StartWallClockSpecified;
        public DateTime EndWallClock;
        public bool EndWallClockSpecified;
        public string StartTimeZoneId;
        public string EndTimeZoneId;
        public LegacyFreeBusyType IntendedFreeBusyStatus;
        public bool IntendedFreeBusyStatusSpecified;
        public string JoinOnlineMeetingUrl;
        public OnlineMeetingSettingsData OnlineMeetingSettings;
        public bool IsOrganizer;
        public bool IsOrganizerSpecified;
    }

    /// <summary>
    /// Each attendee's response and proposed times carry their own flags; Mailbox may be null.
    /// </summary>
    internal class AttendeeData
    {
        public EmailAddressData Mailbox;
        public ResponseTypeType ResponseType;
        public bool ResponseTypeSpecified;
        public DateTime LastResponseTime;
        public bool LastResponseTimeSpecified;
        public DateTime ProposedStart;
        public bool ProposedStartSpecified;
        public DateTime ProposedEnd;
        public bool ProposedEndSpecified;
    }

    /// <summary>
    /// Pattern and Range are independent references; either may be null.
    /// </summary>
    internal class RecurrenceData
    {
        public RecurrencePatternData Pattern;
        public RecurrenceRangeData Range;
    }

    /// <summary>
    /// Abstract and empty; the concrete pattern is chosen by runtime type.
    /// </summary>
    internal abstract class RecurrencePatternData
    {
    }

    internal abstract class IntervalRecurrencePatternData : RecurrencePatternData
    {
        /// <summary>
        /// Interval is inherited only by the classes that derive from
        /// IntervalRecurrencePatternData.
        /// </summary>
        public int Interval;
    }

    internal class AbsoluteMonthlyRecurrenceData : IntervalRecurrencePatternData
    {
        public int DayOfMonth;
    }

    /// <summary>
    /// Derives directly from RecurrencePatternData, so it has no Interval; the same holds for
    /// RelativeYearlyRecurrenceData.
    /// </summary>
    internal class AbsoluteYearlyRecurrenceData : RecurrencePatternData
    {
        public int DayOfMonth;
        public MonthNamesType Month;
    }

    internal class RelativeYearlyRecurrenceData : RecurrencePatternData
    {
        /// <summary>
        /// DaysOfWeek is a string here and in WeeklyRecurrenceData, but a DayOfWeekType in
        /// RelativeMonthlyRecurrenceData.
        /// </summary>
        public string DaysOfWeek;
        public DayOfWeekIndexType DayOfWeekIndex;
        public MonthNamesType Month;
    }

    internal class DailyRecurrenceData : IntervalRecurrencePatternData
    {
    }

    internal class WeeklyRecurrenceData : IntervalRecurrencePatternData
    {
        public string DaysOfWeek;
        public string FirstDayOfWeek;
    }

    internal class RelativeMonthlyRecurrenceData : IntervalRecurrencePatternData
    {
        public DayOfWeekType DaysOfWeek;
        public DayOfWeekIndexType DayOfWeekIndex;
    }

    /// <summary>
    /// Abstract and empty; the four regenerating classes below add no fields, so only their runtime
    /// type separates daily, weekly, monthly and yearly.
    /// </summary>
    internal abstract class RegeneratingPatternData : IntervalRecurrencePatternData
    {
    }

    internal class DailyRegeneratingPatternData : RegeneratingPatternData
    {
    }

    internal class WeeklyRegeneratingPatternData : RegeneratingPatternData
    {
    }

    internal class MonthlyRegeneratingPatternData : RegeneratingPatternData
    {
    }

    internal class YearlyRegeneratingPatternData : RegeneratingPatternData
    {
    }

    /// <summary>
    /// Abstract; StartDate has no flag and is shared by all three range kinds.
    /// </summary>
    internal abstract class RecurrenceRangeData
    {
        public DateTime StartDate;
    }

    internal class EndDateRecurrenceRangeData : RecurrenceRangeData
    {
        public DateTime EndDate;
    }

    internal class NumberedRecurrenceRangeData : RecurrenceRangeData
    {
        /// <summary>
        /// NumberOfOccurrences has no flag, so a default instance reads 0.
        /// </summary>
        public int NumberOfOccurrences;
    }

    /// <summary>
    /// No end date or count; the runtime type itself marks an open range.
    /// </summary>
    internal class NoEndRecurrenceRangeData : RecurrenceRangeData
    {
    }

    /// <summary>
    /// None of the times has a flag, so unset values read DateTime.MinValue.
    /// </summary>
    internal class OccurrenceInfoData
    {
        public ItemIdData ItemId;
        public DateTime Start;
        public DateTime End;
        public DateTime OriginalStart;
    }

    internal class DeletedOccurrenceInfoData
    {
        public DateTime Start;
    }

    internal class TimeZoneData
    {
        /// <summary>
        /// BaseOffset is a string and is not parsed here.
        /// </summary>
        public string BaseOffset;
        public TimeChangeData Standard;
        public TimeChangeData Daylight;
        public string TimeZoneName;
    }

    internal class TimeChangeData
    {
        public string Offset;
        /// <summary>
        /// Pattern is typed as object, so readers must type-test it.
        /// </summary>
        public object Pattern;
        public DateTime Time;
        public string TimeZoneName;
    }

    /// <summary>
    /// Holds both an array of transition groups and a single Transitions group; nothing here
    /// relates the two.
    /// </summary>
    internal class TimeZoneDefinitionData
    {
        public PeriodData[] Periods;
        public TransitionsGroupData[] TransitionsGroups;
        public TransitionsGroupData Transitions;
        public string Id;
        public string Name;
    }

    internal class PeriodData
    {
        /// <summary>
        /// Bias is kept as a string.
        /// </summary>
        public string Bias;
        public string Name;
        public string Id;
    }

    internal class TransitionsGroupData
    {
        public TransitionData[] Transitions;
        public string Id;
    }

    /// <summary>
    /// Concrete base with only a target; AbsoluteDateTransitionData and the recurring transitions
    /// add their timing fields.
    /// </summary>
    internal class TransitionData
    {
        public TransitionTargetData To;
    }

    internal class AbsoluteDateTransitionData : TransitionData
    {
        public DateTime TransitionTime;
    }

    internal class TransitionTargetData
    {
        /// <summary>
        /// Kind says how to read Value; the two are set together.
        /// </summary>
        public TransitionTargetKindType Kind;
        public string Value;
    }

    /// <summary>
    /// Abstract; TimeOffset is a string and Month an int without a flag.
    /// </summary>
    internal abstract class RecurringTransitionData : TransitionData
    {
        public string TimeOffset;
        public int Month;
    }

    internal class RecurringDayTransitionData : RecurringTransitionData
    {
        public string DayOfWeek;
        /// <summary>
        /// Occurrence and Day in the sibling class are plain ints with no flags.
        /// </summary>
        public int Occurrence;
    }

    internal class RecurringDateTransitionData : RecurringTransitionData
    {
        public int Day;
    }

    internal class EnhancedLocationData
    {
        public string DisplayName;
        public string Annotation;
        /// <summary>
        /// Reuses the persona postal address shape, so its coordinates carry the same Specified
        /// flags.
        /// </summary>
        public PersonaPostalAddressData PostalAddress;
    }

    internal class OnlineMeetingSettingsData
    {
        /// <summary>
        /// None of the three settings has a flag.
        /// </summary>
        public LobbyBypassType LobbyBypass;
        public OnlineMeetingAccessLevelType AccessLevel;
        public PresentersType Presenters;
    }

    /// <summary>
    /// Contact fields mix plain strings, keyed entry arrays and raw bytes; dated fields such as
    /// Birthday need their flags checked.
    /// </summary>
    internal class ContactData : ItemData
    {
        public string FileAs;
        public FileAsMappingType FileAsMapping;
        public bool FileAsMappingSpecified;
        public string DisplayName;
        public string GivenName;
        public string Initials;
        public string MiddleName;
        public string Nickname;
        public CompleteNameData CompleteName;
        public string CompanyName;
        /// <summary>
        /// The three entry arrays are keyed lists; nothing here prevents two entries with the same
        /// key.
        /// </summary>
        public EmailAddressEntryData[] EmailAddresses;
        public PhysicalAddressEntryData[] PhysicalAddresses;
        public PhoneNumberEntryData[] PhoneNumbers;
        public string AssistantName;
        public DateTime Birthday;
        public bool BirthdaySpecified;
        public string BusinessHomePage;
        /// <summary>
        /// Children and Companies are plain string arrays here, unlike the attributed forms in
        /// PersonaData.
        /// </summary>
        public string[] Children;
        public string[] Companies;
        public ContactSourceType ContactSource;
        public bool ContactSourceSpecified;
        public string Department;
        public string Generation;
        public ImAddressEntryData[] ImAddresses;
        public string JobTitle;
        public string Manager;
        public string Mileage;
        public string OfficeLocation;
        public PhysicalAddressIndexType PostalAddressIndex;
        public bool PostalAddressIndexSpecified;
        public string Profession;
        public string SpouseName;
        public string Surname;
        public DateTime WeddingAnniversary;
        public bool WeddingAnniversarySpecified;
        public bool HasPicture;
        public bool HasPictureSpecified;
        public string PhoneticFullName;
        public string PhoneticFirstName;
        public string PhoneticLastName;
        public string Alias;
        public string Notes;
        public byte[] Photo;
        /// <summary>
        /// Each certificate array is jagged, so the outer array and each inner byte array may be
        /// null.
        /// </summary>
        public byte[][] UserSmimeCertificate;
        public byte[][] MsExchangeCertificate;
        public string DirectoryId;
        public SingleRecipientData ManagerMailbox;
        /// <summary>
        /// DirectReports is a plain address array; ManagerMailbox uses the wrapper form with its
        /// own null level.
        /// </summary>
        public EmailAddressData[] DirectReports;
    }

    /// <summary>
    /// Every part of the name is an independent string; FullName is not computed from the others
    /// here.
    /// </summary>
    internal class CompleteNameData
    {
        public string Title;
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string Suffix;
        public string Initials;
        public string FullName;
        public string Nickname;
        public string YomiFirstName;
        public string YomiLastName;
    }

    internal class EmailAddressEntryData
    {
        public EmailAddressKeyType Key;
        public string Name;
        public string RoutingType;
        public MailboxTypeType MailboxType;
        public bool MailboxTypeSpecified;
        public string Value;
    }

    internal class PhysicalAddressEntryData
    {
        public string Street;
        public string City;
        public string State;
        public string CountryOrRegion;
        public string PostalCode;
        public PhysicalAddressKeyType Key;
    }

    internal class PhoneNumberEntryData
    {
        public PhoneNumberKeyType Key;
        public string Value;
    }

    internal class ImAddressEntryData
    {
        public ImAddressKeyType Key;
        public string Value;
    }

    /// <summary>
    /// Base of the meeting message classes; AssociatedCalendarItemId links to a calendar item by id
    /// rather than by reference.
    /// </summary>
    internal class MeetingMessageData : MessageData
    {
        public ItemIdData AssociatedCalendarItemId;
        public bool IsDelegated;
        public bool IsDelegatedSpecified;
        public bool IsOutOfDate;
        public bool IsOutOfDateSpecified;
        public bool HasBeenProcessed;
        public bool HasBeenProcessedSpecified;
        public ResponseTypeType ResponseType;
        public bool ResponseTypeSpecified;
        public string Uid;
        public DateTime RecurrenceId;
        public bool RecurrenceIdSpecified;
        public DateTime DateTimeStamp;
        public bool DateTimeStampSpecified;
        public bool IsOrganizer;
        public bool IsOrganizerSpecified;
    }

    internal class MeetingCancellationMessageData : MeetingMessageData
    {
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
        public string Location;
        public RecurrenceData Recurrence;
        /// <summary>
        /// CalendarItemType is a plain string here and in MeetingResponseMessageData, unlike the
        /// typed field in MeetingRequestMessageData.
        /// </summary>
        public string CalendarItemType;
        public EnhancedLocationData EnhancedLocation;
    }

    /// <summary>
    /// Repeats the start, end, location and recurrence fields of the cancellation class instead of
    /// sharing a base, so a change to one is not picked up by the other.
    /// </summary>
    internal class MeetingResponseMessageData : MeetingMessageData
    {
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
        public string Location;
        public RecurrenceData Recurrence;
        public string CalendarItemType;
        public DateTime ProposedStart;
        public bool ProposedStartSpecified;
        public DateTime ProposedEnd;
        public bool ProposedEndSpecified;
        public EnhancedLocationData EnhancedLocation;
    }

    /// <summary>
    /// Repeats most CalendarItemData fields instead of deriving from it, since it derives from
    /// MeetingMessageData; a field added to one class must be added to the other by hand.
    /// </summary>
    internal class MeetingRequestMessageData : MeetingMessageData
    {
        public MeetingRequestTypeType MeetingRequestType;
        public bool MeetingRequestTypeSpecified;
        public LegacyFreeBusyType IntendedFreeBusyStatus;
        public bool IntendedFreeBusyStatusSpecified;
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
        public DateTime OriginalStart;
        public bool OriginalStartSpecified;
        public bool IsAllDayEvent;
        public bool IsAllDayEventSpecified;
        public LegacyFreeBusyType LegacyFreeBusyStatus;
        public bool LegacyFreeBusyStatusSpecified;
        public string Location;
        public string When;
        public bool IsMeeting;
        public bool IsMeetingSpecified;
        public bool IsCancelled;
        public bool IsCancelledSpecified;
        public bool IsRecurring;
        public bool IsRecurringSpecified;
        public bool MeetingRequestWasSent;
        public bool MeetingRequestWasSentSpecified;
        public CalendarItemTypeType CalendarItemType;
        public bool CalendarItemTypeSpecified;
        public ResponseTypeType MyResponseType;
        public bool MyResponseTypeSpecified;
        public SingleRecipientData Organizer;
        public AttendeeData[] RequiredAttendees;
        public AttendeeData[] OptionalAttendees;
        public AttendeeData[] Resources;
        public int ConflictingMeetingCount;
        public bool ConflictingMeetingCountSpecified;
        public int AdjacentMeetingCount;
        public bool AdjacentMeetingCountSpecified;
        public ItemListData ConflictingMeetings;
        public ItemListData AdjacentMeetings;
        public string Duration;
        public string TimeZone;
        public DateTime AppointmentReplyTime;
        public bool AppointmentReplyTimeSpecified;
        public int AppointmentSequenceNumber;
        public bool AppointmentSequenceNumberSpecified;
        public int AppointmentState;
        public bool AppointmentStateSpecified;
        public RecurrenceData Recurrence;
        public OccurrenceInfoData FirstOccurrence;
        public OccurrenceInfoData LastOccurrence;
        public OccurrenceInfoData[] ModifiedOccurrences;
        public DeletedOccurrenceInfoData[] DeletedOccurrences;
        public TimeZoneData MeetingTimeZone;
        public TimeZoneDefinitionData StartTimeZone;
        public TimeZoneDefinitionData EndTimeZone;
        public int ConferenceType;
        public bool ConferenceTypeSpecified;
        public bool AllowNewTimeProposal;
        public bool AllowNewTimeProposalSpecified;
        public bool IsOnlineMeeting;
        public bool IsOnlineMeetingSpecified;
        public string MeetingWorkspaceUrl;
        public string NetShowUrl;
        public EnhancedLocationData EnhancedLocation;
        /// <summary>
        /// ChangeHighlights may be null when no changes were reported.
        /// </summary>
        public ChangeHighlightsData ChangeHighlights;
        public DateTime StartWallClock;
        public bool StartWallClockSpecified;
        public DateTime EndWallClock;
        public bool EndWallClockSpecified;
        public string StartTimeZoneId;
        public string EndTimeZoneId;
    }

    /// <summary>
    /// Each changed flag and each new value carries its own Specified companion, so a Start can be
    /// given with HasStartTimeChangedSpecified false.
    /// </summary>
    internal class ChangeHighlightsData
    {
        public bool HasLocationChanged;
        public bool HasLocationChangedSpecified;
        public string Location;
        public bool HasStartTimeChanged;
        public bool HasStartTimeChangedSpecified;
        public DateTime Start;
        public bool StartSpecified;
        public bool HasEndTimeChanged;
        public bool HasEndTimeChangedSpecified;
        public DateTime End;
        public bool EndSpecified;
    }

    /// <summary>
    /// Derives from ItemData, not MessageData, so it declares its own copies of the conversation,
    /// sender and read fields.
    /// </summary>
    internal class PostItemData : ItemData
    {
        public byte[] ConversationIndex;
        public string ConversationTopic;
        public SingleRecipientData From;
        public string InternetMessageId;
        public bool IsRead;
        public bool IsReadSpecified;
        public DateTime PostedTime;
        public bool PostedTimeSpecified;
        public string References;
        public SingleRecipientData Sender;
    }

    /// <summary>
    /// Task fields follow the same pattern: value types with Specified flags, strings and arrays
    /// with null for absent.
    /// </summary>
    internal class TaskData : ItemData
    {
        public int ActualWork;
        public bool ActualWorkSpecified;
        public DateTime AssignedTime;
        public bool AssignedTimeSpecified;
        public string BillingInformation;
        public int ChangeCount;
        public bool ChangeCountSpecified;
        public string[] Companies;
        public DateTime CompleteDate;
        public bool CompleteDateSpecified;
        public string[] Contacts;
        public TaskDelegateStateType DelegationState;
        public bool DelegationStateSpecified;
        public string Delegator;
        public DateTime DueDate;
        public bool DueDateSpecified;
        /// <summary>
        /// IsAssignmentEditable is an int, not a bool, and is meaningful only with its flag set.
        /// </summary>
        public int IsAssignmentEditable;
        public bool IsAssignmentEditableSpecified;
        public bool IsComplete;
        public bool IsCompleteSpecified;
        public bool IsRecurring;
        public bool IsRecurringSpecified;
        public bool IsTeamTask;
        public bool IsTeamTaskSpecified;
        public string Mileage;
        public string Owner;
        /// <summary>
        /// PercentComplete is a double with no range check here.
        /// </summary>
        public double PercentComplete;
        public bool PercentCompleteSpecified;
        /// <summary>
        /// Uses TaskRecurrenceData, which has the same shape as RecurrenceData but is a distinct
        /// type.
        /// </summary>
        public TaskRecurrenceData Recurrence;
        public DateTime StartDate;
        public bool StartDateSpecified;
        public TaskStatusType Status;
        public bool StatusSpecified;
        public string StatusDescription;
        public int TotalWork;
        public bool TotalWorkSpecified;
    }

    /// <summary>
    /// Pattern and Range may each be null, as in RecurrenceData.
    /// </summary>
    internal class TaskRecurrenceData
    {
        public RecurrencePatternData Pattern;
        public RecurrenceRangeData Range;
    }

    internal class InternetHeaderData
    {
        public string HeaderName;
        public string Value;
    }

    /// <summary>
    /// SuppressReadReceiptData and ReadReceiptData derive from this and add no fields.
    /// </summary>
    internal class ReceiptResponseBaseData : ResponseObjectData
    {
    }

    internal class SuppressReadReceiptData : ReceiptResponseBaseData
    {
    }

    internal class ReadReceiptData : ReceiptResponseBaseData
    {
    }

    internal class RemoveItemData : ResponseObjectData
    {
    }

    internal class SmartResponseBaseData : ResponseObjectData
    {
    }

    /// <summary>
    /// Adds NewBodyContent; the reply, reply-all, forward and cancel classes below derive from it
    /// without further fields.
    /// </summary>
    internal class SmartResponseData : SmartResponseBaseData
    {
        public BodyData NewBodyContent;
    }

    internal class ReplyToItemData : SmartResponseData
    {
    }

    internal class ReplyAllToItemData : SmartResponseData
    {
    }

    internal class ForwardItemData : SmartResponseData
    {
    }

    internal class CancelCalendarItemData : SmartResponseData
    {
    }

    internal class TentativelyAcceptItemData : MeetingResponseObjectData
    {
    }

    internal class PostReplyItemBaseData : ResponseObjectData
    {
    }

    /// <summary>
    /// Declares its own NewBodyContent, since it does not derive from SmartResponseData.
    /// </summary>
    internal class PostReplyItemData : PostReplyItemBaseData
    {
        public BodyData NewBodyContent;
    }

    /// <summary>
    /// AcceptSharingInvitationData and AddItemToMyCalendarData add no fields to ResponseObjectData.
    /// </summary>
    internal class AcceptSharingInvitationData : ResponseObjectData
    {
    }

    internal class AddItemToMyCalendarData : ResponseObjectData
    {
    }

    internal class DeclineItemData : MeetingResponseObjectData
    {
    }

    /// <summary>
    /// Six bools have no flags, so false means either not granted or not stated; only
    /// ViewPrivateItems has a flag.
    /// </summary>
    internal class EffectiveRightsData
    {
        public bool CreateAssociated;
        public bool CreateContents;
        public bool CreateHierarchy;
        public bool Delete;
        public bool Modify;
        public bool Read;
        public bool ViewPrivateItems;
        public bool ViewPrivateItemsSpecified;
    }

    internal class FlagData
    {
        /// <summary>
        /// FlagStatus has no flag, while each of the three dates does.
        /// </summary>
        public FlagStatusType FlagStatus;
        public DateTime StartDate;
        public bool StartDateSpecified;
        public DateTime DueDate;
        public bool DueDateSpecified;
        public DateTime CompleteDate;
        public bool CompleteDateSpecified;
    }

    /// <summary>
    /// Seven independent arrays, any of which may be null.
    /// </summary>
    internal class EntityExtractionResultData
    {
        public AddressEntityData[] Addresses;
        public MeetingSuggestionData[] MeetingSuggestions;
        public TaskSuggestionData[] TaskSuggestions;
        public EmailAddressEntityData[] EmailAddresses;
        public ContactEntityData[] Contacts;
        public UrlEntityData[] Urls;
        public PhoneEntityData[] PhoneNumbers;
    }

    /// <summary>
    /// Concrete base whose Position array all entity classes inherit.
    /// </summary>
    internal class EntityData
    {
        public EmailPositionType[] Position;
    }

    internal class AddressEntityData : EntityData
    {
        public string Address;
    }

    internal class TaskSuggestionData : EntityData
    {
        public string TaskString;
        /// <summary>
        /// Assignees may be null or empty; each EmailUserData holds only strings.
        /// </summary>
        public EmailUserData[] Assignees;
    }

    internal class EmailUserData
    {
        public string Name;
        public string UserId;
    }

    internal class PhoneEntityData : EntityData
    {
        public string OriginalPhoneString;
        public string PhoneString;
        public string Type;
    }

    internal class ContactEntityData : EntityData
    {
        public string PersonName;
        public string BusinessName;
        public ContactPhoneEntityData[] PhoneNumbers;
        public string[] Urls;
        public string[] EmailAddresses;
        public string[] Addresses;
        public string ContactString;
    }

    /// <summary>
    /// Has the same fields as PhoneEntityData but does not derive from EntityData, so it has no
    /// Position.
    /// </summary>
    internal class ContactPhoneEntityData
    {
        public string OriginalPhoneString;
        public string PhoneString;
        public string Type;
    }

    internal class MeetingSuggestionData : EntityData
    {
        public EmailUserData[] Attendees;
        public string Location;
        public string Subject;
        public string MeetingString;
        /// <summary>
        /// StartTime and EndTime need their flags checked before use.
        /// </summary>
        public DateTime StartTime;
        public bool StartTimeSpecified;
        public DateTime EndTime;
        public bool EndTimeSpecified;
    }

    internal class UrlEntityData : EntityData
    {
        public string Url;
    }

    internal class EmailAddressEntityData : EntityData
    {
        public string EmailAddress;
    }

    internal class RetentionTagData
    {
        /// <summary>
        /// IsExplicit has no flag, so a default instance reads false.
        /// </summary>
        public bool IsExplicit;
        public string Value;
    }

    /// <summary>
    /// Nearly every permission is a bool with a flag; ContentExpiryDate is kept as a string and is
    /// not parsed here.
    /// </summary>
    internal class RightsManagementLicenseData
    {
        /// <summary>
        /// The decryption status is an int, meaningful only when its flag is true.
        /// </summary>
        public int RightsManagedMessageDecryptionStatus;
        public bool RightsManagedMessageDecryptionStatusSpecified;
        public string RmsTemplateId;
        public string TemplateName;
        public string TemplateDescription;
        public bool EditAllowed;
        public bool EditAllowedSpecified;
        public bool ReplyAllowed;
        public bool ReplyAllowedSpecified;
        public bool ReplyAllAllowed;
        public bool ReplyAllAllowedSpecified;
        public bool ForwardAllowed;
        public bool ForwardAllowedSpecified;
        public bool ModifyRecipientsAllowed;
        public bool ModifyRecipientsAllowedSpecified;
        public bool ExtractAllowed;
        public bool ExtractAllowedSpecified;
        public bool PrintAllowed;
        public bool PrintAllowedSpecified;
        public bool ExportAllowed;
        public bool ExportAllowedSpecified;
        public bool ProgrammaticAccessAllowed;
        public bool ProgrammaticAccessAllowedSpecified;
        public bool IsOwner;
        public bool IsOwnerSpecified;
        public string ContentOwner;
        public string ContentExpiryDate;
    }
}
