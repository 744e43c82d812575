namespace ioqcn
{
	/// <summary>
	/// Represents a target folder for the operation.
	/// </summary>
	internal class TargetFolderIdType
	{
		/// <summary>
		/// Folder id is kept as a raw string.
		/// </summary>
		public string FolderId;
	}
}
