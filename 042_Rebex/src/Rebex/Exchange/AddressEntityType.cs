/*
 * Extracted entity holding one address string plus the Position array from EntityType.
 */
namespace Rebex.Exchange
{
	internal class AddressEntityType:EntityType
	{
		public string Address;
	}
}
