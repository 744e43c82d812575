namespace ioqcn
{
	/// <summary>
	/// Represents an operation for copying or moving folders to a new location.
	/// </summary>
	internal class MoveCopyFolderType : pyhvi
	{
		/// <summary>
		/// Holds the folder entries to move or copy.
		/// </summary>
		public nqols[] Folders;
	}
}
