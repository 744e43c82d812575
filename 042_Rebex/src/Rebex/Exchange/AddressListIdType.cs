/*
 * Folder id naming an address list by a string Id, usable wherever a BaseFolderIdType is expected.
 */
namespace Rebex.Exchange
{
	internal class AddressListIdType:BaseFolderIdType
	{
		public string Id;
	}
}
