/*
 * Enums for file-transfer clients: batch-transfer actions, operations and problems, command
 * availability, Unix-style permission bits, log areas and shutdown reasons.
 */
namespace Rebex.Net
{
	internal enum ActionOnExistingFiles
	{
		ThrowException,
		SkipAll,
		OverwriteAll,
		OverwriteOlder,
		OverwriteDifferentSize
	}

	internal enum BatchTransferAction
	{
		None = 0,
		Skip = 1,
		Append = 2,
		Overwrite = 4,
		OverwriteOlder = 8,
		OverwriteDifferentSize = 16,
		Rename = 32,
		Retry = 64,
		FollowLink = 128,
		/// <summary>
		/// This value sits at bit 15, apart from the low bits the other actions use.
		/// </summary>
		ThrowException = 32768,
		/// <summary>
		/// Combined actions OR single bits, so SkipRename is 33 (1 | 32) and SkipRetryRename is 97
		/// (1 | 64 | 32).
		/// </summary>
		SkipRename = Skip | Rename,
		SkipRetry = Skip | Retry,
		SkipRetryRename = SkipRetry | Rename,
		SkipRetryFollowLink = SkipRetry | FollowLink,
		/// <summary>
		/// AllOverwrites is 28 (4 | 8 | 16), so a mask test against it matches any of the three
		/// overwrite modes.
		/// </summary>
		AllOverwrites = Overwrite | OverwriteOlder | OverwriteDifferentSize
	}

	internal enum BatchTransferOperation
	{
		HierarchyRetrievalStarted = 1,
		HierarchyRetrieved = 2,
		HierarchyRetrievalFailed = 3,
		FileProcessingStarted = 4,
		FileTransferStarting = 5,
		FileTransferred = 6,
		FileSkipped = 7,
		FileProcessingFailed = 8,
		DirectoryProcessingStarted = 9,
		DirectoryCreated = 10,
		DirectorySkipped = 11,
		DirectoryProcessingFailed = 12
	}

	[System.Flags]
	public enum FtpBatchTransferOptions
	{
		Default = 0,
		Recursive = 1,
		SkipLinks = 2,
		ThrowExceptionOnLinks = 4,
		/// <summary>
		/// XCopy is 9, which is Recursive (1) plus bit 8, a bit with no named member of its own.
		/// </summary>
		XCopy = 9
	}

	internal enum BatchTransferProblemType
	{
		FileExists = 1,
		LinkDetected = 2,
		InfiniteLoopDetected = 3,
		CannotCreateDirectory = 4,
		CannotTransferFile = 5,
		CannotReadFromDirectory = 6,
		CannotFindFile = 7,
		FileNameIsInvalidOnTargetFileSystem = 8,
		DirectoryNameIsInvalidOnTargetFileSystem = 9,
		CannotFindDirectory = 10,
		CannotFindLink = 11,
		CannotResolveLink = 12,
		NotFileOrDirectory = 13,
		OperationCanceled = 14,
		UnsupportedItem = 15
	}

	internal enum CommandAvailabilityState
	{
		No,
		Yes,
		Unknown,
		NotSupported
	}

	/// <summary>
	/// These bits follow the Unix mode layout, for example rwxr-xr-- is 256+128+64+32+8+4 = 492,
	/// octal 754.
	/// </summary>
	[System.Flags]
	public enum FilePermissions
	{
		None =			0,
		OthersExecute =	1,
		OthersWrite =	2,
		OthersRead =	4,
		GroupExecute =	8,
		GroupWrite =	16,
		GroupRead =		32,
		OwnerExecute =	64,
		OwnerWrite =	128,
		OwnerRead =		256,
		Sticky =		512,
		SetGid =		1024,
		SetUid =		(2048)
	}

	internal enum LogArea
	{
		Info,
		Command,
		Response
	}

	internal enum ShutdownReason
	{
		/// <summary>
		/// Numbering starts at 1, so the members run 1 to 12 and the default value 0 matches none
		/// of them.
		/// </summary>
		Disposing = 1,
		ControlConnectionClosed,
		SocketFailure,
		Error,
		Disconnect,
		AbortFailed,
		ErrorStartingData,
		BlockModeShutdown,
		DisposingData,
		PrematureResponse,
		UnexpectedResponse,
		ErrorResponse
	}

	internal enum ThreeState
	{
		No,
		Yes,
		Unknown
	}
}
