namespace Rebex.IO
{
	// Specifies file system items.
	internal enum StorageItemType
	{
		/// <summary>
		/// File is zero, so a default StorageItemType is File.
		/// </summary>
		File,
		Directory,
		Device,
		Offline
	}
}
