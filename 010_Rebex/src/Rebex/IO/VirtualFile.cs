/*
 * Implements a static file API, shaped like System.IO.File, over entries held in the shared
 * entryRegistry object taken from oxsqv.rpkjd. Public methods pass each path through tpxuw.qkchj,
 * usually check it with rnuzv.gxcbt, and catch fzvds so that the exception built by hekse is
 * thrown in its place. Entry lookup and creation go through GetFileEntry, which requires the
 * parent to resolve to a jwudm directory and applies the not-a-file and read-only rules.
 * Stream-based calls go through OpenStream, which validates the mode and access pair and then
 * positions or truncates the stream. Line and text writers share WriteLinesToEntry, whose
 * WriteOptions choose between append and truncate and decide whether the final newline stays. The
 * Async variants finish their work before returning wbzif.huxmq or wbzif.keoif of the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using grcdc;

namespace Rebex.IO
{
	public static class VirtualFile
	{
		/// <summary>
		/// Initial size requested from itabe&lt;byte&gt;.shyid.rfmec in WriteLinesToEntry; the
		/// buffer is replaced only when one line's worst-case encoded size exceeds it.
		/// </summary>
		private const int DefaultBufferSize = 256;
		/// <summary>
		/// Shared entry store for every method here; the code casts it to rsesy for lookups (fqrhg,
		/// xtlog) and to xiirb when creating an entry.
		/// </summary>
		private static readonly ecrjh entryRegistry;
		/// <summary>
		/// Default encoding for overloads without an Encoding argument; it writes no byte order
		/// mark and, with throwOnInvalidBytes set, throws on text it cannot encode, such as a lone
		/// surrogate.
		/// </summary>
		private static readonly UTF8Encoding UTF8NoBOM;

		/// <summary>
		/// The format strings with {0} are filled by xtexa.pygjj, with the path as the argument.
		/// </summary>
		internal const string FileNotFoundExceptionMessage = "Cannot find the file on the path '{0}'.";
		private const string CopyToSameNamesExceptionMessage = "Arguments 'sourceFileName' and 'destFileName' must be different.";
		private const string ReplaceDifferentNamesExceptionMessage = "Arguments 'sourceFileName', 'destinationFileName' and 'backupDestionationFileName' must be different.";
		private const string AlreadyExistsMessage = "The file system entry on the path '{0}' already exists.";
		private const string ReadonlyFileExceptionMessage = "The file '{0}' is read-only.";
		private const string NotAFileMessage = "The entry on the path '{0}' is not a file.";
		private const string BadFileModeAccessCombination = "Invalid access and mode combination";

		static VirtualFile()
		{
			entryRegistry = oxsqv.rpkjd;
			UTF8NoBOM = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false, throwOnInvalidBytes: true);
		}

		/// <summary>
		/// Appends each line followed by a newline, keeping the newline after the last line, using
		/// UTF8NoBOM.
		/// </summary>
		public static void AppendAllLines(string path, IEnumerable<string> contents)
		{
			try
			{
				AppendAllLines(tpxuw.qkchj(path), contents, UTF8NoBOM);
			}
			catch (fzvds error)
			{
				// Every public method follows this pattern: a caught fzvds is replaced by the
				// exception that hekse returns.
				throw error.hekse();
			}
		}

		/// <summary>
		/// The append runs to completion on the calling thread before wbzif.huxmq is returned.
		/// </summary>
		public static Task AppendAllLinesAsync(string path, IEnumerable<string> contents, CancellationToken ct = default(CancellationToken))
		{
			AppendAllLines(path, contents);
			return wbzif.huxmq;
		}

		public static void AppendAllLines(string path, IEnumerable<string> contents, Encoding encoding)
		{
			// Only the encoding is checked here; a null contents is rejected later by WriteLines,
			// before any entry is created.
			if (encoding == null)
			{
				throw new ArgumentNullException("encoding");
			}
			try
			{
				// Append seeks to the end of the existing entry, and KeepTrailingNewLine leaves
				// the newline after the last line, so a later append starts on a fresh line.
				WriteLines(tpxuw.qkchj(path), contents, encoding, new WriteOptions
				{
					Append = true,
					KeepTrailingNewLine = true
				});
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task AppendAllLinesAsync(string path, IEnumerable<string> contents, Encoding encoding, CancellationToken ct = default(CancellationToken))
		{
			AppendAllLines(path, contents, encoding);
			return wbzif.huxmq;
		}

		public static void AppendAllText(string path, string contents)
		{
			try
			{
				AppendAllText(tpxuw.qkchj(path), contents, UTF8NoBOM);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task AppendAllTextAsync(string path, string contents, CancellationToken ct = default(CancellationToken))
		{
			AppendAllText(path, contents);
			return wbzif.huxmq;
		}

		/// <summary>
		/// Writes contents as a single line and then trims the newline that WriteLinesToEntry
		/// added, so the text lands exactly as given. Example: appending "ab" to an entry holding
		/// "x" writes "ab" plus a newline after "x", then trims the newline, giving "xab".
		/// </summary>
		public static void AppendAllText(string path, string contents, Encoding encoding)
		{
			if (contents == null)
			{
				throw new ArgumentNullException("contents");
			}
			try
			{
				WriteLines(tpxuw.qkchj(path), new string[] { contents }, encoding, new WriteOptions
				{
					Append = true,
					KeepTrailingNewLine = false
				});
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task AppendAllTextAsync(string path, string contents, Encoding encoding, CancellationToken ct = default(CancellationToken))
		{
			AppendAllText(path, contents, encoding);
			return wbzif.huxmq;
		}

		/// <summary>
		/// Returns a writer positioned at the end of the entry; a missing entry is created, and a
		/// read-only one is refused.
		/// </summary>
		public static StreamWriter AppendText(string path)
		{
			try
			{
				return CreateWriter(tpxuw.qkchj(path), append: true);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Delegates with overwrite false, so an existing destination raises IOException.
		/// </summary>
		public static void Copy(string sourceFileName, string destFileName)
		{
			try
			{
				string text = tpxuw.qkchj(sourceFileName);
				string text2 = tpxuw.qkchj(destFileName);
				Copy(text, text2, overwrite: false);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Open with FileMode.Create and ReadWrite access creates a missing file, truncates an
		/// existing one, and refuses a read-only one.
		/// </summary>
		public static dgvle Create(string path)
		{
			try
			{
				rnuzv.gxcbt(tpxuw.qkchj(path));
				return Open(path, FileMode.Create);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static dgvle Create(string path, int bufferSize)
		{
			try
			{
				return Create(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Sets rquzb on the returned stream to the given FileOptions.
		/// </summary>
		public static dgvle Create(string path, int bufferSize, FileOptions options)
		{
			try
			{
				dgvle fileStream = Create(tpxuw.qkchj(path));
				fileStream.rquzb = options;
				return fileStream;
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Works like AppendText but truncates the entry to zero length before returning the
		/// writer.
		/// </summary>
		public static StreamWriter CreateText(string path)
		{
			try
			{
				return CreateWriter(tpxuw.qkchj(path), append: false);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Checks run in this order: the two paths must differ (ordinal, case-sensitive compare),
		/// the source must exist and be a file, the destination parent must exist, and the
		/// destination must be absent unless overwrite is set. An existing destination is removed
		/// with vbylw before copying.
		/// </summary>
		public static void Copy(string sourceFileName, string destFileName, bool overwrite)
		{
			try
			{
				string text = tpxuw.qkchj(sourceFileName);
				string text2 = tpxuw.qkchj(destFileName);
				rnuzv.gxcbt(text);
				rnuzv.gxcbt(text2);
				if (text.Equals(text2))
				{
					throw new IOException(CopyToSameNamesExceptionMessage);
				}
				if (!((rsesy)entryRegistry).fqrhg((figwy)text))
				{
					throw new FileNotFoundException(xtexa.pygjj(FileNotFoundExceptionMessage, text));
				}
				// A false ztjqq means the entry exists but is not a file; it is reported as not
				// found, as Move also does.
				xtecu fileStorageEntry = GetFileEntry(text, createIfMissing: false, checkReadOnly: false);
				if (!fileStorageEntry.ztjqq)
				{
					throw new FileNotFoundException(xtexa.pygjj(FileNotFoundExceptionMessage, text));
				}
				string text3 = tpxuw.zovqy(text2);
				string fileName = tpxuw.kwooz(text2);
				if (!((rsesy)entryRegistry).fqrhg((figwy)text3))
				{
					throw new DirectoryNotFoundException(text3);
				}
				if (((rsesy)entryRegistry).fqrhg((figwy)text2))
				{
					if (overwrite)
					{
						// Because checkReadOnly is true, a read-only destination raises
						// UnauthorizedAccessException instead of being replaced.
						GetFileEntry(text2, createIfMissing: false, checkReadOnly: true).vbylw();
					}
					else
					{
						throw new IOException(xtexa.pygjj(AlreadyExistsMessage, text2));
					}
				}
				jwudm directory = gcpax.fzzbu(entryRegistry, (figwy)text3);
				if (directory == null)
				{
					throw new DirectoryNotFoundException(text3);
				}
				xtecu fileStorageEntry2;
				// When the destination directory's tsopm equals the source's tsopm.hgsnh, the
				// bytes are copied through streams and the new entry is looked up by path.
				// Otherwise djtij produces the copy in the target directory, and kbbww renames it
				// when the name differs ignoring case.
				if (((xtecu)directory).tsopm.Equals(fileStorageEntry.tsopm.hgsnh))
				{
					// OpenWrite uses OpenOrCreate, so the destination entry is created here; at
					// this point it is absent, either because it never existed or because vbylw
					// removed it.
					using (dgvle fileStream = OpenWrite(text2))
					{
						using dgvle fileStream2 = OpenRead(text);
						fileStream2.CopyTo(fileStream);
					}
					fileStorageEntry2 = ((rsesy)entryRegistry).xtlog((figwy)text2);
				}
				else
				{
					fileStorageEntry2 = fileStorageEntry.djtij((xtecu)directory);
					if (!fileStorageEntry.ppwcu.Equals(fileName, StringComparison.OrdinalIgnoreCase))
					{
						fileStorageEntry2 = fileStorageEntry2.kbbww(fileName);
					}
				}
				// Applies the source's hbwjw to the copy through the same jlabb call that
				// SetAttributes uses, so attributes such as ReadOnly carry over.
				fileStorageEntry2.jlabb(fileStorageEntry.hbwjw);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// A missing file is not an error; only a missing parent directory, a non-file entry or a
		/// read-only file makes this throw.
		/// </summary>
		public static void Delete(string path)
		{
			try
			{
				string fullPath = tpxuw.qkchj(path);
				rnuzv.gxcbt(fullPath);
				string parent = tpxuw.zovqy(fullPath);
				if (!((rsesy)entryRegistry).fqrhg((figwy)parent))
				{
					throw new DirectoryNotFoundException(fullPath);
				}
				if (!((rsesy)entryRegistry).fqrhg((figwy)fullPath))
				{
					return;
				}
				xtecu fileStorageEntry = ((rsesy)entryRegistry).xtlog((figwy)fullPath);
				if (!fileStorageEntry.ztjqq)
				{
					throw new UnauthorizedAccessException(xtexa.pygjj(NotAFileMessage, path));
				}
				if (IsReadOnly(fileStorageEntry))
				{
					throw new UnauthorizedAccessException(xtexa.pygjj(ReadonlyFileExceptionMessage, path));
				}
				fileStorageEntry.vbylw();
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Never throws: any exception raised while resolving or looking up the path yields false.
		/// Directories also yield false, because ztjqq is required.
		/// </summary>
		public static bool Exists(string path)
		{
			try
			{
				string localPath = tpxuw.qkchj(path);
				// The lookup runs inside the scope returned by wptlx.qyiwz(), as the lookups in
				// GetFileEntry do.
				using (wptlx.qyiwz())
				{
					xtecu fileStorageEntry = ((rsesy)entryRegistry).xtlog((figwy)localPath);
					return fileStorageEntry != null && fileStorageEntry.ztjqq;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the FileAttributes held in the entry's hbwjw.wepyy; a missing file throws
		/// FileNotFoundException from GetFileEntry.
		/// </summary>
		public static FileAttributes GetAttributes(string path)
		{
			try
			{
				string relativeOrAbsolutePath = tpxuw.qkchj(path);
				rnuzv.gxcbt(path);
				return GetFileEntry(relativeOrAbsolutePath, createIfMissing: false, checkReadOnly: false).hbwjw.wepyy;
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Moving onto the same path, compared ignoring case, does nothing. Otherwise the source
		/// must exist and be a file, and both parent directories must exist.
		/// </summary>
		public static void Move(string path, string destPath)
		{
			try
			{
				string text = tpxuw.qkchj(path);
				string text2 = tpxuw.qkchj(destPath);
				rnuzv.gxcbt(text);
				rnuzv.gxcbt(text2);
				if (text.Equals(text2, StringComparison.OrdinalIgnoreCase))
				{
					return;
				}
				string text3 = tpxuw.zovqy(text);
				if (!((rsesy)entryRegistry).fqrhg((figwy)text3))
				{
					throw new DirectoryNotFoundException(text3);
				}
				if (!((rsesy)entryRegistry).fqrhg((figwy)text))
				{
					throw new FileNotFoundException(xtexa.pygjj(FileNotFoundExceptionMessage, text));
				}
				xtecu fileStorageEntry = GetFileEntry(text, createIfMissing: false, checkReadOnly: false);
				if (!fileStorageEntry.ztjqq)
				{
					throw new FileNotFoundException(xtexa.pygjj(FileNotFoundExceptionMessage, text));
				}
				string text4 = tpxuw.zovqy(text2);
				if (!((rsesy)entryRegistry).fqrhg((figwy)text4))
				{
					throw new DirectoryNotFoundException(text4);
				}
				jwudm directory = gcpax.fzzbu(entryRegistry, (figwy)text4);
				if (directory == null)
				{
					throw new DirectoryNotFoundException(text4);
				}
				// When the source already sits in the target directory, only a rename through
				// kbbww is needed.
				if (fileStorageEntry.tsopm.hgsnh.Equals(((xtecu)directory).tsopm))
				{
					fileStorageEntry.kbbww(tpxuw.kwooz(text2));
					return;
				}
				// wnabk moves the entry to the target directory; the rename follows only when the
				// name differs, compared ordinally.
				xtecu fileStorageEntry2 = fileStorageEntry.wnabk((xtecu)directory);
				string text5 = tpxuw.kwooz(text2);
				if (!text5.Equals(fileStorageEntry.ppwcu, StringComparison.Ordinal))
				{
					fileStorageEntry2.kbbww(text5);
				}
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static dgvle Open(string path, FileMode mode)
		{
			try
			{
				return Open(path, mode, FileAccess.ReadWrite);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// The range checks rely on the enum values: FileAccess Read to ReadWrite is 1 to 3, and
		/// FileMode CreateNew to Append is 1 to 6, so 0 or any other cast value throws
		/// ArgumentOutOfRangeException. The path reaches the dgvle as given.
		/// </summary>
		public static dgvle Open(string path, FileMode mode, FileAccess access)
		{
			if (access < FileAccess.Read || access > FileAccess.ReadWrite)
			{
				throw new ArgumentOutOfRangeException("access");
			}
			if (mode < FileMode.CreateNew || mode > FileMode.Append)
			{
				throw new ArgumentOutOfRangeException("mode");
			}
			return new dgvle(OpenStream(path, mode, access), path);
		}

		public static dgvle Open(string path, FileMode mode, FileAccess access, FileShare share)
		{
			try
			{
				return Open(path, mode, access);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Open mode with Read access means the entry must exist, is never created, and read-only
		/// files are allowed.
		/// </summary>
		public static dgvle OpenRead(string path)
		{
			try
			{
				return Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Opens the entry stream with itrlf.klmwm directly rather than through OpenStream, so no
		/// mode checks apply. A missing file throws FileNotFoundException, and the reader decodes
		/// as UTF-8.
		/// </summary>
		public static StreamReader OpenText(string path)
		{
			try
			{
				return new StreamReader(GetFileEntry(tpxuw.qkchj(path), createIfMissing: false, checkReadOnly: false).dwlim(itrlf.klmwm).etqrp(), Encoding.UTF8);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// OpenOrCreate with Write access creates a missing entry, refuses a read-only one and does
		/// not truncate, so old bytes beyond what is written remain.
		/// </summary>
		public static dgvle OpenWrite(string path)
		{
			try
			{
				return Open(tpxuw.qkchj(path), FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// The stream is disposed when the using block ends, after ReadFully has filled the array.
		/// </summary>
		public static byte[] ReadAllBytes(string path)
		{
			try
			{
				using dgvle fileStream = OpenRead(tpxuw.qkchj(path));
				return ReadFully(fileStream);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// ReadAllBytes runs before wbzif.keoif wraps its result, so its exceptions are thrown from
		/// this call itself.
		/// </summary>
		public static Task<byte[]> ReadAllBytesAsync(string path, CancellationToken ct = default(CancellationToken))
		{
			return wbzif.keoif<byte[]>(ReadAllBytes(path));
		}

		public static string[] ReadAllLines(string path)
		{
			try
			{
				return ReadLines(tpxuw.qkchj(path)).ToArray();
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task<string[]> ReadAllLinesAsync(string path, CancellationToken ct = default(CancellationToken))
		{
			return wbzif.keoif<string[]>(ReadAllLines(path));
		}

		public static string[] ReadAllLines(string path, Encoding encoding)
		{
			try
			{
				return ReadLines(tpxuw.qkchj(path), encoding).ToArray();
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task<string[]> ReadAllLinesAsync(string path, Encoding encoding, CancellationToken ct = default(CancellationToken))
		{
			return wbzif.keoif<string[]>(ReadAllLines(path, encoding));
		}

		/// <summary>
		/// Decodes with Encoding.UTF8 by default.
		/// </summary>
		public static IEnumerable<string> ReadLines(string path)
		{
			try
			{
				return ReadLines(tpxuw.qkchj(path), Encoding.UTF8);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// As an iterator, this method opens the stream on the first MoveNext and disposes it when
		/// enumeration ends or the enumerator is disposed. ReadLine strips terminators, and a final
		/// newline adds no empty line. Example: "a\nb\n" yields "a" and "b".
		/// </summary>
		public static IEnumerable<string> ReadLines(string localPath, Encoding encoding)
		{
			using dgvle stream = OpenRead(tpxuw.qkchj(localPath));
			using StreamReader reader = new StreamReader(stream, encoding);
			while (!reader.EndOfStream)
			{
				yield return reader.ReadLine();
			}
		}

		public static string ReadAllText(string path)
		{
			try
			{
				return ReadAllText(tpxuw.qkchj(path), Encoding.UTF8);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task<string> ReadAllTextAsync(string path, CancellationToken ct = default(CancellationToken))
		{
			return wbzif.keoif<string>(ReadAllText(path));
		}

		/// <summary>
		/// A null encoding falls back to UTF-8; StreamReader still honours a byte order mark if one
		/// is present.
		/// </summary>
		public static string ReadAllText(string path, Encoding encoding)
		{
			try
			{
				using dgvle fileStream = OpenRead(tpxuw.qkchj(path));
				return new StreamReader(fileStream, encoding ?? Encoding.UTF8).ReadToEnd();
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task<string> ReadAllTextAsync(string path, Encoding encoding, CancellationToken ct = default(CancellationToken))
		{
			return wbzif.keoif<string>(ReadAllText(path, encoding));
		}

		/// <summary>
		/// All three paths must differ ignoring case, and a null backup never matches. Source and
		/// destination must exist and must not be read-only; the backup entry is created if missing
		/// and then overwritten by Copy.
		/// </summary>
		public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName)
		{
			try
			{
				string text = tpxuw.qkchj(sourceFileName);
				string text2 = tpxuw.qkchj(destinationFileName);
				string path = destinationBackupFileName != null ? tpxuw.qkchj(destinationBackupFileName) : null;
				rnuzv.gxcbt(text);
				rnuzv.gxcbt(text2);
				bool hasBackup = path != null;
				if (hasBackup)
				{
					rnuzv.gxcbt(path);
				}
				if (text.Equals(text2, StringComparison.OrdinalIgnoreCase) || text.Equals(path, StringComparison.OrdinalIgnoreCase) || text2.Equals(path, StringComparison.OrdinalIgnoreCase))
				{
					throw new IOException(ReplaceDifferentNamesExceptionMessage);
				}
				GetFileEntry(text, createIfMissing: false, checkReadOnly: true);
				xtecu fileStorageEntry = GetFileEntry(text2, createIfMissing: false, checkReadOnly: true);
				if (hasBackup)
				{
					GetFileEntry(path, createIfMissing: true, checkReadOnly: true);
				}
				// Order matters here: the destination is copied to the backup before vbylw removes
				// it, and Move then gives the source the destination's path.
				if (hasBackup)
				{
					Copy(text2, path, overwrite: true);
				}
				fileStorageEntry.vbylw();
				Move(text, text2);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Converts the two main paths and forwards them; the backup path is converted inside the
		/// three-argument Replace.
		/// </summary>
		public static void Replace(string fileSourcePath, string fileDestPath, string fileBackupPath, bool ignoreMetadataErrors)
		{
			try
			{
				string path = tpxuw.qkchj(fileSourcePath);
				string path2 = tpxuw.qkchj(fileDestPath);
				Replace(path, path2, fileBackupPath);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// jlabb replaces the entry's attributes with a new jpzxs built from newAttributes; no
		/// read-only check is made, so a ReadOnly flag can be cleared.
		/// </summary>
		public static void SetAttributes(string pathToChange, FileAttributes newAttributes)
		{
			try
			{
				rnuzv.gxcbt(tpxuw.qkchj(pathToChange));
				GetFileEntry(tpxuw.qkchj(pathToChange), createIfMissing: false, checkReadOnly: false).jlabb(new jpzxs(newAttributes));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// The time getters and setters from here on pass the converted path to the matching rnuzv
		/// method and convert fzvds like the rest of the class.
		/// </summary>
		public static DateTime GetCreationTime(string path)
		{
			try
			{
				return rnuzv.jxwiy(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static DateTime GetLastAccessTime(string path)
		{
			try
			{
				return rnuzv.utxhl(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static DateTime GetLastWriteTime(string path)
		{
			try
			{
				return rnuzv.svwgp(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static DateTime GetCreationTimeUtc(string path)
		{
			try
			{
				return rnuzv.qayjh(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static DateTime GetLastAccessTimeUtc(string path)
		{
			try
			{
				return rnuzv.jewbc(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static DateTime GetLastWriteTimeUtc(string path)
		{
			try
			{
				return rnuzv.kppme(tpxuw.qkchj(path));
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetCreationTime(string path, DateTime creationTime)
		{
			try
			{
				rnuzv.gigia(tpxuw.qkchj(path), creationTime);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetLastAccessTime(string path, DateTime lastAccessTime)
		{
			try
			{
				rnuzv.mxazn(tpxuw.qkchj(path), lastAccessTime);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetLastWriteTime(string path, DateTime lastWriteTime)
		{
			try
			{
				rnuzv.jvrhu(tpxuw.qkchj(path), lastWriteTime);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
		{
			try
			{
				rnuzv.jdwaf(tpxuw.qkchj(path), creationTimeUtc);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc)
		{
			try
			{
				rnuzv.fjdrs(tpxuw.qkchj(path), lastAccessTimeUtc);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
		{
			try
			{
				rnuzv.sywyj(tpxuw.qkchj(path), lastWriteTimeUtc);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// A null array throws ArgumentNullException. The file is opened in Create mode, so
		/// earlier content is discarded.
		/// </summary>
		public static void WriteAllBytes(string path, byte[] bytes)
		{
			try
			{
				if (bytes == null)
				{
					throw new ArgumentNullException("bytes");
				}
				using dgvle fileStream = Open(tpxuw.qkchj(path), FileMode.Create, FileAccess.Write, FileShare.None);
				// Writes the whole array in one call; a zero-length array leaves an empty file.
				fileStream.Write(bytes, 0, bytes.Length);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken ct = default(CancellationToken))
		{
			WriteAllBytes(path, bytes);
			return wbzif.huxmq;
		}

		public static void WriteAllLines(string path, IEnumerable<string> contents)
		{
			try
			{
				WriteAllLines(path, contents, UTF8NoBOM);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task WriteAllLinesAsync(string path, IEnumerable<string> contents, CancellationToken ct = default(CancellationToken))
		{
			WriteAllLines(path, contents);
			return wbzif.huxmq;
		}

		/// <summary>
		/// AsEnumerable selects the IEnumerable overload; a null array passes through unchanged and
		/// is rejected with ArgumentNullException in WriteLines.
		/// </summary>
		public static void WriteAllLines(string path, string[] contents)
		{
			try
			{
				WriteAllLines(tpxuw.qkchj(path), contents.AsEnumerable());
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static void WriteAllLines(string path, string[] contents, Encoding encoding)
		{
			try
			{
				WriteAllLines(tpxuw.qkchj(path), contents.AsEnumerable(), encoding);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		/// <summary>
		/// Truncates, writes each line with a newline, then removes the final newline. Example: "a"
		/// and "b" with a two-byte newline write 6 bytes, which are trimmed to 4: "a", a newline,
		/// "b".
		/// </summary>
		public static void WriteAllLines(string path, IEnumerable<string> contents, Encoding encoding)
		{
			try
			{
				WriteLines(tpxuw.qkchj(path), contents, encoding, new WriteOptions
				{
					Append = false,
					KeepTrailingNewLine = false
				});
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task WriteAllLinesAsync(string path, IEnumerable<string> contents, Encoding encoding, CancellationToken ct = default(CancellationToken))
		{
			WriteAllLines(path, contents, encoding);
			return wbzif.huxmq;
		}

		public static void WriteAllText(string path, string contents)
		{
			try
			{
				WriteAllText(tpxuw.qkchj(path), contents, UTF8NoBOM);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task WriteAllTextAsync(string path, string contents, CancellationToken ct = default(CancellationToken))
		{
			WriteAllText(path, contents);
			return wbzif.huxmq;
		}

		/// <summary>
		/// A null string throws ArgumentNullException. As in WriteAllBytes, earlier content of the
		/// file is discarded.
		/// </summary>
		public static void WriteAllText(string path, string contents, Encoding encoding)
		{
			try
			{
				if (contents == null)
				{
					throw new ArgumentNullException("contents");
				}
				using dgvle stream = Open(tpxuw.qkchj(path), FileMode.Create, FileAccess.Write, FileShare.None);
				using StreamWriter streamWriter = new StreamWriter(stream, encoding);
				streamWriter.Write(contents);
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		public static Task WriteAllTextAsync(string path, string stringContent, Encoding encoding, CancellationToken ct)
		{
			WriteAllText(path, stringContent, encoding);
			return wbzif.huxmq;
		}

		/// <summary>
		/// Every Open overload ends up here. It rejects Read with any mode other than Open or
		/// OpenOrCreate, and CreateNew on an existing path. It then asks GetFileEntry to create the
		/// entry only for write access with a creating mode, and to check read-only only for write
		/// access. Example: Write with Truncate on a missing file throws FileNotFoundException,
		/// while Write with OpenOrCreate creates it.
		/// </summary>
		internal static Stream OpenStream(string localPath, FileMode mode, FileAccess access)
		{
			try
			{
				string fullPath = tpxuw.qkchj(localPath);
				rnuzv.gxcbt(fullPath);
				if (access == FileAccess.Read && IsModifyingMode(mode))
				{
					throw new ArgumentException(BadFileModeAccessCombination);
				}
				if (mode == FileMode.CreateNew && ((rsesy)entryRegistry).fqrhg((figwy)fullPath))
				{
					throw new IOException(xtexa.pygjj(AlreadyExistsMessage, localPath));
				}
				bool flag = IsWriteAccess(access);
				xtecu fileStorageEntry = GetFileEntry(fullPath, flag && CanCreate(mode), flag);
				// The itrlf passed to dwlim is built from the access value through vmyct.dmftn.
				itrlf streamTypeDefinition = new itrlf(vmyct.dmftn(access));
				crhyx result = fileStorageEntry.dwlim(streamTypeDefinition);
				Stream stream = result.etqrp();
				switch (mode)
				{
				case FileMode.Append:
					// Append keeps the existing content and positions writes at the end.
					stream.Seek(0L, SeekOrigin.End);
					return stream;
				// Create and Truncate empty the stream and reset its position to 0 before it is
				// returned.
				case FileMode.Create:
				case FileMode.Truncate:
					stream.SetLength(0L);
					stream.Position = 0L;
					if (stream.Length > 0)
					{
						if (result.pkoeb)
						{
							fileStorageEntry.cypdu(result);
						}
					}
					return result.etqrp();
				// Open, OpenOrCreate and a CreateNew that passed the existence check return the
				// stream as dwlim produced it, without seeking or truncating.
				default:
					return stream;
				}
			}
			catch (fzvds error)
			{
				throw error.hekse();
			}
		}

		private static bool IsReadOnly(xtecu entryToCheck)
		{
			return (entryToCheck.hbwjw.wepyy & FileAttributes.ReadOnly) != 0;
		}

		/// <summary>
		/// Creates a missing entry and refuses read-only ones; the returned writer wraps the
		/// stream, so disposing the writer also closes the stream.
		/// </summary>
		private static StreamWriter CreateWriter(string path, bool append)
		{
			rnuzv.gxcbt(path);
			Stream stream = GetFileEntry(path, createIfMissing: true, checkReadOnly: true).dwlim(itrlf.nyhvj).etqrp();
			if (append)
			{
				stream.Seek(0L, SeekOrigin.End);
			}
			else
			{
				stream.SetLength(0L);
			}
			return new StreamWriter(stream, UTF8NoBOM);
		}

		/// <summary>
		/// Sizes the array from Length and reads in chunks of at most 4096 bytes until it is full
		/// or a read returns 0. Example: 10000 bytes are read as 4096, 4096 and 1808; a zero-length
		/// stream requests 0 bytes once and returns an empty array.
		/// </summary>
		private static byte[] ReadFully(Stream stream)
		{
			long length = stream.Length;
			byte[] array = new byte[length];
			int num = 0;
			long remaining = length;
			int num2;
			do
			{
				num2 = stream.Read(array, num, (int)Math.Min(4096L, remaining));
				num += num2;
				remaining -= num2;
			}
			while (num2 > 0 && num < length);
			return array;
		}

		private static bool IsWriteAccess(FileAccess access)
		{
			return access != FileAccess.Read;
		}

		/// <summary>
		/// Only Truncate and Open forbid creation; CreateNew, Create, OpenOrCreate and Append may
		/// create a missing file.
		/// </summary>
		private static bool CanCreate(FileMode mode)
		{
			return mode != FileMode.Truncate && mode != FileMode.Open;
		}

		/// <summary>
		/// CreateNew, Create, Truncate and Append count as modifying, so OpenStream rejects them
		/// with Read access.
		/// </summary>
		private static bool IsModifyingMode(FileMode mode)
		{
			return mode != FileMode.Open && mode != FileMode.OpenOrCreate;
		}

		/// <summary>
		/// contents is checked before GetFileEntry runs, so a null argument never creates a new
		/// empty file.
		/// </summary>
		private static void WriteLines(string localPath, IEnumerable<string> contents, Encoding encodingToUse, WriteOptions options)
		{
			if (contents == null)
			{
				throw new ArgumentNullException("contents");
			}
			rnuzv.gxcbt(localPath);
			xtecu fileStorageEntry = GetFileEntry(localPath, createIfMissing: true, checkReadOnly: true);
			WriteLinesToEntry(contents, fileStorageEntry, encodingToUse, options);
		}

		/// <summary>
		/// Resolves the parent through tpxuw.zovqy and the name through tpxuw.kwooz. A missing
		/// parent throws DirectoryNotFoundException; a missing entry throws FileNotFoundException
		/// unless createIfMissing is set. A non-file entry, or a read-only file when checkReadOnly
		/// is set, throws UnauthorizedAccessException.
		/// </summary>
		private static xtecu GetFileEntry(string path, bool createIfMissing, bool checkReadOnly)
		{
			string fileName = tpxuw.kwooz(path);
			jwudm directory;
			xtecu fileStorageEntry;
			using (wptlx.qyiwz())
			{
				xtecu parent = ((rsesy)entryRegistry).xtlog((figwy)tpxuw.zovqy(path));
				if (parent == null)
				{
					throw new DirectoryNotFoundException(path);
				}
				// A parent with kccut set is replaced by its dxwdy target; either way the result
				// must be a jwudm, or the path counts as having no directory.
				directory = parent.kccut ? ((jzawt)parent).dxwdy as jwudm : parent as jwudm;
				if (directory == null)
				{
					throw new DirectoryNotFoundException(path);
				}
				fileStorageEntry = ((rsesy)entryRegistry).xtlog((figwy)path);
			}
			if (fileStorageEntry == null)
			{
				if (createIfMissing)
				{
					// Creation happens after the wptlx.qyiwz() scope has closed. zapnc receives
					// the name, the directory passed through jrrff.nhoaz, and rnuzv.bunny; the
					// entry returned by wemla is the one used from here on.
					fileStorageEntry = ((xiirb)entryRegistry).zapnc(fileName, (jwudm)jrrff.nhoaz(directory), rnuzv.bunny);
					fileStorageEntry = fileStorageEntry.wemla();
				}
				else
				{
					throw new FileNotFoundException(xtexa.pygjj(FileNotFoundExceptionMessage, path));
				}
			}
			// Entries with cytuh set are not files and may not be opened as files.
			if (fileStorageEntry.cytuh)
			{
				throw new UnauthorizedAccessException(xtexa.pygjj(NotAFileMessage, path));
			}
			if (checkReadOnly && IsReadOnly(fileStorageEntry))
			{
				throw new UnauthorizedAccessException(xtexa.pygjj(ReadonlyFileExceptionMessage, path));
			}
			return fileStorageEntry;
		}

		private static void WriteLinesToEntry(IEnumerable<string> contents, xtecu fileEntry, Encoding encodingToUse, WriteOptions options)
		{
			// The newline is encoded once with the same encoding, so the final trim removes
			// exactly one newline. Example: with Environment.NewLine "\r\n", UTF-8 gives 2 bytes
			// and UTF-16 gives 4.
			byte[] bytes = encodingToUse.GetBytes(Environment.NewLine);
			using Stream stream = fileEntry.dwlim(itrlf.nyhvj).etqrp();
			if (options.Append)
			{
				stream.Seek(0L, SeekOrigin.End);
			}
			else
			{
				stream.SetLength(0L);
			}
			// One buffer is reused across lines and replaced only when a line may not fit.
			byte[] array = itabe<byte>.shyid.rfmec(DefaultBufferSize);
			try
			{
				foreach (string content in contents)
				{
					// GetMaxByteCount is the worst case for this line, so GetBytes never overruns
					// the buffer. Example: for 100 characters UTF-8 gives (100+1)*3 = 303, which
					// is above 256, so the old array is handed back and a larger one is requested.
					int maxByteCount = encodingToUse.GetMaxByteCount(content.Length);
					if (array.Length < maxByteCount)
					{
						itabe<byte>.shyid.ahnuv(array, false);
						array = itabe<byte>.shyid.rfmec(maxByteCount);
					}
					// Only count bytes are written, because the buffer may be longer than the
					// encoded line.
					int count = encodingToUse.GetBytes(content, 0, content.Length, array, 0);
					stream.Write(array, 0, count);
					stream.Write(bytes, 0, bytes.Length);
				}
				// The length check prevents a negative length when nothing was written, as with
				// empty contents in truncate mode.
				if (!options.KeepTrailingNewLine && stream.Length >= bytes.Length)
				{
					stream.SetLength(stream.Length - bytes.Length);
				}
			}
			finally
			{
				// The last array held is handed back through ahnuv even if encoding or writing
				// throws.
				itabe<byte>.shyid.ahnuv(array, false);
			}
		}

		/// <summary>
		/// Per-call switches for WriteLinesToEntry: Append seeks to the end instead of truncating,
		/// and KeepTrailingNewLine skips the final trim. AppendAllLines sets both, AppendAllText
		/// sets only Append, and WriteAllLines sets neither.
		/// </summary>
		private struct WriteOptions
		{
			public bool Append { get; set; }

			public bool KeepTrailingNewLine { get; set; }
		}
	}
}
