using System.ComponentModel;
using Rebex.IO;

namespace Rebex.Tools.Commands
{
	/// <summary>
	/// Provides arguments for the transfer progress event.
	/// </summary>
	public class ProgressEventArgs : ProgressChangedEventArgs
	{
		/// <summary>
		/// Gets type of the transfer action for which the event was raised.
		/// </summary>
		public TransferAction TransferAction { get { return this.transferAction; } }
		private TransferAction transferAction;

		/// <summary>
		/// Gets the progress status for the transfer operation.
		/// </summary>
		public TransferStatus TransferStatus { get { return this.transferStatus; } }
		private TransferStatus transferStatus;

		/// <summary>
		/// Gets the item being transferred.
		/// </summary>
		public ProgressInfo Item { get { return this.item; } }
		private ProgressInfo item;

		/// <summary>
		/// Gets the target path of the file being transferred.
		/// </summary>
		public string Path { get { return this.path; } }
		private string path;

		/// <summary>
		/// Gets the length of the current file.
		/// </summary>
		public long FileLength { get { return this.fileLength; } }
		private long fileLength;

		/// <summary>
		/// Gets the number of bytes of the current file transferred.
		/// </summary>
		public long FileByteCount { get { return this.fileByteCount; } }
		private long fileByteCount;

		/// <summary>
		/// Gets the total number of files.
		/// </summary>
		public int FileCount { get { return this.fileCount; } }
		private int fileCount;

		/// <summary>
		/// Gets the index of the current file.
		/// </summary>
		public int FileIndex { get { return this.fileIndex; } }
		private int fileIndex;

		/// <summary>
		/// Gets the number of processed files.
		/// </summary>
		public int ProcessedFileCount { get { return this.processedFileCount; } }
		private int processedFileCount;

		/// <summary>
		/// Gets the cumulative total number of bytes to transfer.
		/// </summary>
		public long TotalBytes { get { return this.totalBytes; } }
		private long totalBytes;

		/// <summary>
		/// Gets the number of skipped bytes.
		/// </summary>
		public long SkippedBytes { get { return this.skippedBytes; } }
		private long skippedBytes;

		/// <summary>
		/// Gets the current speed of the data-transfer operation.
		/// </summary>
		public long BytesPerSecond { get { return this.bytesPerSecond; } }
		private int bytesPerSecond;

		/// <summary>
		/// Gets the offset within the current file.
		/// </summary>
		public long FileOffset { get { return this.fileOffset; } }
		private long fileOffset;

		/// <summary>
		/// Gets the percent complete of the whole transfer.
		/// </summary>
		public double PercentComplete { get { return this.percentComplete; } }
		private double percentComplete;

		/// <summary>
		/// Gets the percent complete of the current file.
		/// </summary>
		public double FilePercentComplete { get { return TransferHelper.GetPercentage(this.fileByteCount, this.fileLength); } }

		/// <summary>
		/// Whole-transfer progress counts bytes done for earlier items plus currentBytes of this
		/// one, against TotalBytes. For example, 600 done, 150 current and 1000 total give (600 +
		/// 150) of 1000.
		/// </summary>
		internal ProgressEventArgs(TransferStatus transferStatus, SharedProgressInfo info, long currentBytes, int bytesPerSecond)
			: this(transferStatus, info, TransferHelper.GetPercentage(info.TransferredBytes + currentBytes, info.TotalBytes), bytesPerSecond)
		{
		}

		/// <summary>
		/// The base class receives the percentage cast to int, which truncates, so 99.9 becomes 99.
		/// PercentComplete keeps the double.
		/// </summary>
		private ProgressEventArgs(TransferStatus transferStatus, SharedProgressInfo info, double percentComplete, int bytesPerSecond)
			: base((int)percentComplete, info.UserToken)
		{
			this.transferAction = info.TransferAction;
			this.transferStatus = transferStatus;
			this.item = info.Item;
			// TargetPath is the remote path when uploading and the local path for every other
			// action.
			this.path = info.TargetPath;
			this.fileLength = info.FileLength;
			// FilePercentComplete is computed on each read from these two values, not stored.
			this.fileByteCount = info.FileTransferredBytes;
			this.fileCount = info.FileCount;
			this.fileIndex = info.FileIndex;
			this.processedFileCount = info.FileIndex;
			this.totalBytes = info.TotalBytes;
			this.skippedBytes = info.SkippedBytes;
			this.bytesPerSecond = bytesPerSecond;
			this.fileOffset = info.FileOffset;
			this.percentComplete = percentComplete;
		}
	}
}
