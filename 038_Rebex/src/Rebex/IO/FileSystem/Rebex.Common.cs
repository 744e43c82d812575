using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Provides access to objects on the local file system. 
	/// </summary>
	public class LocalItem : FileSystemItem
	{

		bool exists;
		long len;
		DateTime? lastModified;
		DateTime? lastAccessed;
		DateTime? created;
		FileAttributes attributes;
		bool isMounted, isDirectory;
		bool isReparse;
		bool reparsePointCached;
		string name;
		string originalPath;
		string localPath;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalItem"/> class that represents a path in the local file system.
		/// </summary>
		/// <param name="path">Path in the local file system.</param>
		/// <exception cref="ArgumentNullException">The <b>path</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><b>path</b> is empty.</exception>
		/// <exception cref="PathTooLongException">The <i>path</i> is too long.</exception>
		public LocalItem(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path", "Path cannot be null.");
			}
			else if (path.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "path");
			}

			char? addedChar = null;
			// Trailing separators are removed before FileInfo sees the path and then put back onto
			// Path and FullPath, so "dir\" stays "dir\". A trail after a colon is kept as it is,
			// because "C:\" reduced to "C:" would mean the current directory on that drive, not
			// its root.
			string pathWithoutTrail = path.TrimEnd(PathTool.DirectorySeparators);
			// The length check skips a path made only of separators, such as "/" or "\\": trimming
			// would leave nothing, so such a path is passed on unchanged.
			if (pathWithoutTrail.Length > 0 && pathWithoutTrail.Length < path.Length &&
				pathWithoutTrail[pathWithoutTrail.Length - 1] != PathTool.Colon)
			{
				addedChar = PathTool.DirectorySeparator;
				path = pathWithoutTrail;
			}

			FileSystemInfo fsi;
			try
			{
				fsi = new FileInfo(path);
			}
			catch (NotSupportedException)
			{
				// path contains colons - NTFS named data streams
				PopulateAsMissingNamedStreamItem(path);
				return;
			}

			if (!fsi.Exists)
			{
				fsi = new DirectoryInfo(path);
			}

			Populate(fsi, path, addedChar);
		}

		LocalItem(FileSystemInfo fileSystemInfo, string path)
		{
			Populate(fileSystemInfo, path, null);
		}

		void PopulateAsMissingNamedStreamItem(string path)
		{
			exists = false;

			// Both kinds of separator are searched because the path comes straight from the
			// caller. When there is no separator, idx is -1 and the whole path becomes the name.
			int idx = path.LastIndexOfAny(new[] { '\\', '/' });
			name = path.Substring(idx + 1);
			originalPath = path;

			string cd = System.IO.Path.DirectorySeparatorChar.ToString();
			string curDir = "";
			curDir = Directory.GetCurrentDirectory();
			// The path is appended to the current directory as given, with no rooting check, so
			// FullPath here is only an approximation of where the item would be.
			this.localPath = curDir + cd + path;
			// just to be sure
			this.localPath = this.localPath.Replace("\\\\", cd).Replace("\\/", cd).Replace("/\\", cd);
		}

		void Populate(FileSystemInfo fileSystemInfo, string path, char? addedChar)
		{
			FileInfo fi = fileSystemInfo as FileInfo;

			this.name = fileSystemInfo.Name;
			// Adding a null char? to a string adds nothing, so a path that had no trailing
			// separator is stored unchanged.
			this.originalPath = path + addedChar;
			this.localPath = fileSystemInfo.FullName + addedChar;
			this.exists = fileSystemInfo.Exists;

			// A trailing separator on something that resolved to a file is treated as not
			// existing. The path still keeps the separator that was put back.
			if (addedChar != null && fi != null)
			{
				// ending this way is probably legal only for directories, but Path.Combine does not forbid this
				// and drive colon (in situation like C:foo\bar) can cause this situation too
				exists = false;
			}

			// Length, flags and timestamps are filled only for an existing item. Their getters
			// call ThrowIfNotExists, so a caller can never read the default values left for a
			// missing item.
			if (exists)
			{
				if (fi != null)
				{
					// isMounted is the field behind IsFile; it is true exactly when the item
					// resolved through FileInfo.
					this.isMounted = true;
					this.isDirectory = false;
					this.len = fi.Length;
				}
				else
				{
					this.isMounted = false;
					this.isDirectory = true;
					this.len = 0;
				}

				// This records only whether the item itself is a link. Whether its target is still
				// there is checked lazily by RefreshReparsePointFlag.
				this.isReparse = ((fileSystemInfo.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint);

				this.lastModified = fileSystemInfo.LastWriteTime;
				this.lastAccessed = fileSystemInfo.LastAccessTime;
				this.created = fileSystemInfo.CreationTime;
				this.attributes = fileSystemInfo.Attributes;
			}
		}

		void ThrowIfNotExists()
		{
			if (!exists)
			{
				throw new InvalidOperationException("Local item doesn't exist.");
			}
		}

		/// <summary>
		/// This runs at most once per instance: after the first call reparsePointCached stops
		/// further disk checks, so a target that changes later is not seen.
		/// </summary>
		void RefreshReparsePointFlag()
		{
			// a symbolic link may point to a missing target; check that the target still exists
			if (isReparse && !reparsePointCached)
			{
				// When links cannot be resolved, the flag is still marked as cached, and the file
				// and directory flags keep the values taken from the link itself.
				if (PathTool.CanResolveLinks && !PathTool.IsRestricted)
				{
					try
					{
						string linkTarget = LinkTool.GetTarget(localPath);
						// GetTarget may return a path relative to the link, so it is resolved
						// against the folder holding the link; an absolute target is kept as it is.
						linkTarget = System.IO.Path.Combine(
							System.IO.Path.GetDirectoryName(
								localPath.TrimEnd(PathTool.DirectorySeparators)),
							linkTarget);
						if (isMounted && !File.Exists(linkTarget))
							isMounted = false;

						if (isDirectory && !Directory.Exists(linkTarget))
							isDirectory = false;
					}
					catch
					{
						// Any failure to read the target makes the item count as neither a file
						// nor a directory. It still exists and stays a reparse point.
						isMounted = false;
						isDirectory = false;
					}
				}
				reparsePointCached = true;
			}
		}

		/// <summary>
		/// Indicates whether item exists.
		/// </summary>
		/// <value><b>true</b> if item exists, otherwise <b>false</b>.</value>
		public bool Exists
		{
			get
			{
				return exists;
			}
		}

		/// <summary>
		/// Provides size of the item.
		/// </summary>
		/// <value>
		/// The value of this property varies in dependence on object that the <see cref="LocalItem" /> instance
		/// represents.
		/// If the <see cref="LocalItem" /> represents an existing file, this property is equal to file length 
		/// given by <see cref="System.IO.FileInfo" /> class.
		/// If the <see cref="LocalItem" /> represents an existing directory, this property is equal to 
		/// <i>0</i>.
		/// If the <see cref="LocalItem" /> represents non-existing item, the property throws 
		/// an <see cref="InvalidOperationException" />.
		/// </value>
		public override long Length
		{
			get
			{
				ThrowIfNotExists();
				return len;
			}
		}

		/// <summary>
		/// Provides value of the <i>last write</i> timestamp.
		/// For existing objects the timestamp can be changed using the <see cref="SetLastWriteTime"/> method.
		/// </summary>
		protected override DateTime? GetLastWriteTimePrivate()
		{
			ThrowIfNotExists();
			return lastModified;
		}

		/// <summary>
		/// Set the value of the <i>last write</i> timestamp for an existing file or folder.
		/// </summary>
		/// <param name="value">
		/// New value of the <i>last write</i> timestamp for an existing file or folder.
		/// </param>
		public void SetLastWriteTime(DateTime value)
		{
			ThrowIfNotExists();
			// File.SetLastWriteTime is used for both files and directories. The cached value is
			// updated only after the call succeeds, so a failing call leaves the old value in
			// place.
			File.SetLastWriteTime(localPath, value);
			lastModified = value;
		}

		/// <summary>
		/// Provides value of the <i>last access</i> timestamp. 
		/// For existing objects the timestamp can be changed using the <see cref="SetLastAccessTime"/> method.
		/// </summary>
		protected override DateTime? GetLastAccessTimeCorePrivate()
		{
			ThrowIfNotExists();
			return lastAccessed;
		}

		/// <summary>
		/// Set the value of the <i>last access</i> timestamp for an existing file or folder.
		/// </summary>
		/// <param name="value">
		/// New value of the <i>last access</i> timestamp for an existing file or folder.
		/// </param>
		public void SetLastAccessTime(DateTime value)
		{
			ThrowIfNotExists();
			File.SetLastAccessTime(localPath, value);
			lastAccessed = value;
		}

		/// <summary>
		/// Provides value of the <i>created</i> timestamp.
		/// </summary>
		protected override DateTime? GetCreationTimePrivate()
		{
			ThrowIfNotExists();
			return created;
		}

		/// <summary>
		/// Set the value of the <i>created</i> timestamp for an existing file or folder.
		/// </summary>
		/// <param name="value">
		/// New value of the <i>created</i> timestamp for an existing file or folder.
		/// </param>
		public void SetCreationTime(DateTime value)
		{
			ThrowIfNotExists();
			File.SetCreationTime(localPath, value);
			created = value;
		}

		/// <summary>
		/// Indicates whether the item exists and represents a file.
		/// </summary>
		/// <value><b>true</b> if the item exists and represents a file, otherwise <b>false</b>.</value>
		public override bool IsFile
		{
			get
			{
				ThrowIfNotExists();

				// The link target is checked before answering, so a link whose target is gone
				// reports false here even though Exists is true.
				RefreshReparsePointFlag();

				return this.isMounted;
			}
		}

		/// <summary>
		/// Indicates whether the item exists and represents a directory.
		/// </summary>
		/// <value><b>true</b> if the item exists and represents a directory, otherwise <b>false</b>.</value>
		public override bool IsDirectory
		{
			get
			{
				ThrowIfNotExists();

				RefreshReparsePointFlag();

				return this.isDirectory;
			}
		}

		/// <summary>
		/// Indicates whether the item exists and represents a reparse point.
		/// </summary>
		/// <value><b>true</b> if the item exists and represents a reparse point, otherwise <b>false</b>.</value>
		public override bool IsReparsePoint
		{
			get
			{
				ThrowIfNotExists();

				return this.isReparse;
			}
		}

		/// <summary>
		/// Provides name of the name item without path.
		/// </summary>
		public override string Name
		{
			get { return this.name; }
		}
		/// <summary>
		/// Provides path to item as it was passed to constructor of LocalItem.
		/// </summary>
		public override string Path
		{
			get { return this.originalPath; }
		}

		internal void SetOriginalPath(string path)
		{
			this.originalPath = path;
		}

		/// <summary>
		/// Provides path to item in local file system.
		/// </summary>
		public string FullPath
		{
			get { return localPath; }
		}

		/// <summary>
		/// Provides string representation of instance.
		/// </summary>
		/// <returns>
		/// The path to item.
		/// </returns>
		public override string ToString()
		{
			return localPath;
		}

		/// <summary>
		/// Deletes item.
		/// </summary>
		/// <exception cref="InvalidOperationException">The item doesn't exist.</exception>
		public void Delete()
		{
			ThrowIfNotExists();

			// The choice between File.Delete and Directory.Delete uses the raw isMounted flag
			// without refreshing it first. Directory.Delete is non-recursive, so it fails on a
			// non-empty directory. The cached exists flag is not cleared after deleting.
			if (isMounted)
			{
				File.Delete(localPath);
			}
			else
			{
				Directory.Delete(localPath);
			}
		}

		/// <summary>
		/// Provides file attributes.
		/// </summary>
		public FileAttributes Attributes
		{
			get { return attributes; }
		}

		/// <summary>
		/// Gets collection of items directly contained by this directory. 
		/// Only items that represent existing files will be returned.
		/// </summary>
		/// <returns>Collection of local items.</returns>
		/// <exception cref="InvalidOperationException">The item doesn't exist.</exception>
		/// <exception cref="InvalidOperationException">The item doesn't represent a directory.</exception>
		public LocalItem[] GetFiles()
		{
			ThrowIfNotExists();
			// IsDirectory refreshes the link state, so a link to a directory that no longer exists
			// is rejected here.
			if (!IsDirectory)
			{
				throw Foundation.CreateInvalidOperationException("The item is not a directory: '{0}'.", FullPath);
			}

			DirectoryInfo di = new DirectoryInfo(localPath);
			FileInfo[] fis = di.GetFiles();

			var items = ListFactory.Create<LocalItem>(8);

			foreach (FileInfo fi in fis)
			{
				// Each child's Path is built from this item's original path, not its full path, so
				// a relative parent gives relative children.
				LocalItem item = new LocalItem(fi, System.IO.Path.Combine(originalPath, fi.Name));
				// Children that are links to missing targets are dropped, because IsFile is false
				// for them.
				if (item.Exists && item.IsFile)
				{
					items.Add(item);
				}
			}

			return items.ToArray();
		}

		/// <summary>
		/// Gets collection of items directly contained by this directory.
		/// Only items that represent existing directories will be returned.
		/// </summary>
		/// <returns>Collection of local items.</returns>
		/// <exception cref="InvalidOperationException">The item doesn't exist.</exception>
		/// <exception cref="InvalidOperationException">The item doesn't represent a directory.</exception>
		public LocalItem[] GetDirectories()
		{
			ThrowIfNotExists();
			if (!IsDirectory)
			{
				throw Foundation.CreateInvalidOperationException("The item is not a directory: '{0}'.", FullPath);
			}

			DirectoryInfo di = new DirectoryInfo(localPath);
			DirectoryInfo[] dis = di.GetDirectories();

			var items = ListFactory.Create<LocalItem>(8);

			foreach (DirectoryInfo d in dis)
			{
				LocalItem item = new LocalItem(d, System.IO.Path.Combine(originalPath, d.Name));
				// Directory links whose target is missing are dropped here in the same way.
				if (item.Exists && item.IsDirectory)
				{
					items.Add(item);
				}
			}

			return items.ToArray();
		}

		/// <summary>
		/// Gets the size of the file by reading its content.
		/// </summary>
		public long GetFileSize()
		{
			ThrowIfNotExists();

			// GetFileSize counts bytes by reading the whole stream, so it can differ from the
			// cached Length if the file changed after this item was created.
			if (!IsFile)
			{
				throw Foundation.CreateException("The item is not a file: '{0}'.", FullPath);
			}

			TransferMeter meter = new TransferMeter();
			using (Stream stream = Foundation.OpenFileForInput(localPath))
			{
				meter.Report(stream);
			}
			return meter.TotalBytes;
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified data.
		/// </summary>
		public static Task<Checksum> ComputeChecksumAsync(Stream stream, ChecksumAlgorithm algorithm)
		{
			return ComputeChecksumAsync(stream, algorithm, 0, CancellationToken.None);
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified file.
		/// </summary>
		public static Task<Checksum> ComputeChecksumAsync(string path, ChecksumAlgorithm algorithm)
		{
			return ComputeChecksumAsync(path, algorithm, 0, -1, CancellationToken.None);
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified stream using given algorithm.
		/// </summary>
		/// <param name="stream">The stream to compute the checksum from.</param>
		/// <param name="algorithm">
		/// Hash algorithm used to compute the checksum.
		/// We don't recommend to use SHA-1 for security-sensitive applications due to collision attacks vulnerability.
		/// </param>
		/// <param name="length">
		/// The length in bytes of the portion of the stream to hash.
		/// If zero or negative, all remaining data in the stream are processed.
		/// </param>
		/// <param name="cancellationToken">
		/// Cancellation token that can be used to cancel the operation.
		/// </param>
		/// <returns>The checksum of the specified data.</returns>
		public static async Task<Checksum> ComputeChecksumAsync(
			Stream stream, ChecksumAlgorithm algorithm, long length, CancellationToken cancellationToken)
		{
			Checker.Algorithm(algorithm, "algorithm");

			cancellationToken.ThrowIfCancellationRequested();

			using (var hash = new HashComputer((HashingAlgorithmId)algorithm, true))
			using (HashingWriter hs = hash.WriteContext())
			{
				// A length of zero or less becomes -1. Cast to ulong this is ulong.MaxValue, so
				// the loop effectively has no limit and runs to the end of the stream.
				long toRead = length <= 0 ? -1 : length;
				var buffer = new byte[64 * 1024];
				ulong left = (ulong)toRead;
				ulong totalRead = 0;
				while (true)
				{
					// Each read asks for at most 64 KiB. For example, a length of 100000 reads
					// 65536 bytes and then 34464.
					int toReadCurrent = (int)Math.Min(left, (ulong)buffer.Length);

					// The loop ends only when a read returns 0. With a set length, once left
					// reaches 0 the next request is for 0 bytes, which returns 0 and ends the
					// loop. No byte past the requested length is hashed, and a stream that is
					// shorter than the length ends the loop early without an error.
					int read = await stream.ReadAsync(buffer, 0, toReadCurrent, cancellationToken).ConfigureAwait(false);

					// if all requested data has been read
					if (read == 0)
					{
						// the empty file has zero checksum, file that not ended has some checksum
						byte[] checksumBytes = totalRead > 0 ? hs.GetChecksums() : ArrayTool.EmptyBytes;
						return new Checksum(algorithm, checksumBytes);
					}

					hs.Write(buffer, 0, read);

					// This cannot underflow: read is never larger than toReadCurrent, and
					// toReadCurrent is never larger than left.
					left -= (ulong)read;
					totalRead += (ulong)read;
				}
			}
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified file using given algorithm.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		/// <param name="algorithm">Hash algorithm used to compute the checksum.</param>
		/// <param name="offset">The offset in the file where the hash computation shall start.</param>
		/// <param name="length">
		/// The length in bytes of the portion of the file to hash.
		/// If zero or negative, all remaining data are processed.
		/// </param>
		/// <param name="cancellationToken">Cancellation token that can be used to cancel the operation.</param>
		/// <returns>The checksum of the specified file.</returns>
		public static async Task<Checksum> ComputeChecksumAsync(
			string path, ChecksumAlgorithm algorithm, long offset, long length, CancellationToken cancellationToken)
		{
			Checker.Algorithm(algorithm, "algorithm");

			cancellationToken.ThrowIfCancellationRequested();

			// The file is opened with useAsync true so that ReadAsync uses overlapped I/O.
			// FileShare.Read lets other readers open the file at the same time, but not writers.
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
			{
				// An offset of zero or less leaves the stream at position 0. Seeking past the end
				// is allowed and gives the empty checksum.
				if (offset > 0)
				{
					stream.Seek(offset, SeekOrigin.Begin);
				}

				return await ComputeChecksumAsync(stream, algorithm, length, cancellationToken).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified item using given algorithm.
		/// </summary>
		public static Checksum ComputeChecksum(string path, ChecksumAlgorithm algorithm)
		{
			return ComputeChecksum(path, algorithm, 0, 0);
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified item using given algorithm.
		/// </summary>
		public static Checksum ComputeChecksum(string path, ChecksumAlgorithm algorithm, long offset, long length)
		{
			return ComputeChecksum(path, algorithm, offset, length, null);
		}

		internal static Checksum ComputeChecksum(string path, ChecksumAlgorithm algorithm, long offset, long length, Foundation.ProgressHandler progress)
		{
			Checker.Algorithm(algorithm, "algorithm");

			// The progress stream is used only when a handler is given. Both branches open the
			// file with the same mode and sharing.
			using (FileStream stream = progress == null
				? Foundation.OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.Read)
				: Foundation.OpenFileWithProgress(path, FileMode.Open, FileAccess.Read, FileShare.Read, progress))
			{
				if (offset > 0)
				{
					stream.Seek(offset, SeekOrigin.Begin);
				}

				return ComputeChecksum(stream, algorithm, length);
			}
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified stream using given algorithm.
		/// </summary>
		/// <param name="stream">The stream to compute the checksum from.</param>
		/// <param name="algorithm">
		/// Hash algorithm used to compute the checksum.
		/// We don't recommend to use SHA-1 for security-sensitive applications due to collision attacks vulnerability.
		/// </param>
		/// <param name="length">
		/// The length in bytes of the portion of the stream to hash.
		/// If zero or negative, all remaining data in the stream are processed.
		/// </param>
		/// <returns>The checksum of the specified item.</returns>
		public static Checksum ComputeChecksum(Stream stream, ChecksumAlgorithm algorithm, long length)
		{
			// Unlike the async overload, this one does not call Checker.Algorithm, so an invalid
			// algorithm value reaches the HashComputer cast unchecked. That happens when it is
			// called directly; the path overload validates the algorithm first.
			using (var algorithmInstance = new HashComputer((HashingAlgorithmId)algorithm, true))
			using (var hash = algorithmInstance.WriteContext())
			{
				long toRead = length <= 0 ? -1 : length;
				var buffer = new byte[64 * 1024];
				ulong len = (ulong)toRead;
				ulong total = 0;
				while (true)
				{
					// Same scheme as the async overload: an unlimited length is ulong.MaxValue,
					// and each chunk is capped at the 64 KiB buffer.
					int toReadCurrent = (int)Math.Min(len, (ulong)buffer.Length);

					int read = stream.Read(buffer, 0, toReadCurrent);

					// if all requested data has been read
					if (read == 0)
					{
						// the empty file has zero checksum, file that not ended has some checksum
						byte[] checksumBytes = total > 0 ? hash.GetChecksums() : ArrayTool.EmptyBytes;
						return new Checksum(algorithm, checksumBytes);
					}

					hash.Write(buffer, 0, read);

					len -= (ulong)read;
					total += (ulong)read;
				}
			}
		}

		/// <summary>
		/// Directly computes the <i>checksum</i> of the specified data.
		/// </summary>
		public static Checksum ComputeChecksum(Stream stream, ChecksumAlgorithm algorithm)
		{
			return ComputeChecksum(stream, algorithm, 0);
		}
	}
}

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Represents collection of <see cref="LocalItem"/> instances.
	/// </summary>
	public class LocalItemCollection : IFileSystemItemCollection, ICollection<LocalItem>, IEnumerable<LocalItem>, IEnumerable
	{
		/// <summary>
		/// These fields are not serialized. After deserialization pathMap would be null, and Add,
		/// Contains and the path indexer would fail until it is rebuilt.
		/// </summary>
		[NonSerialized]
		LocalItemCollectionWrapper wrapper;

		[NonSerialized]
		Dictionary<string, LocalItem> pathMap;

		/// <summary>
		/// _list holds the order and the items; pathMap is a full-path index kept beside it. Every
		/// add and remove must update both so that they stay in step.
		/// </summary>
		readonly FileSystemItemCollectionListWrapper _list;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalItemCollection"/> class.
		/// </summary>
		public LocalItemCollection()
		{
			_list = new FileSystemItemCollectionListWrapper(this);
			pathMap = new Dictionary<string, LocalItem>();
		}

		/// <summary>
		/// Validates that the item can be added to the collection.
		/// </summary>
		/// <param name="item">The item to validate.</param>
		protected virtual void ValidateItem(FileSystemItem item)
		{
			ThrowIfNotLocalItem(item);
		}

		LocalItem ThrowIfNotLocalItem(FileSystemItem item)
		{
			if (item is LocalItem)
			{
				return (LocalItem)item;
			}

			throw new InvalidOperationException("Only instances of LocalItem can be added to this collection.");
		}

		#region adding

		/// <summary>
		/// Adds <see cref="LocalItem"/> instance to the end of the collection.
		/// </summary>
		/// <param name="item">The <see cref="LocalItem"/> instance to add.</param>
		/// <exception cref="ArgumentNullException"><b>item</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException">Collection already contains item with the same name as <b>item</b> has.</exception>
		public void Add(LocalItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			// Duplicates are detected by FullPath with ordinal, case-sensitive matching, so two
			// items differing only in case or separator style can both be added.
			if (pathMap.ContainsKey(item.FullPath))
			{
				throw new ArgumentException(Localization.GetString("Collection already contains item '{0}'.", item.FullPath));
			}

			// The item goes into the list first; pathMap.Add cannot throw here because the key was
			// checked just above.
			_list.Add(item);
			pathMap.Add(item.FullPath, item);
		}

		/// <summary>
		/// Adds <see cref="LocalItem"/> instance to the end of the collection.
		/// </summary>
		/// <param name="item">The <see cref="FileSystemItem"/> instance to add. The item must be instance of <see cref="LocalItem"/> class.</param>
		/// <exception cref="ArgumentNullException"><b>item</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><b>item</b> is not instance of <see cref="LocalItem"/> class.</exception>
		/// <exception cref="ArgumentException">Collection already contains item with the same name as <b>item</b> has.</exception>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use Add(LocalItem) method instead.", false)]
		public virtual void Add(FileSystemItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			Add(ThrowIfNotLocalItem(item));
		}

		/// <summary>
		/// Adds items contained in specific collection to the end of this collection.
		/// </summary>
		/// <param name="collection">Collection to add items from.</param>
		/// <exception cref="ArgumentNullException"><b>collection</b> is <b>null</b>.</exception>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method overload has been deprecated. Use AddRange(IEnumerable<LocalItem>) method instead.", false)]
		public void AddRange(IEnumerable<FileSystemItem> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			foreach (FileSystemItem item in collection)
			{
				// Items are added one at a time, so if a non-LocalItem or a duplicate appears
				// partway through, the items before it stay in the collection.
				Add(ThrowIfNotLocalItem(item));
			}
		}

		/// <summary>
		/// Adds items contained in specific collection to the end of this collection.
		/// </summary>
		/// <param name="collection">Collection to add items from.</param>
		/// <exception cref="ArgumentNullException"><b>collection</b> is <b>null</b>.</exception>
		public void AddRange(IEnumerable<LocalItem> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			foreach (var item in collection)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Inserts the <see cref="LocalItem"/> instance into the collection at specific index.
		/// </summary>
		/// <param name="index">The index at which the item should be inserted.</param>
		/// <param name="item">The <see cref="LocalItem"/> instance to insert.</param>
		/// <exception cref="ArgumentNullException"><b>item</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException">Collection already contains item with the same name as <b>item</b> has.</exception>
		internal virtual void _Insert(int index, LocalItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			// The same duplicate check as Add is needed, so that inserting cannot leave pathMap
			// with fewer entries than the list.
			if (pathMap.ContainsKey(item.FullPath))
			{
				throw new ArgumentException(Localization.GetString("Collection already contains item '{0}'.", item.FullPath));
			}

			_list.Insert(index, item);
			pathMap.Add(item.FullPath, item);
		}

		#endregion

		#region contains

		/// <summary>
		/// Determines whether the collection contains <see cref="LocalItem"/> instance, using the default equality comparer.
		/// </summary>
		/// <param name="item">The <see cref="LocalItem"/> instance to locate.</param>
		/// <returns><b>true</b> if item was found, otherwise <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException"><b>item</b> is <b>null</b>.</exception>
		public bool Contains(LocalItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			// This uses the list's own lookup, not pathMap, so it depends on how the list compares
			// items rather than on FullPath.
			return _list.Contains(item);
		}


		/// <summary>
		/// Determines whether the collection contains <see cref="LocalItem"/> instance, using the default equality comparer.
		/// </summary>
		/// <param name="item">The <see cref="LocalItem"/> instance to locate.</param>
		/// <returns><b>true</b> if item was found, otherwise <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException"><b>item</b> is <b>null</b>.</exception>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use Contains(LocalItem) method instead.", false)]
		public bool Contains(FileSystemItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			return Contains(ThrowIfNotLocalItem(item));
		}

		/// <summary>
		/// Determines whether the collection contains item that has given name.
		/// </summary>
		/// <param name="name">Name to check.</param>
		/// <returns><b>true</b> if the item was found, otherwise <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException"><b>name</b> is <b>null</b>.</exception>
		public virtual bool Contains(string name)
		{
			// The lookup tries FullPath in the map first and then falls back to the list's
			// name-based search, so both full paths and list-relative names match.
			if (pathMap.ContainsKey(name))
				return true;
			return _list.Contains(name);
		}

		#endregion

		/// <summary>
		/// Copies all items contained in this colleciton to the specific one-dimensional array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination.</param>
		/// <param name="arrayIndex">The zero-based index in <b>array</b> to begin copying.</param>
		/// <exception cref="ArgumentNullException"><b>array</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><b>arrayIndex</b> is negative.</exception>
		/// <exception cref="ArgumentException">The <b>array</b> is multidimensional.</exception>
		/// <exception cref="ArgumentException">The destination array is not big enough to copy all items of this collection.</exception>
		public void CopyTo(LocalItem[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		bool ICollection<LocalItem>.IsReadOnly
		{
			get { return _list.IsReadOnly; }
		}

		/// <summary>
		/// Removes the first occurrence of specific <see cref="LocalItem"/> instance.
		/// </summary>
		/// <param name="item">The <see cref="LocalItem"/> instance to remove.</param>
		/// <returns><b>true</b> if item was removed, otherwise <b>false</b>.</returns>
		public bool Remove(LocalItem item)
		{
			// The map entry is removed only when the list actually removed the item; a foreign
			// item that shares the FullPath of a stored one leaves the map untouched.
			if (_list.Remove(item))
			{
				pathMap.Remove(item.FullPath);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Removes the <see cref="LocalItem"/> instance from the collection.
		/// </summary>
		/// <param name="item">The <see cref="LocalItem"/> instance to remove.</param>
		/// <returns><b>true</b> if item was removed, otherwise <b>false</b>.</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use Remove(LocalItem) method instead.", false)]
		public virtual bool Remove(FileSystemItem item)
		{
			return Remove(ThrowIfNotLocalItem(item));
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>A <see cref="IEnumerator"/> that can be used to iterate through the collection.</returns>
		public IEnumerator<LocalItem> GetEnumerator()
		{
			return EnumerableTool.Cast<LocalItem>(_list).GetEnumerator();
		}

		/// <summary>
		/// Gets the <see cref="LocalItem"/> instance at specific index.
		/// </summary>
		/// <param name="index">Index to retrieve the <see cref="LocalItem"/> instance at.</param>
		/// <returns>The <see cref="LocalItem"/> located at <b>index</b> index.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><b>index</b> is less than <i>0</i> or equal to or greater than collection count.</exception>
		public LocalItem this[int index]
		{
			get
			{
				return (LocalItem)_list[index];
			}
		}

		/// <summary>
		/// Gets the <see cref="LocalItem"/> instance by it's path.
		/// </summary>
		/// <param name="path">Path to retrieve the <see cref="LocalItem"/> instance by. The path string must have correct backslashes.</param>
		/// <returns>The <see cref="LocalItem"/> located for given path or <b>null</b>.</returns>
		/// <exception cref="ArgumentNullException"><b>path</b> is <b>null</b>.</exception>
		public LocalItem this[string path]
		{
			get
			{
				LocalItem item;
				// Lookup is first by exact FullPath, then by the list's own key, which returns the
				// list's result when there is no match.
				if (pathMap.TryGetValue(path, out item))
				{
					return item;
				}
				return (LocalItem)_list[path];
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the collection.
		/// </summary>
		public virtual object SyncRoot
		{
			get { return _list.SyncRoot; }
		}

		#region sync

		/// <summary>
		/// Gets number of elements actually contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		/// <summary>
		/// Indicates whether items in collection are sorted.
		/// </summary>
		public bool IsSorted
		{
			get { return _list.IsSorted; }
			set { _list.IsSorted = value; }
		}

		/// <summary>
		/// Removes the <see cref="LocalItem"/> located at specific path from the collection.
		/// </summary>
		/// <param name="path">Path at which the <see cref="LocalItem"/> resides.</param>
		/// <exception cref="ArgumentNullException"><b>path</b> is <b>null</b>.</exception>
		/// <returns><b>true</b> if item found and removed, otherwise <b>false</b>.</returns>
		public bool RemoveAt(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path", "Path cannot be null.");
			}

			FileSystemItem item;
			// The out item is used both for the map removal and as the return value, so the result
			// depends on the list setting it to null when nothing was removed.
			if (_list.RemoveByName(path, out item))
				pathMap.Remove(((LocalItem)item).FullPath);

			return item != null;
		}

		/// <summary>
		/// Removes the <see cref="LocalItem"/> located at specific index from the collection.
		/// </summary>
		/// <param name="index">Index of the item in this collection.</param>
		/// <exception cref="ArgumentOutOfRangeException"><b>index</b> is less than <i>0</i> or equal or greater than collection count.</exception>
		public void RemoveAt(int index)
		{
			// The value returned by the list is cast to LocalItem, which is valid because
			// ValidateItem only admits LocalItem instances.
			var item = (LocalItem)_list.RemoveByIndex(index);
			if (item != null)
				pathMap.Remove(item.FullPath);
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			// The list and the map are cleared together so that the map does not keep stale paths.
			_list.Clear();
			pathMap.Clear();
		}

		/// <summary>
		/// Copies all items contained in this colleciton to the specific one-dimensional array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination.</param>
		/// <param name="arrayIndex">The zero-based index in <b>array</b> to begin copying.</param>
		/// <exception cref="ArgumentNullException"><b>array</b> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><b>arrayIndex</b> is negative.</exception>
		/// <exception cref="ArgumentException">The <b>array</b> is multidimensional.</exception>
		/// <exception cref="ArgumentException">The destination array is not big enough to copy all items of this collection.</exception>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method overload has been deprecated. Use CopyTo(LocalItem[], int) method instead.", false)]
		public void CopyTo(FileSystemItem[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}

			_list.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Returns sum of sizes in bytes of all items contained in the collection.
		/// </summary>
		/// <returns>Sum of all items sizes.</returns>
		public long GetTotalSize()
		{
			return _list.GetTotalSize();
		}

		/// <summary>
		/// Finds items that name matches specific regular expression.
		/// </summary>
		/// <param name="regExp">Regular expression to search items by.</param>
		/// <returns>Collection of items.</returns>
		/// <exception cref="ArgumentNullException"><b>regExp</b> is <b>null</b>.</exception>
		public string[] Find(Regex regExp)
		{
			if (regExp == null)
			{
				throw new ArgumentNullException("regExp");
			}

			return _list.Find(regExp);
		}

		/// <summary>
		/// Finds items that name matches specific search pattern.
		/// </summary>
		/// <param name="searchPattern">Pattern to search items by.</param>
		/// <param name="recursive">Whether to search in subdirectories too.</param>
		public string[] FindItems(string searchPattern, bool recursive)
		{
			if (searchPattern == null)
				throw new ArgumentNullException("searchPattern");

			if (searchPattern.Length == 0)
				throw new ArgumentException("String cannot have zero length.", "searchPattern");

			// The mask is rejected up front if it contains any character the list wrapper marks as
			// invalid.
			if (searchPattern.IndexOfAny(FileSystemItemCollectionListWrapper.InvalidSearchPatternChars) >= 0)
				throw new ArgumentException("Illegal characters in mask.", "searchPattern");

			return _list.FindItems(searchPattern, recursive);
		}

		/// <summary>
		/// Gets path to items (directly) contained in specific parent directory.
		/// </summary>
		/// <param name="parent">The parent directory to get items from.</param>
		public string[] FindChildren(string parent)
		{
			return _list.FindChildren(parent);
		}

		/// <summary>
		/// Sorts item in collection using default sorting comparer.
		/// </summary>
		public void Sort()
		{
			_list.Sort();
		}

		/// <summary>
		/// Sorts item in collection using custom comparer.
		/// </summary>
		/// <param name="comparer">Comparer to use for comparing items.</param>
		public void Sort(IComparer comparer)
		{
			_list.Sort(comparer);
		}

		/// <summary>
		/// Sorts specific range of items in collection using specific comparer.
		/// </summary>
		/// <param name="index">Index of the first item to sort.</param>
		/// <param name="count">Number of items to sort.</param>
		/// <param name="comparer">Comparer to use for comparing items.</param>
		/// <exception cref="ArgumentOutOfRangeException"><b>index</b> is negative.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><b>count</b> is negative.</exception>
		/// <exception cref="ArgumentException"><b>index</b> and <b>count</b> do not denote a valid range of elements.</exception>
		public void Sort(int index, int count, IComparer comparer)
		{
			_list.Sort(index, count, comparer);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion

		#region overrides

		void IFileSystemItemCollection.ValidateItem(FileSystemItem item)
		{
			ValidateItem(item);
		}

		void IFileSystemItemCollection.Add(FileSystemItem item)
		{
			Add(item);
		}

		bool IFileSystemItemCollection.Remove(FileSystemItem item)
		{
			return Remove(item);
		}

		bool IFileSystemItemCollection.Contains(string name)
		{
			return Contains(name);
		}

		/// <summary>
		/// Converts <see cref="LocalItemCollection"/> to <see cref="LocalItemCollectionWrapper"/> instance.
		/// </summary>
		/// <param name="value">The <see cref="LocalItemCollection"/> to convert.</param>
		/// <returns>The <see cref="LocalItemCollectionWrapper"/>.</returns>
		public static implicit operator LocalItemCollectionWrapper(LocalItemCollection value)
		{
			if (value == null)
			{
				return null;
			}

			// The wrapper is created once and cached, so repeated conversions return the same
			// instance. It shares _list, not a copy of it.
			return value.wrapper ?? (value.wrapper = new LocalItemCollectionWrapper(value._list));
		}

		/// <summary>
		/// Converts <see cref="LocalItemCollectionWrapper"/> instance to <see cref="LocalItemCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="LocalItemCollectionWrapper"/> to convert.</param>
		/// <returns>The <see cref="LocalItemCollection"/>.</returns>
		public static explicit operator LocalItemCollection(LocalItemCollectionWrapper value)
		{
			if (value == null)
			{
				return null;
			}

			// The cast throws InvalidCastException when the wrapper's implementation is not a
			// LocalItemCollection.
			return (LocalItemCollection)value.ListWrapper.Implementation;
		}

		#endregion
	}
}
