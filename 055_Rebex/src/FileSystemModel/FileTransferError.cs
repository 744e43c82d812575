/*
 * Enumerates the kinds of transfer failure, numbered from 1, so zero matches no member.
 */
using Rebex.Net;

namespace FileSystemModel
{
	internal enum FileTransferError
	{
		FileExists = 1,
		/// <summary>
		/// Later members count up one by one: LinkDetected is 2 and NotFileOrDirectory is 13.
		/// </summary>
		LinkDetected,
		InfiniteLoopDetected,
		CannotCreateDirectory,
		CannotTransferFile,
		CannotReadFromDirectory,
		CannotFindFile,
		FileNameIsInvalidOnTargetFileSystem,
		DirectoryNameIsInvalidOnTargetFileSystem,
		CannotFindDirectory,
		CannotFindLink,
		CannotResolveLink,
		NotFileOrDirectory
	}
}
