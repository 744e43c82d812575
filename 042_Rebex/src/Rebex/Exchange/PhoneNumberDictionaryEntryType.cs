/*
 * A contact's phone number entry, keyed by PhoneNumberKeyType.
 */
namespace Rebex.Exchange
{
	internal class PhoneNumberDictionaryEntryType
	{
		public PhoneNumberKeyType Key;

		public string Value;
	}
}
