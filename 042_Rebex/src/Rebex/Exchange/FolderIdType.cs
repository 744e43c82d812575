/*
 * Folder id given by an Id string and a ChangeKey.
 */
namespace Rebex.Exchange
{
	internal class FolderIdType:BaseFolderIdType
	{
		public string Id;

		public string ChangeKey;
	}
}
