using System;
using System.Runtime.InteropServices;
using System.Security;
using System.IO;
using System.Runtime.Versioning;
using Microsoft.Win32.SafeHandles;

#pragma warning disable 618

namespace Rebex.IO
{
	/// <summary>
	/// Windows-specific system functions.
	/// </summary>
	/// <remarks>
	/// Unless stated otherwise, throws exceptions when given null arguments.
	/// </remarks>
	internal class WindowsEnvironment : StandardEnvironment, IFileSystemManager
	{
		// Base date for converting FILETIMEs to DateTimes is 1 Jan 1601.
		private static readonly DateTime FileTimeBaseDate = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Access rights map to CreateFileW's GENERIC_READ/GENERIC_WRITE bits; a handle opened with
		/// neither can't read or write.
		/// </summary>
		private const uint GenericRead = 0x80000000;
		private const uint GenericWrite = 0x40000000;
		/// <summary>
		/// Only FILE_SHARE_READ is passed, so while a handle is open other opens may read the file
		/// but not write or delete it.
		/// </summary>
		private const uint FileShareRead = 0x1;
		private const uint FileAttributeNormal = 0x80;
		private const uint FileAttributeDirectory = 0x10;
		private const uint FileAttributeDevice = 0x40;
		private const uint FileAttributeOffline = 0x1000;

		// read-only, hidden, system, archive, sparse file, reparse point
		private const uint AttributesMask = 0x627;

		/// <summary>
		/// FindFirstFileW reports failure as -1, and EnumItems stores zero for an empty result, so
		/// both mean "no live handle".
		/// </summary>
		private static bool IsInvalidHandle(IntPtr ptr)
		{
			long value = ptr.ToInt64();
			return ((value == 0) || (value == -1));
		}

		/// <summary>
		/// Converts to UTC 100 ns ticks since 1601 split into two 32-bit halves; a date before 1601
		/// is clamped to the base date rather than going negative.
		/// </summary>
		private static NativeMethods.FileTime DateTimeToFileTime(DateTime value)
		{
			DateTime utcValue = value.ToUniversalTime();
			long ticks = utcValue.Ticks - FileTimeBaseDate.Ticks;

			if (ticks < 0)
			{
				// this cannot be represented in FILETIME struct
				ticks = 0;
			}

			return new NativeMethods.FileTime
				       {
					       HighDateTime = (uint)(ticks >> 32),
					       LowDateTime = (uint)(ticks & 0xFFFFFFFFL),
				       };
		}

		/// <summary>
		/// Joins the two 32-bit halves; e.g. High=1, Low=5 gives 4294967301 ticks after 1 Jan 1601
		/// UTC, and the result is always a UTC DateTime.
		/// </summary>
		private static DateTime FileTimeToDateTime(NativeMethods.FileTime value)
		{
			long ticks = value.HighDateTime;
			ticks = (ticks << 32) + value.LowDateTime;
			return FileTimeBaseDate.AddTicks(ticks);
		}

		/// <summary>
		/// Device takes priority over Directory when both bits are set; only the masked attribute
		/// bits reach FileSystemAttributes.
		/// </summary>
		private static FileSystemInfo FileDataToFileSystemInfo(ref NativeMethods.Win32FileData data, string name)
		{
			var created = FileTimeToDateTime(data.Created);
			var accessed = FileTimeToDateTime(data.Accessed);
			var written = FileTimeToDateTime(data.Written);
			long length = data.UpperSize;
			// The size is split into two 32-bit halves; e.g. Upper=2, Low=16 gives 8589934608
			// bytes.
			length = (length << 32) + data.LowerSize;

			FileSystemItemType type;

			if ((data.Attributes & FileAttributeDevice) != 0)
			{
				type = FileSystemItemType.Device;
			}
			else if ((data.Attributes & FileAttributeDirectory) != 0)
			{
				type = FileSystemItemType.Directory;
			}
			else
			{
				type = FileSystemItemType.File;
			}

			var attr = (FileSystemAttributes)(data.Attributes & AttributesMask);

			return new FileSystemInfo(type, attr, name, length, created, accessed, written);
		}

