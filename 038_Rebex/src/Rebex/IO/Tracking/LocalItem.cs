using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Helper = hlyiy.PlatformUtils;
using FileHelper = Rebex.FileSystemHelper;
using Checksum = qkgxu.Checksum;
using ChecksumSafeCounter = Rebex.Crc32;
using SimpleHasher = Rebex.Security.Cryptography.HashingAlgorithm;
using HasherSession = Rebex.Security.Cryptography.IHashTransform;

namespace Rebex.IO.Tracking
{
	/// <summary>
	/// Represents an item on local disk.
	/// </summary>
	public class LocalItem : LocalInfo
	{
		private bool exists;
		private long length;
		private DateTime? lastWriteTime;
		private DateTime? lastAccessTime;
		private DateTime? creationTime;
		private FileAttributes fileAttr;
		private bool isFile;
		private bool isDirectory;
		private bool isJunctionPoint;
		private bool isJunctionPointChecked;
		private string itemName;
		private string itemPath;
		private string absolutePath;

		/// <summary>
		/// Initializes a new instance of the LocalItem class.
		/// </summary>
		/// <param name="path">The path to the item.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="path"/> is an empty string ("").</exception>
		public LocalItem(string path)
		{
			if (path == null)
				throw new ArgumentNullException("path", "Path cannot be null.");
			if (path.Length == 0)
				throw new ArgumentException("Path cannot be empty.", "path");

			// Workaround: FileInfo/DirectoryInfo do not remove any trailing slash except for the first 3 chars (C:\).
			// Since the trailing character changes semantics of the file path we need to determine if LocalItem represents file or directory.

			char? ending = null;
			// Trailing separators are trimmed and remembered so that "dir\" is treated as a
			// directory. A path that is only separators, or one whose trimmed form ends in the
			// volume separator (e.g. "C:\"), keeps its ending unchanged.
			string pathNoEnd = path.TrimEnd(Helper.DirectorySeparators);
			if (pathNoEnd.Length > 0 && pathNoEnd.Length < path.Length && pathNoEnd[pathNoEnd.Length - 1] != Helper.VolumeSeparatorChar)
			{
				ending = Helper.DirectorySeparatorChar;
				path = pathNoEnd;
			}

			// get object using FileInfo, DirectoryInfo class

			FileSystemInfo fsi;
			// FileInfo throws NotSupportedException for URI-like input, so such paths fall back to
			// name-only initialization and the item never exists.
			try
			{
				fsi = new FileInfo(path);
			}
			catch (NotSupportedException)
			{
				// URI formats are not supported 
				LocalItem_InitByPath(path);
				return;
			}
			// When FileInfo reports nothing on disk, a DirectoryInfo is tried. If neither exists,
			// the item is built from the DirectoryInfo and Exists stays false.
			if (!fsi.Exists)
				fsi = new DirectoryInfo(path);

			// save given item

			LocalItem_InitByFileSystemInfo(fsi, path, ending);
		}

		/// <summary>
		/// Initializes a new instance of the LocalItem class.
		/// </summary>
		private LocalItem(FileSystemInfo fsi, string path)
		{
			LocalItem_InitByFileSystemInfo(fsi, path, null);
		}

		/// <summary>
		/// Initializes the item for invalid paths, namely those with URI format.
		/// </summary>
		private void LocalItem_InitByPath(string path)
		{
			exists = false;

			// The last slash of either kind splits off the name. When there is no slash,
			// LastIndexOfAny returns -1 and the whole path becomes the name.
			int last = path.LastIndexOfAny(new char[] { '\\', '/' });
			this.itemName = path.Substring(last + 1);
			this.itemPath = path;

			string separator = System.IO.Path.DirectorySeparatorChar.ToString();
			string currDir = "";

			currDir = Directory.GetCurrentDirectory();

			// The absolute path is the current directory joined to the path without normalization.
			// Only doubled or mixed slash pairs are collapsed into the platform separator.
			this.absolutePath = currDir + separator + path;
			this.absolutePath = this.absolutePath.Replace("\\\\", separator).Replace("\\/", separator).Replace("/\\", separator);

		}

