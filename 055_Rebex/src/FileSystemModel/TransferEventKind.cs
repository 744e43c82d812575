using Rebex.Net;

namespace FileSystemModel
{
	/// <summary>
	/// Starts at 1 so that zero is not a valid event; each member after the first takes the next
	/// number, so only append new kinds to keep stored or compared values stable.
	/// </summary>
	internal enum TransferEventKind
	{
		/// <summary>
		/// Signals that the hierarchy retrieval has started.
		/// </summary>
		HierarchyRetrievalStarted = 1,

		/// <summary>
		/// Signals that the hierarchy has been retrieved.
		/// </summary>
		HierarchyRetrieved,

		/// <summary>
		/// Signals that the hierarchy retrieval has failed.
		/// </summary>
		HierarchyRetrievalFailed,

		/// <summary>
		/// Signals that the processing of a file has started.
		/// </summary>
		FileProcessingStarted,

		/// <summary>
		/// Signals that the transfer of a file is starting.
		/// </summary>
		FileTransferStarting,

		/// <summary>
		/// Signals that a file has been transferred.
		/// </summary>
		FileTransferred,

		/// <summary>
		/// Signals that a file has been skipped.
		/// </summary>
		FileSkipped,

		/// <summary>
		/// Signals that the processing of a file has failed.
		/// </summary>
		FileProcessingFailed,

		/// <summary>
		/// Signals that the processing of a directory has started.
		/// </summary>
		DirectoryProcessingStarted,

		/// <summary>
		/// Signals that a directory has been created.
		/// </summary>
		DirectoryCreated,

		/// <summary>
		/// Signals that a directory has been skipped.
		/// </summary>
		DirectorySkipped,

		/// <summary>
		/// Signals that the processing of a directory has failed.
		/// </summary>
		DirectoryProcessingFailed
	}
}