		/// <summary>
		/// Same mapping as the Win32FileData overload, but a null name falls back to the name
		/// stored in the find data.
		/// </summary>
		private static FileSystemInfo FileDataToFileSystemInfo(ref NativeMethods.WIN32_FIND_DATA data, string name)
		{
			var created = FileTimeToDateTime(data.Created);
			var accessed = FileTimeToDateTime(data.Accessed);
			var written = FileTimeToDateTime(data.Written);
			long length = data.UpperSize;
			length = (length << 32) + data.LowerSize;

			FileSystemItemType type;

			if ((data.Attributes & FileAttributeDevice) != 0)
			{
				type = FileSystemItemType.Device;
			}
			else if ((data.Attributes & FileAttributeDirectory) != 0)
			{
				type = FileSystemItemType.Directory;
			}
			else
			{
				type = FileSystemItemType.File;
			}

			if (name == null)
			{
				name = data.FileName;
			}

			var attr = (FileSystemAttributes)(data.Attributes & AttributesMask);

			return new FileSystemInfo(type, attr, name, length, created, accessed, written);
		}

		/// <summary>
		/// Every path is normalized and given the \\?\ prefix before any Win32 call, which lifts
		/// the MAX_PATH limit but also turns off the API's own path parsing.
		/// </summary>
		private string PreparePathForPInvoke(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			path = NormalizePath(path);

			// prepend '\\?\' to deal with paths exceeding MAX_PATH characters
			if (path.StartsWith(@"\\"))
			{
				if (path.StartsWith(@"\\?\"))
				{
					return path;
				}

				// A UNC path \\server\share becomes \\?\UNC\server\share; only the first backslash
				// is dropped.
				return @"\\?\UNC" + path.Substring(1);
			}

			return @"\\?\" + path;
		}

		/// <summary>
		/// An empty or null pattern lists everything; a search that finds no match returns a handle
		/// with a zero pointer instead of throwing.
		/// </summary>
		[SecuritySafeCritical]
		public override FileSystemHandle EnumItems(string path, string searchPattern)
		{
			if (path == null)
				throw new ArgumentNullException("path");

			path = PreparePathForPInvoke(path);

			if (searchPattern == null || searchPattern.Length == 0)
			{
				searchPattern = "*";
			}

			if (!path.EndsWith(@"\"))
			{
				path += '\\';
			}

			path += searchPattern;

			Handle handle = new Handle();
			handle.Ptr = NativeMethods.FindFirstFileW(path, out handle.Data);
			if (handle.Ptr == NativeMethods.InvalidHandle)
			{
				int hr = Marshal.GetLastWin32Error();

				// the NoMoreFiles return code is not directly mentioned in the MSDN
				// but is reported to be returned by some archaic DOS/Windows versions
				// when the search fails to find any file
				if (hr != (int)Win32Error.FileNotFound && hr != (int)Win32Error.NoMoreFiles)
				{
					throw CreateErrorException((Win32Error)hr);
				}

				// Zero marks "empty set", and NextItem then returns null right away without
				// calling FindNextFileW.
				handle.Ptr = IntPtr.Zero;
			}

			return handle;
		}

		/// <summary>
		/// Returns null once the listing is exhausted and closes the search handle at that point;
		/// offline items are skipped.
		/// </summary>
		[SecuritySafeCritical]
		public override FileSystemInfo NextItem(FileSystemHandle handle)
		{
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}

			var search = handle as Handle;
			if (search == null)
			{
				throw CreateErrorException(Win32Error.InvalidHandle);
			}

			if (IsInvalidHandle(search.Ptr))
			{
				// this instance represents a case when the FindFirstFileW
				// method did not return a valid handle -- that means that it was a handle
				// to an empty item set -> simply return null as there is no next item
				return null;
			}

			// Loops past entries with the offline attribute, so such files never appear in a
			// listing.
			do
			{
				if (search.FirstFileReturned)
				{
					// repeated call - find and copy the next item
					bool result = NativeMethods.FindNextFileW(search.Ptr, out search.Data);
					if (!result)
					{
						int hr = Marshal.GetLastWin32Error();

						if (hr != (int)Win32Error.NoMoreFiles)
						{
							// The error code is read again here; nothing runs between the two
							// reads, so it stays the same code.
							throw CreateErrorException();
						}

						// no more files to return
						search.Close();
						return null;
					}
				}
				else
				{
					// FirstFileReturned is still false -> this is the first call to
					// NextItem, and the data is about the first file available
					search.FirstFileReturned = true;
				}

			} while ((search.Data.Attributes & FileAttributeOffline) != 0);

			// the item name is taken from the find data
			return FileDataToFileSystemInfo(ref search.Data, null);
		}

		/// <summary>
		/// Returns null rather than throwing when the file or its parent path does not exist.
		/// </summary>
		[SecuritySafeCritical]
		public override FileSystemInfo GetItem(string path)
		{
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			path = PreparePathForPInvoke(path);

			NativeMethods.Win32FileData data;
			if (!NativeMethods.GetFileAttributesExW(path, NativeMethods.GetFileExInfoLevels.GetFileExInfoStandard, out data)) {
				int hr = Marshal.GetLastWin32Error();
				switch ((Win32Error)hr) {
					case Win32Error.FileNotFound:
					case Win32Error.PathNotFound:
						return null;

					default:
						throw CreateErrorException();
				}
			}

			// The name is whatever follows the last backslash of the prefixed path.
			int lastSlash = path.LastIndexOf('\\');
			var name = path.Substring(lastSlash + 1);
			return FileDataToFileSystemInfo(ref data, name);
		}

		public override FileSystemHandle OpenFile(string path, FileMode mode, FileAccess access)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			// Access and mode are validated before any path work, so a bad combination fails
			// without touching the disk.
			CheckAccess(mode, access);

			path = PreparePathForPInvoke(path);

			return OpenFileInternal(path, mode, access);
		}

		public override void Close(FileSystemHandle handle)
		{
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}

			var stream = handle as WindowsStream;
			if (stream != null)
			{
				stream.Dispose();
				return;
			}

			var search = handle as Handle;
			if (search != null)
			{
				search.Close();
				return;
			}

			throw CreateErrorException(Win32Error.InvalidHandle);
		}

		/// <summary>
		/// FileMode values are passed straight to CreateFileW as its creation disposition, except
		/// Append, which opens or creates the file and then moves to its end.
		/// </summary>
		[SecuritySafeCritical]
		private WindowsStream OpenFileInternal(string path, FileMode mode, FileAccess access)
		{
			uint managedAccessCode = 0;

			if ((access & FileAccess.Read) != 0)
				managedAccessCode |= GenericRead;

			if ((access & FileAccess.Write) != 0)
				managedAccessCode |= GenericWrite;

			// A failed CreateFileW yields an invalid SafeFileHandle, not null, so IsInvalid is the
			// check that matters.
			uint disposition = (mode == FileMode.Append) ? (uint)FileMode.OpenOrCreate : (uint)mode;
			SafeFileHandle file = NativeMethods.CreateFileW(path, managedAccessCode, FileShareRead, IntPtr.Zero, disposition, FileAttributeNormal, IntPtr.Zero);

			if (file.IsInvalid)
			{
				throw CreateErrorException();
			}

			if (mode == FileMode.Append)
			{
				long end;
				if (!NativeMethods.SetFilePointerEx(file, 0, out end, SeekOrigin.End))
				{
					Exception error = CreateErrorException();
					file.Dispose();
					throw error;
				}
			}

			return new WindowsStream(file, access);
		}

		[SecuritySafeCritical]
		public override int Read(FileSystemHandle handle, byte[] buffer, int offset, int count)
		{
			// get the stream
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}

			ArgumentChecker.CheckBuffer(buffer, offset, count);

			// check the stream
			var sys = handle as WindowsStream;
			if (sys == null)
			{
				throw CreateErrorException(Win32Error.InvalidHandle);
			}

			// CheckBuffer has already checked count, so the cast to uint does not lose the sign.
			uint readCount = (uint)count;
			uint realReadCount;

			sys.EnsureCanRead();

			bool readFileResult;
			// The buffer is pinned only for the duration of the call and is freed in finally even
			// when ReadFile throws.
			var pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			try
			{
				// pinning the buffer byte[] in memory so that it remains at the same location during the entire
				// ReadFile operation, so that we can pass the alway valid address to the unsafe function

				// offset the pointer by offset manually (buffer[offset+x] == (*ptr)[x])
				var actualPtr = new IntPtr(pinnedBuffer.AddrOfPinnedObject().ToInt64() + offset);

				// No overlapped structure is passed, so the read is synchronous and moves the file
				// pointer; zero bytes read means end of file.
				readFileResult = NativeMethods.ReadFile(sys.Handle, actualPtr, readCount, out realReadCount, IntPtr.Zero);
			}
			finally
			{
				pinnedBuffer.Free();
			}

			if (readFileResult == false)
			{
				throw CreateErrorException();
			}

			// This may be fewer than count; callers must loop to get more.
			return (int)realReadCount;
		}

