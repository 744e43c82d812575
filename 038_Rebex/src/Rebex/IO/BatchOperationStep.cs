/*
 * Numbers the steps reported during a batch transfer, from retrieving the item hierarchy through
 * per-file and per-directory processing, deletion and data blocks, up to TransferCompleted at
 * twenty.
 */
namespace Rebex.IO
{
	internal enum BatchOperationStep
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
		DirectoryProcessingFailed = 12,
		FileDataBlockProcessed = 13,
		FileDeleted = 14,
		DirectoryDeleted = 15,
		DirectoryRetrievalStarted = 16,
		DirectoryRetrieved = 17,
		DirectoryRetrievalSkipped = 18,
		DirectoryRetrievalFailed = 19,
		TransferCompleted = 20,
	}
}
