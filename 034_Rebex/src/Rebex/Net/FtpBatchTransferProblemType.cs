namespace Rebex.Net
{
	/// <summary>
	/// Problem type enumeration.
	/// </summary>
	public enum FtpBatchTransferProblemType
	{
		/// <summary>
		/// File already exists.
		/// </summary>
		FileExists = 0x00000001,

		/// <summary>
		/// Link has been detected.
		/// </summary>
		LinkDetected = 0x00000002,

		/// <summary>
		/// Infinite loop has been detected.
		/// </summary>
		InfiniteLoopDetected = 0x00000003,

		/// <summary>
		/// Cannot create directory.
		/// </summary>
		CannotCreateDirectory = 0x00000004,

		/// <summary>
		/// Cannot transfer file.
		/// </summary>
		CannotTransferFile = 0x00000005,

		/// <summary>
		/// Cannot read from directory.
		/// </summary>
		CannotReadFromDirectory = 0x00000006,

		/// <summary>
		/// Cannot find file.
		/// </summary>
		CannotFindFile = 0x00000007,

		/// <summary>
		/// File name contains illegal characters on the target file system. The file name should be changed.
		/// </summary>
		FileNameIsInvalidOnTargetFileSystem = 0x00000008,

		/// <summary>
		/// Directory name contains illegal characters on the target file system. The file name should be changed.
		/// </summary>
		DirectoryNameIsInvalidOnTargetFileSystem = 0x00000009,

		/// <summary>
		/// Cannot find directory.
		/// </summary>
		CannotFindDirectory = 0x0000000A,

		/// <summary>
		/// Cannot find link.
		/// </summary>
		CannotFindLink = 0x0000000B,

		/// <summary>
		/// Cannot resolve link.
		/// </summary>
		CannotResolveLink = 0x0000000C,

		/// <summary>
		/// Item is not a file or directory.
		/// </summary>
		NotFileOrDirectory = 0x0000000D,

		/// <summary>
		/// Operation was canceled.
		/// </summary>
		OperationCanceled = 0x0000000E,

		/// <summary>
		/// Cannot delete file.
		/// </summary>
		CannotDeleteFile = 0x00000010,

		/// <summary>
		/// Cannot delete directory.
		/// </summary>
		CannotDeleteDirectory = 0x00000011,
	}
}
