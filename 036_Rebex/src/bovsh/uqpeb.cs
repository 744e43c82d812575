/*
 * Reads a ZIP archive front to back, one item at a time, from a readable stream or from a file
 * opened for shared reading. bjjja scans for the next local header and builds an aaons for it, and
 * the public item properties read that current item, throwing until one exists. The item can be
 * written to a file, copied to a stream, or opened as its own stream. extractState records whether
 * the item's data is untouched (null), partly read (false) or fully read (true), which decides
 * repositioning and re-extraction.
 */
using sguoc = hlyiy.PlatformUtils;
using dsnft = Rebex.TimeComparisonGranularity;
using uzbag = Rebex.IO.FileSystemItem;
using fymva = Rebex.IO.Tracking.LocalItem;
using FileSystemHelper = Rebex.FileSystemHelper;
using kvihj = gxmkg.eroee;
using xyoai = Rebex.IO.Compression.Streams.OpenMode;
using wbtir = Rebex.IO.Compression.Streams.CompressionFormat;
using ebppw = Rebex.IO.Compression.ArchiveStreamCloseMode;
using cmkxx = gxmkg.infbs;
using yfqgh = Rebex.IO.Compression.EncryptionAlgorithm;
using ujwbq = Rebex.IO.Compression.CompressionMethod;
using System;
using System.IO;
using System.Security.Cryptography;
using ckdoe = Rebex.IO.Compression.ArchiveProblemType;
using nuavt = Rebex.IO.Compression.ZipException;

namespace bovsh
{
	public class uqpeb : IDisposable
	{
		private readonly ahldh archiveStream;

		private readonly qqxew options;

		private readonly qscts syncLock;

		private aaons currentItem;

		private bool? extractState;

		private bool streamOpen;

		private string password;

		private aaons CurrentItem
		{
			get
			{
				if (currentItem == null)
				{
					throw new InvalidOperationException("No item read currently.");
				}
				return currentItem;
			}
		}

		internal ahldh dvjtg => archiveStream;

		internal qqxew xltjk => options;

		/// <summary>
		/// Only ArchiveStreamCloseMode.LeaveOpen sets ahldh's second argument to true; Close passes
		/// false.
		/// </summary>
		public uqpeb(Stream zipStream, ebppw closeMode)
		{
			sguoc.EnsureInitialized();
			if (zipStream == null)
			{
				throw new ArgumentNullException("zipStream", "Stream cannot be null.");
			}
			if (!zipStream.CanRead)
			{
				throw new ArgumentException("Only readable streams are supported.", "zipStream");
			}
			kvihj.mzklx(closeMode, "closeMode");
			syncLock = new qscts();
			options = qqxew.CreateDefault();
			archiveStream = new ahldh(zipStream, closeMode == ebppw.LeaveOpen);
		}

		public uqpeb(string zipFilePath)
			: this(OpenFile(zipFilePath), ebppw.Close)
		{
		}

		public uqpeb(Stream zipStream)
			: this(zipStream, ebppw.Close)
		{
		}

