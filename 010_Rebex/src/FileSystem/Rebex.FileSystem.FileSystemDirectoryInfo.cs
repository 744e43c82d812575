namespace FileSystem
{
	/// <summary>
	/// Represents path to directory.
	/// </summary>
	internal class FileSystemDirectoryInfo : FileSystemInfoBase, IDirInfo, IFileSystemEntryInfo, System.Collections.Generic.IEnumerable<IFileSystemEntryInfo>, System.Collections.IEnumerable
	{

		#region CONSTRUCTOR

		/// <summary>
		/// Initializes new instance of FileSystemDirectoryInfo class.
		/// </summary>
		/// <param name="filesystemClient">Directory information the new instance belongs to.</param>
		/// <param name="path">The path of the directory.</param>
		/// <param name="parentInfo">Parent information.</param>
		/// <param name="information">Additional information about the directory.</param>
		public FileSystemDirectoryInfo(IDirInfo filesystemClient, FileSystemPath path, IFileSystemEntryInfo parentInfo, EntryInformation information = null)
			: base(filesystemClient, path, parentInfo, information)
		{
		}

		#endregion

	}
}
