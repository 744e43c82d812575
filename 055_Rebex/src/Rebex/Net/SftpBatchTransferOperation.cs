namespace Rebex.Net
{
	/// <summary>
	/// Represents an SFTP batch file transfer status.
	/// </summary>
	public enum SftpBatchTransferOperation : int
	{
		/// <summary>
		/// Indicates that the retrieval of an items' hierarchy has been started.
		/// </summary>
		HierarchyRetrievalStarted	= 1,
		/// <summary>
		/// Indicates that the retrieval of an items' hierarchy has been completed successfully.
		/// </summary>
		HierarchyRetrieved			= 2,
		/// <summary>
		/// Indicates that the retrieval of an items' hierarchy has failed.
		/// </summary>
		HierarchyRetrievalFailed	= 3,
		/// <summary>
		/// Indicates that the transfer of a single file has been started.
		/// </summary>
		FileProcessingStarted		= 4,
		/// <summary>
		/// Indicates that the transfer of a single file is about to commence.
		/// </summary>
		FileTransferStarting		= 5,
		/// <summary>
		/// Indicates that the file has been successfully transferred.
		/// </summary>
		FileTransferred				= 6,
		/// <summary>
		/// Indicates that the file has been skipped.
		/// </summary>
		FileSkipped					= 7,
		/// <summary>
		/// Indicates that the transfer of a single file has failed.
		/// </summary>
		FileProcessingFailed		= 8,
		/// <summary>
		/// Indicates that the transfer of a directory has been started.
		/// </summary>
		DirectoryProcessingStarted	= 9,
		/// <summary>
		/// Indicates that the directory has been successfully transferred.
		/// </summary>
		DirectoryCreated			= 10,
		/// <summary>
		/// Indicates that the directory has been skipped.
		/// </summary>
		DirectorySkipped			= 11,
		/// <summary>
		/// Indicates that the transfer of a directory has failed.
		/// </summary>
		DirectoryProcessingFailed	= 12,
	}
}