		/// <summary>
		/// Rejects null and whitespace-only paths, then opens the file read-only with
		/// FileShare.Read; the path constructor pairs this with Close so the opened stream is tied
		/// to this reader.
		/// </summary>
		private static Stream OpenFile(string zipFilePath)
		{
			if (zipFilePath == null)
			{
				throw new ArgumentNullException("zipFilePath", "Path cannot be null.");
			}
			if (zipFilePath.Trim().Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "zipFilePath");
			}
			zipFilePath = FileSystemHelper.CorrectPath(zipFilePath);
			return FileSystemHelper.Open(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		public string jmjbp
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public bool wabyb => CurrentItem.qndwc;

		public yfqgh gybdv => CurrentItem.nnbgj;

		public bnjqu qkrmx => CurrentItem.ztdou;

		public bool shwye => CurrentItem.ztdou == bnjqu.uxbix;

		public bool iztnn => CurrentItem.ztdou == bnjqu.zjrbp;

		public bool qxcgy => CurrentItem.ztdou == bnjqu.qrxso;

		public string phnxe => CurrentItem.umewj;

		public string kcdyj => CurrentItem.iwvsx;

		/// <summary>
		/// Each nullable size or checksum returns null when the item's matching presence flag is
		/// false, rather than returning the raw field.
		/// </summary>
		public long? xtekr
		{
			get
			{
				if (!CurrentItem.cncco)
				{
					return null;
				}
				return CurrentItem.veyhs;
			}
		}

		public long? qbcka
		{
			get
			{
				if (!CurrentItem.qdqpw)
				{
					return null;
				}
				return CurrentItem.icvby;
			}
		}

		public long? ycbzw
		{
			get
			{
				if (!CurrentItem.qifeh)
				{
					return null;
				}
				return CurrentItem.cbekb;
			}
		}

		public ujwbq wkxav => CurrentItem.soihk;

		public bool cakot => CurrentItem.bzqhk(false);

		public DateTime? foifa => CurrentItem.wawrm;

		public DateTime? dowet => CurrentItem.kyfef;

		public DateTime? dncmk => CurrentItem.pvqrt;

		/// <summary>
		/// Acquires the lock first; if a stream from jukzp is still open, it releases the lock
		/// again before throwing, so a refused call never leaves the lock held.
		/// </summary>
		private IDisposable EnterLock()
		{
			IDisposable disposable = syncLock.olqbf();
			if (streamOpen)
			{
				disposable.Dispose();
				throw new InvalidOperationException("A stream returned by the GetStream() method was not closed yet.");
			}
			return disposable;
		}

		/// <summary>
		/// Rejects an item that bzqhk(false) says cannot be extracted, choosing the message by
		/// rhbzq and naming the item and, when given, the target path.
		/// </summary>
		private void EnsureExtractable(string targetPath)
		{
			if (!CurrentItem.bzqhk(false))
			{
				string text = (CurrentItem.rhbzq ? "This file uses PKWARE's proprietary encryption algorithm." : "Compression method or encryption method is not supported.");
				throw new nuavt("File cannot be extracted: " + text, ckdoe.UnsupportedFeature, kcdyj, targetPath);
			}
		}

		/// <summary>
		/// Best-effort cleanup: only an existing file is deleted, and access or I/O errors are
		/// swallowed so the caller's original exception is the one that propagates.
		/// </summary>
		private static void TryDeleteFile(string path)
		{
			try
			{
				fymva file = new fymva(path);
				if (((uzbag)file).IsFile)
				{
					file.Delete();
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (IOException)
			{
			}
		}

		/// <summary>
		/// Returns a more specific error when the target is a directory or already exists;
		/// otherwise it returns null so the caller rethrows the original exception unchanged.
		/// </summary>
		private static nuavt CreateTargetError(Exception inner, string itemName, string targetPath)
		{
			if (FileSystemHelper.IsDirectoryExisting(targetPath))
			{
				return new nuavt(qwkbt.vrdzh("Target path refers to a directory but file path was expected ('{0}').", (object)targetPath), inner, ckdoe.InvalidPath, itemName, targetPath);
			}
			if (FileSystemHelper.IsItemExisting(targetPath))
			{
				return new nuavt(qwkbt.vrdzh("Target file already exists ('{0}').", (object)targetPath), inner, ckdoe.FileExists, itemName, targetPath);
			}
			return null;
		}

		/// <summary>
		/// For encrypted items, any failure is reported as a wrong password or corrupted data;
		/// otherwise the detailed message becomes the inner exception of a generic
		/// corrupted-archive error.
		/// </summary>
		internal static nuavt gsowu(string message, Exception inner, aaons item, string targetPath)
		{
			if (item.qndwc)
			{
				return new nuavt("Specified password is incorrect or encrypted data is corrupted.", inner, ckdoe.IncorrectPasswordOrCorruptedData, item.iwvsx, targetPath);
			}
			return new nuavt("Invalid or corrupted ZIP archive.", new nuavt(message, inner, ckdoe.CorruptedArchive, item.iwvsx, targetPath));
		}

		public bool bjjja()
		{
			archiveStream.xjaoi();
			return ReadNext();
		}

		private bool ReadNext()
		{
			using (EnterLock())
			{
				// If the previous item's data was not fully consumed and the stream can seek, the
				// position jumps to that item's aveon before scanning, instead of scanning from
				// wherever its reading stopped.
				if (!extractState.GetValueOrDefault() && ((Stream)archiveStream).CanSeek && currentItem != null && currentItem.icvby > 0)
				{
					((Stream)archiveStream).Position = currentItem.aveon;
				}
				extractState = null;
				uint num = default(uint);
				// kvlvp looks for either of the two signatures and reports which one it found;
				// enumeration ends with false when nothing is found or when the second signature
				// turns up.
				if (!archiveStream.kvlvp(67324752u, 33639248u, out num))
				{
					return false;
				}
				if (num != 67324752)
				{
					return false;
				}
				// A header that fails to parse with nuavt ends the enumeration with false instead
				// of propagating the error.
				try
				{
					currentItem = new aaons(this, archiveStream);
					return true;
				}
				catch (nuavt)
				{
					return false;
				}
			}
		}

		public void gzgys(string targetFilePath)
		{
			cvcmj(targetFilePath, ckyhk.qfire);
		}

		/// <summary>
		/// Checks run in order: null or blank path, a valid action value, then that the item is a
		/// plain file; the path is corrected before the extractability check so that errors name
		/// the final target.
		/// </summary>
		public void cvcmj(string targetFilePath, ckyhk defaultActionOnExistingFiles)
		{
			archiveStream.xjaoi();
			if (targetFilePath == null)
			{
				throw new ArgumentNullException("targetFilePath", "Path cannot be null.");
			}
			if (targetFilePath.Trim().Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "targetFilePath");
			}
			kvihj.CheckActionOnExistingFiles(defaultActionOnExistingFiles, "defaultActionOnExistingFiles");
			if (iztnn)
			{
				throw new InvalidOperationException(qwkbt.vrdzh("Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.", (object)kcdyj));
			}
			if (!shwye)
			{
				throw new InvalidOperationException(qwkbt.vrdzh("Cannot extract item other than file to a file ('{0}').", (object)kcdyj));
			}
			string text = FileSystemHelper.CorrectPath(targetFilePath);
			EnsureExtractable(text);
			ExtractToFile(text, defaultActionOnExistingFiles, jmjbp);
		}

		private void ExtractToFile(string targetPath, ckyhk action, string itemPassword)
		{
			using (EnterLock())
			{
				FileMode mode;
				Stream stream;
				// CreateNew makes an existing file raise IOException, which the retry loop below
				// turns into a skip, a rename or an error depending on the action; zufki
				// overwrites unconditionally.
				switch (action)
				{
				case ckyhk.qfire:
				case ckyhk.wwnmp:
				case ckyhk.zjrzf:
					mode = FileMode.CreateNew;
					break;
				case ckyhk.zufki:
					mode = FileMode.Create;
					break;
				case ckyhk.cmgkc:
				case ckyhk.etznp:
				case ckyhk.kejxz:
				{
					// These three actions overwrite the existing file unless it passes their test,
					// in which case extraction is skipped and nothing is written.
					fymva existingFile = new fymva(targetPath);
					if (existingFile.Exists)
					{
						switch (action)
						{
						case ckyhk.kejxz:
							// Skips only when the item has a checksum and both size and checksum
							// match; a null size compares unequal, so an unknown size always
							// overwrites here.
							if (CurrentItem.qifeh && xtekr == ((uzbag)existingFile).Length && ycbzw == existingFile.CalculateChecksum())
							{
								return;
							}
							break;
						case ckyhk.etznp:
							if (xtekr == ((uzbag)existingFile).Length)
							{
								return;
							}
							break;
						case ckyhk.cmgkc:
						{
							// Times are compared at two-second granularity: a non-null result of 0
							// or less skips, while a null result falls through to overwrite.
							int? num = sguoc.CompareTimes(foifa, ((uzbag)existingFile).LastWriteTime, dsnft.TwoSeconds);
							int num2 = 0;
							if (num.GetValueOrDefault() <= num2 && num.HasValue)
							{
								return;
							}
							break;
						}
						}
					}
					mode = FileMode.Create;
					break;
				}
				default:
					throw new nuavt("Invalid ActionOnExistingFiles value.", ckdoe.InternalError);
				}
				while (true)
				{
					try
					{
						// Missing parent directories are created before the target is opened for
						// writing with FileShare.Read.
						string directoryName = Path.GetDirectoryName(targetPath);
						if (!FileSystemHelper.IsDirectoryExisting(directoryName))
						{
							FileSystemHelper.CreateDirectory(directoryName);
						}
						stream = FileSystemHelper.Open(targetPath, mode, FileAccess.Write, FileShare.Read);
					}
					catch (UnauthorizedAccessException ex)
					{
						nuavt error = CreateTargetError(ex, CurrentItem.iwvsx, targetPath);
						if (error != null)
						{
							throw error;
						}
						throw;
					}
					catch (IOException ex)
					{
						// With wwnmp, an existing target means the item is skipped silently.
						if (action == ckyhk.wwnmp && FileSystemHelper.IsItemExisting(targetPath))
						{
							return;
						}
						if (action == ckyhk.zjrzf && FileSystemHelper.IsItemExisting(targetPath))
						{
							// With zjrzf, the file name part is replaced by rbjyh.yzdub's result
							// and the open is retried, so the loop repeats until a name opens or
							// another error is thrown.
							string text = Path.GetFileName(targetPath);
							targetPath = targetPath.Substring(0, targetPath.Length - text.Length) + rbjyh.yzdub(text);
							continue;
						}
						nuavt error = CreateTargetError(ex, CurrentItem.iwvsx, targetPath);
						if (error != null)
						{
							throw error;
						}
						throw;
					}
					break;
				}
				try
				{
					try
					{
						ExtractCurrent(stream, targetPath, itemPassword);
					}
					finally
					{
						// Closing the stream before any cleanup releases the file handle, so
						// TryDeleteFile can remove the file.
						stream.Close();
					}
				}
				catch (nuavt ex) when (ex.ProblemType == ckdoe.IncorrectPasswordOrCorruptedData || options.jrdyj)
				{
					// A wrong password or corrupted data always deletes the partial file, while
					// other failures delete it only when jrdyj is set; the exception is rethrown
					// in both cases.
					TryDeleteFile(targetPath);
					throw;
				}
				catch
				{
					if (options.jrdyj)
					{
						TryDeleteFile(targetPath);
					}
					throw;
				}
			}
		}

		public void gglok(Stream outputStream)
		{
			archiveStream.xjaoi();
			if (outputStream == null)
			{
				throw new ArgumentNullException("outputStream", "Stream cannot be null.");
			}
			if (!outputStream.CanWrite)
			{
				throw new InvalidOperationException("Output stream is not opened for writing.");
			}
			if (iztnn)
			{
				throw new InvalidOperationException(qwkbt.vrdzh("Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.", (object)kcdyj));
			}
			if (!shwye)
			{
				throw new InvalidOperationException(qwkbt.vrdzh("Cannot extract item other than file to a stream ('{0}').", (object)kcdyj));
			}
			EnsureExtractable(null);
			ExtractToStream(outputStream, jmjbp);
		}

		private void ExtractToStream(Stream outputStream, string itemPassword)
		{
			using (EnterLock())
			{
				ExtractCurrent(outputStream, null, itemPassword);
			}
		}

		private void ExtractCurrent(Stream outputStream, string targetPath, string itemPassword)
		{
			// This item's data was already read: a seekable archive rewinds to fgxrs so the item
			// can be extracted again, while a non-seekable one refuses.
			if (extractState.HasValue)
			{
				if (((Stream)archiveStream).CanSeek)
				{
					((Stream)archiveStream).Position = currentItem.fgxrs;
				}
				else
				{
					if (extractState == true)
					{
						throw new InvalidOperationException("Cannot extract file. The file was already extracted.");
					}
					throw new InvalidOperationException("Cannot extract file. Some data were already read.");
				}
			}
			// The state stays false if copying fails, so ReadNext knows to reposition; it becomes
			// true only after a complete copy.
			extractState = false;
			using (zvbuv source = OpenItemStream(targetPath, itemPassword))
			{
				try
				{
					CopyData(source, outputStream);
				}
				catch (InvalidOperationException ex)
				{
					// An InvalidOperationException raised while copying is reported as a corrupted
					// archive.
					throw new nuavt(ex.Message, (Exception)ex, ckdoe.CorruptedArchive);
				}
			}
			extractState = true;
		}

		private zvbuv OpenItemStream(string targetPath, string itemPassword)
		{
			// Streams are layered outward: the raw archive view, then decryption or a jwbbs
			// limited by icvby, then decompression, all wrapped in zvbuv together with the raw
			// view.
			wplka rawStream = new wplka(archiveStream, leaveOpen: true);
			Stream stream;
			bool flag = true;
			if (CurrentItem.qndwc)
			{
				// An encrypted item needs qdqpw set and a non-null password; the password is
				// encoded with the options' text encoding, which is windows-1252 by default.
				if (!CurrentItem.qdqpw)
				{
					throw new nuavt("Data descriptor is not supported for encrypted item.", ckdoe.UnsupportedFeature);
				}
				if (itemPassword == null)
				{
					throw new nuavt("Password required.", ckdoe.IncorrectPasswordOrCorruptedData, CurrentItem.iwvsx, targetPath);
				}
				try
				{
					byte[] bytes = options.dvpev.GetBytes(itemPassword);
					switch (CurrentItem.nnbgj)
					{
					case yfqgh.Aes128:
					case yfqgh.Aes192:
					case yfqgh.Aes256:
						if (CurrentItem.uwrvh.kndrl != null)
						{
							// flag becomes true only when the encryption field's liwrx equals 1,
							// and it is handed to zvbuv; other items keep true.
							flag = CurrentItem.uwrvh.kndrl.liwrx == 1;
							stream = new hileu(rawStream, xyoai.Read, CurrentItem.nnbgj, bytes, CurrentItem.icvby, leaveOpen: false);
						}
						else
						{
							throw new nuavt("Cannot perform operation. No encryption extra field.", ckdoe.InternalError);
						}
						break;
					case yfqgh.Zip20:
					{
						// When eyryc is set, klbwe is shifted into the upper 16 bits, so 0x1234
						// gives 0x12340000; otherwise cbekb is used.
						uint length2 = ((!CurrentItem.eyryc) ? CurrentItem.cbekb : (CurrentItem.klbwe << 16));
						stream = new chyji(rawStream, xyoai.Read, bytes, CurrentItem.icvby, length2, leaveOpen: false);
						break;
					}
					default:
						throw new nuavt("Cannot perform operation. Unsupported encryption algorithm.", ckdoe.InternalError);
					}
				}
				catch (CryptographicException ex)
				{
					// Cryptographic failures during setup become the password-or-corruption error
					// through gsowu.
					throw gsowu("Specified password is incorrect or encrypted data is corrupted.", ex, CurrentItem, targetPath);
				}
			}
			else if (CurrentItem.qdqpw)
			{
				stream = new jwbbs(rawStream, CurrentItem.icvby, leaveOpen: false);
			}
			else
			{
				stream = rawStream;
			}
			switch (CurrentItem.soihk)
			{
			case ujwbq.NoCompression:
				// Stored data is accepted only with qdqpw set, and the stream is then used as
				// built, with no decoding layer.
				if (!CurrentItem.qdqpw)
				{
					throw new nuavt("Data descriptor is not supported for uncompressed item.", ckdoe.UnsupportedFeature);
				}
				break;
			case ujwbq.Deflate:
			case ujwbq.EnhancedDeflate:
				stream = new cmkxx(stream, xyoai.Read, wbtir.Deflate, CurrentItem.soihk);
				break;
			default:
				throw new nuavt("Cannot perform operation. Unsupported compression method.", ckdoe.InternalError);
			}
			return new zvbuv(this, new wplka(stream, leaveOpen: false), rawStream, flag, CurrentItem, targetPath);
		}

		private void CopyData(Stream source, Stream destination)
		{
			// Copies in 48 KiB chunks until the source ends.
			source.CopyTo(destination, 49152);
		}

		public Stream jukzp()
		{
			archiveStream.xjaoi();
			if (iztnn)
			{
				throw new InvalidOperationException("Cannot open stream from a directory item.");
			}
			if (!shwye)
			{
				throw new InvalidOperationException("Cannot open stream from an item other than file.");
			}
			EnsureExtractable(null);
			return OpenReadStream(jmjbp);
		}

		/// <summary>
		/// The lock is released on return, so it is streamOpen that blocks further operations until
		/// fxntj calls OnStreamClosed.
		/// </summary>
		private Stream OpenReadStream(string itemPassword)
		{
			using (EnterLock())
			{
				zvbuv source = OpenItemStream(null, itemPassword);
				streamOpen = true;
				return new fxntj(source, OnStreamClosed);
			}
		}

		/// <summary>
		/// Only an explicit dispose closes archiveStream; when disposing is false, nothing is
		/// released.
		/// </summary>
		protected void xnncx(bool disposing)
		{
			if (disposing)
			{
				((qsywd)archiveStream).Close();
			}
		}

		public void midwm()
		{
			xnncx(true);
			GC.SuppressFinalize(this);
		}

		void IDisposable.Dispose()
		{
			midwm();
		}

		private void OnStreamClosed()
		{
			streamOpen = false;
		}
	}
}
