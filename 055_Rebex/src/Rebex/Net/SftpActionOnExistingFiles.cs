namespace Rebex.Net
{
	/// <summary>
	///	Defines an action in <see cref="Sftp.GetFiles(string[], string, SftpActionOnExistingFiles)"/>
	///	and <see cref="Sftp.PutFiles(string[], string, SftpActionOnExistingFiles)"/> methods
	///	when a file with the same name as the transferred file already exists in the target directory.
	/// </summary>
	/// <seealso cref="Sftp.GetFiles(string[], string)">
	///	Transfers a local file or a set of local files to the destination directory
	///	using default settings.
	/// </seealso>
	/// <seealso cref="Sftp.PutFiles(string[], string)">
	///	Transfers a local file or a set of local files to the destination directory
	///	using default settings.
	/// </seealso>
	public enum SftpActionOnExistingFiles : int
	{
		/// <summary>
		/// Throw an exception when a file with the same name as the transferred file
		/// already exists in the target directory.
		/// </summary>
		ThrowException,		
		/// <summary>
		/// Skip transfers of all files when a file with the same name as the transferred file
		/// already exists in the target directory.
		/// </summary>
		SkipAll,
		/// <summary>
		/// Always overwrite files.
		/// </summary>
		OverwriteAll,
		/// <summary>
		/// Overwrite files where the file in the source directory is newer than the file in the 
		/// target directory.
		/// </summary>
		OverwriteOlder,
		/// <summary>
		/// Overwrite files where the file sizes don't match.
		/// </summary>
		OverwriteDifferentSize,
	}
}
