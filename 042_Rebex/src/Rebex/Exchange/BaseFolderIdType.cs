/*
 * Abstract base for folder ids: FolderIdType, DistinguishedFolderIdType and AddressListIdType
 * derive from it.
 */
namespace Rebex.Exchange
{
	internal abstract class BaseFolderIdType
	{
	}
}
