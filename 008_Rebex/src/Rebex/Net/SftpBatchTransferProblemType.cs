namespace Rebex.Net;

/// <summary>
/// Defines the type of a problem that occured during the batch transfer.
/// </summary>
/// <remarks>
/// This enumeration is used by the <see cref="P:Rebex.Net.SftpBatchTransferProblemEventArgs.Problem" />  in the
/// <see cref="E:Rebex.Net.Sftp.PutFilesProblem" /> and <see cref="E:Rebex.Net.Sftp.GetFilesProblem" /> events.
/// </remarks>
public enum SftpBatchTransferProblemType
{
	/// <summary>
	/// The target file already exists.
	/// </summary>
	FileExists = 1,
	/// <summary>
	/// The link was detected.
	/// </summary>
	LinkDetected,
	/// <summary>
	/// The directory cycle was detected.
	/// </summary>
	InfiniteLoopDetected,
	/// <summary>
	/// The target directory could not be created.
	/// </summary>
	CannotCreateDirectory,
	/// <summary>
	/// The file could not be transferred.
	/// </summary>
	CannotTransferFile,
	/// <summary>
	/// The directory could not be listed (insufficient access rights, etc.).
	/// </summary>
	CannotReadFromDirectory,
	/// <summary>
	/// The file could not be found.
	/// </summary>
	CannotFindFile,
	/// <summary>
	/// The file name exceeds the file name limits of the target file system.
	/// </summary>
	FileNameIsInvalidOnTargetFileSystem,
	/// <summary>
	/// The directory name exceeds the file name limits of the target file system.
	/// </summary>
	DirectoryNameIsInvalidOnTargetFileSystem,
	/// <summary>
	/// The directory could not be found.
	/// </summary>
	CannotFindDirectory,
	/// <summary>
	/// The link could not be found.
	/// </summary>
	CannotFindLink,
	/// <summary>
	/// Unable to resolve file name of the symbolic link.
	/// </summary>
	CannotResolveLink,
	/// <summary>
	/// The remote item was neither file nor directory.
	/// </summary>
	NotFileOrDirectory,
	/// <summary>
	/// The operation wasn't completed.
	/// </summary>
	OperationCanceled,
	/// <summary>
	/// The file couldn't be removed.
	/// </summary>
	CannotDeleteFile = 16,
	/// <summary>
	/// The directory couldn't be removed.
	/// </summary>
	CannotDeleteDirectory
}
