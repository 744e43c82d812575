/*
 * Turns Exchange Web Services contacts, online meeting settings and meeting messages into XML
 * through an XmlWriter, along with the name, address, phone and instant-messaging entries inside a
 * contact. Each serializer comes from a static GetInstance, which looks in SerializerCache under
 * the key namespace + "/" + element name and, when that lookup returns null, creates a new
 * instance and registers it. Write opens an element named ElementName when that name is non-null,
 * writes the value's members in a fixed order, and closes the element again. With a null name, the
 * members go straight into whatever element the caller has open. The contact and meeting-message
 * serializers rely on this: they first run a base serializer created with a null name, so the
 * inherited item or message fields appear inline ahead of their own fields, and they pass nested
 * objects and array entries to the smaller serializers.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Writes the three online meeting settings as child elements. None of them is guarded by a
	/// Specified flag, so all three WriteEnum calls run on every Write.
	/// </summary>
	internal class OnlineMeetingSettingsSerializer : ElementSerializer<OnlineMeetingSettingsType>
	{
		/// <summary>
		/// The cache key joins namespace, slash and element name. For example, GetInstance("Entry",
		/// ns) searches for ns + "/Entry", and a null elementName concatenates as an empty string,
		/// giving ns + "/".
		/// </summary>
		public static OnlineMeetingSettingsSerializer GetInstance(string elementName, string xmlNamespace)
		{
			OnlineMeetingSettingsSerializer serializer;
			serializer = SerializerCache.Find<OnlineMeetingSettingsSerializer>(xmlNamespace + "/" + elementName);
			// On a miss, a fresh instance is built and handed to SerializerCache.Add. Add receives
			// no key, so a later Find can match only if the cache derives the same key from the
			// instance's own name and namespace.
			if (serializer == null)
			{
				serializer = new OnlineMeetingSettingsSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public OnlineMeetingSettingsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// value must be non-null, because its members are read with no check. The element name is
		/// tested once through the local and again through the property at the end, and both tests
		/// must agree for the start and end tags to pair up.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, OnlineMeetingSettingsType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				// The prefix comes from XmlPrefixes for this serializer's namespace, unlike the
				// collection wrappers in the contact writer, which hard-code the prefix t.
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The three settings are written as child elements in the order LobbyBypass,
			// AccessLevel, Presenters, and that call order is the element order in the output.
			XmlValueWriter.WriteEnum(writer, value.LobbyBypass, "LobbyBypass", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteEnum(writer, value.AccessLevel, "AccessLevel", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteEnum(writer, value.Presenters, "Presenters", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a contact item: the shared item fields first, then the contact fields, delegating
	/// nested names, dictionary entries, the manager mailbox and direct reports to other
	/// serializers.
	/// </summary>
	internal class ContactItemSerializer : ElementSerializer<ContactItemType>
	{
		/// <summary>
		/// Created once in the constructor with a null element name, so the item fields it writes
		/// carry no wrapper element of their own.
		/// </summary>
		private ItemSerializer itemSerializer;
		/// <summary>
		/// This field and the following serializer fields are assigned inside Write, from
		/// GetInstance, whenever the matching member is present. Each one holds the last instance
		/// fetched and is not read before it is reassigned.
		/// </summary>
		private CompleteNameSerializer completeNameSerializer;
		private EmailAddressDictionaryEntrySerializer emailAddressSerializer;
		private PhysicalAddressDictionaryEntrySerializer physicalAddressSerializer;
		private PhoneNumberDictionaryEntrySerializer phoneNumberSerializer;
		private ImAddressDictionaryEntrySerializer imAddressSerializer;
		private SingleRecipientSerializer managerMailboxSerializer;
		private EmailAddressSerializer directReportSerializer;
		public static ContactItemSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ContactItemSerializer serializer;
			serializer = SerializerCache.Find<ContactItemSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ContactItemSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Asking for the item serializer with a null name makes it write only the item's child
		/// elements, which then sit directly inside this contact's element.
		/// </summary>
		public ContactItemSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.itemSerializer = ItemSerializer.GetInstance(null, xmlNamespace);
		}
		/// <summary>
		/// value must be non-null. Members guarded by a Specified flag are written only when that
		/// flag is set, plain string members are passed to XmlValueWriter on every call, and arrays
		/// and nested objects are skipped entirely when null. Reordering these calls reorders the
		/// emitted elements.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, ContactItemType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// Runs before any contact field so the inherited item elements come first inside the
			// contact element.
			this.itemSerializer.Write(writer, value);
			XmlValueWriter.WriteString(writer, value.FileAs, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// FileAsMapping is emitted only when FileAsMappingSpecified is true; the value itself
			// is never checked.
			if (value.FileAsMappingSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.FileAsMapping, "FileAsMapping", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.GivenName, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Initials, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.MiddleName, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Nickname, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// The nested serializer is requested under the fixed name CompleteName in the types
			// namespace, whatever namespace this contact serializer was created with. A null
			// CompleteName emits nothing.
			if (value.CompleteName != null)
			{
				this.completeNameSerializer = CompleteNameSerializer.GetInstance("CompleteName", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.completeNameSerializer.Write(writer, value.CompleteName);
			}
			XmlValueWriter.WriteString(writer, value.CompanyName, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// A collection gets a wrapper element with the literal prefix t, while each entry's
			// start tag takes its prefix from XmlPrefixes. A null array writes no wrapper, and an
			// empty array writes an empty wrapper. Two entries yield one EmailAddresses element
			// holding two Entry children, each with a Key attribute and the address as text.
			if (value.EmailAddresses != null)
			{
				writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				EmailAddressDictionaryEntryType[] emailAddresses;
				emailAddresses = value.EmailAddresses;
				for (int index = 0; index < emailAddresses.Length; index++)
				{
					EmailAddressDictionaryEntryType entry;
					entry = emailAddresses[index];
					// GetInstance is called for every entry with the same name and namespace, so
					// every iteration looks up the same cache key, the types namespace + "/Entry".
					this.emailAddressSerializer = EmailAddressDictionaryEntrySerializer.GetInstance("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.emailAddressSerializer.Write(writer, entry);
				}
				writer.WriteEndElement();
			}
			// Each physical address becomes an Entry element whose Key is an attribute and whose
			// street, city, state, country and postal code are child elements.
			if (value.PhysicalAddresses != null)
			{
				writer.WriteStartElement("t", "PhysicalAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				PhysicalAddressDictionaryEntryType[] physicalAddresses;
				physicalAddresses = value.PhysicalAddresses;
				for (int index = 0; index < physicalAddresses.Length; index++)
				{
					PhysicalAddressDictionaryEntryType entry;
					entry = physicalAddresses[index];
					this.physicalAddressSerializer = PhysicalAddressDictionaryEntrySerializer.GetInstance("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.physicalAddressSerializer.Write(writer, entry);
				}
				writer.WriteEndElement();
			}
			// Phone numbers follow the same wrapper-and-Entry pattern, each entry carrying only a
			// Key attribute and the number as text.
			if (value.PhoneNumbers != null)
			{
				writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				PhoneNumberDictionaryEntryType[] phoneNumbers;
				phoneNumbers = value.PhoneNumbers;
				for (int index = 0; index < phoneNumbers.Length; index++)
				{
					PhoneNumberDictionaryEntryType entry;
					entry = phoneNumbers[index];
					this.phoneNumberSerializer = PhoneNumberDictionaryEntrySerializer.GetInstance("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.phoneNumberSerializer.Write(writer, entry);
				}
				writer.WriteEndElement();
			}
			XmlValueWriter.WriteString(writer, value.AssistantName, "AssistantName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// Birthday is written only when BirthdaySpecified is set; the Birthday value alone
			// never decides this.
			if (value.BirthdaySpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.Birthday, "Birthday", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.BusinessHomePage, "BusinessHomePage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// Each child name becomes its own String element inside Children. A null entry in the
			// array is still passed to WriteString.
			if (value.Children != null)
			{
				writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] children;
				children = value.Children;
				for (int index = 0; index < children.Length; index++)
				{
					string child;
					child = children[index];
					XmlValueWriter.WriteString(writer, child, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
				}
				writer.WriteEndElement();
			}
			// Companies repeats the Children pattern, one String element per company name.
			if (value.Companies != null)
			{
				writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] companies;
				companies = value.Companies;
				for (int index = 0; index < companies.Length; index++)
				{
					string company;
					company = companies[index];
					XmlValueWriter.WriteString(writer, company, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
				}
				writer.WriteEndElement();
			}
			// ContactSource, like the other flagged members, is left out entirely unless its
			// Specified flag is true.
			if (value.ContactSourceSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.ContactSource, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.Department, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Generation, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// Instant-messaging addresses reuse the Entry element name with their own entry
			// serializer: a Key attribute and the address as text.
			if (value.ImAddresses != null)
			{
				writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				ImAddressDictionaryEntryType[] imAddresses;
				imAddresses = value.ImAddresses;
				for (int index = 0; index < imAddresses.Length; index++)
				{
					ImAddressDictionaryEntryType entry;
					entry = imAddresses[index];
					this.imAddressSerializer = ImAddressDictionaryEntrySerializer.GetInstance("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.imAddressSerializer.Write(writer, entry);
				}
				writer.WriteEndElement();
			}
			XmlValueWriter.WriteString(writer, value.JobTitle, "JobTitle", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Manager, "Manager", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Mileage, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.OfficeLocation, "OfficeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// PostalAddressIndex is written as an enum element only when
			// PostalAddressIndexSpecified is set.
			if (value.PostalAddressIndexSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.PostalAddressIndex, "PostalAddressIndex", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.Profession, "Profession", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.SpouseName, "SpouseName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Surname, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			if (value.WeddingAnniversarySpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.WeddingAnniversary, "WeddingAnniversary", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			// HasPicture is emitted as a boolean element only when HasPictureSpecified is set, so
			// an unset flag and a false value produce different XML.
			if (value.HasPictureSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.HasPicture, "HasPicture", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.PhoneticFullName, "PhoneticFullName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.PhoneticFirstName, "PhoneticFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.PhoneticLastName, "PhoneticLastName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Alias, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Notes, "Notes", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// Photo goes to WriteBase64 with no null test in this method, unlike the certificate
			// arrays below, which are wrapped only when non-null.
			XmlValueWriter.WriteBase64(writer, value.Photo, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// UserSMIMECertificate is an array of byte arrays. Each inner array becomes one
			// Base64Binary element inside the wrapper, so three certificates yield three
			// Base64Binary children.
			if (value.UserSMIMECertificate != null)
			{
				writer.WriteStartElement("t", "UserSMIMECertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
				byte[][] certificates;
				certificates = value.UserSMIMECertificate;
				for (int index = 0; index < certificates.Length; index++)
				{
					byte[] certificate;
					certificate = certificates[index];
					XmlValueWriter.WriteBase64(writer, certificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
				}
				writer.WriteEndElement();
			}
			// MSExchangeCertificate repeats the certificate pattern under its own wrapper element.
			if (value.MSExchangeCertificate != null)
			{
				writer.WriteStartElement("t", "MSExchangeCertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
				byte[][] certificates;
				certificates = value.MSExchangeCertificate;
				for (int index = 0; index < certificates.Length; index++)
				{
					byte[] certificate;
					certificate = certificates[index];
					XmlValueWriter.WriteBase64(writer, certificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
				}
				writer.WriteEndElement();
			}
			XmlValueWriter.WriteString(writer, value.DirectoryId, "DirectoryId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// The manager mailbox is written by a single-recipient serializer under the fixed
			// element name ManagerMailbox, and only when non-null.
			if (value.ManagerMailbox != null)
			{
				this.managerMailboxSerializer = SingleRecipientSerializer.GetInstance("ManagerMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.managerMailboxSerializer.Write(writer, value.ManagerMailbox);
			}
			// Each direct report becomes a Mailbox element inside DirectReports, written by the
			// email address serializer.
			if (value.DirectReports != null)
			{
				writer.WriteStartElement("t", "DirectReports", "http://schemas.microsoft.com/exchange/services/2006/types");
				EmailAddressType[] directReports;
				directReports = value.DirectReports;
				for (int index = 0; index < directReports.Length; index++)
				{
					EmailAddressType mailbox;
					mailbox = directReports[index];
					this.directReportSerializer = EmailAddressSerializer.GetInstance("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.directReportSerializer.Write(writer, mailbox);
				}
				writer.WriteEndElement();
			}
			// Closes the contact element opened at the start. When ElementName is null no element
			// was opened, so none is closed.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the parts of a complete name as child elements in the order Title through
	/// YomiLastName. No part is gated, so each one is passed to WriteString on every call.
	/// </summary>
	internal class CompleteNameSerializer : ElementSerializer<CompleteNameType>
	{
		public static CompleteNameSerializer GetInstance(string elementName, string xmlNamespace)
		{
			CompleteNameSerializer serializer;
			serializer = SerializerCache.Find<CompleteNameSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new CompleteNameSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public CompleteNameSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public override void Write(System.Xml.XmlWriter writer, CompleteNameType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			XmlValueWriter.WriteString(writer, value.Title, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.FirstName, "FirstName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.MiddleName, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.LastName, "LastName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Suffix, "Suffix", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Initials, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.FullName, "FullName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.Nickname, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.YomiFirstName, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.YomiLastName, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one email address entry: Key, Name, RoutingType and an optional MailboxType as
	/// attributes, followed by the address as element text.
	/// </summary>
	internal class EmailAddressDictionaryEntrySerializer : ElementSerializer<EmailAddressDictionaryEntryType>
	{
		public static EmailAddressDictionaryEntrySerializer GetInstance(string elementName, string xmlNamespace)
		{
			EmailAddressDictionaryEntrySerializer serializer;
			serializer = SerializerCache.Find<EmailAddressDictionaryEntrySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EmailAddressDictionaryEntrySerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public EmailAddressDictionaryEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// The attributes are written before the text because XmlWriter accepts attributes only
		/// while the start tag is still open. With a null ElementName, the attributes would instead
		/// attach to the caller's open element.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, EmailAddressDictionaryEntryType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// Key is always handed to WriteEnum, while MailboxType below depends on its flag.
			XmlValueWriter.WriteEnum(writer, value.Key, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			XmlValueWriter.WriteString(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			XmlValueWriter.WriteString(writer, value.RoutingType, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			// MailboxType is included as an attribute only when MailboxTypeSpecified is set.
			if (value.MailboxTypeSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.MailboxType, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			}
			// The address is written as the element's text content. It comes after all attribute
			// calls, because text closes the start tag.
			XmlValueWriter.WriteText(writer, value.Value);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one physical address entry with a Key attribute and the address parts as child
	/// elements.
	/// </summary>
	internal class PhysicalAddressDictionaryEntrySerializer : ElementSerializer<PhysicalAddressDictionaryEntryType>
	{
		public static PhysicalAddressDictionaryEntrySerializer GetInstance(string elementName, string xmlNamespace)
		{
			PhysicalAddressDictionaryEntrySerializer serializer;
			serializer = SerializerCache.Find<PhysicalAddressDictionaryEntrySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PhysicalAddressDictionaryEntrySerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public PhysicalAddressDictionaryEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// The Key attribute has to be written before the child elements, for the same XmlWriter
		/// reason as in the email entry writer. The five address parts follow in a fixed order.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, PhysicalAddressDictionaryEntryType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			XmlValueWriter.WriteEnum(writer, value.Key, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			XmlValueWriter.WriteString(writer, value.Street, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.City, "City", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.State, "State", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.CountryOrRegion, "CountryOrRegion", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			XmlValueWriter.WriteString(writer, value.PostalCode, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one phone number entry as a Key attribute followed by the number as text.
	/// </summary>
	internal class PhoneNumberDictionaryEntrySerializer : ElementSerializer<PhoneNumberDictionaryEntryType>
	{
		public static PhoneNumberDictionaryEntrySerializer GetInstance(string elementName, string xmlNamespace)
		{
			PhoneNumberDictionaryEntrySerializer serializer;
			serializer = SerializerCache.Find<PhoneNumberDictionaryEntrySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PhoneNumberDictionaryEntrySerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public PhoneNumberDictionaryEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// Same attribute-then-text shape as the email entry writer, but with only the Key
		/// attribute.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, PhoneNumberDictionaryEntryType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			XmlValueWriter.WriteEnum(writer, value.Key, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			XmlValueWriter.WriteText(writer, value.Value);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one instant-messaging address entry, with the same Key-attribute-then-text shape as
	/// the phone number writer.
	/// </summary>
	internal class ImAddressDictionaryEntrySerializer : ElementSerializer<ImAddressDictionaryEntryType>
	{
		public static ImAddressDictionaryEntrySerializer GetInstance(string elementName, string xmlNamespace)
		{
			ImAddressDictionaryEntrySerializer serializer;
			serializer = SerializerCache.Find<ImAddressDictionaryEntrySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ImAddressDictionaryEntrySerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public ImAddressDictionaryEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public override void Write(System.Xml.XmlWriter writer, ImAddressDictionaryEntryType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			XmlValueWriter.WriteEnum(writer, value.Key, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
			XmlValueWriter.WriteText(writer, value.Value);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a meeting message: the base message fields first, then the meeting-specific fields.
	/// </summary>
	internal class MeetingMessageSerializer : ElementSerializer<MeetingMessageType>
	{
		/// <summary>
		/// Created in the constructor with a null element name, so the message fields it writes sit
		/// inline inside this element.
		/// </summary>
		private MessageSerializer messageSerializer;
		/// <summary>
		/// Assigned in Write, only when an associated calendar item id is present.
		/// </summary>
		private ItemIdSerializer associatedCalendarItemIdSerializer;
		public static MeetingMessageSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MeetingMessageSerializer serializer;
			serializer = SerializerCache.Find<MeetingMessageSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MeetingMessageSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}
		public MeetingMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// As with the contact's item serializer, the null name keeps the base message fields
			// inside this serializer's own element.
			this.messageSerializer = MessageSerializer.GetInstance(null, xmlNamespace);
		}
		/// <summary>
		/// value must be non-null. The base message fields come first, then the meeting fields;
		/// each member with a Specified flag is written only when that flag is set, while UID is
		/// passed to WriteString on every call.
		/// </summary>
		public override void Write(System.Xml.XmlWriter writer, MeetingMessageType value)
		{
			string elementName;
			elementName = this.ElementName;
			if (elementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.messageSerializer.Write(writer, value);
			// The associated calendar item id is written by an item id serializer under the fixed
			// name AssociatedCalendarItemId, and only when non-null.
			if (value.AssociatedCalendarItemId != null)
			{
				this.associatedCalendarItemIdSerializer = ItemIdSerializer.GetInstance("AssociatedCalendarItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.associatedCalendarItemIdSerializer.Write(writer, value.AssociatedCalendarItemId);
			}
			if (value.IsDelegatedSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IsDelegated, "IsDelegated", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			if (value.IsOutOfDateSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IsOutOfDate, "IsOutOfDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			if (value.HasBeenProcessedSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.HasBeenProcessed, "HasBeenProcessed", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			if (value.ResponseTypeSpecified)
			{
				XmlValueWriter.WriteEnum(writer, value.ResponseType, "ResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			XmlValueWriter.WriteString(writer, value.UID, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			// RecurrenceId and DateTimeStamp are written as date-time elements only when their
			// Specified flags are true.
			if (value.RecurrenceIdSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.RecurrenceId, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			if (value.DateTimeStampSpecified)
			{
				XmlValueWriter.WriteDateTime(writer, value.DateTimeStamp, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			if (value.IsOrganizerSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.IsOrganizer, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element);
			}
			// Closes the element opened at the start. With a null ElementName neither the opening
			// nor the closing tag is written.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
