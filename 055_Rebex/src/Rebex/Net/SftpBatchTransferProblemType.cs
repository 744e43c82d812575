namespace Rebex.Net
{
	/// <summary>
	///	Reflects the nature of a problem encountered during <see cref="Sftp.GetFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/>
	///	and <see cref="Sftp.PutFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)"/> methods.
	/// </summary>
	/// <seealso cref="Sftp.GetFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	/// <seealso cref="Sftp.PutFiles(string[],string,SftpBatchTransferOptions,SftpBatchTransferProblemType,bool,SftpBatchTransferAction,bool,SftpBatchTransferAction)">
	/// Transfers a local file or a set of local files to the destination directory using the specified settings.
	/// </seealso>
	public enum SftpBatchTransferProblemType : int
	{
		/// <summary>
		/// A file with the same name as the transferred file already exists in the target directory.
		/// </summary>
		FileExists					= 1,
		/// <summary>
		///	Symbolic link detected.
		/// </summary>
		LinkDetected				= 2,
		/// <summary>
		/// A recursive loop detected.
		/// </summary>
		InfiniteLoopDetected		= 3,
		/// <summary>
		/// Unable to create a specified directory in the target directory.
		/// </summary>
		CannotCreateDirectory		= 4,
		/// <summary>
		///	Unable to transfer a specified file.
		///	</summary>
		CannotTransferFile			= 5,
		/// <summary>
		///	Unable to read file list from a specified directory.
		///	</summary>
		CannotReadFromDirectory		= 6,
		/// <summary>
		///	Unable to find a specified file in the source location.
		///	</summary>
		CannotFindFile				= 7,
		/// <summary>
		///	Unable to transfer a specified file because the file name
		///	contains characters invalid for the target file system.
		///	</summary>
		FileNameIsInvalidOnTargetFileSystem = 8,
		/// <summary>
		///	Unable to transfer a specified file because the directory name
		///	contains characters invalid for the target file system.
		///	</summary>
		DirectoryNameIsInvalidOnTargetFileSystem = 9,
		/// <summary>
		///	Unable to find a specified directory in the source location.
		///	</summary>
		CannotFindDirectory			= 10,
		/// <summary>
		///	Unable to find a specified link in the source location.
		///	</summary>
		CannotFindLink				= 11,
		/// <summary>
		///	Unable to resolve a specified link in the source location.
		///	</summary>
		CannotResolveLink			= 12,
		/// <summary>
		/// A specified item is neither file nor directory.
		/// </summary>
		NotFileOrDirectory			= 13
	}
}
