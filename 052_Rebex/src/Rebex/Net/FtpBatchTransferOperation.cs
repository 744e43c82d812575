namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe current step in batch transfer session.
	/// </summary>
	public enum FtpBatchTransferOperation
	{
		/// <summary>
		/// Batch transfer is getting file list.
		/// </summary>
		HierarchyRetrievalStarted = 1,
		/// <summary>
		/// Values continue from 1 in order and must stay aligned with the internal
		/// BatchTransferOperation numbers 1 to 12.
		/// </summary>
		HierarchyRetrieved,
		HierarchyRetrievalFailed,

		FileProcessingStarted,
		FileTransferStarting,
		FileTransferred,
		FileSkipped,
		FileProcessingFailed,

		DirectoryProcessingStarted,
		DirectoryCreated,
		DirectorySkipped,
		DirectoryProcessingFailed
	}
}