		[SecuritySafeCritical]
		public override void Write(FileSystemHandle handle, byte[] buffer, int offset, int count)
		{
			// get the stream
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}

			ArgumentChecker.CheckBuffer(buffer, offset, count);

			// check the stream
			var sys = handle as WindowsStream;
			if (sys == null)
			{
				throw CreateErrorException(Win32Error.InvalidHandle);
			}

			sys.EnsureCanWrite();

			// do the writing
			uint write = (uint)count;
			uint dataWritten;

			bool writeFileResult;
			var pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			try
			{
				// pinning the buffer byte[] in memory so that it remains at the same location during the entire
				// WriteFile operation, so that we can pass the alway valid address to the unsafe function

				// offset the pointer by offset manually (buffer[offset+x] == (*ptr)[x])
				var actualPtr = new IntPtr(pinnedBuffer.AddrOfPinnedObject().ToInt64() + offset);

				writeFileResult = NativeMethods.WriteFile(sys.Handle, actualPtr, write, out dataWritten, IntPtr.Zero);
			}
			finally
			{
				pinnedBuffer.Free();
			}
			if (writeFileResult == false)
			{
				throw CreateErrorException();
			}

			// if all data has not been written, report failure
			if (write != dataWritten)
			{
				// A short write is reported as WriteFault, so a successful return means every byte
				// was written.
				throw CreateErrorException(Win32Error.WriteFault);
			}
		}

