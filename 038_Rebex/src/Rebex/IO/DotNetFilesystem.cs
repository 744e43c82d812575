using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.IO
{
	/// <summary>
	/// Maps the abstract filesystem onto System.IO; nearly every failure leaves as a
	/// FilesystemException built by ProcessError.
	/// </summary>
	internal class DotNetFilesystem : BaseFilesystem
	{
		private readonly FileShare _fileShareFlags;
		private readonly FileShare _fileShareFlagsReadOnly;

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetFilesystem"/> class.
		/// </summary>
		public DotNetFilesystem()
			: this(
				FileShare.Read,
				FileShare.None)
		{
		}

		/// <summary>
		/// Initializes new instance of the <see cref="DotNetFilesystem"/> class.
		/// </summary>
		/// <param name="share">
		/// The sharing mode for a read-write stream.
		/// </param>
		/// <param name="shareReadOnly">
		/// The sharing mode for a read-only stream.
		/// </param>
		public DotNetFilesystem(FileShare share, FileShare shareReadOnly)
		{
			// On Windows 9x both sharing modes are forced to None, whatever the caller passed.
			if (Common.IsWindows9x)
			{
				_fileShareFlags = FileShare.None;
				_fileShareFlagsReadOnly = FileShare.None;
			}
			else
			{
				// Only the Read, Write and Delete bits survive; any other FileShare flag passed in
				// is dropped.
				const FileShare allowedShares = FileShare.Read | FileShare.Write | FileShare.Delete;
				_fileShareFlags = share & allowedShares;
				_fileShareFlagsReadOnly = shareReadOnly & allowedShares;
			}
		}

		/// <summary>
		/// Opens a directory for enumeration.
		/// </summary>
		/// <param name="path">A path to directory.</param>
		/// <param name="mask">Mask to match files with. If the parameter is empty or null, all files are matched.</param>
		public override IDirectory OpenDirectory(string path, string mask)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			if (mask == null || mask.Length == 0)
			{
				mask = "*";
			}

			var info = GetDirectoryInfo(path);

			// A missing directory is reported here as PathNotFound, not by the enumeration call.
			if (!info.Exists)
			{
				throw BaseFilesystem.CreateException(FilesystemExceptionStatus.PathNotFound);
			}

			// Both "." and ".." are built from the listed directory's own info, so they carry its
			// flags and times.
			var infoCurrent = ToItemInfo(info, ".");
			var infoParent = ToItemInfo(info, "..");

			DirectoryHandle directoryHandle = null;

			try
			{
				// ReSharper disable once AssignNullToNotNullAttribute
				if (!Common.IsMono) // MONO >= 4.8 introduces freeze after enumeration
				{
					// The DirectoryHandle constructor already fetches the first entry, so a
					// failure to start the listing is mapped by the catch below.
					directoryHandle = new DirectoryHandle(infoCurrent, infoParent,
						Directory.EnumerateFileSystemEntries(path, mask));
				}
				else
				{
					// This variant reads every entry up front, so all listing errors surface here.
					directoryHandle = new DirectoryHandle(infoCurrent, infoParent,
						Directory.GetFileSystemEntries(path, mask));
				}
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}

			return directoryHandle;
		}

		/// <summary>
		/// Opens existing file, the file can be created when needed.
		/// </summary>
		/// <param name="path">A path to file.</param>
		/// <param name="openMode">Determines how the file should be opened.</param>
		/// <param name="accessMode">Determines file access mode.</param>
		public override IFile OpenFile(string path, FileOpenMode openMode, FileAccessMode accessMode)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			BaseFilesystem.CheckAccessMode(openMode, accessMode);
			try
			{
				var calculatedAccess = accessMode;
				var share = _fileShareFlags;
				// Only a request that reads without writing counts as read-only and gets the extra
				// read-only sharing mode.
				if ((accessMode & FileAccessMode.ReadWrite) == FileAccessMode.Read)
				{
					share |= _fileShareFlagsReadOnly;
					// File.Open needs write access to create or truncate, so ReadWrite is
					// requested underneath. FileHandle still gets the original accessMode, so its
					// own checks keep refusing writes.
					if (openMode == FileOpenMode.CreateNew || openMode == FileOpenMode.CreateOrTruncate || openMode == FileOpenMode.Truncate)
						calculatedAccess = FileAccessMode.ReadWrite;
				}
				// The casts require FileOpenMode and FileAccessMode to use the same values as
				// FileMode and FileAccess.
				var fs = File.Open(path, (FileMode) openMode, (FileAccess) calculatedAccess, share);
				return new FileHandle(fs, accessMode);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		/// <summary>
		/// Creates a directory at the specified path.
		/// </summary>
		/// <param name="path">A path to a directory.</param>
		public override void CreateDirectory(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			if (Directory.Exists(path))
			{
				throw BaseFilesystem.CreateException(FilesystemExceptionStatus.AlreadyExists);
			}

			// Directory.CreateDirectory would also create missing parents; this check limits
			// creation to one level. A root path has no parent name, so it fails here as
			// PathNotFound.
			if (!Directory.Exists(System.IO.Path.GetDirectoryName(path)))
			{
				throw BaseFilesystem.CreateException(FilesystemExceptionStatus.PathNotFound);
			}

			try
			{
				Directory.CreateDirectory(path);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		/// <summary>
		/// Deletes an existing and empty directory from the specified path.
		/// </summary>
		/// <param name="path">A path to the directory.</param>
		public override void DeleteDirectory(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			try
			{
				// Not recursive: a directory with content fails, and ProcessError turns that into
				// DirectoryNotEmpty where it recognizes the code.
				Directory.Delete(path);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		/// <summary>
		/// Deletes an existing file from the specified path.
		/// </summary>
		/// <param name="path">A path to the file.</param>
		public override void DeleteFile(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			// File.Delete does not fail on a missing file, so absence is checked first. A
			// directory path also ends here as FileNotFound.
			var info = GetFileInfo(path);
			if (!info.Exists)
			{
				throw BaseFilesystem.CreateException(FilesystemExceptionStatus.FileNotFound);
			}

			try
			{
				File.Delete(path);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		/// <summary>
		/// Gets information about a directory or file at the specified path.
		/// </summary>
		/// <param name="path">A path to a directory or file.</param>
		public override ItemInfo GetItemInfo(string path)
		{
			return GetItemInfoInternal(path);
		}

		internal static ItemInfo GetItemInfoInternal(string path)
		{
			if (path == null)
				throw new ArgumentNullException("path");

			// A file is looked up first, then a directory. Null, not an exception, means neither
			// exists; a malformed path still throws InvalidPath.
			FileSystemInfo info = GetFileInfo(path);
			if (!info.Exists)
			{
				info = GetDirectoryInfo(path);
				if (!info.Exists)
				{
					return null;
				}
			}

			return ToItemInfo(info, null);
		}

		private static ItemInfo ToItemInfo(FileSystemInfo info, string name)
		{
			var type = ((info as FileInfo != null) ? ItemType.File : ItemType.Directory);

			// Only these six attributes are carried over; the cast requires ItemFlags to use the
			// same bit values as FileAttributes.
			var flags = (ItemFlags) (((int) info.Attributes) & ((int) FileAttributes.ReadOnly
			                                                    | (int) FileAttributes.Hidden
			                                                    | (int) FileAttributes.System
			                                                    | (int) FileAttributes.Archive
			                                                    | (int) FileAttributes.SparseFile
			                                                    | (int) FileAttributes.ReparsePoint));

			string itemName = name;
			if (name == null)
			{
				itemName = info.Name;
			}

			// Directories get no length, so their ItemInfo lacks the Length field; all three times
			// are always set.
			long? length = ((info as FileInfo != null) ? ((FileInfo) info).Length : (long?) null);

			DateTime? created = info.CreationTimeUtc;
			DateTime? modified = info.LastWriteTimeUtc;
			DateTime? accessed = info.LastAccessTimeUtc;

			return new ItemInfo(type, flags, itemName, length, created, modified, accessed);
		}

		/// <summary>
		/// Sets detailed information to an existing file or directory.
		/// </summary>
		/// <param name="path">A full path to an existing file or directory.</param>
		/// <param name="info">A detailed information about the file system item.</param>
		public override void SetItemInfo(string path, ItemInfo info)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			var file = GetFileInfo(path);

			if (!file.Exists)
			{
				if (GetDirectoryInfo(path).Exists)
				{
					// Directories are silently ignored.
					return;
				}

				throw BaseFilesystem.CreateException(FilesystemExceptionStatus.PathNotFound);
			}

			// ItemInfo keeps times in UTC, matching the Utc setters. Each time is written only
			// when its flag is set in Fields.
			if ((info.Fields &
			     (ItemInfoFields.Created | ItemInfoFields.Modified | ItemInfoFields.Accessed)) != 0)
			{
				if ((info.Fields & ItemInfoFields.Accessed) != 0)
				{
					file.LastAccessTimeUtc = info.Accessed;
				}

				if ((info.Fields & ItemInfoFields.Modified) != 0)
				{
					file.LastWriteTimeUtc = info.Modified;
				}

				if ((info.Fields & ItemInfoFields.Created) != 0)
				{
					file.CreationTimeUtc = info.Created;
				}
			}

			// File.Open with only a mode asks for read-write access without sharing, so this fails
			// while another handle has the file open.
			if ((info.Fields & ItemInfoFields.Length) != 0)
			{
				try
				{
					using (FileStream stream = File.Open(path, FileMode.Open))
					{
						stream.SetLength(info.Length);
					}
				}
				catch (Exception error)
				{
					throw ProcessError(error);
				}
			}
		}

		/// <summary>
		/// Copies a file from one location to another.
		/// </summary>
		/// <param name="sourcePath">Copying file full path.</param>
		/// <param name="targetPath">Resulting file full path.</param>
		public override void Copy(string sourcePath, string targetPath)
		{
			if (sourcePath == null)
			{
				throw new ArgumentNullException(nameof(sourcePath));
			}

			if (targetPath == null)
			{
				throw new ArgumentNullException(nameof(targetPath));
			}

			try
			{
				if (Directory.Exists(sourcePath))
				{
					throw new NotSupportedException("COPY is not supported for directories.");
				}
				// No overwrite: an existing target makes the copy fail.
				File.Copy(sourcePath, targetPath);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		/// <summary>
		/// Renames a file or directory from source path to target path.
		/// </summary>
		/// <param name="sourcePath">Renaming file or directory path.</param>
		/// <param name="targetPath">Resulting file or directory path.</param>
		public override void Rename(string sourcePath, string targetPath)
		{
			if (sourcePath == null)
			{
				throw new ArgumentNullException(nameof(sourcePath));
			}

			if (targetPath == null)
			{
				throw new ArgumentNullException(nameof(targetPath));
			}

			try
			{
				Directory.Move(sourcePath, targetPath);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

        public override FilesystemInfo CreateFilesystemInfo()
		{
			bool limitPath2048 = true;

			return new FilesystemInfo(
				System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar,
				System.IO.Path.VolumeSeparatorChar, false, limitPath2048, Common.GetInvalidPathChars(), Common.IsUnix);
		}

		/// <summary>
		/// Path syntax errors from the constructor become InvalidPath; anything else goes through
		/// ProcessError.
		/// </summary>
		private static FileInfo GetFileInfo(string path)
		{
			try
			{
				return new FileInfo(path);
			}
			catch (NotSupportedException)
			{
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			}
			catch (ArgumentException)
			{
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		private static DirectoryInfo GetDirectoryInfo(string path)
		{
			try
			{
				return new DirectoryInfo(path);
			}
			catch (NotSupportedException)
			{
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			}
			catch (ArgumentException)
			{
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			}
			catch (Exception error)
			{
				throw ProcessError(error);
			}
		}

		// ReSharper disable once UnusedMethodReturnValue.Local
		private static Exception ProcessError(Exception error)
		{
			// Callers write "throw ProcessError(error)". Argument errors are thrown from inside
			// and other cases are returned, so the caller throws either way.
			var argumentException = error as ArgumentException;
			if (argumentException != null)
			{
				// Only an ArgumentException naming "path" becomes InvalidPath; the others become
				// Unspecified with the original as the inner exception.
				if (argumentException.ParamName == "path")
				{
					throw BaseFilesystem.CreateException(FilesystemExceptionStatus.InvalidPath);
				}

				throw new FilesystemException(FilesystemExceptionStatus.Unspecified, 0,
					"Invalid argument.", error);
			}

			if (error is FileNotFoundException)
			{
				return BaseFilesystem.CreateException(FilesystemExceptionStatus.FileNotFound);
			}

			if (error is DirectoryNotFoundException)
			{
				return BaseFilesystem.CreateException(FilesystemExceptionStatus.PathNotFound);
			}

			if (error is DriveNotFoundException)
			{
				return BaseFilesystem.CreateException(FilesystemExceptionStatus.InvalidPath);
			}

			if (error is PathTooLongException)
			{
				return BaseFilesystem.CreateException(FilesystemExceptionStatus.InvalidPath);
			}

			string description;
			int herror = error.GetHResult();
			// For example, 0x80070005 masked with 0xffff gives 5, the value passed to
			// GetErrorMessage. A Success status means no mapping, and the error falls through to
			// the checks below.
			if (Common.IsWindows || Common.IsWindows9x)
			{
				// GetHResult() gets the binding HResult FromWin32() of the lower 16 bits
				// to retrieve our error code, we need to get rid of the extra bits
				herror &= 0xffff;

				FilesystemExceptionStatus code;
				description = WindowsFilesystem.GetErrorMessage(herror, out code);

				if (code != FilesystemExceptionStatus.Success)
				{
					return new FilesystemException(code, herror, description, error);
				}
			}
			else
			{
				if (herror == unchecked((int) 0x80070005)) // == -2147024891
				{
					return new FilesystemException(FilesystemExceptionStatus.AccessDenied, herror,
						"Access denied.", error);
				}

				// directory not empty
				if (Common.IsIos || Common.IsMac)
				{
					const int directoryNotEmpty = 66;
					if (herror == directoryNotEmpty)
					{
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty,
							herror, "Directory is not empty.", error);
					}
				}
				else if (Common.IsUnix)
				{
					const int directoryNotEmpty = 39;
					if (herror == directoryNotEmpty)
					{
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty,
							herror, "Directory is not empty.", error);
					}
				}
			}

			// This runs after the platform branches, so on Mono an unmapped code still gets these
			// checks. The uint cast lets case labels above int.MaxValue match.
			if (Common.IsMono)
			{
				switch ((uint) herror)
				{
					// Directory {0} not empty
					case 0x80070091:
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty,
							herror, "Directory is not empty.", error);

					// Directory does not exist ({0})
					case 0x80131620
						when error.Message.StartsWith("Directory does not exist",
							StringComparison.Ordinal):
						return new FilesystemException(FilesystemExceptionStatus.InvalidPath, herror,
							"Invalid path.", error);
				}
			}

			// The last resort keeps the HResult. The status is always Unspecified, and only the
			// text differs.
			description = (error is IOException ? "I/O error." : "Unspecified I/O error.");

			return new FilesystemException(FilesystemExceptionStatus.Unspecified, herror, description, error);
		}

		/// <summary>
		/// Yields ".", then "..", then each entry, and null once all are read.
		/// </summary>
		private class DirectoryHandle : IDirectory
		{
			private IEnumerator<string> _fileSystemEntries;
			private ItemInfo _currentItemInfo;
			private ItemInfo _parentItemInfo;
			private bool _available;

			public DirectoryHandle(ItemInfo current, ItemInfo parent,
				IEnumerable<string> fileSystemEntries)
			{
				_currentItemInfo = current;
				_parentItemInfo = parent;

				_fileSystemEntries = fileSystemEntries.GetEnumerator();
				// _available records whether Current holds an unread entry; the enumerator always
				// runs one step ahead.
				_available = _fileSystemEntries.MoveNext();
			}

			private string ReadNext()
			{
				if (_fileSystemEntries == null)
				{
					throw new ObjectDisposedException(GetType().FullName);
				}

				if (_available)
				{
					var result = _fileSystemEntries.Current;
					_available = _fileSystemEntries.MoveNext();
					return result;
				}

				return null;
			}

			public ItemInfo ReadNextItem()
			{
				ItemInfo result = _currentItemInfo;
				if (result != null)
				{
					_currentItemInfo = null;
					return result;
				}

				result = _parentItemInfo;
				if (result != null)
				{
					_parentItemInfo = null;
					return result;
				}

				string path = null;
				try
				{
					path = ReadNext();
				}
				catch (Exception error)
				{
					throw ProcessError(error);
				}

				if (path == null)
				{
					return null;
				}

				// Each entry is looked up again by its full path, so its info reflects the disk at
				// read time.
				result = GetItemInfoInternal(path);

				return result;
			}

			public void SetItemInfo(ItemInfo info)
			{
				// 'dir' can actually be set by using 'SetFileAttributes', but it cannot
				// be removed, so it doesn't make sense

				// 'created', 'modified', 'accessed' need to be changed on individual file
				// system entries, but not the dir itself
			}

			public void Close(bool graceful)
			{
				if (_fileSystemEntries != null)
				{
					_fileSystemEntries.Dispose();
					_fileSystemEntries = null;
				}
			}
		}

		private class FileHandle : FileBase
		{
			private FileStream _file;

			public FileHandle(FileStream file, FileAccessMode accessMode) : base(accessMode)
			{
				_file = file;
			}

			public override void Close(bool graceful)
			{
				if (_file != null)
				{
					// Data is flushed through to the disk before closing. After that, every member
					// that checks for disposal throws ObjectDisposedException.
					_file.Flush(flushToDisk: true);
					_file.Close();
					_file = null;
				}
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				hlyiy.PlatformUtils.CheckBufferArguments(buffer, offset, count);

				CheckNotDisposed();
				CheckReadAccess();

				try
				{
					return _file.Read(buffer, offset, count);
				}
				catch (Exception error)
				{
					// Any read failure becomes ReadFault with the original inside; ProcessError is
					// not used here.
					throw BaseFilesystem.CreateException(FilesystemExceptionStatus.ReadFault, error);
				}
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				hlyiy.PlatformUtils.CheckBufferArguments(buffer, offset, count);

				CheckNotDisposed();
				CheckWriteAccess();

				try
				{
					_file.Write(buffer, offset, count);
				}
				catch (Exception error)
				{
					throw BaseFilesystem.CreateException(FilesystemExceptionStatus.WriteFault, error);
				}
			}

			public override long Seek(FileSeekOrigin origin, long offset)
			{
				CheckNotDisposed();

				try
				{
					return _file.Seek(offset, ToSeekOrigin(origin));
				}
				catch (Exception error)
				{
					throw BaseFilesystem.CreateException(FilesystemExceptionStatus.SeekFault, error);
				}
			}

			public override void SetItemInfo(ItemInfo info)
			{
				CheckNotDisposed();

				try
				{
					// Only Length is applied through the open handle; other fields are ignored.
					if ((info.Fields & ItemInfoFields.Length) != 0)
					{
						_file.SetLength(info.Length);
					}
				}
				catch (Exception error)
				{
					throw ProcessError(error);
				}
			}

			private SeekOrigin ToSeekOrigin(FileSeekOrigin origin)
			{
				switch (origin)
				{
					case FileSeekOrigin.Begin:
					{
						return SeekOrigin.Begin;
					}

					case FileSeekOrigin.Current:
					{
						return SeekOrigin.Current;
					}

					case FileSeekOrigin.End:
					{
						return SeekOrigin.End;
					}
				}

				throw new InvalidOperationException(
					StringUtil.Format("Unknown FileSeekOrigin: {0}", origin));
			}

			private void CheckNotDisposed()
			{
				if (_file == null)
				{
					throw new ObjectDisposedException(GetType().FullName);
				}
			}

			public override void Flush()
			{
				_file.Flush(flushToDisk: true);
			}
		}
	}
}
