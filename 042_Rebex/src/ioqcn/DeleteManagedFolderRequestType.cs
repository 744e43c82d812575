namespace ioqcn
{
	/// <summary>
	/// Represents an operation for deleting managed folders individually using specific identifiers.
	/// </summary>
	internal class DeleteManagedFolderRequestType : pyhvi
	{
		/// <summary>
		/// Unique key identifying a managed folder.
		/// </summary>
		public string FolderName;
	}
}
