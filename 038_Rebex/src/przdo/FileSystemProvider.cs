using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;

namespace przdo
{
	/// <summary>
	/// Stream that forwards all operations to a set of delegates.
	/// </summary>
	class DelegatingStream : rxelc
	{
		private readonly Callbacks callbacks;

		/// <exception cref="ArgumentNullException"></exception>
		public DelegatingStream(Callbacks impl)
		{
			callbacks = impl;

			// The field is assigned before the null check, but the exception still prevents a
			// stream from being built around a null set of callbacks.
			if (impl == null) throw new ArgumentNullException(bg.ck(33101));
		}

		/// <summary>When overridden in a derived class, gets a value indicating whether the current stream supports reading.</summary>
		/// <returns>true if the stream supports reading; otherwise, false.</returns>
		public override bool CanRead => callbacks.CanRead();

		/// <summary>When overridden in a derived class, gets a value indicating whether the current stream supports seeking.</summary>
		/// <returns>true if the stream supports seeking; otherwise, false.</returns>
		public override bool CanSeek => callbacks.CanSeek();

		/// <summary>When overridden in a derived class, gets a value indicating whether the current stream supports writing.</summary>
		/// <returns>true if the stream supports writing; otherwise, false.</returns>
		public override bool CanWrite => callbacks.CanWrite();

		/// <summary>When overridden in a derived class, gets the length in bytes of the stream.</summary>
		/// <returns>A long value representing the length of the stream in bytes.</returns>
		/// <exception cref="NotSupportedException">A class derived from Stream does not support seeking.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override long Length => callbacks.GetLength();

		/// <summary>When overridden in a derived class, gets or sets the position within the current stream.</summary>
		/// <returns>The current position within the stream.</returns>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override long Position { get => callbacks.GetPosition(); set => callbacks.SetPosition(value); }

		/// <summary>When overridden in a derived class, clears all buffers for this stream and causes any buffered data to be written to the underlying device.</summary>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		public override void Flush() => callbacks.Flush();

		/// <summary>When overridden in a derived class, sets the position within the current stream.</summary>
		/// <returns>The new position within the current stream.</returns>
		/// <param name="offset">A byte offset relative to the <paramref name="origin" /> parameter.</param>
		/// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin" /> indicating the reference point used to obtain the new position.</param>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support seeking, such as if the stream is constructed from a pipe or console output.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override long Seek(long offset, SeekOrigin origin) => callbacks.Seek(offset, origin);

		/// <summary>When overridden in a derived class, sets the length of the current stream.</summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support both writing and seeking, such as if the stream is constructed from a pipe or console output.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override void SetLength(long value) => callbacks.SetLength(value);

		/// <summary>When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.</summary>
		/// <returns>The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.</returns>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between <paramref name="offset" /> and (<paramref name="offset" /> + <paramref name="count" /> - 1) replaced by the bytes read from the current source.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer" /> at which to begin storing the data read from the current stream.</param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <exception cref="ArgumentException">The sum of <paramref name="offset" /> and <paramref name="count" /> is larger than the buffer length.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="buffer" /> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset" /> or <paramref name="count" /> is negative.</exception>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support reading.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override int Read(byte[] buffer, int offset, int count) => callbacks.Read(buffer, offset, count);

		/// <summary>When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.</summary>
		/// <param name="buffer">An array of bytes. This method copies <paramref name="count" /> bytes from <paramref name="buffer" /> to the current stream.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer" /> at which to begin copying bytes to the current stream.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		/// <exception cref="ArgumentException">The sum of <paramref name="offset" /> and <paramref name="count" /> is greater than the buffer length.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="buffer" /> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset" /> or <paramref name="count" /> is negative.</exception>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support writing.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override void Write(byte[] buffer, int offset, int count) => callbacks.Write(buffer, offset, count);

