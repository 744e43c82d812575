/*
 * A contact's address, keyed by PhysicalAddressKeyType; its parts are all strings and stay null
 * when not assigned.
 */
namespace Rebex.Exchange
{
	internal class PhysicalAddressDictionaryEntryType
	{
		public string Street;

		public string City;

		public string State;

		public string CountryOrRegion;

		public string PostalCode;

		public PhysicalAddressKeyType Key;
	}
}