		[SecuritySafeCritical]
		public override long Seek(FileSystemHandle handle, SeekOrigin origin, long offset)
		{
			// get the stream
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}

			// check the stream
			var sys = handle as WindowsStream;
			if (sys == null)
			{
				throw CreateErrorException(Win32Error.InvalidHandle);
			}

			long result;
			// The SeekOrigin value is passed as the move method, which relies on Begin, Current
			// and End being 0, 1 and 2.
			if (!NativeMethods.SetFilePointerEx(sys.Handle, offset, out result, origin))
			{
				throw CreateErrorException();
			}

			return result;
		}

		[SecuritySafeCritical]
		public override void DeleteFile(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			path = PreparePathForPInvoke(path);

			if (!NativeMethods.DeleteFileW(path))
			{
				throw CreateErrorException();
			}
		}

		[SecuritySafeCritical]
		public override void CreateDirectory(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			path = PreparePathForPInvoke(path);

			if (!NativeMethods.CreateDirectoryW(path, IntPtr.Zero))
			{
				throw CreateErrorException();
			}
		}

		[SecuritySafeCritical]
		public override void RemoveDirectory(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			path = PreparePathForPInvoke(path);

			if (!NativeMethods.RemoveDirectoryW(path))
			{
				throw CreateErrorException();
			}
		}

		/// <summary>
		/// Only length and the three timestamps are applied; if none is flagged as valid, nothing
		/// is opened. Directories are silently left unchanged.
		/// </summary>
		[SecuritySafeCritical]
		public override void SetItem(string path, FileSystemInfo info)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			path = PreparePathForPInvoke(path);

			if ((info.Validities & (FileSystemInfoValidity.Length | FileSystemInfoValidity.Created | FileSystemInfoValidity.Accessed | FileSystemInfoValidity.Written)) == 0)
			{
				// no data to change
				return;
			}

			NativeMethods.Win32FileData data;
			if (!NativeMethods.GetFileAttributesExW(path, NativeMethods.GetFileExInfoLevels.GetFileExInfoStandard, out data))
			{
				throw CreateErrorException();
			}

			if ((data.Attributes & FileAttributeDirectory) != 0)
			{
				// this is a DIRECTORY -> it cannot be opened as a file, nothing is changed
				return;
			}

			// this is a FILE -> open a NEW handle
			using (var stream = OpenFileInternal(path, FileMode.Open, FileAccess.Write))
			{
				SetItem(stream, info);
			}
		}

		[SecuritySafeCritical]
		public override void SetItem(FileSystemHandle handle, FileSystemInfo info)
		{
			if (handle == null)
			{
				throw new ArgumentNullException("handle");
			}
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			if (handle is Handle)
			{
				// enumeration handles have nothing to change
				return;
			}

			// get the stream
			var sys = handle as WindowsStream;
			if (sys == null)
			{
				throw CreateErrorException(Win32Error.InvalidHandle);
			}

			// set the length
			if ((info.Validities & FileSystemInfoValidity.Length) != 0)
			{
				long currentPosition;
				long newFilePointer;
				if (!NativeMethods.SetFilePointerEx(sys.Handle, 0, out currentPosition, SeekOrigin.Current))
				{
					throw CreateErrorException();
				}

				long length = info.Length;
				if (currentPosition != length)
				{
					if (!NativeMethods.SetFilePointerEx(sys.Handle, length, out newFilePointer, SeekOrigin.Begin))
					{
						throw CreateErrorException();
					}
				}

				if (!NativeMethods.SetEndOfFile(sys.Handle))
				{
					throw CreateErrorException();
				}

				if (currentPosition != length)
				{
					// restore the original position, or move to the new end if it lies beyond it
					bool restored;
					// The old position is restored only if it still lies inside the file; after a
					// shrink, e.g. from position 100 with length 40, the pointer moves to the end
					// at 40.
					if (currentPosition < length)
					{
						restored = NativeMethods.SetFilePointerEx(sys.Handle, currentPosition, out newFilePointer, SeekOrigin.Begin);
					}
					else
					{
						restored = NativeMethods.SetFilePointerEx(sys.Handle, 0, out newFilePointer, SeekOrigin.End);
					}

					if (!restored)
					{
						throw CreateErrorException();
					}
				}
			}

			// do the changing
			NativeMethods.FileTime[] creationTime;
			if ((info.Validities & FileSystemInfoValidity.Created) != 0)
			{
				creationTime = new[] { DateTimeToFileTime(info.Created) };
			}
			else
			{
				creationTime = null;
			}

			NativeMethods.FileTime[] lastAccessTime;
			if ((info.Validities & FileSystemInfoValidity.Accessed) != 0)
			{
				lastAccessTime = new[] { DateTimeToFileTime(info.Accessed) };
			}
			else
			{
				lastAccessTime = null;
			}

			NativeMethods.FileTime[] lastWriteTime;
			if ((info.Validities & FileSystemInfoValidity.Written) != 0)
			{
				lastWriteTime = new[] { DateTimeToFileTime(info.Written) };
			}
			else
			{
				lastWriteTime = null;
			}

			if (creationTime != null || lastAccessTime != null || lastWriteTime != null)
			{
				if (!NativeMethods.SetFileTime(sys.Handle, creationTime, lastAccessTime, lastWriteTime))
				{
					throw CreateErrorException();
				}
			}
		}

		/// <summary>
		/// Refuses to overwrite: an existing target, even one the path names a directory, gives
		/// AlreadyExists.
		/// </summary>
		[SecuritySafeCritical]
		public override void MoveFile(string sourcePath, string targetPath)
		{
			if (sourcePath == null)
			{
				throw new ArgumentNullException("sourcePath");
			}
			if (targetPath == null)
			{
				throw new ArgumentNullException("targetPath");
			}

			sourcePath = PreparePathForPInvoke(sourcePath);
			targetPath = PreparePathForPInvoke(targetPath);

			// check if targetFile exists
			NativeMethods.Win32FileData data;
			if (NativeMethods.GetFileAttributesExW(targetPath, NativeMethods.GetFileExInfoLevels.GetFileExInfoStandard, out data))
			{
				// exists;
				throw CreateErrorException(Win32Error.AlreadyExists);
			}

			// This error code comes from the failed target lookup above and decides whether the
			// move may go ahead.
			var hr = Marshal.GetLastWin32Error();
			switch ((Win32Error)hr)
			{
				case Win32Error.FileNotFound:
				case Win32Error.PathNotFound:
					{
						// targetFile does not exist -> we can move the file there

						// check if targetDir exists
						int targetPathLastSlash = targetPath.LastIndexOf('\\');
						// The prefixed path always holds a backslash, so the index is never -1
						// here.
						var targetDir = targetPath.Substring(0, targetPathLastSlash);
						// A parent like "C:" would mean the current directory on that drive, so it
						// is checked as "C:\" instead.
						targetDir = CheckIfRootDir(targetDir);

						if (NativeMethods.GetFileAttributesExW(targetDir, NativeMethods.GetFileExInfoLevels.GetFileExInfoStandard, out data))
						{
							if ((data.Attributes & FileAttributeDirectory) == 0)
							{
								// exists, but is not a directory
								throw CreateErrorException(Win32Error.PathNotFound);
							}

							// exists
						}
						else
						{
							// targetDir does not exist
							throw CreateErrorException();
						}

						// now move the file
						if (!NativeMethods.MoveFileExW(sourcePath, targetPath, IntPtr.Zero, IntPtr.Zero, 0))
						{
							throw CreateErrorException();
						}
					}
					return;

				default:
					// other error
					throw CreateErrorException();
			}
		}

		/// <summary>
		/// Assumes a non-empty path; an empty string throws an index error.
		/// </summary>
		private string CheckIfRootDir(string path)
		{
			DirectorySeparators separators = GetSeparators();
			if (path[path.Length - 1] == separators.VolumeSeparatorChar)
			{
				// this was a root directory
				// path must be appended with a directory separator
				string newPath = path + separators.DirectorySeparatorChar;
				return newPath;
			}

			return path;
		}

		#region Error handling

		[SecuritySafeCritical]
		private static Exception CreateErrorException()
		{
			return CreateErrorException((Win32Error)Marshal.GetLastWin32Error());
		}

		private static Exception CreateErrorException(Win32Error hr)
		{
			return CreateErrorException(hr, null);
		}

		private static Exception CreateErrorException(Win32Error hr, Exception innerException)
		{
			Entities errorCode;
			string message = GetErrorMessage(hr, out errorCode);
			return new FileServerException(errorCode, (int)hr, message, innerException);
		}

		private static string GetErrorMessage(Win32Error hr, out Entities errorCode)
		{
			switch (hr)
			{
				case Win32Error.FileNotFound:
					errorCode = Entities.FileNotFound;
					break;

				case Win32Error.PathNotFound:
					errorCode = Entities.PathNotFound;
					break;

				case Win32Error.AccessDenied:
					errorCode = Entities.AccessDenied;
					break;

				case Win32Error.InvalidHandle:
					errorCode = Entities.InvalidHandle;
					break;

				case Win32Error.WriteProtect:
					errorCode = Entities.ReadOnly;
					break;

				case Win32Error.WriteFault:
					errorCode = Entities.WriteFault;
					break;

				case Win32Error.SharingViolation:
					errorCode = Entities.FileUnavailable;
					break;

				case Win32Error.HandleEof:
					errorCode = Entities.EndOfFile;
					break;

				case Win32Error.HandleDiskFull:
				case Win32Error.DiskFull:
					errorCode = Entities.FilesystemFull;
					break;

				case Win32Error.FileExists:
				case Win32Error.AlreadyExists:
					errorCode = Entities.AlreadyExists;
					break;

				case Win32Error.InvalidParameter:
					errorCode = Entities.InvalidArgument;
					break;

				case Win32Error.InvalidName:
				case Win32Error.DirectoryInvalid:
					errorCode = Entities.InvalidPath;
					break;

				case Win32Error.DirectoryIsNotEmpty:
					errorCode = Entities.NotEmpty;
					// These two errors return their own messages instead of the generic text for
					// the error code.
					return "Directory is not empty.";

				case Win32Error.FilenameExcedRange:
					errorCode = Entities.InvalidPath;
					return "Path is too long.";

				default:
					errorCode = Entities.Internal;
					break;
			}

			return GetErrorMessage(errorCode);
		}
		#endregion Error handling

		/// <inheritdoc/>
		protected override DirectorySeparators GetDirectorySeparators()
		{
			// Backslash is the main separator, forward slash the alternative, and colon the volume
			// separator.
			return new DirectorySeparators('\\', '/', ':', false, Path.GetInvalidPathChars());
		}

		/// <summary>
		/// Wraps a FindFirstFileW search; Ptr is zero or -1 when there is nothing open to close.
		/// </summary>
		private class Handle : FileSystemHandle
		{
			public IntPtr Ptr;
			public NativeMethods.WIN32_FIND_DATA Data;
			public bool FirstFileReturned = false;

			public Handle()
			{
				Data = new NativeMethods.WIN32_FIND_DATA();
			}

			public void Close()
			{
				Close(true);
			}
			
			/// <summary>
			/// On explicit close the pointer is zeroed, so a second close or the finalizer won't
			/// call FindClose twice.
			/// </summary>
			[SecuritySafeCritical]
			private void Close(bool disposing)
			{
				if (!IsInvalidHandle(Ptr))
				{
					NativeMethods.FindClose(Ptr);
				}

				if (disposing)
				{
					Ptr = IntPtr.Zero;
					GC.SuppressFinalize(this);
				}
			}

			~Handle()
			{
				Close(false);
			}
		}

		private class WindowsStream : FileStreamBase, IDisposable
		{
			readonly SafeFileHandle _fd;

			[SecuritySafeCritical]
			public WindowsStream(SafeFileHandle file, FileAccess access) :
				base(access)
			{
				_fd = file;
			}

			public SafeFileHandle Handle
			{
				[SecuritySafeCritical]
				get { return _fd; }
			}

			[SecuritySafeCritical]
			public void Dispose()
			{
				// Disposing the SafeFileHandle closes the native file handle.
				_fd.Dispose();
			}
		}
	}
}
