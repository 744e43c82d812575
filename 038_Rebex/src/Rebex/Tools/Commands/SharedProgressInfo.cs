/*
 * Holds the mutable progress state of one transfer, with the current item, its paths, file and
 * byte counters and a user token. ProgressEventArgs, TransferStateEventArgs and
 * UploaderProgressEventArgs copy their values from it when they are constructed. The static
 * factories build a root-level, visible instance and pick the item from the transfer direction: a
 * local file item for uploads that have a path, and an in-memory ExternalProgressInfo in the other
 * cases. Clone gives a separate set of counters that can move on without changing the original.
 */
using System.IO;
using Rebex.IO;

namespace Rebex.Tools.Commands
{
	internal class SharedProgressInfo
	{
		private bool isRootLevel;
		private bool isVisible;
		private TransferAction transferAction;
		private ProgressInfo item;
		private string localPath;
		private string remotePath;
		private long fileLength;
		private long fileTransferredBytes;
		private int fileCount;
		private int fileIndex;
		private int directoryCount;
		private long totalBytes;
		private long skippedBytes;
		private long transferredBytes;
		private long fileOffset;
		private object userToken;

		public bool IsRootLevel
		{
			get { return isRootLevel; }
			private set { isRootLevel = value; }
		}

		public bool IsVisible
		{
			get { return isVisible; }
			private set { isVisible = value; }
		}

		public TransferAction TransferAction
		{
			get { return transferAction; }
			private set { transferAction = value; }
		}

		public ProgressInfo Item
		{
			get { return item; }
			private set { item = value; }
		}

		/// <summary>
		/// Uploads report the remote path. Every other action, including listing, deleting and the
		/// default action of CreateEmpty, reports the local path. The listing factories set the
		/// local path to null, so a listing has a null target path.
		/// </summary>
		public string TargetPath
		{
			get
			{
				if (TransferAction != TransferAction.Uploading)
					return LocalPath;
				return RemotePath;
			}
		}

		public string LocalPath
		{
			get { return localPath; }
			set { localPath = value; }
		}

		public string RemotePath
		{
			get { return remotePath; }
			set { remotePath = value; }
		}

		public long FileLength
		{
			get { return fileLength; }
			set { fileLength = value; }
		}

		public long FileTransferredBytes
		{
			get { return fileTransferredBytes; }
			set { fileTransferredBytes = value; }
		}

		public int FileCount
		{
			get { return fileCount; }
			set { fileCount = value; }
		}

		public int FileIndex
		{
			get { return fileIndex; }
			set { fileIndex = value; }
		}

		public int DirectoryCount
		{
			get { return directoryCount; }
			set { directoryCount = value; }
		}

		public long TotalBytes
		{
			get { return totalBytes; }
			set { totalBytes = value; }
		}

		public long SkippedBytes
		{
			get { return skippedBytes; }
			set { skippedBytes = value; }
		}

		public long TransferredBytes
		{
			get { return transferredBytes; }
			set { transferredBytes = value; }
		}

		public long FileOffset
		{
			get { return fileOffset; }
			set { fileOffset = value; }
		}

		public object UserToken
		{
			get { return userToken; }
			set { userToken = value; }
		}

		public bool IsUploading
		{
			get { return TransferAction == TransferAction.Uploading; }
		}

		public bool IsDownloading
		{
			get { return TransferAction == TransferAction.Downloading; }
		}

		public bool IsDeleting
		{
			get { return TransferAction == TransferAction.Deleting; }
		}

		public bool IsListing
		{
			get { return TransferAction == TransferAction.Listing; }
		}

		public SharedProgressInfo(TransferAction transferAction, bool isRootLevel, bool isVisible)
		{
			TransferAction = transferAction;
			IsRootLevel = isRootLevel;
			IsVisible = isVisible;
		}