		/// <summary>
		/// Creates a stream that forwards all operations to the specified stream.
		/// The optional function may replace the delegates before the stream is created.
		/// </summary>
		public static DelegatingStream Create(Stream impl, Func<Callbacks, Callbacks> sinitBridge = null)
		{
			var target = impl;
			if (target == null) throw new ArgumentNullException(bg.ck(30143));
			// Without a bridge function the default callbacks are used unchanged; a bridge may
			// wrap or replace any delegate before the stream is built.
			var bridgeMaker = sinitBridge ?? (x => x);
			// Each delegate reads through to the target at call time, so properties such as Length
			// and Position always reflect the target's current state.
			var invokes = bridgeMaker(new Callbacks()
			{
				CanRead = () => target.CanRead,
				CanSeek = () => target.CanSeek,
				CanWrite = () => target.CanWrite,
				Close = target.Close,
				Flush = target.Flush,
				GetLength = () => target.Length,
				GetPosition = () => target.Position,
				Read = target.Read,
				Seek = target.Seek,
				SetLength = target.SetLength,
				SetPosition = (long x) => target.Position = x,
				Write = target.Write,
			});
			// Whatever the bridge returned is passed on, so a bridge returning null ends in the
			// constructor's ArgumentNullException.
			return new DelegatingStream(invokes);
		}

		protected override void rgfrx()
		{
			// Close is the one callback checked for null, so a bridge can clear it to keep the
			// target open when this stream is closed; every other callback must be set or the
			// matching call fails.
			callbacks.Close?.Invoke();
		}

		/// <summary>
		/// Delegates implementing the stream operations.
		/// </summary>
		public class Callbacks
		{
			public Action Flush { get; set; }
			public Func<long, SeekOrigin, long> Seek { get; set; }
			public Action<long> SetLength { get; set; }
			public Func<byte[], int, int, int> Read { get; set; }
			public Action<byte[], int, int> Write { get; set; }
			public Func<bool> CanRead { get; set; }
			public Func<bool> CanWrite { get; set; }
			public Func<bool> CanSeek { get; set; }
			public Func<long> GetLength { get; set; }
			public Func<long> GetPosition { get; set; }
			public Action Close { get; set; }
			public Action<long> SetPosition { get; set; }
		}
	}

	class LocalFileSystemProvider : kymej
	{
		private readonly FileShare readShare;
		private readonly FileShare writeShare;

		/// <summary>
		/// Creates new provider.
		/// </summary>
		public LocalFileSystemProvider() : this(FileShare.Read, FileShare.Write)
		{
		}

		public LocalFileSystemProvider(FileShare readShare, FileShare writeShare)
		{
			// Only the Read, Write and Delete share bits are kept; any other bits passed in are
			// dropped, so callers cannot request options outside those three.
			this.readShare = readShare & (FileShare.Read | FileShare.Write | FileShare.Delete);
			this.writeShare = writeShare & (FileShare.Read | FileShare.Write | FileShare.Delete);
		}

		/// <summary>
		/// Enumerates sub-directories and files in the specified directory.
		/// </summary>
		/// <param name="path">The directory to search.</param>
		/// <param name="pattern">The search string to match against the names of files and subdirectories in path.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="DirectoryNotFoundException">Specified directory does not exist.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override dxnos brdcv(string path, string pattern)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			// A null or empty pattern is replaced by a default, so enumeration always has a
			// pattern to match.
			if (pattern == null || pattern.Length == 0) pattern = bg.ck(40597);
			var rootDirInfo = GetDirectoryInfo(path);
			if (!rootDirInfo.Exists)
				throw kymej.euinx(faivo.cbsvw);
			// The listing starts with two items built from the root directory's own details under
			// fixed names, returned before any real entry.
			var file = CreateItem(rootDirInfo, bg.ck(22393));
			var dir = CreateItem(rootDirInfo, bg.ck(21927));
			DirectoryItemEnumerator ret = null;
			try
			{
				// One branch enumerates lazily and the other loads every entry up front; either
				// way, failures raised while starting the listing are translated into library
				// errors.
				if (!xrpcj.zzkvt)
				{
					ret = new DirectoryItemEnumerator(file, dir, Directory.EnumerateFileSystemEntries(path, pattern));
				}
				else
				{
					ret = new DirectoryItemEnumerator(file, dir, Directory.GetFileSystemEntries(path, pattern));
				}
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
			return ret;
		}

