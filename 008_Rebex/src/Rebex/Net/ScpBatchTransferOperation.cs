namespace Rebex.Net;

/// <summary>Defines the type of operation.</summary>
/// <remarks>
/// <p>This enumeration is used by <see cref="P:Rebex.Net.ScpBatchTransferEventArgs.Operation" /> in the <see cref="E:Rebex.Net.Scp.PutFilesProgress" /> and <see cref="E:Rebex.Net.Scp.GetFilesProgress" /> events.</p>
/// <p>The application can cancel the transfer in the event receiver by setting <see cref="P:Rebex.Net.ScpBatchTransferEventArgs.Cancel" /> in the event arguments.</p>
/// </remarks>
public enum ScpBatchTransferOperation
{
	/// <summary>The file is about to be processed.</summary>
	FileProcessingStarted = 4,
	/// <summary>The file is about to be transferred.</summary>
	FileTransferStarting,
	/// <summary>The file was processed in some way.</summary>
	FileTransferred,
	/// <summary>The directory is about to be processed.</summary>
	DirectoryProcessingStarted = 9,
	/// <summary>The directory was processed in some way.</summary>
	DirectoryCreated = 10
}
