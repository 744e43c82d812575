using System;
using System.ComponentModel;

namespace Rebex.Tools.Commands
{
	/// <summary>
	/// Provides arguments for the traversal progress event.
	/// </summary>
	public class UploaderProgressEventArgs : ProgressChangedEventArgs
	{
		/// <summary>
		/// Traversal state.
		/// </summary>
		public TraversalState State { get { return this.state; } }
		private TraversalState state;

		/// <summary>
		/// File information.
		/// </summary>
		public ProgressInfo Item { get { return this.progressInfo; } }
		private ProgressInfo progressInfo;

		/// <summary>
		/// Number of processed files.
		/// </summary>
		public int Index { get { return this.index; } }
		private int index;

		/// <summary>
		/// Total number of files.
		/// </summary>
		public int FileCount { get { return this.fileCount; } }
		private int fileCount;

		/// <summary>
		/// Number of directories.
		/// </summary>
		public int DirectoryCount { get { return this.directoryCount; } }
		private int directoryCount;

		/// <summary>
		/// Percent completion. This value indicates total completion of the operation.
		/// </summary>
		public double PercentComplete { get { return TransferHelper.GetPercentage(this.index, this.fileCount); } }

		/// <summary>
		/// The base class gets the integer-truncated percentage. PercentComplete recomputes a
		/// double from the same index and count; for example, index 1 of 3 gives 33 here.
		/// </summary>
		internal UploaderProgressEventArgs(TraversalState state, SharedProgressInfo info)
			: base((int)TransferHelper.GetPercentage(info.FileIndex, info.FileCount), info.UserToken)
		{
			this.state = state;
			this.progressInfo = info.Item;
			this.fileCount = info.FileCount;
			// Index is the traversal's current file index.
			this.index = info.FileIndex;
			this.directoryCount = info.DirectoryCount;
		}
	}
}
