/*
 * Contact record extending ItemType with names, company data, keyed arrays of email, phone, postal
 * and IM entries, and certificates. Value-typed members such as Birthday and WeddingAnniversary
 * pair with Specified flags, because they cannot be null.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class ContactItemType:ItemType
	{
		public string FileAs;

		public FileAsMappingType FileAsMapping;

		public bool FileAsMappingSpecified;

		public string DisplayName;

		public string GivenName;

		public string Initials;

		public string MiddleName;

		public string Nickname;

		/// <summary>
		/// Holds name parts separately from GivenName, MiddleName and Surname on this class;
		/// nothing here keeps the two in step.
		/// </summary>
		public CompleteNameType CompleteName;

		public string CompanyName;

		/// <summary>
		/// Each entry carries its own EmailAddressKeyType key together with its address data.
		/// </summary>
		public EmailAddressDictionaryEntryType[] EmailAddresses;

		public PhysicalAddressDictionaryEntryType[] PhysicalAddresses;

		public PhoneNumberDictionaryEntryType[] PhoneNumbers;

		public string AssistantName;

		public System.DateTime Birthday;

		public bool BirthdaySpecified;

		public string BusinessHomePage;

		public string[] Children;

		public string[] Companies;

		public ContactSourceType ContactSource;

		public bool ContactSourceSpecified;

		public string Department;

		public string Generation;

		public ImAddressDictionaryEntryType[] ImAddresses;

		public string JobTitle;

		public string Manager;

		public string Mileage;

		public string OfficeLocation;

		public PhysicalAddressIndexType PostalAddressIndex;

		public bool PostalAddressIndexSpecified;

		public string Profession;

		public string SpouseName;

		public string Surname;

		public System.DateTime WeddingAnniversary;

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
		/// Jagged arrays: each inner byte[] is one separate binary blob.
		/// </summary>
		public byte[][] UserSMIMECertificate;

		public byte[][] MSExchangeCertificate;

		public string DirectoryId;

		/// <summary>
		/// Manager appears twice: as the plain string above and as a SingleRecipientType mailbox
		/// here.
		/// </summary>
		public SingleRecipientType ManagerMailbox;

        public EmailAddressType[] DirectReports;
	}
}
