namespace ioqcn
{
	/// <summary>
	/// Represents an operation for creating managed folders individually using specific identifiers or in batch by organization.
	/// </summary>
	internal class CreateManagedFolderRequestType : pyhvi
	{
		/// <summary>
		/// Holds the folder names to create; no duplicate check.
		/// </summary>
		public gbccl[] FolderNames;
	}
}
