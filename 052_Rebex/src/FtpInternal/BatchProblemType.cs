/*
 * Internal codes for problems found during a batch transfer, numbered 1 to 15; the first thirteen
 * use the same names and numbers as the public FtpBatchTransferProblemType.
 */
namespace FtpInternal
{
	enum BatchProblemType {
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
}