		/// <summary>
		/// Opens the specified file in the specified directory, with the specified mode, access, and sharing options.
		/// </summary>
		/// <param name="path">The file to open.</param>
		/// <param name="mode">A value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
		/// <param name="access">A value that specifies whether read, write, or both read and write.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="FileNotFoundException">Specified file does not exist.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override irckp wlcmc(string path, xasig mode, dvhnl access)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			kymej.nmblu(mode, access);
			try
			{
				var fileAccess = access;
				var fileShare = readShare;
				// When the access includes the bits tested here, the write share is added on top
				// of the read share.
				if ((access & dvhnl.zcqoq) == dvhnl.tplnm)
				{
					fileShare |= writeShare;
					// For modes that create or truncate the file, the requested access is widened
					// before opening, while the stream still records the access the caller asked
					// for.
					if ((FileMode)mode == FileMode.CreateNew || (FileMode)mode == FileMode.Create || mode == xasig.fwuey)
						fileAccess = dvhnl.zcqoq;
				}

				// The mode and access values are cast straight to FileMode and FileAccess, so
				// their numeric values must match those enums.
				return new LocalFileStream(File.Open(path, (FileMode)mode, (FileAccess)fileAccess, fileShare), access);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Creates a directory at the specified location.
		/// </summary>
		/// <param name="path">The directory of the new directory.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void daast(string path)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			// Existence is checked up front because Directory.CreateDirectory succeeds silently on
			// an existing directory and would also create missing parents.
			if (Directory.Exists(path))
				throw kymej.euinx(faivo.gdulz);
			var parent = Path.GetDirectoryName(path);
			if (!Directory.Exists(parent))
				throw kymej.euinx(faivo.cbsvw);

			try
			{
				Directory.CreateDirectory(path);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Deletes directory at the specified location.
		/// </summary>
		/// <param name="path">The location to delete the directory.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="DirectoryNotFoundException">Specified directory not found.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void gugyb(string path)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			try
			{
				Directory.Delete(path);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Deletes the specified file.
		/// </summary>
		/// <param name="path">The name of the file to be deleted.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="FileNotFoundException">Specified file does not exist.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void qfpcf(string path)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			// File.Delete does not fail on a missing file, so the check here is what reports the
			// missing-file error.
			if (!GetFileInfo(path).Exists)
				throw kymej.euinx(faivo.bwdyq);
			try
			{
				File.Delete(path);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Returns an item describing the file or directory at the specified location.
		/// </summary>
		/// <param name="path">The location to obtain file or directory information.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override dapcs rgnde(string path)
		{
			return GetItem(path);
		}

		internal static dapcs GetItem(string path)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			var file = GetFileInfo(path);
			FileSystemInfo fsi = file;
			// A path is tried as a file first and then as a directory; null is returned when
			// neither exists, not an error.
			if (!fsi.Exists)
				fsi = GetDirectoryInfo(path);
			if (!fsi.Exists)
				return null;
			return CreateItem(fsi, null);
		}

		private static dapcs CreateItem(FileSystemInfo fsi, string name)
		{
			ItemType? itemType = fsi is FileInfo ? ItemType.File : ItemType.Directory;

			rsovc? tfiAttributes;
			// The mask keeps only some attribute bits, so attributes outside it never reach the
			// item.
			tfiAttributes = (rsovc)((int)fsi.Attributes & 1575);
			string tfiName = name ?? fsi.Name;
			// Directories get a null size, not zero.
			long? tfiSize = fsi is FileInfo ? ((FileInfo)fsi).Length : (long?)null;
			DateTime? tfiCreatedTime = fsi.CreationTimeUtc;
			DateTime? tfiLastWriteTime = fsi.LastWriteTimeUtc;
			DateTime? tfiLastAccessTime = fsi.LastAccessTimeUtc;

			return new dapcs(itemType, tfiAttributes, tfiName, tfiSize, tfiCreatedTime, tfiLastWriteTime, tfiLastAccessTime);
		}

		/// <summary>
		/// Applies the times and length of the specified item to the file at the specified location.
		/// Directories are left unchanged.
		/// </summary>
		/// <param name="path">The file or directory to query and update.</param>
		/// <param name="fileSystemItem"></param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="DirectoryNotFoundException">Specified file or directory does not exist.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void yspvc(string path, dapcs fileSystemItem)
		{
			if (path == null) throw new ArgumentNullException(bg.ck(22014));
			var file = GetFileInfo(path);
			if (!file.Exists)
			{
				// A directory at the path is accepted and left unchanged, since only files get
				// times or length applied.
				if (GetDirectoryInfo(path).Exists)
					return;
				throw kymej.euinx(faivo.cbsvw);
			}

			// Each time is written only when its flag is set on the item, so unset times keep
			// their current values.
			if ((fileSystemItem.alwgt & (hurjo.bgdma | hurjo.jlxnt | hurjo.ulhuo)) != 0)
			{
				if ((fileSystemItem.alwgt & hurjo.ulhuo) != 0) file.LastAccessTimeUtc = fileSystemItem.psinm;
				if ((fileSystemItem.alwgt & hurjo.jlxnt) != 0) file.LastWriteTimeUtc = fileSystemItem.fnkxv;
				if ((fileSystemItem.alwgt & hurjo.bgdma) != 0) file.CreationTimeUtc = fileSystemItem.crupu;
			}
			if ((fileSystemItem.alwgt & hurjo.cxkxa) != 0)
			{
				try
				{
					// Setting the length truncates or extends the file; the file is opened only
					// for this call and closed afterwards.
					using (var fileStream = File.Open(path, FileMode.Open))
					{
						fileStream.SetLength(fileSystemItem.thpql);
					}
				}
				catch (Exception ex)
				{
					throw TranslateException(ex);
				}
			}
		}

		/// <summary>
		/// Copies an existing file to a new file.
		/// </summary>
		/// <param name="sourcePath">The file to copy.</param>
		/// <param name="destPath">The name of the destination file.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sourcePath"/> or <paramref name="destPath"/> is null.</exception>
		/// <exception cref="FileNotFoundException">Specified file on <paramref name="sourcePath"/> does not exist.</exception>
		/// <exception cref="NotSupportedException">Operation is not supported by the server.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void xnkcs(string sourcePath, string destPath)
		{
			if (sourcePath == null) throw new ArgumentNullException(bg.ck(33141));
			if (destPath == null) throw new ArgumentNullException(bg.ck(33120));
			try
			{
				// Directories are rejected explicitly, since only file copies are supported;
				// File.Copy also never overwrites an existing destination.
				if (Directory.Exists(sourcePath)) throw new NotSupportedException(bg.ck(33135));
				File.Copy(sourcePath, destPath);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Moves a file or a directory and its contents to a new location.
		/// </summary>
		/// <param name="sourcePath">The file or directory to move.</param>
		/// <param name="destPath">The new path for the file or directory.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sourcePath"/> or <paramref name="destPath"/> is null.</exception>
		/// <exception cref="FileNotFoundException">Specified file on <paramref name="sourcePath"/> does not exist.</exception>
		/// <exception cref="IOException">Input/output error occured.</exception>
		public override void zubrk(string sourcePath, string destPath)
		{
			if (sourcePath == null) throw new ArgumentNullException(bg.ck(33141));
			if (destPath == null) throw new ArgumentNullException(bg.ck(33120));
			try
			{
				// Directory.Move also moves plain files, so one call covers both kinds of item.
				Directory.Move(sourcePath, destPath);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		/// <summary>
		/// Gets a value that can be used to determine local file system specifics.
		/// </summary>
		public override hrhzi bhwjp()
		{
			var hasDirectorySeparator = true;
			// The separators and the volume separator come from the running platform, so paths
			// follow local conventions.
			return new hrhzi(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar, false, hasDirectorySeparator, xrpcj.lorul(), xrpcj.ozbut);
		}

		private static FileInfo GetFileInfo(string path)
		{
			try
			{
				// Constructing the info object checks the path syntax, so malformed paths are
				// reported as a path error before any disk access.
				return new FileInfo(path);
			}
			catch (NotSupportedException)
			{
				throw new uwwnd(faivo.fodqo);
			}
			catch (ArgumentException)
			{
				throw new uwwnd(faivo.fodqo);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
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
				throw new uwwnd(faivo.fodqo);
			}
			catch (ArgumentException)
			{
				throw new uwwnd(faivo.fodqo);
			}
			catch (Exception ex)
			{
				throw TranslateException(ex);
			}
		}

		private static Exception TranslateException(Exception ex)
		{
			if (ex is ArgumentException argEx)
			{
				// Argument errors for the path parameter are thrown as a path error; any other
				// argument error is thrown directly as a general error rather than returned.
				if (argEx.ParamName == bg.ck(22014))
					throw kymej.euinx(faivo.fodqo);
				throw new uwwnd(faivo.gzavx, 0, bg.ck(3569), ex);
			}

			if (ex is FileNotFoundException)
				return kymej.euinx(faivo.bwdyq);
			if (ex is DirectoryNotFoundException)
				return kymej.euinx(faivo.cbsvw);
			if (ex is DriveNotFoundException)
				return kymej.euinx(faivo.fodqo);
			if (ex is PathTooLongException)
				return kymej.euinx(faivo.fodqo);

			string msg;
			var errorCode = wijpk.egtra(ex);
			faivo errFlags;
			if (xrpcj.eypsd)
			{
				// Only the low 16 bits of the code are kept for lookup, so an HRESULT and its
				// plain system code map to the same entry.
				errorCode &= 0xffff;
				msg = fflee.bbksv(errorCode, out errFlags);
				if (errFlags != 0)
					return new uwwnd(errFlags, errorCode, msg, ex);
			}
			else
			{
				// The code is compared against an HRESULT constant and checked as a signed int, so
				// unchecked is needed.
				if (errorCode == unchecked((int)0x80070005))
					return new uwwnd(faivo.hgbor, errorCode, bg.ck(37151), ex);
				if (xrpcj.wmjue || xrpcj.sbxka)
				{
					if (errorCode == 66)
						return new uwwnd(faivo.qwjlz, errorCode, bg.ck(37282), ex);
				}
				else if (xrpcj.ozbut)
				{
					if (errorCode == 39)
						return new uwwnd(faivo.qwjlz, errorCode, bg.ck(37282), ex);
				}
			}

			if (xrpcj.zzkvt)
			{
				// Reinterpreting as uint lets the switch cases be written as unsigned HRESULT
				// constants.
				var correctedCode = unchecked((uint)errorCode);
				switch (correctedCode)
				{
					case 0x80070091:
						return new uwwnd(faivo.qwjlz, errorCode, bg.ck(37282), ex);

					case 0x80131620:
						// This code alone is ambiguous, so the message prefix is checked as well;
						// a non-matching message falls through to the generic error.
						if (ex.Message.StartsWith(bg.ck(33078), StringComparison.Ordinal))
							return new uwwnd(faivo.fodqo, errorCode, bg.ck(37296), ex);
						break;
				}
			}

			// Anything not mapped above ends up as a general error that keeps the original code
			// and exception.
			if (ex is IOException)
				msg = bg.ck(33222);
			else
				msg = bg.ck(33071);

			return new uwwnd(faivo.gzavx, errorCode, msg, ex);
		}

		private class DirectoryItemEnumerator : dxnos, tkjde
		{
			private IEnumerator<string> ienm;
			private dapcs idfile;
			private dapcs idir;
			private bool val;

			public DirectoryItemEnumerator(dapcs fileInfoFile, dapcs fileInfoDir, IEnumerable<string> ienm)
			{
				this.idfile = fileInfoFile;
				this.idir = fileInfoDir;
				this.ienm = ienm.GetEnumerator();
				// The first MoveNext runs in the constructor, so errors from the start of
				// enumeration surface while the enumerator is being created.
				this.val = this.ienm.MoveNext();
			}

			/// <summary>
			/// Returns null once the entries run out and throws after disposal, so callers can tell
			/// the end from a disposed enumerator.
			/// </summary>
			private string MoveNextCore()
			{
				var enm = ienm;
				if (enm == null)
					throw new ObjectDisposedException(GetType().FullName);

				if (val)
				{
					var item = ienm.Current;
					val = ienm.MoveNext();
					return item;
				}

				return null;
			}

			/// <summary>
			/// Returns the next item in the collection, or <b>null</b> if all items have already been returned.
			/// </summary>
			public dapcs xblzi()
			{
				var file = idfile;
				if (file != null)
				{
					idfile = null;
					return file;
				}

				var dir = idir;
				if (dir != null)
				{
					idir = null;
					return dir;
				}

				string child = null;
				try
				{
					child = MoveNextCore();
				}
				catch (Exception ex)
				{
					throw TranslateException(ex);
				}
				if (child == null)
					return null;

				// An entry deleted between listing and lookup gives a null item, which callers
				// read the same as the end of the list.
				return GetItem(child);
			}

			public void ympmg(dapcs item)
			{
			}

			public void qapcf(bool disposing)
			{
				if (ienm != null)
				{
					ienm.Dispose();
					ienm = null;
				}
			}
		}

		private class LocalFileStream : kqovd
		{
			private FileStream fileStream;

			public LocalFileStream(FileStream fileStream, dvhnl access) : base(access)
			{
				this.fileStream = fileStream;
			}

			public override void qapcf(bool disposing)
			{
				if (fileStream != null)
				{
					// Flush(true) also flushes operating system buffers to disk before the handle
					// is closed.
					fileStream.Flush(true);
					fileStream.Close();
					fileStream = null;
				}
			}

			public override int dksmi(byte[] buffer, int offset, int count)
			{
				xrpcj.olpeo(buffer, offset, count);
				CheckDisposed();
				ejxyt();

				try
				{
					return fileStream.Read(buffer, offset, count);
				}
				catch (Exception ex)
				{
					throw kymej.ojegx(faivo.bvhgl, ex);
				}
			}

			public override void dsgji(byte[] data, int offset, int length)
			{
				xrpcj.olpeo(data, offset, length);
				CheckDisposed();
				ucwvh();

				try
				{
					fileStream.Write(data, offset, length);
				}
				catch (Exception ex)
				{
					throw kymej.ojegx(faivo.xyqli, ex);
				}
			}

			public override long rovai(olwvu origin, long offsetOrPosition)
			{
				CheckDisposed();

				try
				{
					// The position is passed on as the offset, relative to the converted origin.
					return fileStream.Seek(offsetOrPosition, ToSeekOrigin(origin));
				}
				catch (Exception ex)
				{
					throw kymej.ojegx(faivo.jcgpw, ex);
				}
			}

			public override void ympmg(dapcs fileSystemItem)
			{
				CheckDisposed();
				try
				{
					if ((fileSystemItem.alwgt & hurjo.cxkxa) != 0)
					{
						fileStream.SetLength(fileSystemItem.thpql);
					}
				}
				catch (Exception ex)
				{
					throw TranslateException(ex);
				}
			}

			private SeekOrigin ToSeekOrigin(olwvu seekOrigin)
			{
				switch (seekOrigin)
				{
					case olwvu.gikyo:
						return SeekOrigin.Begin;
					case olwvu.njydx:
						return SeekOrigin.Current;
					case olwvu.wxpzu:
						return SeekOrigin.End;
					default:
						throw new InvalidOperationException(roihn.ihwnc(bg.ck(33229), seekOrigin));
				}
			}

			private void CheckDisposed()
			{
				if (fileStream == null)
					throw new ObjectDisposedException(GetType().FullName);
			}

			public override void fazzq()
			{
				// No disposal check is made here, so calling this after disposal throws
				// NullReferenceException.
				fileStream.Flush(true);
			}
		}
	}
}
