namespace ioqcn
{
	/// <summary>
	/// Represents an operation for copying or moving items to a new location.
	/// </summary>
	internal class MoveCopyItemType : pyhvi
	{
		/// <summary>
		/// ToFolderId is the shared destination for all ItemIds.
		/// </summary>
		public msrnk ToFolderId;

		public ielem[] ItemIds;
	}
}
