/*
 * ExternalProgressInfo describes an item that is not read from the local file system: its name,
 * full name and length are held in memory, it has no timestamps and it is never a symlink.
 * TransferStateEventArgs copies the action, item, file count, total bytes and user token out of a
 * SharedProgressInfo when it is constructed.
 */
using System;
using Rebex.IO;

namespace Rebex.Tools.Commands
{
	internal class ExternalProgressInfo : ProgressInfo
	{
		private string fullName;
		private string name;
		private long length;
		private bool isFile;

		private ExternalProgressInfo(bool isFile, string fullName, string name, long length)
		{
			this.fullName = fullName;
			this.name = name;
			this.length = length;
			this.isFile = isFile;
		}

		/// <summary>
		/// The three-argument overload always creates a file item with the given length. The
		/// two-argument overload below always creates a directory item of length 0.
		/// </summary>
		public static ExternalProgressInfo Create(string fullName, string name, long length)
		{
			return new ExternalProgressInfo(true, fullName, name, length);
		}

		public static ExternalProgressInfo Create(string fullName, string name)
		{
			return new ExternalProgressInfo(false, fullName, name, 0L);
		}

		/// <summary>
		/// Lets a length that becomes known later, such as that of a seekable upload stream,
		/// replace the -1 set at creation.
		/// </summary>
		public void SetFileLength(long value)
		{
			length = value;
		}

		public override string InternalFileName => name;
		public override string InternalFullName => fullName;
		public override long InternalFileLength => length;
		protected override DateTime? GetCreationTime() => null;
		protected override DateTime? GetLastWriteTime() => null;
		protected override DateTime? GetLastAccessTime() => null;
		/// <summary>
		/// IsDirectory is always the opposite of IsFile.
		/// </summary>
		public override bool IsFile => isFile;
		public override bool IsDirectory => !isFile;
		public override bool IsSymlink => false;
	}

	/// <summary>
	/// Transfer state event arguments
	/// </summary>
	public class TransferStateEventArgs : EventArgs
	{
		/// <summary>
		/// Transfer action
		/// </summary>
		public TransferAction TransferAction { get { return this.transferAction; } }
		private TransferAction transferAction;

		/// <summary>
		/// Transfer state.
		/// </summary>
		public TransferState State { get { return this.state; } }
		private TransferState state;

		/// <summary>
		/// File transfer progress information.
		/// </summary>
		public ProgressInfo Item { get { return this.info; } }
		private ProgressInfo info;

		/// <summary>
		/// Total number of files.
		/// </summary>
		public int FileCount { get { return this.fileCount; } }
		private int fileCount;

		/// <summary>
		/// Total number of bytes.
		/// </summary>
		public long TotalBytes { get { return this.totalBytes; } }
		private long totalBytes;

		/// <summary>
		/// Gets the custom data to be added to the event.
		/// </summary>
		public object UserToken { get { return this.userState; } }
		private object userState;

		/// <summary>
		/// The counters are copied when the object is built, so later updates to the shared info do
		/// not appear here. Item still refers to the same ProgressInfo object.
		/// </summary>
		internal TransferStateEventArgs(TransferState state, SharedProgressInfo info)
		{
			this.transferAction = info.TransferAction;
			this.state = state;
			this.info = info.Item;
			this.fileCount = info.FileCount;
			this.totalBytes = info.TotalBytes;
			this.userState = info.UserToken;
		}
	}
}