		/// <summary>
		/// MemberwiseClone is shallow: counters and paths are copied, but the clone shares the same
		/// Item and UserToken objects with the original.
		/// </summary>
		public SharedProgressInfo Clone()
		{
			return (SharedProgressInfo)MemberwiseClone();
		}

		public void SetItem(ProgressInfo item, string remotePath, string localPath)
		{
			Item = item;
			RemotePath = remotePath;
			LocalPath = localPath;
		}

		public void SetVisible(bool isVisible)
		{
			IsVisible = isVisible;
		}

		/// <summary>
		/// FileCount starts at 1. An upload with no local path gets a nameless file item of length
		/// -1. An upload with a path gets a LocalProgressInfo built from that path. Any other
		/// action gets an external file item named from the remote path, also with length -1.
		/// </summary>
		public static SharedProgressInfo Create(TransferAction transferAction, string remotePath, string localPath, char[] invalidNameChars)
		{
			SharedProgressInfo info = new SharedProgressInfo(transferAction, true, true);
			info.FileCount = 1;
			if (transferAction == TransferAction.Uploading)
			{
				if (localPath == null)
					info.SetItem(ExternalProgressInfo.Create(null, null, -1L), remotePath, localPath);
				else
					info.SetItem(new LocalProgressInfo(localPath), remotePath, localPath);
			}
			else
			{
				info.SetItem(ExternalProgressInfo.Create(remotePath, GetFileName(remotePath, invalidNameChars), -1L), remotePath, localPath);
			}
			// FileLength is copied from the item once, so for external items it is -1 unless it is
			// copied again after the item's length changes.
			info.FileLength = info.Item.InternalFileLength;
			return info;
		}

		/// <summary>
		/// A null stream gives null instead of an info object.
		/// </summary>
		public static SharedProgressInfo Create(TransferAction transferAction, string remotePath, Stream stream, bool ignoreLength, char[] invalidNameChars)
		{
			if (stream == null)
				return null;

			string localPath = PathHelper.GetStreamPath(stream);
			SharedProgressInfo info = Create(transferAction, remotePath, localPath, invalidNameChars);
			if (transferAction == TransferAction.Uploading && localPath == null && !ignoreLength && stream.CanSeek)
			{
				((ExternalProgressInfo)info.Item).SetFileLength(stream.Length);
				info.FileLength = info.Item.InternalFileLength;
			}
			return info;
		}

		/// <summary>
		/// Unlike CreateListing, this sets FileCount to 1. Both create a directory item of length 0
		/// and give no local path.
		/// </summary>
		public static SharedProgressInfo CreateSingleListing(string path, char[] invalidNameChars)
		{
			SharedProgressInfo info = new SharedProgressInfo(TransferAction.Listing, true, true);
			info.SetItem(ExternalProgressInfo.Create(path, GetFileName(path, invalidNameChars)), path, null);
			info.FileCount = 1;
			return info;
		}

		public static SharedProgressInfo CreateListing(string path, char[] invalidNameChars)
		{
			SharedProgressInfo info = new SharedProgressInfo(TransferAction.Listing, true, true);
			info.SetItem(ExternalProgressInfo.Create(path, GetFileName(path, invalidNameChars)), path, null);
			return info;
		}

		/// <summary>
		/// The default TransferAction is used and no item is set, so Item stays null until SetItem
		/// is called.
		/// </summary>
		public static SharedProgressInfo CreateEmpty(bool hidden)
		{
			return new SharedProgressInfo(default(TransferAction), true, !hidden);
		}

		/// <summary>
		/// The name-character array is passed to FindFileNameStart as the set of separators. A
		/// negative result returns the whole path. Otherwise the name is taken from the character
		/// after that index, so an index of 3 in "dir/a.txt" gives "a.txt".
		/// </summary>
		private static string GetFileName(string path, char[] invalidNameChars)
		{
			if (path == null)
				return null;

			int nameStart = Formatter.FindFileNameStart(path, invalidNameChars);
			if (nameStart < 0)
				return path;

			return path.Substring(nameStart + 1);
		}
	}
}
