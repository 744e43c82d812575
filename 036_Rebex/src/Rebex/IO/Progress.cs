using System;
namespace Rebex.IO
{
	/// <summary>
	/// Specifies the status of file system hierarchy traversal.
	/// </summary>
	internal enum Progress
	{
		/// <summary>
		/// Retrieval of the file system hierarchy is started.
		/// </summary>
		HierarchyRetrievalStarted = 1,

		/// <summary>
		/// File system hierarchy has been retrieved.
		/// </summary>
		HierarchyRetrieved = 2,

		/// <summary>
		/// Retrieval of the file system hierarchy failed.
		/// </summary>
		HierarchyRetrievalFailed = 3,

		/// <summary>
		/// Processing of a file is started.
		/// </summary>
		FileProcessingStarted = 4,

		/// <summary>
		/// File is to be transferred.
		/// </summary>
		FileTransferStarting = 5,

		/// <summary>
		/// File has been transferred.
		/// </summary>
		FileTransferred = 6,

		/// <summary>
		/// File processing has been skipped.
		/// </summary>
		FileSkipped = 7,

		/// <summary>
		/// Processing of a file failed.
		/// </summary>
		FileProcessingFailed = 8,

		/// <summary>
		/// Processing of a directory is started.
		/// </summary>
		DirectoryProcessingStarted = 9,

		/// <summary>
		/// Directory has been created.
		/// </summary>
		DirectoryCreated = 10,

		/// <summary>
		/// Directory processing has been skipped.
		/// </summary>
		DirectorySkipped = 11,

		/// <summary>
		/// Processing of a directory failed.
		/// </summary>
		DirectoryProcessingFailed = 12
	}
}
