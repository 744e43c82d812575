/*
 * Turns a dictionary field URI string of the form prefix:Name or prefix:Name:Part into a
 * DictionaryURIType member, for example "contacts:PhysicalAddress:City" gives
 * ContactsPhysicalAddressCity.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// DictionaryURIType
	internal class DictionaryURITypeParser
	{
		public static DictionaryURIType Parse(string value)
		{
			// Each token must match the whole string, colons included, so
			// "contacts:PhysicalAddress" on its own or a differently cased prefix such as
			// "Contacts:" is rejected.
			switch (value)
			{
				case "item:InternetMessageHeader":
					return DictionaryURIType.ItemInternetMessageHeader;
				case "contacts:ImAddress":
					return DictionaryURIType.ContactsImAddress;
				case "contacts:PhysicalAddress:Street":
					return DictionaryURIType.ContactsPhysicalAddressStreet;
				case "contacts:PhysicalAddress:City":
					return DictionaryURIType.ContactsPhysicalAddressCity;
				case "contacts:PhysicalAddress:State":
					return DictionaryURIType.ContactsPhysicalAddressState;
				case "contacts:PhysicalAddress:CountryOrRegion":
					return DictionaryURIType.ContactsPhysicalAddressCountryOrRegion;
				case "contacts:PhysicalAddress:PostalCode":
					return DictionaryURIType.ContactsPhysicalAddressPostalCode;
				case "contacts:PhoneNumber":
					return DictionaryURIType.ContactsPhoneNumber;
				case "contacts:EmailAddress":
					return DictionaryURIType.ContactsEmailAddress;
				case "distributionlist:Members:Member":
					return DictionaryURIType.DistributionListMembersMember;
			}
			// Unknown, null or differently cased URIs fall through to this exception instead of to
			// a fallback member.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DictionaryURIType'.", value));
		}
	}
}
