/*
 * Provides a local-disk backend for a virtual filesystem layer. sekun turns each operation into
 * System.IO calls, wraps the FileStreams it opens in shupd, and converts framework exceptions into
 * FilesystemException statuses through nynzq. olory adapts a bag of delegates (olvwo) to stream
 * overrides; vovwd fills that bag from an existing Stream and can let a mapping function replace
 * parts of it. dfldk is a MemoryStream that carries an Encoding, and irvab is a fixed-capacity
 * circular byte buffer whose read and write paths take a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

using Rebex;
using Rebex.IO;

namespace swhhl
{
	/// <summary>
	/// Holds no state besides the delegate bag, and every override only invokes the delegate of the
	/// matching role, so the behaviour is decided entirely by whoever filled olvwo.
	/// </summary>
	internal class olory : uhstr
	{
		// stream mapping
		private readonly olvwo streamMapping;

		public olory(olvwo mapping) {
			// The field is assigned before the check, but a null mapping still throws, so no
			// instance is created with a null bag.
			streamMapping = mapping;
			if (mapping == null) {
				throw new ArgumentNullException("mapping");
			}
		}

		public override bool CanRead {
			get {
				return streamMapping.xxbuj();
			}
		}

		public override bool CanSeek {
			get {
				return streamMapping.iobzy();
			}
		}

		public override bool CanWrite {
			get {
				return streamMapping.chhyb();
			}
		}

		public override long Length {
			get {
				return streamMapping.kykee();
			}
		}

		public override long Position {
			get {
				return streamMapping.tazjv();
			}
			set {
				streamMapping.tgvhh(value);
			}
		}

		public override void Flush() {
			streamMapping.qvecl();
		}

		public override long Seek(long offset, SeekOrigin origin) {
			return streamMapping.leqqx(offset, origin);
		}

		public override void SetLength(long value) {
			streamMapping.mmhmv(value);
		}

		public override int Read(byte[] buffer, int offset, int count) {
			return streamMapping.phtyq(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count) {
			streamMapping.cwcsn(buffer, offset, count);
		}

		/// <summary>
		/// Binds each delegate to the given stream, then passes the bag to mapping so a caller can
		/// swap individual delegates (for example wrap Read) before the wrapper is built. Because
		/// xwbel is bound to stream.Close, disposing the wrapper closes the underlying stream
		/// unless the mapping clears xwbel.
		/// </summary>
		public static olory vovwd(Stream stream, kgbsq<olvwo, olvwo> mapping = null) {
			if (stream == null) {
				throw new ArgumentNullException("stream");
			}
			// Without a mapping, the identity lambda returns the bag unchanged.
			mapping = mapping ?? (m => m);
			olvwo mpg = new olvwo {
				xxbuj = () => stream.CanRead,
				iobzy = () => stream.CanSeek,
				chhyb = () => stream.CanWrite,
				xwbel = stream.Close,
				qvecl = stream.Flush,
				kykee = () => stream.Length,
				tazjv = () => stream.Position,
				phtyq = stream.Read,
				leqqx = stream.Seek,
				mmhmv = stream.SetLength,
				tgvhh = value => stream.Position = value,
				cwcsn = stream.Write
			};
			// If the mapping returns null, the olory constructor throws ArgumentNullException.
			mpg = mapping(mpg);
			return new olory(mpg);
		}

		/// <summary>
		/// Invoked in place of closing the stream directly. A null xwbel is tolerated here, unlike
		/// the other delegates, so leaving it unset keeps the underlying stream open.
		/// </summary>
		protected override void kycwa() {
			if (streamMapping.xwbel == null) {
				return;
			}
			streamMapping.xwbel();
		}

		/// <summary>
		/// In vovwd the roles are bound as follows: xxbuj, chhyb and iobzy to CanRead, CanWrite and
		/// CanSeek; kykee to Length; tazjv and tgvhh to getting and setting Position; phtyq to
		/// Read; cwcsn to Write; leqqx to Seek; mmhmv to SetLength; qvecl to Flush; xwbel to Close.
		/// </summary>
		public class olvwo
		{
			// stream mapping
			public gjscr qvecl { get; set; }
			public jfpio<long, SeekOrigin, long> leqqx { get; set; }
			public Action<long> mmhmv { get; set; }
			public vsckm<byte[], int, int, int> phtyq { get; set; }
			public adcux<byte[], int, int> cwcsn { get; set; }
			public mrdfz<bool> xxbuj { get; set; }
			public mrdfz<bool> chhyb { get; set; }
			public mrdfz<bool> iobzy { get; set; }
			public mrdfz<long> kykee { get; set; }
			public mrdfz<long> tazjv { get; set; }
			public gjscr xwbel { get; set; }
			public Action<long> tgvhh { get; set; }
		}
	}


	/// <summary>
	/// Wraps one open file as both a FileStream and its SafeFileHandle. The stream serves reads,
	/// writes, seeks and length, while the handle is passed to gjgsm for Win32-only operations.
	/// Failures are rethrown as FilesystemException with a Read, Write or Seek fault status.
	/// </summary>
	internal class shupd : lxmyn, iabtj, llisu, gmyjy, dcunm
	{
		// internal file implementation that abstracts differences between Win32 API and .NET Framework
		private readonly FileStream fileStream;
		private readonly Microsoft.Win32.SafeHandles.SafeFileHandle fileHandle;
		private bool disposed;

		public shupd(FileStream stream, prmbk access) : base(access) {
			fileStream = stream;
			// The handle is taken from the same stream, so gjgsm calls and stream calls act on the
			// same open file.
			fileHandle = stream.SafeFileHandle;
		}

		public shupd(Microsoft.Win32.SafeHandles.SafeFileHandle handle, prmbk access) : base(access) {
			// The prmbk value is cast straight to FileAccess, so its bits must line up with
			// FileAccess. The stream uses a 4096-byte buffer and is opened for asynchronous I/O.
			fileStream = new FileStream(handle, (FileAccess)access, 4096, true);
			fileHandle = handle;
		}

		/// <summary>
		/// Flushes and then closes only once. The disposed flag is shared with llisu.srtmm, so
		/// whichever dispose path runs first does the work and the other does nothing.
		/// </summary>
		public void fujmw(bool disposing) {
			if (!disposed) {
				disposed = true;
				fileStream.Flush();
				fileStream.Close();
			}
		}

		public int toqtx(byte[] buffer, int offset, int count) {
			// CheckDisposed and yohhi run outside the try, so their exceptions reach the caller
			// unchanged rather than as ReadFault.
			CheckDisposed();
			yohhi();
			try {
				return fileStream.Read(buffer, offset, count);
			} catch (Exception x) {
				throw homng.fjwoi(FilesystemExceptionStatus.ReadFault, x);
			}
		}

		public void rulyr(byte[] buffer, int offset, int count) {
			CheckDisposed();
			gzzbp();
			try {
				fileStream.Write(buffer, offset, count);
			} catch (Exception x) {
				throw homng.fjwoi(FilesystemExceptionStatus.WriteFault, x);
			}
		}

		/// <summary>
		/// On Windows NT all of the item's metadata is handed to gjgsm.bybww through the handle. On
		/// other platforms only the length is applied, and only when the zultr flag is set; every
		/// other field is ignored there.
		/// </summary>
		public void srppc(nlsqz item) {
			CheckDisposed();

			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				gjgsm.bybww(fileHandle, item);
				return;
			}

			try {
				if ((item.adzdw & zxnal.zultr) != 0) {
					fileStream.SetLength(item.nfoqo);
				}
			} catch (Exception x) {
				throw sekun.nynzq(x);
			}
		}

		/// <summary>
		/// Explicit interface member; reads the length from the stream on each call after the
		/// disposal check.
		/// </summary>
		long gmyjy.ziqcy {
			get {
				CheckDisposed();
				return fileStream.Length;
			}
		}

		public long tailr(lbelc origin, long offset) {
			CheckDisposed();
			try {
				// GetSeekOrigin is called inside the try, so an unknown lbelc value surfaces as a
				// SeekFault wrapping the InvalidOperationException.
				return fileStream.Seek(offset, GetSeekOrigin(origin));
			} catch (Exception x) {
				throw homng.fjwoi(FilesystemExceptionStatus.SeekFault, x);
			}
		}

		private SeekOrigin GetSeekOrigin(lbelc origin) {
			switch (origin) {
				case lbelc.vezlz:
					return SeekOrigin.Begin;

				case lbelc.mqzsy:
					return SeekOrigin.Current;

				case lbelc.njmwn:
					return SeekOrigin.End;

				default:
					throw new InvalidOperationException(uaoox.srcms("Unknown FileSeekOrigin: {0}", origin));
			}
		}
		
		private void CheckDisposed() {
			if (disposed) {
				throw new ObjectDisposedException("DotNetFile");
			}
		}

		/// <summary>
		/// Works only on Windows NT, through gjgsm.lybgn on the handle; every other platform gets
		/// NotSupportedException.
		/// </summary>
		public void ywxhu() {
			CheckDisposed();

			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				gjgsm.lybgn(fileHandle);
				return;
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Follows the same order as the synchronous read: disposal and yohhi checks, then the
		/// stream read, with stream failures turned into ReadFault.
		/// </summary>
		async zeodo<int> iabtj.qmnzc(byte[] buffer, int offset, int count) {
			CheckDisposed();
			yohhi();

			try {
				return await fchnm.jpucs<int>(bsoht.klmqr(fileStream, buffer, offset, count, zcciv.omdnp), false);
			} catch (Exception readException) {
				throw homng.fjwoi(FilesystemExceptionStatus.ReadFault, readException);
			}
		}

		async smsua iabtj.nyook(byte[] buffer, int offset, int count) {
			CheckDisposed();
			gzzbp();

			try {
				await fchnm.xbnse(bsoht.fjgwq(fileStream, buffer, offset, count), false);
			} catch (Exception writeException) {
				throw homng.fjwoi(FilesystemExceptionStatus.WriteFault, writeException);
			}
		}

		/// <summary>
		/// Performs the Win32 call synchronously and returns umksq.awwhf as the result; it is not
		/// supported on other platforms.
		/// </summary>
		smsua iabtj.jvbvr() {
			CheckDisposed();

			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				gjgsm.lybgn(fileHandle);
				return umksq.awwhf;
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Unlike fujmw, this path closes the stream without an explicit Flush call first.
		/// </summary>
		smsua llisu.srtmm(bool disposing) {
			if (disposed) {
				return umksq.awwhf;
			}

			disposed = true;
			fileStream.Close();
			return umksq.awwhf;
		}

		/// <summary>
		/// Callers that use the returned stream directly bypass the disposal checks and the fault
		/// conversion of this class.
		/// </summary>
		public FileStream rlmfc() {
			return fileStream;
		}
	}


	/// <summary>
	/// Implementation of the virtual filesystem on top of the .NET framework's FileStream class.
	/// </summary>
	internal class sekun : homng
	{
		// Although FileShare.None should work, some applications depend on sharing
		// access even if they open the file in read-only mode.
		private readonly FileShare readShare;
		private readonly FileShare writeShare;

		public sekun() : this(hkfes, fbeom) {
		}
		
		/// <summary>
		/// When jxcpi.poysk is set, both sharing modes become None whatever the arguments are.
		/// Otherwise only the Read, Write and Delete bits are kept, so for example Inheritable is
		/// dropped. The parameterless constructor passes hkfes and fbeom, which gives Read sharing
		/// for readers and None added for writers.
		/// </summary>
		public sekun(FileShare readSharing, FileShare writeSharing) {
			if (jxcpi.poysk) {
				readShare = FileShare.None;
				writeShare = FileShare.None;
			} else {
				readShare = readSharing & (FileShare.Read | FileShare.Write | FileShare.Delete);
				writeShare = writeSharing & (FileShare.Read | FileShare.Write | FileShare.Delete);
			}
		}

                /// <summary>
                /// Lists a directory as "." and "..", both built from the directory's own info with
                /// the name overridden, followed by each matching entry. GetFileSystemEntries
                /// returns the whole name array at once, so listing errors are raised here; each
                /// entry's metadata is read later, one item per hwzdb call.
                /// </summary>
                public override qlsju vhhse(string path, string searchPattern) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			if (searchPattern == null || searchPattern.Length == 0) {
				// file system may throw exception on some very strange filters
				searchPattern = "*";
			}

			DirectoryInfo di = GetDirectoryInfo(path);

			// Checking existence first makes a missing directory report PathNotFound instead of
			// whatever the framework would throw.
			if (!di.Exists) {
				throw homng.fkpss(FilesystemExceptionStatus.PathNotFound);
			}

			nlsqz dot1 = CreateItem(di, ".");
			nlsqz dot2 = CreateItem(di, "..");

			SimpleItemEnumerator iter = null;
			try {
				// enumerate all files
				iter = new SimpleItemEnumerator(dot1, dot2, Directory.GetFileSystemEntries(path, searchPattern));
			} catch (Exception x) {
				throw nynzq(x);
			}

			return iter;
		}

                /// <summary>
                /// Opens a file through FileStream. readShare always applies. When the bits of
                /// access within prmbk.kpcnv equal prmbk.yqdvc, writeShare is added, and the
                /// creating modes (CreateNew, Create or cthok.jnfpr) open the stream with
                /// prmbk.kpcnv instead. The shupd still receives the original access value. cthok
                /// values are cast to FileMode, so they must match FileMode numerically.
                /// </summary>
                public override gmyjy hjdqz(string path, cthok mode, prmbk access) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			// just to make sure that we're not doing something nasty with internal values
			pzdoi(mode, access);

			try {
				FileShare sharing = readShare;
				prmbk fileAccess = access;
				if ((access & prmbk.kpcnv) == prmbk.yqdvc) {
					sharing |= writeShare;

					if ((FileMode)mode == FileMode.CreateNew || (FileMode)mode == FileMode.Create || mode == cthok.jnfpr) {
						fileAccess = prmbk.kpcnv;
					}
				}

				return new shupd(new FileStream(path, (FileMode)mode, (FileAccess)fileAccess, sharing, 4096, true), access);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

                /// <summary>
                /// Directory.CreateDirectory succeeds on an existing directory and creates missing
                /// parents. These pre-checks make the call strict instead: an existing target gives
                /// AlreadyExists and a missing parent gives PathNotFound.
                /// </summary>
                public override void lpmjw(string path) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			// directory exists
			if (Directory.Exists(path)) {
				throw homng.fkpss(FilesystemExceptionStatus.AlreadyExists);
			}

			// parent directory must exist
			if (!Directory.Exists(Path.GetDirectoryName(path))) {
				throw homng.fkpss(FilesystemExceptionStatus.PathNotFound);
			}

			// other errors
			try {
				Directory.CreateDirectory(path);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#region void deleteDirectory(string path)

                /// <summary>
                /// Directory.Delete without the recursive flag fails on a non-empty directory, and
                /// nynzq can map that failure to DirectoryNotEmpty when it recognises the error
                /// code.
                /// </summary>
                public override void fromk(string path) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			try {
				Directory.Delete(path);
			}
			catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#endregion

                public override void ywejc(string path) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			// File.Delete does not fail for a missing file, so the explicit check is what produces
			// FileNotFound.
			if (!GetFileInfo(path).Exists) {
				throw homng.fkpss(FilesystemExceptionStatus.FileNotFound);
			}

			try {
				File.Delete(path);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

                public override nlsqz epayc(string path) {
			return cywok(path);
		}

		// for internal reuse
		internal static nlsqz cywok(string path) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			// first, try to check whether it is a file
			FileSystemInfo info = GetFileInfo(path);
			if (!info.Exists) {
				// second, try directory
				info = GetDirectoryInfo(path);

				if (!info.Exists) {
					// not found
					return null;
				}
			}

			// provide additional metadata
			return CreateItem(info, null);
		}

		// for internal reuse
		private static nlsqz CreateItem(FileSystemInfo info, string name) {
			// Keeps only six attribute flags before casting to wyztx. The size is set only for
			// files and is null for directories. A non-null name replaces info.Name, which is how
			// "." and ".." get their names.
			return new nlsqz(
				info is FileInfo ? ItemType.File : ItemType.Directory,
				(wyztx)(info.Attributes & (FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive | FileAttributes.SparseFile | FileAttributes.ReparsePoint)),
				name ?? info.Name,
				info is FileInfo ? ((FileInfo)info).Length : (long?)null,
				info.CreationTimeUtc,
				info.LastWriteTimeUtc,
				info.LastAccessTimeUtc);
		}

        /// <summary>
        /// Applies metadata to a file. A path naming a directory is accepted and nothing is
        /// changed. Timestamps are written only for the flags present in adzdw. The length is
        /// changed by opening the file with FileMode.Open and calling SetLength.
        /// </summary>
        public override void kifjl(string path, nlsqz item) {
			if (path == null) {
				throw new ArgumentNullException("path");
			}

			FileInfo fileInfo = GetFileInfo(path);

			if (!fileInfo.Exists) {
				if (GetDirectoryInfo(path).Exists) {
					// directory, do nothing
					return;
				}

				throw homng.fkpss(FilesystemExceptionStatus.PathNotFound);
			}

			// set timestamps

			if ((item.adzdw & (zxnal.ferxs | zxnal.yggly | zxnal.mkchp)) != 0) {
				if ((item.adzdw & zxnal.mkchp) != 0) {
					fileInfo.LastAccessTimeUtc = item.estam;
				}

				if ((item.adzdw & zxnal.yggly) != 0) {
					fileInfo.LastWriteTimeUtc = item.chwee;
				}

				if ((item.adzdw & zxnal.ferxs) != 0) {
					fileInfo.CreationTimeUtc = item.bwwon;
				}
			}

			// set length

			if ((item.adzdw & zxnal.zultr) != 0) {
				try {
					using (FileStream fileStream = File.Open(path, FileMode.Open)) {
						fileStream.SetLength(item.nfoqo);
					}
				} catch (Exception x) {
					throw nynzq(x);
				}
			}
		}

		#region void copyData(string sourcePath, string targetPath)

		/// <summary>
		/// The directory check sits inside the try, so its NotSupportedException is converted by
		/// nynzq like any other failure. File.Copy is called without overwrite, so an existing
		/// target fails.
		/// </summary>
		public override void kukky(string sourcePath, string targetPath) {
			if (sourcePath == null) {
				throw new ArgumentNullException("sourcePath");
			}

			if (targetPath == null) {
				throw new ArgumentNullException("targetPath");
			}

			try {
				if (Directory.Exists(sourcePath)) {
					throw new NotSupportedException("COPY is not supported for directories.");
				}

				File.Copy(sourcePath, targetPath);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#endregion

		#region void moveItem(string sourcePath, string targetPath)

		/// <summary>
		/// Directory.Move accepts both files and directories, so one call serves both item types.
		/// </summary>
		public override void hyluo(string sourcePath, string targetPath) {
			// This implementation can not handle move of files across drives.

			if (sourcePath == null) {
				throw new ArgumentNullException("sourcePath");
			}

			if (targetPath == null) {
				throw new ArgumentNullException("targetPath");
			}

			try {
				Directory.Move(sourcePath, targetPath);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#endregion

		/// <summary>
		/// Separators come from the running platform's Path class, while case sensitivity is fixed
		/// to false.
		/// </summary>
		public override xldal nxfxz() {
			bool caseSensitive = false;

			return new xldal(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar, false,
				caseSensitive, jxcpi.wqdzu(), jxcpi.psevt);
		}

		#region private FileInfo getSystemInfo(string path)

		/// <summary>
		/// Returns an instance of .NET Framework object that contains filesystem attributes
		/// for the item that has the specified relative (to the filesystem) path.
		/// </summary>
		/// <param name="path">Filesystem path.</param>
		/// <returns>Garanteed not to come nll, otherwise an exception is generated.</returns>
		private static FileInfo GetFileInfo(string path) {
			// Constructing FileInfo does not touch the disk. Malformed paths are reported here as
			// InvalidPath, and existence is checked later by the callers.
			try {
				return new FileInfo(path);
			} catch (NotSupportedException) {
				// exceptions NotSupported and Argument are seem to be equialent in this context
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			} catch (ArgumentException) {
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#endregion

		#region private DirectoryInfo getSystemInfo(string path)

		/// <summary>
		/// Returns an instance of .NET Framework object that contains filesystem attributes
		/// for the item that has the specified relative (to the filesystem) path.
		/// </summary>
		/// <param name="path">Filesystem path.</param>
		/// <returns>Garanteed not to come nll, otherwise an exception is generated.</returns>
		private static DirectoryInfo GetDirectoryInfo(string path) {
			try {
				return new DirectoryInfo(path);
			} catch (NotSupportedException) {
				// exceptions NotSupported and Argument are seem to be equialent in this context
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			} catch (ArgumentException) {
				throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
			} catch (Exception ex) {
				throw nynzq(ex);
			}
		}

		#endregion

		#region internal static Exception getVirtualFilesystemException(Exception fsException)

		/// <summary>
		/// Maps a framework exception to a filesystem status. ArgumentException cases throw instead
		/// of returning, so callers that write "throw nynzq(x)" see the same result either way.
		/// Specific exception types are checked first, then the numeric code from lvwox.bdrkx is
		/// mapped according to the platform flags in jxcpi. Anything left becomes Unspecified.
		/// </summary>
		internal static Exception nynzq(Exception exception) {
			if (exception is ArgumentException) {
				if (((ArgumentException)exception).ParamName == "path") {
					throw homng.fkpss(FilesystemExceptionStatus.InvalidPath);
				}

				throw new FilesystemException(FilesystemExceptionStatus.Unspecified, 0, "Invalid argument.", exception);
			}

			if (exception is FileNotFoundException) {
				return homng.fkpss(FilesystemExceptionStatus.FileNotFound);
			}

			if (exception is DirectoryNotFoundException) {
				return homng.fkpss(FilesystemExceptionStatus.PathNotFound);
			}

			if (exception is DriveNotFoundException) {
				return homng.fkpss(FilesystemExceptionStatus.InvalidPath);
			}

			if (exception is PathTooLongException) {
				return homng.fkpss(FilesystemExceptionStatus.InvalidPath);
			}

			int errorCode = lvwox.bdrkx(exception);

			if (jxcpi.fwffx || jxcpi.poysk) {
				// clear the facility and map the remaining code to a status
				errorCode &= 0xFFFF;

				FilesystemExceptionStatus status;
				string message = gjgsm.ihizf(errorCode, out status);

				if (status != FilesystemExceptionStatus.Ok) {
					return new FilesystemException(status, errorCode, message, exception);
				}
			} else {
				// -2147024891 is 0x80070005 read as a signed int.
				if (errorCode == -2147024891) {
					return new FilesystemException(FilesystemExceptionStatus.AccessDenied, errorCode, "Access denied.", exception);
				}

				if (jxcpi.yqafa || jxcpi.plzry) {
					const int Win32ErrorDirectoryNotEmpty = 66;
					if (errorCode == Win32ErrorDirectoryNotEmpty) {
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty, errorCode, "Directory is not empty.", exception);
					}
				} else if (jxcpi.psevt) {
					// ENOTEMPTY = 39 defined in <ERRNO.h> of the glibc library
					const int LinuxErrorDirectoryNotEmpty = 39;
					if (errorCode == LinuxErrorDirectoryNotEmpty) {
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty, errorCode, "Directory is not empty.", exception);
					}
				}
			}

			if (jxcpi.cfhjp) {
				// The cast to uint lets the case labels be written as unsigned values above
				// int.MaxValue, which negative errorCode values then match.
				uint unsigned = (uint)errorCode;
				switch (unsigned) {
					case 2147942545u: // error code for directory not empty
						return new FilesystemException(FilesystemExceptionStatus.DirectoryNotEmpty, errorCode, "Directory is not empty.", exception);
					case 2148734496u: // error code for wrong drive path (it generates difficult exceptions otherwise)
						if (exception.Message.StartsWith("Directory does not exist", StringComparison.Ordinal)) {
							return new FilesystemException(FilesystemExceptionStatus.InvalidPath, errorCode, "Invalid path.", exception);
						}
						break;
				}
			}

			// the most general exception has to be the last one
			string exceptionMessage = (exception is IOException) ? "I/O error." : "Unspecified I/O error.";
			// The fallback keeps the numeric code and the original exception as the inner
			// exception, so no detail is lost.
			return new FilesystemException(FilesystemExceptionStatus.Unspecified, errorCode, exceptionMessage, exception);
		}

		#endregion

		#region private class SimpleItemEnumerator

		/// <summary>
		/// Returns items in order: first, then second, then each remaining path resolved through
		/// cywok. A null return from hwzdb marks the end. hasCurrent is a look-ahead flag primed
		/// once in the constructor.
		/// </summary>
		private class SimpleItemEnumerator : qlsju, dcunm
		{
			private IEnumerator<string> entries;
			private nlsqz first;
			private nlsqz second;
			private bool hasCurrent;

			public SimpleItemEnumerator(nlsqz first, nlsqz second, IEnumerable<string> elements) {
				this.first = first;
				this.second = second;
				entries = elements.GetEnumerator();
				hasCurrent = entries.MoveNext();
			}

			/// <summary>
			/// Returns the current entry and advances the underlying enumerator immediately, so
			/// hasCurrent always reflects whether another entry exists.
			/// </summary>
			private string GetNextPath() {
				if (entries == null) {
					throw new ObjectDisposedException(GetType().FullName);
				}

				if (hasCurrent) {
					string current = entries.Current;
					hasCurrent = entries.MoveNext();
					return current;
				}

				// EOF
				return null;
			}

			/// <summary>
			/// first and second are cleared once returned. They are still handed out after
			/// disposal, and only the path phase throws ObjectDisposedException, which is passed
			/// through nynzq.
			/// </summary>
			public nlsqz hwzdb() {
				nlsqz item;

				item = first;
				if (item != null) {
					first = null;
					return item;
				}

				item = second;
				if (item != null) {
					second = null;
					return item;
				}

				string path = null;
				try {
					path = GetNextPath();
				} catch (Exception ex) {
					throw sekun.nynzq(ex);
				}
				if (path == null) {
					return null;
				}

				item = cywok(path);
				return item;
			}

            /// <summary>
            /// Listing items carry no settable state, so this does nothing.
            /// </summary>
            public void srppc(nlsqz item) {
            }

			/// <summary>
			/// Can be called repeatedly; once entries is null, later calls do nothing.
			/// </summary>
			public void fujmw(bool disposing) {
				// just reset fields without throwing an exception
				if (entries != null) {
					entries.Dispose();
					entries = null;
				}
			}
		}

		#endregion

		#region FileShare consts

		/// <summary>
		/// Default sharing: readers allow others to read, writers add nothing.
		/// </summary>
		public static readonly FileShare hkfes = FileShare.Read;
		public static readonly FileShare fbeom = FileShare.None;

		#endregion
	}


	/// <summary>
	/// Represents a <see cref="MemoryStream"/> with an explicit <see cref="Encoding"/> property.
	/// </summary>
	internal class dfldk : MemoryStream
	{
		private Encoding encoding;

		public dfldk(Encoding encoding) {
			// The encoding is stored as given; it is not checked for null.
			this.encoding = encoding;
		}

		public Encoding omcjb {
			get {
				return encoding;
			}
			set {
				encoding = value;
			}
		}
	}


	/// <summary>
	/// A circular buffer. readPosition is the oldest byte and dataLength is the count of stored
	/// bytes, so the write end is (readPosition + dataLength) % capacity. The capacity never
	/// changes after construction.
	/// </summary>
	internal class irvab
	{
		private readonly object syncRoot = new object();

		private readonly byte[] data;
		private readonly int bufferSize;
		private int readPosition;
		private int dataLength;

		public irvab(int capacity) {
			data = new byte[capacity];
			bufferSize = capacity;
		}

		public void kyimg() {
			readPosition = dataLength = 0;
		}

		public int hoigg {
			get {
				return bufferSize;
			}
		}

		/// <summary>
		/// Free space left for bxfyn.
		/// </summary>
		public int vcwly {
			get {
				return bufferSize - dataLength;
			}
		}

		public int niikr {
			get {
				return dataLength;
			}
		}

		/// <summary>
		/// Returns at most dataLength bytes and copies in at most two pieces when the data wraps.
		/// Example: capacity 8, readPosition 6, dataLength 4, size 5 gives resultSize 4. It copies
		/// 2 bytes from indexes 6 and 7, then 2 from 0 and 1, ending with readPosition 2 and
		/// dataLength 0.
		/// </summary>
		public int zuazc(byte[] buffer, int offset, int size) {
			jxcpi.mlhll(buffer, offset, size);
			if (size == 0) {
				return 0;
			}
			lock (syncRoot) {
				int resultSize = size = Math.Min(size, dataLength);

				while (size > 0) {
					int bytesRead = Math.Min(size, bufferSize - readPosition);
					Array.Copy(data, readPosition, buffer, offset, bytesRead);

					offset += bytesRead;
					size -= bytesRead;
					readPosition = (readPosition + bytesRead) % bufferSize;

					dataLength -= bytesRead;
				}

				return resultSize;
			}
		}
		
		/// <summary>
		/// All or nothing: a write larger than the free space throws before any byte is stored.
		/// Example: capacity 8, readPosition 6, dataLength 1 gives an end of 7. Writing 3 bytes
		/// puts 1 at index 7 and 2 at indexes 0 and 1, leaving dataLength 4.
		/// </summary>
		public void bxfyn(byte[] buffer, int offset, int size) {
			jxcpi.mlhll(buffer, offset, size);
			if (size == 0) {
				return;
			}
			lock (syncRoot) {
				if (size > vcwly) {
					// not enough free space
					throw new InvalidOperationException("Not enough space in the buffer.");
				}
				int dataEndPosition = (readPosition + dataLength) % data.Length;
				while (size > 0) {
					int bytesToPut = Math.Min(size, bufferSize - dataEndPosition);
					Array.Copy(buffer, offset, data, dataEndPosition, bytesToPut);

					offset += bytesToPut;
					size -= bytesToPut;
					dataEndPosition = (dataEndPosition + bytesToPut) % bufferSize;

					dataLength += bytesToPut;
				}
			}
		}

		/// <summary>
		/// The byte is returned as an int from 0 to 255, so -1 cannot be mistaken for data.
		/// </summary>
		public int atlgb() {
			// Reads and removes first byte from the buffer.
			// Returns -1 on EOF.
			lock (syncRoot) {
				if (dataLength == 0) {
					return -1;
				}
				byte firstByte = data[readPosition];
				readPosition = (readPosition + 1) % bufferSize;
				dataLength--;
				return firstByte;
			}
		}
	}
}
