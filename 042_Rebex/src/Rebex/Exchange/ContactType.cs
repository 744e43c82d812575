/*
 * Extracted contact entity inheriting Position from EntityType; phone numbers use PhoneType, the
 * other fields use plain strings.
 */
namespace Rebex.Exchange
{
	internal class ContactType:EntityType
	{
		public string PersonName;

		public string BusinessName;

		public PhoneType[] PhoneNumbers;

		public string[] Urls;

		public string[] EmailAddresses;

		public string[] Addresses;

		public string ContactString;
	}
}
