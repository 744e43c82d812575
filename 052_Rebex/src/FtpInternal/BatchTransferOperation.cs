/*
 * Internal steps of a batch transfer, numbered 1 to 12 in the same order as the public
 * FtpBatchTransferOperation.
 */
namespace FtpInternal
{
	enum BatchTransferOperation {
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
}
