/*
 * Implements the qlwgu file system over Win32 calls made through fjhis. Every public path is first
 * rewritten to the extended-length "\\?\" form. Each failure reads the thread's last Win32 error
 * and turns it into a FilesystemException with a mapped status. Directory listings are handed out
 * as a FileEnumerator that owns a FindHandle and closes the native search handle when done. The
 * share modes given to the constructor decide how opened files may be shared.
 */
using Microsoft.Win32.SafeHandles;
using Rebex.IO;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace xaaom
{
	class xbmia : qlwgu
	{
		/// <summary>
		/// Always included in the share flags passed to CreateFile.
		/// </summary>
		private readonly uint shareMode;

		/// <summary>
		/// Added to the share flags only when a file is opened without write access.
		/// </summary>
		private readonly uint readOnlyShareMode;

		public static readonly FileShare mahzu = FileShare.Read;

		public static readonly FileShare llutw = FileShare.None;

		/// <summary>
		/// FILETIME values count 100-nanosecond ticks from this UTC instant.
		/// </summary>
		private static readonly DateTime FileTimeEpoch = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Shared by the invalid-character check in NormalizePath, by EnsureRootSeparator and by
		/// kkkhw.
		/// </summary>
		private static readonly rqhth PathSemantics = new rqhth('\\', '/', ':', false, true, dbbgl.wsrpk(), false);

		public xbmia()
			: this(mahzu, llutw)
		{
		}

		/// <summary>
		/// Masking with 7 keeps only the Read (1), Write (2) and Delete (4) bits of FileShare;
		/// FileShare.Inheritable (16) is dropped.
		/// </summary>
		public xbmia(FileShare read, FileShare write)
		{
			shareMode = (uint)read & 7u;
			readOnlyShareMode = (uint)write & 7u;
		}

		/// <summary>
		/// Both zero and -1 count as invalid, so a cleared handle and a failed FindFirstFile result
		/// are treated alike.
		/// </summary>
		private static bool IsInvalidHandle(IntPtr handle)
		{
			long value = handle.ToInt64();
			if (value != 0L)
			{
				return value == -1;
			}
			return true;
		}

		/// <summary>
		/// When the ycsum flag is set, the file length is set to edeue while the current file
		/// pointer is kept where possible. Then the timestamps whose flags are set are written in
		/// one SetFileTime call.
		/// </summary>
		internal static void wfcrj(SafeFileHandle handle, omftc fileInfo)
		{
			if (fileInfo == null)
			{
				throw new ArgumentNullException("info");
			}
			if ((fileInfo.ywrhz & jpusd.ycsum) != 0)
			{
				// A zero move returns the pointer position before the length change, so it can be
				// restored afterwards.
				if (!fjhis.SetFilePointerEx(handle, 0L, out long position, jkvzg.zczjr))
				{
					throw LastError();
				}
				long length = fileInfo.edeue;
				if (position != length && !fjhis.SetFilePointerEx(handle, length, out var _, jkvzg.ndffc))
				{
					throw LastError();
				}
				// SetEndOfFile cuts or extends the file at the current pointer, which now sits at
				// the requested length.
				if (!fjhis.SetEndOfFile(handle))
				{
					throw LastError();
				}
				// Example: a pointer at 10 with a new length of 40 goes back to 10. A pointer at
				// 100 now lies past the new end, so it is moved 0 relative to jkvzg.cmjqp instead.
				if (position != length)
				{
					bool success;
					if (position < length)
					{
						success = fjhis.SetFilePointerEx(handle, position, out var _, jkvzg.ndffc);
					}
					else
					{
						success = fjhis.SetFilePointerEx(handle, 0L, out var _, jkvzg.cmjqp);
					}
					if (!success)
					{
						throw LastError();
					}
				}
			}
			// A time whose flag is not set stays a null array, so SetFileTime receives a null
			// pointer for it and leaves that time unchanged.
			fjhis.mtitp[] lpCreationTime;
			if ((fileInfo.ywrhz & jpusd.qxksi) != 0)
			{
				lpCreationTime = new fjhis.mtitp[] { ToFileTime(fileInfo.ofcbl) };
			}
			else
			{
				lpCreationTime = null;
			}
			fjhis.mtitp[] lpLastAccessTime;
			if ((fileInfo.ywrhz & jpusd.dvsko) != 0)
			{
				lpLastAccessTime = new fjhis.mtitp[] { ToFileTime(fileInfo.gkqze) };
			}
			else
			{
				lpLastAccessTime = null;
			}
			fjhis.mtitp[] lpLastWriteTime;
			if ((fileInfo.ywrhz & jpusd.sqhgp) != 0)
			{
				lpLastWriteTime = new fjhis.mtitp[] { ToFileTime(fileInfo.uhgax) };
			}
			else
			{
				lpLastWriteTime = null;
			}
			// SetFileTime is skipped entirely when no timestamp flag is set.
			if (lpCreationTime != null || lpLastAccessTime != null || lpLastWriteTime != null)
			{
				if (!fjhis.SetFileTime(handle, lpCreationTime, lpLastAccessTime, lpLastWriteTime))
				{
					throw LastError();
				}
			}
		}

		internal static void jrjbe(SafeFileHandle handle)
		{
			bool success = fjhis.FlushFileBuffers(handle);
			if (!success)
			{
				throw LastError();
			}
		}

		/// <summary>
		/// DateTime ticks and FILETIME both count 100 ns, so the difference from the 1601 epoch is
		/// the FILETIME value. Earlier times clamp to 0. Example: 2^32 + 5 splits into high part 1
		/// and low part 5.
		/// </summary>
		private static fjhis.mtitp ToFileTime(DateTime dt)
		{
			long ticks = dt.ToUniversalTime().Ticks;
			long fileTime = ticks - FileTimeEpoch.Ticks;
			if (fileTime < 0)
			{
				fileTime = 0L;
			}
			fjhis.mtitp result = default(fjhis.mtitp);
			result.ofqei = (uint)(fileTime >> 32);
			result.izvjy = (uint)(fileTime & 0xFFFFFFFFu);
			return result;
		}

		/// <summary>
		/// The result has DateTimeKind.Utc, because AddTicks keeps the epoch's kind.
		/// </summary>
		private static DateTime FromFileTime(fjhis.mtitp ft)
		{
			long fileTime = ft.ofqei;
			fileTime = (fileTime << 32) + ft.izvjy;
			return FileTimeEpoch.AddTicks(fileTime);
		}

		/// <summary>
		/// The 64-bit length is rebuilt from high part yaocb and low part swnwd. Bit 0x40 is tested
		/// before 0x10, so an entry with both bits becomes Device. Only the bits in mask 0x627 are
		/// copied into the ytwru attributes.
		/// </summary>
		private static omftc CreateInfo(ref fjhis.xjszy fileInfo, string filename)
		{
			DateTime creationTime = FromFileTime(fileInfo.jhzco);
			DateTime lastAccessTime = FromFileTime(fileInfo.irxmq);
			DateTime lastWriteTime = FromFileTime(fileInfo.fbyxm);
			long length = fileInfo.yaocb;
			length = (length << 32) + fileInfo.swnwd;
			ItemType itemType;
			if ((fileInfo.fypsk & 0x40) != 0L)
			{
				itemType = ItemType.Device;
			}
			else if ((fileInfo.fypsk & 0x10) != 0L)
			{
				itemType = ItemType.Directory;
			}
			else
			{
				itemType = ItemType.File;
			}
			ytwru attributes = (ytwru)(int)(fileInfo.fypsk & 0x627);
			return new omftc(itemType, attributes, filename, length, creationTime, lastAccessTime, lastWriteTime);
		}

		/// <summary>
		/// Same conversion as CreateInfo for find data. A null filename falls back to the entry's
		/// own name, which is how FileEnumerator calls it.
		/// </summary>
		private static omftc CreateInfoFromFindData(ref fjhis.orxmg fileInfo, string filename)
		{
			DateTime creationTime = FromFileTime(fileInfo.pruwy);
			DateTime lastAccessTime = FromFileTime(fileInfo.lhdvt);
			DateTime lastWriteTime = FromFileTime(fileInfo.qunzi);
			long length = fileInfo.gjicv;
			length = (length << 32) + fileInfo.tyyzk;
			ItemType itemType;
			if ((fileInfo.cfglx & 0x40) != 0L)
			{
				itemType = ItemType.Device;
			}
			else if ((fileInfo.cfglx & 0x10) != 0L)
			{
				itemType = ItemType.Directory;
			}
			else
			{
				itemType = ItemType.File;
			}
			if (filename == null)
			{
				filename = fileInfo.tljlq;
			}
			ytwru attributes = (ytwru)(int)(fileInfo.cfglx & 0x627);
			return new omftc(itemType, attributes, filename, length, creationTime, lastAccessTime, lastWriteTime);
		}

		/// <summary>
		/// Example: "C:/a/b" becomes "\\?\C:\a\b", and "\\srv\share" becomes "\\?\UNC\srv\share".
		/// Substring(1) drops one leading backslash before "UNC" is prepended. A path already
		/// starting with "\\?\" is returned unchanged.
		/// </summary>
		private string NormalizePath(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (PathSemantics.hijpt(path))
			{
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath, "Path contains invalid characters.");
			}
			path = path.Replace('/', '\\');
			if (path.StartsWith("\\\\", StringComparison.Ordinal))
			{
				if (path.StartsWith("\\\\?\\", StringComparison.Ordinal))
				{
					return path;
				}
				return "\\\\?\\UNC" + path.Substring(1);
			}
			return "\\\\?\\" + path;
		}

		/// <summary>
		/// A null or empty filter means "*", and it is appended after a single backslash. Errors 2
		/// and 18 from FindFirstFile give an empty listing: the handle is set to zero, so the first
		/// mnncw returns null. The caller owns the returned enumerator and must release it through
		/// vbnpr.
		/// </summary>
		public override iulev jchyh(string path, string filter)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = NormalizePath(path);
			if (filter == null || filter.Length == 0)
			{
				filter = "*";
			}
			if (!path.EndsWith("\\", StringComparison.Ordinal))
			{
				path += "\\";
			}
			path += filter;
			FindHandle findHandle = new FindHandle();
			findHandle.Handle = fjhis.FindFirstFile(path, ref findHandle.Data);
			if (findHandle.Handle == fjhis.hlbfq)
			{
				int error = Marshal.GetLastWin32Error();
				switch (error)
				{
				case 2:
				case 18:
					findHandle.Handle = IntPtr.Zero;
					break;
				default:
					throw CreateException((hxgta)error);
				}
			}
			return new FileEnumerator(findHandle);
		}

		/// <summary>
		/// Returns null instead of throwing for errors 2, 3 and 32. The name is the text after the
		/// last backslash, so "\\?\C:\d\a.txt" yields "a.txt".
		/// </summary>
		public override omftc luygm(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = NormalizePath(path);
			int index = path.LastIndexOf('\\');
			string filename = path.Substring(index + 1);
			if (!fjhis.GetFileAttributesEx(path, fjhis.uzejc.qsxvc, out var fileInfo))
			{
				int error = Marshal.GetLastWin32Error();
				switch (error)
				{
				case 2:
				case 3:
				case 32:
					return null;
				default:
					throw LastError();
				}
			}
			return CreateInfo(ref fileInfo, filename);
		}

		public override utqvl xiywg(string path, ixgva disposition, uqopn mode)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			// The disposition and mode are validated before the path is touched.
			qlwgu.phesu(disposition, mode);
			path = NormalizePath(path);
			return OpenFile(path, disposition, mode);
		}

		/// <summary>
		/// Mode bit gzqlz requests generic read (0x80000000) and vmyjc requests generic write
		/// (0x40000000). Example: with shares Read and Write, a read-only open shares 3 and a
		/// writing open shares 1. The disposition value goes straight to CreateFile, and the
		/// returned oxbvd takes the handle.
		/// </summary>
		private utqvl OpenFile(string path, ixgva disposition, uqopn mode)
		{
			uint access = 0u;
			uint share = shareMode;
			if ((mode & uqopn.gzqlz) != 0)
			{
				access |= 0x80000000u;
			}
			if ((mode & uqopn.vmyjc) != 0)
			{
				access |= 0x40000000u;
			}
			else
			{
				share |= readOnlyShareMode;
			}
			SafeFileHandle safeFileHandle = fjhis.CreateFile(path, access, share, IntPtr.Zero, (uint)disposition, 0x40000080u, IntPtr.Zero);
			if (safeFileHandle.IsInvalid)
			{
				throw LastError();
			}
			return new oxbvd(safeFileHandle, mode);
		}

		public override void bqnns(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = NormalizePath(path);
			bool success = fjhis.CreateDirectory(path, IntPtr.Zero);
			if (!success)
			{
				throw LastError();
			}
		}

		public override void qtgvr(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = NormalizePath(path);
			bool success = fjhis.RemoveDirectory(path);
			if (!success)
			{
				throw CreateException((hxgta)Marshal.GetLastWin32Error());
			}
		}

		public override void bsxyr(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = NormalizePath(path);
			bool success = fjhis.DeleteFile(path);
			if (!success)
			{
				throw LastError();
			}
		}

		/// <summary>
		/// Does nothing unless the length or a timestamp flag is set, and silently skips
		/// directories. Otherwise it opens the file for writing and hands the info to the stream's
		/// ssvih. The stream is released in finally even when ssvih throws.
		/// </summary>
		public override void muysv(string path, omftc fileInfo)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (fileInfo == null)
			{
				throw new ArgumentNullException("info");
			}
			path = NormalizePath(path);
			if ((fileInfo.ywrhz & (jpusd.ycsum | jpusd.qxksi | jpusd.dvsko | jpusd.sqhgp)) != 0)
			{
				bool fileAttributesEx = fjhis.GetFileAttributesEx(path, fjhis.uzejc.qsxvc, out var lpFileInformation);
				if (!fileAttributesEx)
				{
					throw LastError();
				}
				if ((lpFileInformation.fypsk & 0x10u) != 0L)
				{
					return;
				}
				utqvl stream = OpenFile(path, ixgva.hlihs, uqopn.vmyjc);
				try
				{
					stream.ssvih(fileInfo);
				}
				finally
				{
					stream.vbnpr(true);
				}
			}
		}

		public override void xdauc(string sourcePath, string targetPath)
		{
			CopyOrMove(move: false, sourcePath, targetPath);
		}

		public override void exvri(string sourcePath, string targetPath)
		{
			CopyOrMove(move: true, sourcePath, targetPath);
		}

		/// <summary>
		/// Checks run in a fixed order before the native call. For a copy, the source must exist
		/// and not be a directory. The target must not exist; if it does, the error is
		/// AlreadyExists. The target's parent must exist and be a directory; otherwise the code is
		/// vrmuq, mapped to PathNotFound.
		/// </summary>
		private void CopyOrMove(bool move, string sourcePath, string targetPath)
		{
			if (sourcePath == null)
			{
				throw new ArgumentNullException("sourcePath");
			}
			if (targetPath == null)
			{
				throw new ArgumentNullException("targetPath");
			}
			sourcePath = NormalizePath(sourcePath);
			targetPath = NormalizePath(targetPath);
			if (!move)
			{
				bool fileAttributesEx = fjhis.GetFileAttributesEx(sourcePath, fjhis.uzejc.qsxvc, out var lpFileInformation);
				if (!fileAttributesEx)
				{
					throw LastError();
				}
				if ((lpFileInformation.fypsk & 0x10u) != 0L)
				{
					throw new NotSupportedException("COPY is not supported for directories.");
				}
			}
			bool targetExists = fjhis.GetFileAttributesEx(targetPath, fjhis.uzejc.qsxvc, out var targetInformation);
			if (targetExists)
			{
				throw CreateException(hxgta.rsgir);
			}
			// The failed target probe set the last error; only 2 or 3 mean the target is absent,
			// and any other code is rethrown.
			int error = Marshal.GetLastWin32Error();
			if (error != 2 && error != 3)
			{
				throw LastError();
			}
			// Example: "\\?\C:\d\x.txt" gives the parent "\\?\C:\d".
			int index = targetPath.LastIndexOf('\\');
			string path = targetPath.Substring(0, index);
			path = EnsureRootSeparator(path);
			bool parentExists = fjhis.GetFileAttributesEx(path, fjhis.uzejc.qsxvc, out targetInformation);
			if (parentExists)
			{
				if ((targetInformation.fypsk & 0x10u) == 0L)
				{
					throw CreateException(hxgta.vrmuq);
				}
			}
			else
			{
				throw LastError();
			}
			if (move)
			{
				bool success = fjhis.MoveFileWithProgress(sourcePath, targetPath, IntPtr.Zero, IntPtr.Zero, 0u);
				if (!success)
				{
					throw LastError();
				}
			}
			else
			{
				bool success = fjhis.CopyFileEx(sourcePath, targetPath, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0u);
				if (!success)
				{
					throw LastError();
				}
			}
		}

		/// <summary>
		/// Appends PathSemantics.xhkzn only when the path ends with PathSemantics.doaln; any other
		/// path is returned unchanged.
		/// </summary>
		private string EnsureRootSeparator(string path)
		{
			if (path[path.Length - 1] != PathSemantics.doaln)
			{
				return path;
			}
			return string.Concat(path, new string(PathSemantics.xhkzn, 1));
		}

		/// <summary>
		/// Must run right after the failing call, before another P/Invoke can overwrite the
		/// thread's last error.
		/// </summary>
		private static Exception LastError()
		{
			return CreateException((hxgta)Marshal.GetLastWin32Error());
		}

		private static Exception CreateException(hxgta error)
		{
			return CreateException(error, null);
		}

		private static Exception CreateException(hxgta error, Exception prevEx)
		{
			string msg = GetErrorMessage(error, out var status);
			return new FilesystemException(status, (int)error, msg, prevEx);
		}

		/// <summary>
		/// Exposes the same code-to-status mapping for raw integer error codes.
		/// </summary>
		internal static string zwufe(int error, out FilesystemExceptionStatus status)
		{
			return GetErrorMessage((hxgta)error, out status);
		}

		/// <summary>
		/// Several codes share a status, such as AlreadyExists, DiskFull or InvalidPath, and
		/// unknown codes map to Unspecified. Only code 0 and qxmxw get their own text; all others
		/// take the generic message from qlwgu.udixd.
		/// </summary>
		private static string GetErrorMessage(hxgta error, out FilesystemExceptionStatus status)
		{
			switch (error)
			{
			case 0:
				status = FilesystemExceptionStatus.Unspecified;
				return "Unable to determine error.";
			case hxgta.pvxgi:
				status = FilesystemExceptionStatus.AccessDenied;
				break;
			case hxgta.rsgir:
				status = FilesystemExceptionStatus.AlreadyExists;
				break;
			case hxgta.bzgzs:
				status = FilesystemExceptionStatus.DiskFull;
				break;
			case hxgta.rvkpb:
				status = FilesystemExceptionStatus.AlreadyExists;
				break;
			case hxgta.eccbo:
				status = FilesystemExceptionStatus.FileNotFound;
				break;
			case hxgta.ixslj:
				status = FilesystemExceptionStatus.DiskFull;
				break;
			case hxgta.hngit:
				status = FilesystemExceptionStatus.InvalidHandle;
				break;
			case hxgta.pleex:
				status = FilesystemExceptionStatus.OpenFailed;
				break;
			case hxgta.vrmuq:
				status = FilesystemExceptionStatus.PathNotFound;
				break;
			case hxgta.aqyqs:
				status = FilesystemExceptionStatus.ReadFault;
				break;
			case hxgta.llkvu:
				status = FilesystemExceptionStatus.SharingViolation;
				break;
			case hxgta.enest:
				status = FilesystemExceptionStatus.SeekFault;
				break;
			case hxgta.qhypp:
				status = FilesystemExceptionStatus.WriteFault;
				break;
			case hxgta.nagly:
				status = FilesystemExceptionStatus.DirectoryNotEmpty;
				break;
			case hxgta.jpiab:
			case hxgta.gqrnv:
				status = FilesystemExceptionStatus.InvalidPath;
				break;
			case hxgta.qxmxw:
				status = FilesystemExceptionStatus.InvalidPath;
				return "Path is too long.";
			default:
				status = FilesystemExceptionStatus.Unspecified;
				break;
			}
			return qlwgu.udixd(status);
		}

		public override rqhth kkkhw()
		{
			return PathSemantics;
		}

		/// <summary>
		/// Yields one entry per mnncw call and null at the end. ssvih is a no-op here.
		/// </summary>
		private class FileEnumerator : iulev, ljcep
		{
			private FindHandle findHandle;

			public FileEnumerator(FindHandle findHandle)
			{
				this.findHandle = findHandle;
			}

			public void ssvih(omftc fileInfo)
			{
			}

			/// <summary>
			/// The first call returns the entry FindFirstFile already loaded, tracked by Started.
			/// Later calls fetch with FindNextFile. Entries with attribute bit 0x1000 are skipped
			/// by looping. Error 18 ends the listing and closes the handle; any other failure
			/// throws. After closing, the handle is zero, so further calls return null.
			/// </summary>
			public omftc mnncw()
			{
				if (IsInvalidHandle(findHandle.Handle))
				{
					return null;
				}
				do
				{
					if (findHandle.Started)
					{
						if (!fjhis.FindNextFile(findHandle.Handle, ref findHandle.Data))
						{
							if (Marshal.GetLastWin32Error() != 18)
							{
								throw LastError();
							}
							findHandle.Close();
							return null;
						}
					}
					else
					{
						findHandle.Started = true;
					}
				}
				while ((findHandle.Data.cfglx & 0x1000u) != 0u);
				return CreateInfoFromFindData(ref findHandle.Data, null);
			}

			public void vbnpr(bool disposing)
			{
				findHandle.Close();
			}
		}

		/// <summary>
		/// Holds the native search handle and the buffer that FindFirstFile and FindNextFile fill.
		/// </summary>
		private class FindHandle
		{
			public IntPtr Handle;

			public fjhis.orxmg Data;

			public bool Started;

			public void Close()
			{
				Release(true);
			}

			/// <summary>
			/// The explicit path zeroes Handle and suppresses the finalizer, so FindClose runs
			/// once. The finalizer path closes a handle that was never released explicitly.
			/// </summary>
			private void Release(bool disposing)
			{
				if (!IsInvalidHandle(Handle))
				{
					fjhis.FindClose(Handle);
				}
				if (disposing)
				{
					Handle = IntPtr.Zero;
					GC.SuppressFinalize(this);
				}
			}

			~FindHandle()
			{
				Release(false);
			}
		}
	}
}
