/*
 * Defines ten dictionary property URI values and maps each to its prefixed, colon-separated XML
 * text, such as "contacts:PhysicalAddress:City". The XmlEnumAttribute on each member gives that
 * text to XmlSerializer. The serializer class repeats the same literals for code that writes
 * through an XmlWriter directly: Write sends the text to the writer and ToXmlString returns it.
 * All three spellings, the attribute, the Write case and the ToXmlString case, have to agree, or
 * the two paths produce different XML for one value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// C# identifiers cannot contain colons, so member names drop them (contactsImAddress) and the
	/// attribute carries the real wire text. Members are numbered 0 to 9 in declaration order.
	/// </summary>
	public enum DictionaryURIType {
		
		[System.Xml.Serialization.XmlEnumAttribute("item:InternetMessageHeader")]
		itemInternetMessageHeader,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:ImAddress")]
		contactsImAddress,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:Street")]
		contactsPhysicalAddressStreet,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:City")]
		contactsPhysicalAddressCity,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:State")]
		contactsPhysicalAddressState,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:CountryOrRegion")]
		contactsPhysicalAddressCountryOrRegion,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhysicalAddress:PostalCode")]
		contactsPhysicalAddressPostalCode,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:PhoneNumber")]
		contactsPhoneNumber,
		
		[System.Xml.Serialization.XmlEnumAttribute("contacts:EmailAddress")]
		contactsEmailAddress,
		
		[System.Xml.Serialization.XmlEnumAttribute("distributionlist:Members:Member")]
		distributionlistMembersMember,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Text is never derived from member names. Each case returns a fixed literal, so
	/// contactsPhysicalAddressStreet becomes "contacts:PhysicalAddress:Street" rather than its
	/// identifier.
	/// </summary>
	internal class DictionaryURITypeSerializer {
		public DictionaryURITypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, DictionaryURIType value) {
			switch (value) {
				case DictionaryURIType.itemInternetMessageHeader: {
					// WriteValue writes the string as text content at the writer's current
					// position, escaping characters as XML requires. The colons are ordinary
					// characters here, not namespace prefixes resolved by the writer.
					writer.WriteValue("item:InternetMessageHeader");
					break;
				}
				case DictionaryURIType.contactsImAddress: {
					writer.WriteValue("contacts:ImAddress");
					break;
				}
				case DictionaryURIType.contactsPhysicalAddressStreet: {
					writer.WriteValue("contacts:PhysicalAddress:Street");
					break;
				}
				case DictionaryURIType.contactsPhysicalAddressCity: {
					writer.WriteValue("contacts:PhysicalAddress:City");
					break;
				}
				case DictionaryURIType.contactsPhysicalAddressState: {
					writer.WriteValue("contacts:PhysicalAddress:State");
					break;
				}
				case DictionaryURIType.contactsPhysicalAddressCountryOrRegion: {
					writer.WriteValue("contacts:PhysicalAddress:CountryOrRegion");
					break;
				}
				case DictionaryURIType.contactsPhysicalAddressPostalCode: {
					writer.WriteValue("contacts:PhysicalAddress:PostalCode");
					break;
				}
				case DictionaryURIType.contactsPhoneNumber: {
					writer.WriteValue("contacts:PhoneNumber");
					break;
				}
				case DictionaryURIType.contactsEmailAddress: {
					writer.WriteValue("contacts:EmailAddress");
					break;
				}
				case DictionaryURIType.distributionlistMembersMember: {
					writer.WriteValue("distributionlist:Members:Member");
					break;
				}
				default: {
					// Reached for any cast integer outside 0 to 9, e.g. (DictionaryURIType)10,
					// before anything is written.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		/// <summary>
		/// Returns the same literal that Write emits, so either method yields identical text for a
		/// given member.
		/// </summary>
		public static string ToXmlString(DictionaryURIType value) {
			switch (value) {
				case DictionaryURIType.itemInternetMessageHeader: {
					return "item:InternetMessageHeader";
				}
				case DictionaryURIType.contactsImAddress: {
					return "contacts:ImAddress";
				}
				case DictionaryURIType.contactsPhysicalAddressStreet: {
					return "contacts:PhysicalAddress:Street";
				}
				case DictionaryURIType.contactsPhysicalAddressCity: {
					return "contacts:PhysicalAddress:City";
				}
				case DictionaryURIType.contactsPhysicalAddressState: {
					return "contacts:PhysicalAddress:State";
				}
				case DictionaryURIType.contactsPhysicalAddressCountryOrRegion: {
					return "contacts:PhysicalAddress:CountryOrRegion";
				}
				case DictionaryURIType.contactsPhysicalAddressPostalCode: {
					return "contacts:PhysicalAddress:PostalCode";
				}
				case DictionaryURIType.contactsPhoneNumber: {
					return "contacts:PhoneNumber";
				}
				case DictionaryURIType.contactsEmailAddress: {
					return "contacts:EmailAddress";
				}
				case DictionaryURIType.distributionlistMembersMember: {
					return "distributionlist:Members:Member";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
