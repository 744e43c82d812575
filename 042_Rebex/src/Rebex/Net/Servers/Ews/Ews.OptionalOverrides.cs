/*
 * Writes Exchange Web Services contact, phone, meeting suggestion, URL and e-mail entity,
 * free/busy report, rights management license, distribution list, member and non-indexable item
 * detail objects to XML, with one serializer class per data type derived from
 * DataContractHelper<T>. Each class hands out cached instances through a static GetInstance.
 * GetInstance looks up SerializerRegistry by a namespace/element-name key and registers a new
 * helper on a miss. Serialize opens the helper's own element when it has a name, then writes any
 * base-type content through a helper fetched with a null name. It then writes each member in a
 * fixed order and closes the element. Nested complex members and list items go to the helper for
 * their type, so one Serialize call writes the nested objects into the same XmlWriter.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Ews {


	/// <summary> Serializer for ContactType </summary>
	internal class ContactTypeSerializationHelper : DataContractHelper<ContactType> {

		/// <summary>
		/// Writes the inherited entity members. The constructor creates it with a null element
		/// name, so its output lands inside this contact's element with no wrapper of its own.
		/// </summary>
		private EntityTypeSerializationHelper entityTypeHelper;
		/// <summary>
		/// The constructor does not set this. Serialize assigns it inside the PhoneNumbers loop, so
		/// it stays null until this instance has written a contact with a non-null phone list.
		/// </summary>
		private PhoneTypeSerializationHelper phoneTypeHelper;

		/// <summary> Get or create ContactType serializer </summary>
		public static ContactTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			// The cache key is the namespace, a slash, then the element name. A null name
			// concatenates as an empty string, so GetInstance(null, ns) gets the key ns followed
			// by a lone slash, which differs from any named instance in the same namespace.
			var key = xmlNamespace + '/' + elementName;
			// On a hit the registered helper is returned and no constructor runs, so the base
			// helpers for that key are resolved only once.
			var ret = SerializerRegistry.Find<ContactTypeSerializationHelper>(key);
			if (ret == null) {
				// A miss constructs the helper, which resolves its own base-type helper in the
				// process, and registers it so later calls with the same key reuse it.
				ret = new ContactTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public ContactTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			// The null element name makes the base helper write only its child elements. Serialize
			// calls it right after opening this element, so the inherited members come before the
			// contact's own members.
			this.entityTypeHelper = EntityTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize ContactType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, ContactType _value) {
			// With a null element name nothing is opened here, and the matching close at the end
			// is skipped too. The caller must then already have an element open to receive the
			// children. This is the mode the constructors use for base helpers.
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			entityTypeHelper.Serialize(_writer, _value);
			/// ContactType.PersonName
			ElementSerializationHelper.WriteString(_writer, _value.personNameField, "PersonName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// ContactType.BusinessName
			ElementSerializationHelper.WriteString(_writer, _value.businessNameField, "BusinessName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// ContactType.PhoneNumbers
			if (_value.phoneNumbersField != null) {
				// The wrapper is written whenever the list is non-null. An empty list still
				// produces an empty PhoneNumbers element, while a null list produces nothing. The
				// prefix here is fixed as "t" rather than looked up through XmlNamespaces.
				_writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.phoneNumbersField) {
					// The helper is fetched from the registry for every item. Because that
					// instance has the non-null name Phone, each item becomes its own Phone
					// element in the types namespace.
					phoneTypeHelper = PhoneTypeSerializationHelper.GetInstance("Phone", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneTypeHelper.Serialize(_writer, item);
				}
				// Closes PhoneNumbers. It has to come after the loop so that all Phone elements
				// stay nested inside the wrapper.
				_writer.WriteEndElement();
			}
			/// ContactType.Urls
			if (_value.urlsField != null) {
				_writer.WriteStartElement("t", "Urls", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.urlsField) {
					ElementSerializationHelper.WriteString(_writer, item, "Url", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
				}
				_writer.WriteEndElement();
			}
			/// ContactType.EmailAddresses
			if (_value.emailAddressesField != null) {
				_writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.emailAddressesField) {
					ElementSerializationHelper.WriteString(_writer, item, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
				}
				_writer.WriteEndElement();
			}
			/// ContactType.Addresses
			if (_value.addressesField != null) {
				_writer.WriteStartElement("t", "Addresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.addressesField) {
					ElementSerializationHelper.WriteString(_writer, item, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
				}
				_writer.WriteEndElement();
			}
			/// ContactType.ContactString
			ElementSerializationHelper.WriteString(_writer, _value.contactStringField, "ContactString", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			// Mirrors the opening check, which keeps start and end tags balanced in both named and
			// unnamed use. Trace for a named helper with a PersonName and two URLs: the element
			// opens, the base entity children follow, then PersonName, then a Urls wrapper holding
			// two Url children, then the closing tag.
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for PhoneType </summary>
	internal class PhoneTypeSerializationHelper : DataContractHelper<PhoneType> {

		/// <summary> Get or create PhoneType serializer </summary>
		public static PhoneTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			// Uses the same key scheme as the other helpers. The contact serializer asks for the
			// name Phone in the types namespace, so its key is that namespace followed by /Phone.
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<PhoneTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new PhoneTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public PhoneTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize PhoneType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, PhoneType _value) {
			// Phone has no base type. After this optional opening it writes its three string
			// members directly, in the order OriginalPhoneString, PhoneString, Type.
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// PhoneType.OriginalPhoneString
			ElementSerializationHelper.WriteString(_writer, _value.originalPhoneStringField, "OriginalPhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// PhoneType.PhoneString
			ElementSerializationHelper.WriteString(_writer, _value.phoneStringField, "PhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// PhoneType.Type
			ElementSerializationHelper.WriteString(_writer, _value.typeField, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			// Closes only what the matching check above opened.
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for MeetingSuggestionType </summary>
	internal class MeetingSuggestionTypeSerializationHelper : DataContractHelper<MeetingSuggestionType> {

		/// <summary>
		/// Base helper for the inherited entity members, resolved once in the constructor.
		/// </summary>
		private EntityTypeSerializationHelper entityTypeHelper;
		/// <summary>
		/// Assigned during Serialize inside the Attendees loop, not in the constructor.
		/// </summary>
		private EmailUserTypeSerializationHelper emailUserTypeHelper;

		/// <summary> Get or create MeetingSuggestionType serializer </summary>
		public static MeetingSuggestionTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<MeetingSuggestionTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new MeetingSuggestionTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public MeetingSuggestionTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			// This helper is fetched with the instance's own namespace, not with the fixed types
			// namespace the members below use. The base key therefore depends on how this helper
			// itself was requested.
			this.entityTypeHelper = EntityTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize MeetingSuggestionType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, MeetingSuggestionType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			entityTypeHelper.Serialize(_writer, _value);
			/// MeetingSuggestionType.Attendees
			if (_value.attendeesField != null) {
				// A non-null attendee list produces an Attendees wrapper, which may be empty. Each
				// entry in it is written as an EmailUser element by the helper fetched just below.
				_writer.WriteStartElement("t", "Attendees", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.attendeesField) {
					emailUserTypeHelper = EmailUserTypeSerializationHelper.GetInstance("EmailUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailUserTypeHelper.Serialize(_writer, item);
				}
				_writer.WriteEndElement();
			}
			/// MeetingSuggestionType.Location
			ElementSerializationHelper.WriteString(_writer, _value.locationField, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// MeetingSuggestionType.Subject
			ElementSerializationHelper.WriteString(_writer, _value.subjectField, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// MeetingSuggestionType.MeetingString
			ElementSerializationHelper.WriteString(_writer, _value.meetingStringField, "MeetingString", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// MeetingSuggestionType.StartTime
			if (_value.startTimeFieldSpecified) {
				// The DateTime members are value types, so the companion Specified flag decides
				// presence instead of a null check. When the flag is false no StartTime element is
				// written, whatever the field holds.
				ElementSerializationHelper.WriteDateTime(_writer, _value.startTimeField, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// MeetingSuggestionType.EndTime
			if (_value.endTimeFieldSpecified) {
				// EndTime is checked separately from StartTime, so a suggestion can carry either
				// time, both or neither.
				ElementSerializationHelper.WriteDateTime(_writer, _value.endTimeField, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for UrlEntityType </summary>
	internal class UrlEntityTypeSerializationHelper : DataContractHelper<UrlEntityType> {

		/// <summary>
		/// Writes the inherited entity members ahead of Url, without a wrapper element of its own.
		/// </summary>
		private EntityTypeSerializationHelper entityTypeHelper;

		/// <summary> Get or create UrlEntityType serializer </summary>
		public static UrlEntityTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<UrlEntityTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new UrlEntityTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public UrlEntityTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			this.entityTypeHelper = EntityTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize UrlEntityType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, UrlEntityType _value) {
			// For a named helper the output is this element, then the base entity children, then
			// the Url child taken from urlField.
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			entityTypeHelper.Serialize(_writer, _value);
			/// UrlEntityType.Url
			ElementSerializationHelper.WriteString(_writer, _value.urlField, "Url", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for EmailAddressEntityType </summary>
	internal class EmailAddressEntityTypeSerializationHelper : DataContractHelper<EmailAddressEntityType> {

		/// <summary>
		/// Follows the same base-first pattern as the URL entity: the entity members first, then
		/// the single EmailAddress string.
		/// </summary>
		private EntityTypeSerializationHelper entityTypeHelper;

		/// <summary> Get or create EmailAddressEntityType serializer </summary>
		public static EmailAddressEntityTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<EmailAddressEntityTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new EmailAddressEntityTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public EmailAddressEntityTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			this.entityTypeHelper = EntityTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize EmailAddressEntityType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, EmailAddressEntityType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			entityTypeHelper.Serialize(_writer, _value);
			/// EmailAddressEntityType.EmailAddress
			ElementSerializationHelper.WriteString(_writer, _value.emailAddressField, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for FreeBusyReport </summary>
	internal class FreeBusyReportSerializationHelper : DataContractHelper<FreeBusyReport> {

		/// <summary> Get or create FreeBusyReport serializer </summary>
		public static FreeBusyReportSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<FreeBusyReportSerializationHelper>(key);
			if (ret == null) {
				ret = new FreeBusyReportSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public FreeBusyReportSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize FreeBusyReport </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, FreeBusyReport _value) {
			// FreeBusyReport has no base type and keeps no child helpers. It writes IsExplicit and
			// then hands the rest of its content to WriteChoiceItems.
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// FreeBusyReport.IsExplicit
			ElementSerializationHelper.WriteBoolean(_writer, _value.isExplicitField, "IsExplicit", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Required);
			/// FreeBusyReport.Items
			ElementSerializationHelper.WriteChoiceItems(_writer, _value.itemsField);
			// IsExplicit is passed as Required with no Specified check, so the boolean goes to the
			// writer on every call, and the choice items follow it. The element names of those
			// items are chosen inside WriteChoiceItems, not here.
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for RightsManagementLicenseDataType </summary>
	internal class RightsManagementLicenseDataTypeSerializationHelper : DataContractHelper<RightsManagementLicenseDataType> {

		/// <summary> Get or create RightsManagementLicenseDataType serializer </summary>
		public static RightsManagementLicenseDataTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<RightsManagementLicenseDataTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new RightsManagementLicenseDataTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public RightsManagementLicenseDataTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize RightsManagementLicenseDataType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, RightsManagementLicenseDataType _value) {
			// Each boolean permission below has its own Specified flag guarding it, while the
			// string members go straight to WriteString as Optional. The order of these writes
			// fixes the order of the children in the output.
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// RightsManagementLicenseDataType.RightsManagedMessageDecryptionStatus
			if (_value.rightsManagedMessageDecryptionStatusFieldSpecified) {
				// The decryption status is an Int32. Like the booleans, it is written only when
				// its Specified flag is set.
				ElementSerializationHelper.WriteInt32(_writer, _value.rightsManagedMessageDecryptionStatusField, "RightsManagedMessageDecryptionStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.RmsTemplateId
			ElementSerializationHelper.WriteString(_writer, _value.rmsTemplateIdField, "RmsTemplateId", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// RightsManagementLicenseDataType.TemplateName
			ElementSerializationHelper.WriteString(_writer, _value.templateNameField, "TemplateName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// RightsManagementLicenseDataType.TemplateDescription
			ElementSerializationHelper.WriteString(_writer, _value.templateDescriptionField, "TemplateDescription", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// RightsManagementLicenseDataType.EditAllowed
			if (_value.editAllowedFieldSpecified) {
				// Example: with editAllowedField false and editAllowedFieldSpecified true, an
				// EditAllowed element carrying false is written. With the flag false the element
				// is left out, so an unset permission and an explicit false come out differently.
				ElementSerializationHelper.WriteBoolean(_writer, _value.editAllowedField, "EditAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ReplyAllowed
			if (_value.replyAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.replyAllowedField, "ReplyAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ReplyAllAllowed
			if (_value.replyAllAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.replyAllAllowedField, "ReplyAllAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ForwardAllowed
			if (_value.forwardAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.forwardAllowedField, "ForwardAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ModifyRecipientsAllowed
			if (_value.modifyRecipientsAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.modifyRecipientsAllowedField, "ModifyRecipientsAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ExtractAllowed
			if (_value.extractAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.extractAllowedField, "ExtractAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.PrintAllowed
			if (_value.printAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.printAllowedField, "PrintAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ExportAllowed
			if (_value.exportAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.exportAllowedField, "ExportAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ProgrammaticAccessAllowed
			if (_value.programmaticAccessAllowedFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.programmaticAccessAllowedField, "ProgrammaticAccessAllowed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.IsOwner
			if (_value.isOwnerFieldSpecified) {
				ElementSerializationHelper.WriteBoolean(_writer, _value.isOwnerField, "IsOwner", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// RightsManagementLicenseDataType.ContentOwner
			ElementSerializationHelper.WriteString(_writer, _value.contentOwnerField, "ContentOwner", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// RightsManagementLicenseDataType.ContentExpiryDate
			ElementSerializationHelper.WriteString(_writer, _value.contentExpiryDateField, "ContentExpiryDate", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			// ContentOwner and ContentExpiryDate are the last children. The expiry date is held
			// and written as a string through WriteString, not through WriteDateTime.
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for DistributionListType </summary>
	internal class DistributionListTypeSerializationHelper : DataContractHelper<DistributionListType> {

		/// <summary>
		/// Writes the inherited item members. The entity-based helpers above build on the entity
		/// base type, but this list builds on the item base type.
		/// </summary>
		private ItemTypeSerializationHelper itemTypeHelper;
		/// <summary>
		/// Assigned for each member inside the Members loop during Serialize.
		/// </summary>
		private MemberTypeSerializationHelper memberTypeHelper;

		/// <summary> Get or create DistributionListType serializer </summary>
		public static DistributionListTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<DistributionListTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new DistributionListTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public DistributionListTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			// Resolved with a null name so that the item members are written inline, before
			// DisplayName.
			this.itemTypeHelper = ItemTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize DistributionListType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, DistributionListType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			itemTypeHelper.Serialize(_writer, _value);
			/// DistributionListType.DisplayName
			ElementSerializationHelper.WriteString(_writer, _value.displayNameField, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// DistributionListType.FileAs
			ElementSerializationHelper.WriteString(_writer, _value.fileAsField, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// DistributionListType.ContactSource
			if (_value.contactSourceFieldSpecified) {
				// The enum member is written only when contactSourceFieldSpecified is set.
				// Otherwise no ContactSource element appears.
				ElementSerializationHelper.WriteEnum(_writer, _value.contactSourceField, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// DistributionListType.Members
			if (_value.membersField != null) {
				// Each non-null list produces a Members wrapper in the types namespace, which is
				// empty when the list has no entries.
				_writer.WriteStartElement("t", "Members", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.membersField) {
					// Each member is written as a Member element. That helper in turn writes Key,
					// an optional Mailbox and an optional Status.
					memberTypeHelper = MemberTypeSerializationHelper.GetInstance("Member", "http://schemas.microsoft.com/exchange/services/2006/types");
					memberTypeHelper.Serialize(_writer, item);
				}
				_writer.WriteEndElement();
			}
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for MemberType </summary>
	internal class MemberTypeSerializationHelper : DataContractHelper<MemberType> {

		/// <summary>
		/// Assigned inside Serialize only when a member has a mailbox, and then used to write the
		/// Mailbox element.
		/// </summary>
		private EmailAddressTypeSerializationHelper emailAddressTypeHelper;

		/// <summary> Get or create MemberType serializer </summary>
		public static MemberTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<MemberTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new MemberTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public MemberTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize MemberType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, MemberType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// MemberType.Key
			ElementSerializationHelper.WriteString(_writer, _value.keyField, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Required);
			/// MemberType.Mailbox
			if (_value.mailboxField != null) {
				// A null mailbox produces no Mailbox element. Otherwise the whole address is
				// written under the name Mailbox, after the Required Key string.
				emailAddressTypeHelper = EmailAddressTypeSerializationHelper.GetInstance("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressTypeHelper.Serialize(_writer, _value.mailboxField);
			}
			/// MemberType.Status
			if (_value.statusFieldSpecified) {
				// Status comes last and is written only when statusFieldSpecified is set.
				ElementSerializationHelper.WriteEnum(_writer, _value.statusField, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for FindNonIndexableItemDetailsResponseMessageType </summary>
	internal class FindNonIndexableItemDetailsResponseMessageTypeSerializationHelper : DataContractHelper<FindNonIndexableItemDetailsResponseMessageType> {

		/// <summary>
		/// Writes the common response-message members first, inline in this element.
		/// </summary>
		private ResponseMessageTypeSerializationHelper responseMessageTypeHelper;
		/// <summary>
		/// Assigned in Serialize when a result object is present.
		/// </summary>
		private NonIndexableItemDetailResultTypeSerializationHelper nonIndexableItemDetailResultTypeHelper;

		/// <summary> Get or create FindNonIndexableItemDetailsResponseMessageType serializer </summary>
		public static FindNonIndexableItemDetailsResponseMessageTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<FindNonIndexableItemDetailsResponseMessageTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new FindNonIndexableItemDetailsResponseMessageTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public FindNonIndexableItemDetailsResponseMessageTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
			// Base helper keyed with a null name in this instance's namespace.
			this.responseMessageTypeHelper = ResponseMessageTypeSerializationHelper.GetInstance(null, xmlNamespace);
		}

		/// <summary> Serialize FindNonIndexableItemDetailsResponseMessageType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, FindNonIndexableItemDetailsResponseMessageType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// base
			responseMessageTypeHelper.Serialize(_writer, _value);
			/// FindNonIndexableItemDetailsResponseMessageType.NonIndexableItemDetailsResult
			if (_value.nonIndexableItemDetailsResultField != null) {
				// The result element goes in the messages namespace, unlike the types-namespace
				// children elsewhere in this file. A null result leaves the response with only its
				// base members.
				nonIndexableItemDetailResultTypeHelper = NonIndexableItemDetailResultTypeSerializationHelper.GetInstance("NonIndexableItemDetailsResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				nonIndexableItemDetailResultTypeHelper.Serialize(_writer, _value.nonIndexableItemDetailsResultField);
			}
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for NonIndexableItemDetailResultType </summary>
	internal class NonIndexableItemDetailResultTypeSerializationHelper : DataContractHelper<NonIndexableItemDetailResultType> {

		/// <summary>
		/// Writes each entry of the Items list; assigned during Serialize.
		/// </summary>
		private NonIndexableItemDetailTypeSerializationHelper nonIndexableItemDetailTypeHelper;
		/// <summary>
		/// Writes each entry of the FailedMailboxes list; assigned during Serialize.
		/// </summary>
		private FailedMailboxTypeSerializationHelper failedMailboxTypeHelper;

		/// <summary> Get or create NonIndexableItemDetailResultType serializer </summary>
		public static NonIndexableItemDetailResultTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<NonIndexableItemDetailResultTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new NonIndexableItemDetailResultTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public NonIndexableItemDetailResultTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize NonIndexableItemDetailResultType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, NonIndexableItemDetailResultType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// NonIndexableItemDetailResultType.Items
			if (_value.itemsField != null) {
				// Items and FailedMailboxes are handled separately, so either wrapper can appear
				// without the other. A non-null but empty list still writes its empty wrapper.
				_writer.WriteStartElement("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.itemsField) {
					// Each entry becomes a NonIndexableItemDetail element carrying its own ItemId
					// and error data.
					nonIndexableItemDetailTypeHelper = NonIndexableItemDetailTypeSerializationHelper.GetInstance("NonIndexableItemDetail", "http://schemas.microsoft.com/exchange/services/2006/types");
					nonIndexableItemDetailTypeHelper.Serialize(_writer, item);
				}
				_writer.WriteEndElement();
			}
			/// NonIndexableItemDetailResultType.FailedMailboxes
			if (_value.failedMailboxesField != null) {
				// When both lists are present, the FailedMailboxes wrapper comes after Items,
				// because the writes run in this order.
				_writer.WriteStartElement("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (var item in _value.failedMailboxesField) {
					failedMailboxTypeHelper = FailedMailboxTypeSerializationHelper.GetInstance("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					failedMailboxTypeHelper.Serialize(_writer, item);
				}
				_writer.WriteEndElement();
			}
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}

	/// <summary> Serializer for NonIndexableItemDetailType </summary>
	internal class NonIndexableItemDetailTypeSerializationHelper : DataContractHelper<NonIndexableItemDetailType> {

		/// <summary>
		/// Assigned in Serialize when an item id is present.
		/// </summary>
		private ItemIdTypeSerializationHelper itemIdTypeHelper;

		/// <summary> Get or create NonIndexableItemDetailType serializer </summary>
		public static NonIndexableItemDetailTypeSerializationHelper GetInstance(string elementName, string xmlNamespace) {
			var key = xmlNamespace + '/' + elementName;
			var ret = SerializerRegistry.Find<NonIndexableItemDetailTypeSerializationHelper>(key);
			if (ret == null) {
				ret = new NonIndexableItemDetailTypeSerializationHelper(elementName, xmlNamespace);
				SerializerRegistry.Register(ret);
			}
			return ret;
		}

		/// <summary> Default constructor </summary>
		public NonIndexableItemDetailTypeSerializationHelper(string elementName, string xmlNamespace): base(elementName, xmlNamespace) {
		}

		/// <summary> Serialize NonIndexableItemDetailType </summary>
		public override void Serialize(System.Xml.XmlWriter _writer, NonIndexableItemDetailType _value) {
			if (this.elementName != null) {
				_writer.WriteStartElement(XmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			/// NonIndexableItemDetailType.ItemId
			if (_value.itemIdField != null) {
				// A null item id skips the ItemId element, but the remaining members are still
				// written.
				itemIdTypeHelper = ItemIdTypeSerializationHelper.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdTypeHelper.Serialize(_writer, _value.itemIdField);
			}
			/// NonIndexableItemDetailType.ErrorCode
			ElementSerializationHelper.WriteEnum(_writer, _value.errorCodeField, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.ErrorDescription
			ElementSerializationHelper.WriteString(_writer, _value.errorDescriptionField, "ErrorDescription", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.IsPartiallyIndexed
			ElementSerializationHelper.WriteBoolean(_writer, _value.isPartiallyIndexedField, "IsPartiallyIndexed", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.IsPermanentFailure
			ElementSerializationHelper.WriteBoolean(_writer, _value.isPermanentFailureField, "IsPermanentFailure", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.SortValue
			ElementSerializationHelper.WriteString(_writer, _value.sortValueField, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.AttemptCount
			ElementSerializationHelper.WriteInt32(_writer, _value.attemptCountField, "AttemptCount", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			/// NonIndexableItemDetailType.LastAttemptTime
			if (_value.lastAttemptTimeFieldSpecified) {
				// LastAttemptTime is the only value member of this type gated by a Specified flag.
				// ErrorCode, the two booleans and AttemptCount go to their writers on every call
				// with Optional occurrence.
				ElementSerializationHelper.WriteDateTime(_writer, _value.lastAttemptTimeField, "LastAttemptTime", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			}
			/// NonIndexableItemDetailType.AdditionalInfo
			ElementSerializationHelper.WriteString(_writer, _value.additionalInfoField, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Optional);
			// AdditionalInfo is the last child written before the element closes.
			if (this.elementName != null) {
				_writer.WriteEndElement();
			}
		}
	}
}