		/// <summary>
		/// Captures size, type, dates and attributes once, at construction. Later changes on disk
		/// are not seen, apart from the dates set through this item's setters.
		/// </summary>
		private void LocalItem_InitByFileSystemInfo(FileSystemInfo fsi, string path, char? ending)
		{
			// temporary objects

			FileInfo file = fsi as FileInfo;

			// save given item

			this.itemName = fsi.Name;
			// The trimmed separator is added back, so Path and AbsolutePath keep the caller's
			// directory syntax.
			this.itemPath = path + ending.ToString();
			this.absolutePath = fsi.FullName + ending.ToString();

			// exists

			this.exists = fsi.Exists;
			// A path that ended in a separator but resolved to a file counts as missing, so
			// "file.txt\" does not exist.
			if (ending != null && file != null)
				this.exists = false;

			if (this.exists)
			{
				// item type

				if (file != null)
				{
					this.isFile = true;
					this.isDirectory = false;
					this.length = file.Length;
				}
				else
				{
					this.isFile = false;
					this.isDirectory = true;
					this.length = 0;
				}

				// The ReparsePoint flag is stored here, but whether the target is usable is
				// resolved lazily by DetermineIsJunctionPoint.
				this.isJunctionPoint = (fsi.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;

				// item dates and attributes

				this.lastWriteTime = fsi.LastWriteTime;
				this.lastAccessTime = fsi.LastAccessTime;
				this.creationTime = fsi.CreationTime;
				this.fileAttr = fsi.Attributes;
			}
		}

		/// <summary>
		/// Guard for every member that reads disk state. Those members throw
		/// InvalidOperationException for items that don't exist.
		/// </summary>
		private void ThrowNotExists()
		{
			if (!exists)
				throw new InvalidOperationException("Local item doesn't exist.");
		}

		/// <summary>
		/// Runs at most once per item and only for reparse points. On Mono outside Windows, the
		/// file and directory flags are cleared when the link target can't be reached as that type.
		/// </summary>
		private void DetermineIsJunctionPoint()
		{
			if (!isJunctionPoint || isJunctionPointChecked)
				return;

			if (Helper.IsMono && !Helper.IsWindows)
			{
				try
				{
					string path = LocalRawItem.ConvertToNativePath(absolutePath);
					if (isFile && !File.Exists(path))
						isFile = false;
					if (isDirectory && !Directory.Exists(path))
						isDirectory = false;
				}
				catch
				{
					isFile = false;
					isDirectory = false;

				}
			}

			isJunctionPointChecked = true;
		}

		/// <summary>
		/// Gets a value indicating whether the item exists.
		/// </summary>
		public bool Exists => exists;

		/// <summary>
		/// Gets the size of the item, in bytes.
		/// </summary>
		public override long ContentLength
		{
			get
			{
				ThrowNotExists();
				return length;
			}
		}

		/// <summary>
		/// Gets the item's last write time.
		/// </summary>
		protected override DateTime? GetLastWriteTime()
		{
			ThrowNotExists();
			return lastWriteTime;
		}

		/// <summary>
		/// Sets the item's last write time.
		/// </summary>
		/// <param name="value">The item's last write time.</param>
		public void SetLastWriteTime(DateTime value)
		{
			ThrowNotExists();
			// Disk first, cache second: if the call throws, the cached value stays as it was.
			System.IO.File.SetLastWriteTime(absolutePath, value);
			lastWriteTime = value;
		}

		/// <summary>
		/// Gets the item's last access time.
		/// </summary>
		protected override DateTime? GetLastAccessTime()
		{
			ThrowNotExists();
			return lastAccessTime;
		}

		/// <summary>
		/// Sets the item's last access time.
		/// </summary>
		/// <param name="value">The item's last access time.</param>
		public void SetLastAccessTime(DateTime value)
		{
			ThrowNotExists();
			// Disk first, cache second: if the call throws, the cached value stays as it was.
			System.IO.File.SetLastAccessTime(absolutePath, value);
			lastAccessTime = value;
		}

		/// <summary>
		/// Gets the item's creation time.
		/// </summary>
		protected override DateTime? GetCreationTime()
		{
			ThrowNotExists();
			return creationTime;
		}

		/// <summary>
		/// Sets the item's creation time.
		/// </summary>
		/// <param name="value">The item's creation time.</param>
		public void SetCreationTime(DateTime value)
		{
			ThrowNotExists();
			// Disk first, cache second: if the call throws, the cached value stays as it was.
			System.IO.File.SetCreationTime(absolutePath, value);
			creationTime = value;
		}

		/// <summary>
		/// Gets a value indicating whether the item is a file.
		/// </summary>
		public override bool IsFile
		{
			get
			{
				ThrowNotExists();
				DetermineIsJunctionPoint();
				return isFile;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the item is a directory.
		/// </summary>
		public override bool IsDirectory
		{
			get
			{
				ThrowNotExists();
				DetermineIsJunctionPoint();
				return isDirectory;
			}
		}

		public override bool IsJunctionPoint
		{
			get
			{
				ThrowNotExists();
				return isJunctionPoint;
			}
		}

		public override string Name => itemName;

		/// <summary>
		/// Gets the item's path.
		/// </summary>
		public override string Path => itemPath;

		internal void SetPath(string newPath) => itemPath = newPath;

		/// <summary>
		/// Gets the item's absolute path.
		/// </summary>
		public string AbsolutePath => absolutePath;

		/// <summary>
		/// Returns the item's absolute path.
		/// </summary>
		public override string ToString() => absolutePath;

		/// <summary>
		/// Deletes file or empty directory.
		/// </summary>
		public void Delete()
		{
			this.ThrowNotExists();

			// This uses the raw isFile flag without the junction check. Directory.Delete is
			// non-recursive, so a non-empty directory throws.
			if (isFile)
				File.Delete(absolutePath);
			else
				Directory.Delete(absolutePath);
		}

		/// <summary>
		/// Gets FileAttributes.
		/// </summary>
		public FileAttributes Attributes
		{
			// Returns the cached attributes without an existence check. A missing item reports the
			// default value.
			get { return fileAttr; }
		}


		/// <summary>
		/// Gets the files in the directory.
		/// </summary>
		/// <returns>Files.</returns>
		/// <exception cref="InvalidOperationException">Local item doesn't exist.</exception>
		public LocalItem[] GetFiles()
		{
			this.ThrowNotExists();
			if (!IsDirectory)
				throw FileHelper.CreateDirectoryException("The item is not a directory: '{0}'.", this.AbsolutePath);

			// add items
			FileInfo[] files = new DirectoryInfo(absolutePath).GetFiles();

			// convert to LocalItem
			var entries = new System.Collections.Generic.List<LocalItem>(8);
			// Entries are rebuilt from their FileInfo under this item's relative path. Entries
			// that vanished or are not files after the junction check are skipped.
			foreach (FileInfo file in files)
			{
				LocalItem item = new LocalItem(file, System.IO.Path.Combine(this.itemPath, file.Name));
				if (item.Exists && item.IsFile)
					entries.Add(item);
			}

			return entries.ToArray();
		}

		/// <summary>
		/// Gets subdirectories of the directory.
		/// </summary>
		/// <returns>Directories.</returns>
		/// <exception cref="InvalidOperationException">Local item doesn't exist.</exception>
		public LocalItem[] GetDirectories()
		{
			this.ThrowNotExists();
			if (!IsDirectory)
				throw FileHelper.CreateDirectoryException("The item is not a directory: '{0}'.", this.AbsolutePath);

			// add items
			DirectoryInfo[] dirs = new DirectoryInfo(absolutePath).GetDirectories();

			// convert to LocalItem
			var entries = new System.Collections.Generic.List<LocalItem>(8);
			// Same filtering as GetFiles, applied to directories.
			foreach (DirectoryInfo dir in dirs)
			{
				LocalItem item = new LocalItem(dir, System.IO.Path.Combine(this.itemPath, dir.Name));
				if (item.Exists && item.IsDirectory)
					entries.Add(item);
			}

			return entries.ToArray();
		}

		/// <summary>
		/// Calculates the checksum of the item.
		/// </summary>
		/// <returns>
		/// The checksum value of the item.
		/// </returns>
		/// <exception cref="InvalidOperationException">Local item doesn't exist.</exception>
		public long CalculateChecksum()
		{
			this.ThrowNotExists();
			if (!IsFile)
				throw FileHelper.CreateIOException("The item is not a file: '{0}'.", AbsolutePath);

			// The counter reads the whole stream, and the using block closes the file before the
			// result is returned.
			ChecksumSafeCounter counter = new ChecksumSafeCounter();
			using (Stream s = FileHelper.Open(absolutePath))
			{
				counter.Update(s);
			}
			return counter.Value;
		}

		/// <summary>
		/// Calculates the checksum of the specified <see cref="T:System.IO.Stream"/>.
		/// </summary>
		/// <param name="stream">The stream with data.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <returns>
		/// <see cref="Task"/> which returns the checksum value.
		/// </returns>
		public static Task<Checksum> CalculateChecksumAsync(Stream stream, ChecksumAlgorithm algorithm)
		{
			return CalculateChecksumAsync(stream, algorithm, 0, CancellationToken.None);
		}

		/// <summary>
		/// Calculates the checksum of the contents of the specified file.
		/// </summary>
		/// <param name="path">The path to the calculated item.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <returns>
		/// <see cref="Task"/> which returns the checksum value.
		/// </returns>
		public static Task<Checksum> CalculateChecksumAsync(string path, ChecksumAlgorithm algorithm)
		{
			// A length of -1 means read to the end of the file.
			return CalculateChecksumAsync(path, algorithm, 0, -1, CancellationToken.None);
		}

		/// <summary>
		/// Calculates the checksum of a part of the specified file.
		/// </summary>
		/// <param name = "path">The path to the item to calculate.</param>
		/// <param name = "algorithm">The hashing algorithm used for calculation.</param>
		/// <param name = "offset">Offset at which the processing should start.</param>
		/// <param name = "length">Amount of bytes to calculate (-1 to calculate until the end of the file).</param>
		/// <param name = "ct">The cancellation token.</param>
		/// <returns>
		/// <see cref="Task"/> which returns the checksum value.
		/// </returns>
		public static async Task<Checksum> CalculateChecksumAsync(string path, ChecksumAlgorithm algorithm, long offset, long length, CancellationToken ct)
		{
			ArgumentCheck.Validate(algorithm, "algorithm");
			ct.ThrowIfCancellationRequested();

			const int bufferSize = 4096;
			// The stream is opened for asynchronous I/O, and FileShare.Read allows other readers
			// while hashing.
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize, true);
			try
			{
				// Offsets of zero or less read from the start of the file.
				if (offset > 0)
					file.Seek(offset, SeekOrigin.Begin);
				return await CalculateChecksumAsync(file, algorithm, length, ct).ConfigureAwait(false);
			}
			finally
			{
				file.Close();
			}
		}

		/// <summary>
		/// Calculates the checksum of the contents of the specified file.
		/// </summary>
		/// <param name="path">The path to the calculated item.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <returns>The checksum value.</returns>
		public static Checksum CalculateChecksum(string path, ChecksumAlgorithm algorithm)
		{
			// For this overload a length of 0 means read to the whole end.
			return CalculateChecksum(path, algorithm, 0, 0);
		}

		/// <summary>
		/// Calculates the checksum of a part of the specified file.
		/// </summary>
		/// <param name="path">The path to the item to calculate.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <param name="offset">Offset at which the processing should start.</param>
		/// <param name="length">Amount of bytes to calculate (0 or less to calculate until the end of the file).</param>
		/// <returns>The checksum value.</returns>
		public static Checksum CalculateChecksum(string path, ChecksumAlgorithm algorithm, long offset, long length)
		{
			return CalculateChecksum(path, algorithm, offset, length, null);
		}

		internal static Checksum CalculateChecksum(string path, ChecksumAlgorithm algorithm, long offset, long length, FileHelper.IOExceptionFactory settings)
		{
			ArgumentCheck.Validate(algorithm, "algorithm");

			FileStream file;
			if (settings == null)
				file = FileHelper.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			else
				file = FileHelper.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read, settings);
			try
			{
				if (offset > 0)
					file.Seek(offset, SeekOrigin.Begin);
				return CalculateChecksum(file, algorithm, length);
			}
			finally
			{
				file.Close();
			}
		}

		/// <summary>
		/// Calculates the checksum of a stream.
		/// </summary>
		/// <param name="stream">The stream to process.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <param name="length">Amount of bytes to calculate (-1 to calculate until the end of the file).</param>
		/// <returns>
		/// The checksum value of the stream.
		/// </returns>
		public static Checksum CalculateChecksum(Stream stream, ChecksumAlgorithm algorithm, long length)
		{
			int bytesRead;
			byte[] buffer;
			ulong totalBytesRead;
			ulong totalBytesToRead;

			using (SimpleHasher hasher = new SimpleHasher((HashingAlgorithmId)algorithm, true))
			using (HasherSession session = hasher.CreateTransform())
			{
				// A length of zero or less becomes ulong.MaxValue (the cast of -1), so reading
				// continues until the stream ends.
				totalBytesToRead = (ulong)(length <= 0 ? (long)-1 : (long)length);
				buffer = new byte[65536];
				totalBytesRead = 0;
				while (true)
				{
					// Each read is capped at the remaining count and the buffer size. For example,
					// with 100000 bytes requested, the reads are 65536 and then 34464; once the
					// remaining count reaches 0, Read returns 0 and the loop ends.
					int toRead = (int)Math.Min(totalBytesToRead, 65536);
					bytesRead = stream.Read(buffer, 0, toRead);
					if (bytesRead == 0)
					{
						// Empty input, or a length that stopped before any byte, yields an empty
						// hash array rather than the algorithm's hash of nothing.
						return new Checksum(algorithm, totalBytesRead > 0 ? session.GetHash() : EmptyArrays.Bytes);
					}
					session.Process(buffer, 0, bytesRead);
					totalBytesToRead -= (ulong)bytesRead;
					totalBytesRead += (ulong)bytesRead;
				}
			}
		}

		/// <summary>
		/// Hashes the stream from its current position to the end.
		/// </summary>
		public static Checksum ComputeChecksum(Stream stream, ChecksumAlgorithm algorithm)
		{
			return CalculateChecksum(stream, algorithm, 0);
		}

		/// <summary>
		/// Calculates the checksum of the specified <see cref="T:System.IO.Stream"/>.
		/// </summary>
		/// <param name="stream">The stream with data.</param>
		/// <param name="algorithm">The hashing algorithm used for calculation.</param>
		/// <param name="length">Amount of bytes to calculate (-1 to calculate until the end of the file).</param>
		/// <param name="ct">The cancellation token.</param>
		/// <returns>
		/// <see cref="Task"/> which returns the checksum value.
		/// </returns>
		public static async Task<Checksum> CalculateChecksumAsync(Stream stream, ChecksumAlgorithm algorithm, long length, CancellationToken ct)
		{
			ArgumentCheck.Validate(algorithm, "algorithm");
			ct.ThrowIfCancellationRequested();

			using (SimpleHasher hasher = new SimpleHasher((HashingAlgorithmId)algorithm, true))
			using (HasherSession session = hasher.CreateTransform())
			{
				// Mirrors the synchronous loop: a length of zero or less means until end of
				// stream, and the token is passed to each read.
				ulong totalBytesToRead = (ulong)(length <= 0 ? (long)-1 : (long)length);
				byte[] buffer = new byte[65536];
				ulong totalBytesRead = 0;
				while (true)
				{
					int toRead = (int)Math.Min(totalBytesToRead, 65536);

					int read = await stream.ReadAsync(buffer, 0, toRead, ct).ConfigureAwait(false);
					if (read == 0)
					{
						// Empty input yields an empty hash array, as in the synchronous version.
						byte[] hash = (totalBytesRead > 0) ? session.GetHash() : EmptyArrays.Bytes;
						return new Checksum(algorithm, hash);
					}
					session.Process(buffer, 0, read);
					totalBytesToRead -= (ulong)read;
					totalBytesRead += (ulong)read;
				}
			}
		}
	}
}
