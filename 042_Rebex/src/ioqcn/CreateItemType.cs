namespace ioqcn
{
	/// <summary>
	/// Represents an operation for creating new items using given items.
	/// </summary>
	internal class CreateItemType : pyhvi
	{
		/// <summary>
		/// Null SavedItemFolderId leaves the save location to the server.
		/// </summary>
		public bwaue SavedItemFolderId;

		public gbccl[] Items;
	}
}
