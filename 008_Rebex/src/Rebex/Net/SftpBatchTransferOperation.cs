namespace Rebex.Net;

/// <summary>Defines the type of operation.</summary>
/// <remarks>
/// <p>This enumeration is used by <see cref="P:Rebex.Net.SftpBatchTransferEventArgs.Operation" /> in the <see cref="E:Rebex.Net.Sftp.PutFilesProgress" /> and <see cref="E:Rebex.Net.Sftp.GetFilesProgress" /> events.</p>
/// <p>The application can cancel the transfer in the event receiver by setting <see cref="P:Rebex.Net.SftpBatchTransferEventArgs.Cancel" /> in the event arguments.</p>
/// </remarks>
public enum SftpBatchTransferOperation
{
	/// <summary>The hierarchy retrieval has started.</summary>
	HierarchyRetrievalStarted = 1,
	/// <summary>The hierarchy retrieval has finished successfully.</summary>
	HierarchyRetrieved,
	/// <summary>The hierarchy retrieval has failed.</summary>
	HierarchyRetrievalFailed,
	/// <summary>The file is about to be processed.</summary>
	FileProcessingStarted,
	/// <summary>The file is about to be transferred.</summary>
	FileTransferStarting,
	/// <summary>The file was processed in some way.</summary>
	FileTransferred,
	/// <summary>The file was skipped.</summary>
	FileSkipped,
	/// <summary>The file cannot be transferred.</summary>
	FileProcessingFailed,
	/// <summary>The directory is about to be processed.</summary>
	DirectoryProcessingStarted,
	/// <summary>The directory was processed in some way.</summary>
	DirectoryCreated,
	/// <summary>The directory was skipped.</summary>
	DirectorySkipped,
	/// <summary>The directory cannot be transferred.</summary>
	DirectoryProcessingFailed,
	/// <summary>The file was removed.</summary>
	FileDeleted = 14,
	/// <summary>The directory was removed.</summary>
	DirectoryDeleted,
	/// <summary>The directory retrieval has started.</summary>
	DirectoryRetrievalStarted,
	/// <summary>The directory was retrieved.</summary>
	DirectoryRetrieved,
	/// <summary>The directory retrieval was skipped.</summary>
	DirectoryRetrievalSkipped,
	/// <summary>The directory retrieval has failed.</summary>
	DirectoryRetrievalFailed
}
