/*
 * Person record combining many fields: single values such as DisplayName, GivenName and
 * EmailAddress, plus plural arrays whose entries pair a value with attribution strings. Only
 * CreationTime and RelevanceScore are value types, so they are the only fields with Specified
 * flags; every other field uses null for absence.
 */
using System;

namespace Rebex.Exchange
{
	internal class PersonaType
	{
		/// <summary>
		/// PersonaId reuses ItemIdType, with its Id and ChangeKey.
		/// </summary>
		public ItemIdType PersonaId;

		public string PersonaKind;

		public string PersonaObjectStatus;

		public DateTime CreationTime;

		public bool CreationTimeSpecified;

		/// <summary>
		/// Each Bodies entry holds a BodyContentType value and its attribution strings.
		/// </summary>
		public BodyContentAttributedValueType[] Bodies;

		/// <summary>
		/// Sort keys and headers are strings kept apart from the display names; nothing here
		/// derives one from another.
		/// </summary>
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

		/// <summary>
		/// EmailAddress holds one address; EmailAddresses, and Emails1 to Emails3 further down,
		/// hold more.
		/// </summary>
		public EmailAddressType EmailAddress;

		public EmailAddressType[] EmailAddresses;

		/// <summary>
		/// Holds one number and its type string; the per-kind lists follow later as
		/// PhoneNumberAttributedValueType arrays.
		/// </summary>
		public PhoneNumberType PhoneNumber;

		public string ImAddress;

		public string HomeCity;

		public string WorkCity;

		/// <summary>
		/// A plain int score; RelevanceScoreSpecified tells a real zero apart from an absent value.
		/// </summary>
		public int RelevanceScore;

		public bool RelevanceScoreSpecified;

		public FolderIdType[] FolderIds;

		/// <summary>
		/// A list of PersonaAttributionType entries, unlike the string arrays of the same name
		/// inside the attributed values.
		/// </summary>
		public PersonaAttributionType[] Attributions;

		/// <summary>
		/// From here on, each field is an array of attributed values; for example, GivenNames may
		/// hold two entries with different attribution strings for one persona.
		/// </summary>
		public StringAttributedValueType[] DisplayNames;

		public StringAttributedValueType[] FileAses;

		public StringAttributedValueType[] FileAsIds;

		public StringAttributedValueType[] DisplayNamePrefixes;

		public StringAttributedValueType[] GivenNames;

		public StringAttributedValueType[] MiddleNames;

		public StringAttributedValueType[] Surnames;

		public StringAttributedValueType[] Generations;

		public StringAttributedValueType[] Nicknames;

		public StringAttributedValueType[] Initials;

		public StringAttributedValueType[] YomiCompanyNames;

		public StringAttributedValueType[] YomiFirstNames;

		public StringAttributedValueType[] YomiLastNames;

		/// <summary>
		/// Phone kinds come in numbered pairs such as BusinessPhoneNumbers and
		/// BusinessPhoneNumbers2, each a separate array.
		/// </summary>
		public PhoneNumberAttributedValueType[] BusinessPhoneNumbers;

		public PhoneNumberAttributedValueType[] BusinessPhoneNumbers2;

		public PhoneNumberAttributedValueType[] HomePhones;

		public PhoneNumberAttributedValueType[] HomePhones2;

		public PhoneNumberAttributedValueType[] MobilePhones;

		public PhoneNumberAttributedValueType[] MobilePhones2;

		public PhoneNumberAttributedValueType[] AssistantPhoneNumbers;

		public PhoneNumberAttributedValueType[] CallbackPhones;

		public PhoneNumberAttributedValueType[] CarPhones;

		public PhoneNumberAttributedValueType[] HomeFaxes;

		public PhoneNumberAttributedValueType[] OrganizationMainPhones;

		public PhoneNumberAttributedValueType[] OtherFaxes;

		public PhoneNumberAttributedValueType[] OtherTelephones;

		public PhoneNumberAttributedValueType[] OtherPhones2;

		public PhoneNumberAttributedValueType[] Pagers;

		public PhoneNumberAttributedValueType[] RadioPhones;

		public PhoneNumberAttributedValueType[] TelexNumbers;

		public PhoneNumberAttributedValueType[] TTYTDDPhoneNumbers;

		public PhoneNumberAttributedValueType[] WorkFaxes;

		/// <summary>
		/// Three separate email slots, each an array of attributed EmailAddressType values.
		/// </summary>
		public EmailAddressAttributedValueType[] Emails1;

		public EmailAddressAttributedValueType[] Emails2;

		public EmailAddressAttributedValueType[] Emails3;

		public StringAttributedValueType[] BusinessHomePages;

		public StringAttributedValueType[] PersonalHomePages;

		public StringAttributedValueType[] OfficeLocations;

		public StringAttributedValueType[] ImAddresses;

		public StringAttributedValueType[] ImAddresses2;

		public StringAttributedValueType[] ImAddresses3;

		/// <summary>
		/// Postal addresses by kind; each value is a PersonaPostalAddressType with its own
		/// Specified flags.
		/// </summary>
		public PostalAddressAttributedValueType[] BusinessAddresses;

		public PostalAddressAttributedValueType[] HomeAddresses;

		public PostalAddressAttributedValueType[] OtherAddresses;

		public StringAttributedValueType[] Titles;

		public StringAttributedValueType[] Departments;

		public StringAttributedValueType[] CompanyNames;

		public StringAttributedValueType[] Managers;

		public StringAttributedValueType[] AssistantNames;

		public StringAttributedValueType[] Professions;

		public StringAttributedValueType[] SpouseNames;

		/// <summary>
		/// Children is the only field whose value is itself a string array, through
		/// StringArrayAttributedValueType.
		/// </summary>
		public StringArrayAttributedValueType[] Children;

		public StringAttributedValueType[] Schools;

		public StringAttributedValueType[] Hobbies;

		/// <summary>
		/// These dates are strings, not DateTime, unlike Birthday on ContactItemType.
		/// </summary>
		public StringAttributedValueType[] WeddingAnniversaries;

		public StringAttributedValueType[] Birthdays;

		public StringAttributedValueType[] Locations;

		/// <summary>
		/// Attributed extended properties, each an ExtendedPropertyType with a path and an object
		/// value.
		/// </summary>
		public ExtendedPropertyAttributedValueType[] ExtendedProperties;
	}
}
