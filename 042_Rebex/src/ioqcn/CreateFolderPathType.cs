namespace ioqcn
{
	/// <summary>
	/// Represents an operation for creating a folder path under a parent folder.
	/// </summary>
	internal class CreateFolderPathType : pyhvi
	{
		/// <summary>
		/// Path is taken as given; no separator handling is done here.
		/// </summary>
		public smlqj Shape;

		public msrnk ParentFolderId;

		public string Path;
	}
}
