/*
 * A contact's IM address entry, keyed by ImAddressKeyType.
 */
namespace Rebex.Exchange
{
	internal class ImAddressDictionaryEntryType
	{
		public ImAddressKeyType Key;

		public string Value;
	}
}
