/*
 * Extracted email address string plus the Position data inherited from EntityType.
 */
namespace Rebex.Exchange
{
	internal class EmailAddressEntityType:EntityType
	{
		public string EmailAddress;
	}
}
