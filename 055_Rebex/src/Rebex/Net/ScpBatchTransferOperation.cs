namespace Rebex.Net
{
	/// <summary>
	/// Represents an SCP batch file transfer status.
	/// </summary>
	public enum ScpBatchTransferOperation : int
	{
		/// <summary>
		/// Indicates that the transfer of a single file has been started.
		/// </summary>
		FileProcessingStarted = 4,
		/// <summary>
		/// Indicates that the transfer of a single file is about to commence.
		/// </summary>
		FileTransferStarting = 5,
		/// <summary>
		/// Indicates that the file has been successfully transferred.
		/// </summary>
		FileTransferred = 6,
		/// <summary>
		/// Indicates that the transfer of a directory has been started.
		/// </summary>
		DirectoryProcessingStarted = 9,
		/// <summary>
		/// Indicates that the directory has been successfully transferred.
		/// </summary>
		DirectoryCreated = 10,
	}
}
