/*
 * Presents a File-style static API over a virtual file system held in one static field taken from
 * czqwq.lgoym. Public methods call khfuk.zfgap on their paths, then resolve a node through
 * GetFileNode, which looks up the parent directory and matches the name ignoring case, creating
 * the node when asked. Streams come from node.aitky with access parameters, and most are wrapped
 * together with their node and content via fviav.wtchy before being returned. The line and text
 * writers funnel through WriteLines and WriteLinesToNode, where WriteOptions decides between
 * append and truncate and whether the final newline is kept. Timestamp getters and setters
 * delegate entirely to khfuk.
 */
namespace draralor {
	internal static class VirtualFile {
		/// <summary>
		/// Shared by every member; it is cast to tlcfs for existence checks (nvocv) and lookups
		/// (rqbum), and to djtzj when creating nodes (gunyl).
		/// </summary>
		private static readonly vnyuc fileSystem;

		static VirtualFile() {
			// Runs once before first use, so all calls see the same file system instance.
			fileSystem = czqwq.lgoym;
		}

		public static void AppendAllLines(string path, System.Collections.Generic.IEnumerable<string> contents) {
			// UTF8Encoding(false, true) writes no byte order mark and throws on characters it
			// cannot encode, rather than substituting them.
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(false, true);
			AppendAllLines(path, contents, encoding);
		}

		public static void AppendAllLines(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding) {
			if (encoding == null) {
				throw new System.ArgumentNullException("encoding");
			}
			// Keeping the trailing newline means a later append starts on a fresh line, unlike
			// WriteAllLines, which trims it.
			WriteOptions options = new WriteOptions();
			options.Append = true;
			options.EndsWithNewLine = true;
			WriteLines(path, contents, encoding, options);
		}

		public static void AppendAllText(string path, string contents) {
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(false, true);
			AppendAllText(path, contents, encoding);
		}

		public static void AppendAllText(string path, string contents, System.Text.Encoding encoding) {
			if (contents == null) {
				throw new System.ArgumentNullException("contents");
			}
			// The text goes through the line writer as a single line; WriteLines appends NewLine
			// and then, because EndsWithNewLine is false, cuts it off again, so exactly the given
			// text is added. Appending an empty string therefore adds nothing.
			string[] lines = new string[] {
				contents
			};
			WriteOptions options = new WriteOptions();
			options.Append = true;
			options.EndsWithNewLine = false;
			WriteLines(path, lines, encoding, options);
		}

		public static System.IO.StreamWriter AppendText(string path) {
			// Opens or creates the file and positions the writer at the current end.
			return OpenStreamWriter(path, true);
		}

		public static void Copy(string sourceFileName, string destFileName) {
			Copy(sourceFileName, destFileName, false);
		}

		public static System.IO.Stream Create(string path) {
			khfuk.zfgap(path);
			// create and forWrite are both true, so a missing file is created, while a read-only
			// file or a node with wzqer set is rejected.
			mjaeq node = GetFileNode(path, true, true);
			// ztjhg receives NodeContent.iwztf() before the content is opened, the same call Open
			// makes for Create and Truncate when old data exists.
			node.ztjhg(Rebex.IO.FileSystem.NodeContent.iwztf());
			Rebex.IO.FileSystem.NodeContent content = node.aitky(Rebex.IO.FileSystem.NodeContentParameters.ReadWriteAccess);
			System.IO.Stream stream = content.GetStream();
			return fviav.wtchy(stream, node, content);
		}

		public static System.IO.Stream Create(string path, int bufferSize) {
			// bufferSize is ignored; behaviour is identical to Create(path).
			return Create(path);
		}

		public static System.IO.Stream Create(string path, int bufferSize, System.IO.FileOptions options) {
			// bufferSize and options are both ignored.
			return Create(path);
		}

		public static System.IO.StreamWriter CreateText(string path) {
			return OpenStreamWriter(path, false);
		}

		public static void Copy(string sourceFileName, string destFileName, bool overwrite) {
			khfuk.zfgap(sourceFileName);
			khfuk.zfgap(destFileName);
			// The checks run in a fixed order: the source must exist and have owbyw set, the
			// destination directory must exist, an existing destination is removed only when
			// overwrite is true, and the directory node must have wzqer set.
			if (!((tlcfs)fileSystem).nvocv((dxtkw)sourceFileName)) {
				throw new System.IO.FileNotFoundException(sourceFileName);
			}
			mjaeq sourceNode = GetFileNode(sourceFileName, false, false);
			if (!sourceNode.owbyw) {
				throw new System.IO.FileNotFoundException(sourceFileName);
			}
			string destDirectory = upmen.tjzye(destFileName);
			string destName = upmen.sttbj(destFileName);
			if (!((tlcfs)fileSystem).nvocv((dxtkw)destDirectory)) {
				throw new System.IO.DirectoryNotFoundException(destDirectory);
			}
			if (((tlcfs)fileSystem).nvocv((dxtkw)destFileName)) {
				if (overwrite) {
					mjaeq existing = GetFileNode(destFileName, false, true);
					existing.ftrlf();
				} else {
					// The exception carries only the file name, not the full destination path.
					throw new System.IO.IOException(destName);
				}
			}
			mjaeq directoryNode = ((tlcfs)fileSystem).rqbum((dxtkw)destDirectory);
			if (!directoryNode.wzqer) {
				throw new System.IO.DirectoryNotFoundException(destDirectory);
			}
			// zcved places a copy of the source into the target directory under the source's name;
			// gmyke renames it only when the names differ ignoring case, so copying "a.txt" to
			// "A.TXT" keeps "a.txt".
			mjaeq copy = sourceNode.zcved(directoryNode);
			if (!sourceNode.fdaag.Equals(destName, System.StringComparison.OrdinalIgnoreCase)) {
				copy = copy.gmyke(destName);
			}
			// Attributes from the source (jjawc) are applied to the copy last.
			copy.ejrry(sourceNode.jjawc);
		}

		public static void Decrypt(string path) {
		}

		public static void Delete(string path) {
			khfuk.zfgap(path);
			string directory = upmen.tjzye(path);
			// A missing parent directory is an error, while a missing file in an existing
			// directory returns silently.
			if (!((tlcfs)fileSystem).nvocv((dxtkw)directory)) {
				throw new System.IO.DirectoryNotFoundException(path);
			}
			if (!((tlcfs)fileSystem).nvocv((dxtkw)path)) {
				return;
			}
			mjaeq node = ((tlcfs)fileSystem).rqbum((dxtkw)path);
			// Nodes without owbyw and files marked ReadOnly are both refused with
			// UnauthorizedAccessException.
			if (!node.owbyw || IsReadOnly(node)) {
				throw new System.UnauthorizedAccessException();
			}
			node.ftrlf();
		}

		public static void Encrypt(string path) {
		}

		public static bool Exists(string path) {
			mjaeq node;
			// Any exception from the lookup, of any type, is reported as false rather than
			// rethrown.
			try {
				node = ((tlcfs)fileSystem).rqbum((dxtkw)path);
			} catch (System.Exception) {
				return false;
			}
			return node.owbyw;
		}

		public static System.IO.FileAttributes GetAttributes(string path) {
			khfuk.zfgap(path);
			// No creation and no write check, so a missing file throws FileNotFoundException while
			// a read-only one is allowed.
			mjaeq node = GetFileNode(path, false, false);
			return node.jjawc.FileAttributes;
		}

		public static void Move(string sourceFileName, string destFileName) {
			khfuk.zfgap(sourceFileName);
			khfuk.zfgap(destFileName);
			// Names equal ignoring case end the call with no change, so a rename that alters only
			// letter case leaves the file as it is.
			if (sourceFileName.Equals(destFileName, System.StringComparison.OrdinalIgnoreCase)) {
				return;
			}
			// Move is a copy followed by a delete. An existing destination makes Copy throw
			// IOException, and the source is kept. If Delete then fails, for example on a
			// read-only source, the copy stays in place.
			Copy(sourceFileName, destFileName);
			Delete(sourceFileName);
		}

		public static System.IO.Stream Open(string path, System.IO.FileMode mode) {
			return Open(path, mode, System.IO.FileAccess.ReadWrite);
		}

		public static System.IO.Stream Open(string path, System.IO.FileMode mode, System.IO.FileAccess access) {
			khfuk.zfgap(path);
			// IsWritingMode is true for every mode except Open and OpenOrCreate, so Read combined
			// with Append, Create, CreateNew or Truncate is rejected.
			if (access == System.IO.FileAccess.Read && IsWritingMode(mode)) {
				throw new System.ArgumentException("Invalid access and mode combination");
			}
			if (mode == System.IO.FileMode.CreateNew && ((tlcfs)fileSystem).nvocv((dxtkw)path)) {
				throw new System.IO.IOException(path);
			}
			bool write = IsWriteAccess(access);
			// A node is created only for write access in a mode other than Open or Truncate. For
			// example, Open with Write on a missing file throws FileNotFoundException, while
			// OpenOrCreate with ReadWrite creates the file.
			mjaeq node = GetFileNode(path, write && MayCreate(mode), write);
			Rebex.IO.FileSystem.NodeContentParameters parameters = new Rebex.IO.FileSystem.NodeContentParameters(djfxu.cmnze(access));
			Rebex.IO.FileSystem.NodeContent content = node.aitky(parameters);
			System.IO.Stream stream = content.GetStream();
			switch (mode) {
				// Append writes after the existing data.
				case System.IO.FileMode.Append:
				stream.Seek(0L, System.IO.SeekOrigin.End);
				break;

				case System.IO.FileMode.Create:
				case System.IO.FileMode.Truncate:
				// Existing data is discarded by switching to a fresh MemoryStream and resetting
				// the node's content; an already empty stream is reused. These two modes return
				// through NodeContent.biluo instead of fviav.wtchy.
				if (stream.Length > 0L) {
					stream = new System.IO.MemoryStream();
					node.ztjhg(Rebex.IO.FileSystem.NodeContent.iwztf());
				}
				stream.Position = 0L;
				return Rebex.IO.FileSystem.NodeContent.biluo(stream, node, true).GetStream();
			}
			return fviav.wtchy(stream, node, content);
		}

		public static System.IO.Stream Open(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) {
			// share is ignored.
			return Open(path, mode, access);
		}

		public static System.IO.Stream OpenRead(string path) {
			// FileMode.Open with Read access, so the file must already exist.
			return Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
		}

		public static System.IO.StreamReader OpenText(string path) {
			// This lookup never creates a file, and no zfgap call is made first; the reader
			// decodes as UTF-8 over a byfnb wrapper bound to the node.
			mjaeq node = GetFileNode(path, false, false);
			Rebex.IO.FileSystem.NodeContent content = node.aitky(Rebex.IO.FileSystem.NodeContentParameters.ReadAccess);
			byfnb stream = new byfnb(content.GetStream(), node);
			return new System.IO.StreamReader((System.IO.Stream)stream, System.Text.Encoding.UTF8);
		}

		public static System.IO.Stream OpenWrite(string path) {
			// OpenOrCreate keeps existing bytes, so writing fewer bytes than the file holds leaves
			// the old tail in place.
			return Open(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.None);
		}

		public static byte[] ReadAllBytes(string path) {
			using (System.IO.Stream stream = OpenRead(path)) {
				return ReadToEnd(stream);
			}
		}

		public static string[] ReadAllLines(string path) {
			// ToArray runs the lazy ReadLines to completion, which opens and closes the file.
			return System.Linq.Enumerable.ToArray<string>(ReadLines(path));
		}

		public static string[] ReadAllLines(string path, System.Text.Encoding encoding) {
			return System.Linq.Enumerable.ToArray<string>(ReadLines(path, encoding));
		}

		public static System.Collections.Generic.IEnumerable<string> ReadLines(string path) {
			return ReadLines(path, System.Text.Encoding.UTF8);
		}

		/// <summary>
		/// As an iterator, the file is opened only when enumeration starts and closed when it
		/// finishes or the enumerator is disposed.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<string> ReadLines(string path, System.Text.Encoding encoding) {
			using (System.IO.Stream stream = OpenRead(path)) {
				using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, encoding)) {
					while (!reader.EndOfStream) {
						yield return reader.ReadLine();
					}
				}
			}
		}

		public static string ReadAllText(string path) {
			return ReadAllText(path, System.Text.Encoding.UTF8);
		}

		public static string ReadAllText(string path, System.Text.Encoding encoding) {
			using (System.IO.Stream stream = OpenRead(path)) {
				// A null encoding falls back to the StreamReader default: UTF-8 with byte order
				// mark detection.
				System.IO.StreamReader reader = encoding == null ? new System.IO.StreamReader(stream) : new System.IO.StreamReader(stream, encoding);
				return reader.ReadToEnd();
			}
		}

		public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName) {
			khfuk.zfgap(sourceFileName);
			khfuk.zfgap(destinationFileName);
			bool hasBackup = destinationBackupFileName != null;
			if (hasBackup) {
				khfuk.zfgap(destinationBackupFileName);
			}
			// Any two of the three names that are equal ignoring case cause an IOException. With
			// no backup, Equals(null) is false, so only source against destination can match.
			if (sourceFileName.Equals(destinationFileName, System.StringComparison.OrdinalIgnoreCase)
				|| sourceFileName.Equals(destinationBackupFileName, System.StringComparison.OrdinalIgnoreCase)
				|| destinationFileName.Equals(destinationBackupFileName, System.StringComparison.OrdinalIgnoreCase)) {
				throw new System.IO.IOException();
			}
			// Both files must exist and be writable before anything is changed; a missing backup
			// file is created first.
			mjaeq sourceNode = GetFileNode(sourceFileName, false, true);
			mjaeq destinationNode = GetFileNode(destinationFileName, false, true);
			if (hasBackup) {
				GetFileNode(destinationBackupFileName, true, true);
			}
			if (hasBackup) {
				// The backup receives a copy of the current destination and overwrites any earlier
				// backup.
				Copy(destinationFileName, destinationBackupFileName, true);
			}
			// The destination must be gone before Move, because Move copies without overwrite and
			// would otherwise throw IOException.
			destinationNode.ftrlf();
			Move(sourceFileName, destinationFileName);
			sourceNode.ftrlf();
		}

		public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors) {
			// ignoreMetadataErrors has no effect.
			Replace(sourceFileName, destinationFileName, destinationBackupFileName);
		}

		public static void SetAttributes(string path, System.IO.FileAttributes fileAttributes) {
			khfuk.zfgap(path);
			// forWrite is true, so a file that already carries ReadOnly is rejected whatever the
			// new attributes are.
			mjaeq node = GetFileNode(path, false, true);
			node.ejrry(new Rebex.IO.FileSystem.NodeAttributes(fileAttributes));
		}

		public static System.DateTime GetCreationTime(string path) {
			// Each timestamp accessor here and below forwards directly to khfuk, with separate
			// methods for local and UTC values.
			return khfuk.idgaa(path);
		}

		public static System.DateTime GetCreationTimeUtc(string path) {
			return khfuk.durnd(path);
		}

		public static System.DateTime GetLastAccessTime(string path) {
			return khfuk.mnaak(path);
		}

		public static System.DateTime GetLastAccessTimeUtc(string path) {
			return khfuk.osvay(path);
		}

		public static System.DateTime GetLastWriteTime(string path) {
			return khfuk.mjvwr(path);
		}

		public static System.DateTime GetLastWriteTimeUtc(string path) {
			return khfuk.dakoa(path);
		}

		public static void SetCreationTime(string path, System.DateTime time) {
			khfuk.ppxbc(path, time);
		}

		public static void SetCreationTimeUtc(string path, System.DateTime time) {
			khfuk.sxhmo(path, time);
		}

		public static void SetLastAccessTime(string path, System.DateTime time) {
			khfuk.wbgji(path, time);
		}

		public static void SetLastAccessTimeUtc(string path, System.DateTime time) {
			khfuk.ybosk(path, time);
		}

		public static void SetLastWriteTime(string path, System.DateTime time) {
			khfuk.hjfbd(path, time);
		}

		public static void SetLastWriteTimeUtc(string path, System.DateTime time) {
			khfuk.zhjiw(path, time);
		}

		public static void WriteAllBytes(string path, byte[] bytes) {
			// An empty array is rejected with the same ArgumentNullException as null.
			if (bytes == null || bytes.Length == 0) {
				throw new System.ArgumentNullException("bytes");
			}
			// Create mode replaces any existing content, so no bytes of the old file remain.
			using (System.IO.Stream stream = Open(path, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		public static void WriteAllLines(string path, System.Collections.Generic.IEnumerable<string> contents) {
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(false, true);
			WriteAllLines(path, contents, encoding);
		}

		public static void WriteAllLines(string path, string[] contents) {
			WriteAllLines(path, System.Linq.Enumerable.AsEnumerable<string>(contents));
		}

		public static void WriteAllLines(string path, string[] contents, System.Text.Encoding encoding) {
			WriteAllLines(path, System.Linq.Enumerable.AsEnumerable<string>(contents), encoding);
		}

		/// <summary>
		/// The trailing newline after the last line is trimmed, so ["a","b"] is stored as "a",
		/// NewLine, "b". An empty sequence leaves a zero-length file.
		/// </summary>
		public static void WriteAllLines(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding) {
			WriteOptions options = new WriteOptions();
			options.Append = false;
			options.EndsWithNewLine = false;
			WriteLines(path, contents, encoding, options);
		}

		public static void WriteAllText(string path, string contents) {
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(false, true);
			WriteAllText(path, contents, encoding);
		}

		public static void WriteAllText(string path, string contents, System.Text.Encoding encoding) {
			// An empty string is rejected with ArgumentNullException just like null.
			if (string.IsNullOrEmpty(contents)) {
				throw new System.ArgumentNullException("contents");
			}
			using (System.IO.Stream stream = Open(path, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
				// Disposing the writer flushes the encoded text before the outer using disposes
				// the stream.
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, encoding)) {
					writer.Write(contents);
				}
			}
		}

		private static bool IsReadOnly(mjaeq node) {
			// Only the ReadOnly flag of the node's jjawc attributes is tested.
			return (node.jjawc.FileAttributes & System.IO.FileAttributes.ReadOnly) != 0;
		}

		private static System.IO.StreamWriter OpenStreamWriter(string path, bool append) {
			khfuk.zfgap(path);
			mjaeq node = GetFileNode(path, true, true);
			Rebex.IO.FileSystem.NodeContent content = node.aitky(Rebex.IO.FileSystem.NodeContentParameters.WriteAccess);
			System.IO.Stream stream = content.GetStream();
			if (append) {
				stream.Seek(0L, System.IO.SeekOrigin.End);
			} else {
				// Without append the existing content is cut to zero length before the writer
				// starts.
				stream.SetLength(0L);
			}
			System.IO.Stream wrapped = fviav.wtchy(stream, node, content);
			// A StreamWriter created without an encoding writes UTF-8 without a byte order mark.
			return new System.IO.StreamWriter(wrapped);
		}

		private static byte[] ReadToEnd(System.IO.Stream stream) {
			// The buffer is sized from Length up front and filled in chunks of at most 128 bytes;
			// a 300-byte file is read as 128, 128 and 44. The loop stops once the buffer is full
			// or Read returns 0, and an early end leaves the remaining bytes zero.
			long length = stream.Length;
			byte[] buffer = new byte[length];
			int read = 0;
			int offset = 0;
			long remaining = length;
			while (true) {
				read = stream.Read(buffer, offset, (int)System.Math.Min(128L, remaining));
				offset += read;
				remaining -= read;
				if (offset == length || read == 0) {
					return buffer;
				}
			}
		}

		private static bool IsWriteAccess(System.IO.FileAccess access) {
			// Write and ReadWrite both count as write access.
			return access != System.IO.FileAccess.Read;
		}

		private static bool MayCreate(System.IO.FileMode mode) {
			// Truncate and Open require an existing file; every other mode may create one.
			return mode != System.IO.FileMode.Truncate && mode != System.IO.FileMode.Open;
		}

		private static bool IsWritingMode(System.IO.FileMode mode) {
			return mode != System.IO.FileMode.Open && mode != System.IO.FileMode.OpenOrCreate;
		}

		private static void WriteLines(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding, WriteOptions options) {
			// contents is checked before the path, so a null sequence fails first.
			if (contents == null) {
				throw new System.ArgumentNullException("contents");
			}
			khfuk.zfgap(path);
			mjaeq node = GetFileNode(path, true, true);
			WriteLinesToNode(contents, node, encoding, options);
		}

		private static mjaeq GetFileNode(string path, bool create, bool forWrite) {
			arifr directory;
			try {
				// A MissingNodeException for the parent is reported as DirectoryNotFoundException
				// carrying the full path.
				directory = ((tlcfs)fileSystem).rqbum((dxtkw)upmen.tjzye(path)) as arifr;
			} catch (Rebex.IO.FileSystem.MissingNodeException) {
				throw new System.IO.DirectoryNotFoundException(path);
			}
			string name = upmen.sttbj(path);
			// The first child whose name matches ignoring case is used, so "Data.txt" finds an
			// existing "DATA.TXT".
			mjaeq node = System.Linq.Enumerable.FirstOrDefault<mjaeq>(directory.hmrtt(), n => n.fdaag.Equals(name, System.StringComparison.OrdinalIgnoreCase));
			if (node == null) {
				if (!create) {
					throw new System.IO.FileNotFoundException(path);
				}
				// The new node comes from gunyl with a fresh rppwj, and the ugcol result is what
				// is kept and returned.
				node = ((djtzj)fileSystem).gunyl(name, directory, new rppwj());
				node = node.ugcol();
			}
			// A node with wzqer set is refused for any access; ReadOnly is refused only when
			// forWrite is true.
			if (node.wzqer || (forWrite && (node.jjawc.FileAttributes & System.IO.FileAttributes.ReadOnly) != 0)) {
				throw new System.UnauthorizedAccessException(path);
			}
			return node;
		}

		private static void WriteLinesToNode(System.Collections.Generic.IEnumerable<string> contents, mjaeq node, System.Text.Encoding encoding, WriteOptions options) {
			// The stream is opened with write access and disposed in the finally block, even if
			// encoding or writing fails.
			System.IO.Stream stream = node.aitky(Rebex.IO.FileSystem.NodeContentParameters.WriteAccess).GetStream();
			try {
				if (options.Append) {
					stream.Seek(0L, System.IO.SeekOrigin.End);
				} else {
					stream.SetLength(0L);
				}
				// Aggregate serves as a loop: each line is encoded together with NewLine and
				// written straight to the stream.
				System.Linq.Enumerable.Aggregate<string, System.IO.Stream>(contents, stream, (current, line) => {
					byte[] bytes = encoding.GetBytes(line + System.Environment.NewLine);
					stream.Write(bytes, 0, bytes.Length);
					return stream;
				});
				long newLineLength = 0L;
				if (!options.EndsWithNewLine) {
					// The trim is applied to the end of the whole stream, not just the new data.
					// Where NewLine is "\r\n" (2 bytes in UTF-8), appending "x" to "ab" first
					// gives "abx\r\n" and is then cut to "abx"; a stream shorter than NewLine is
					// left as it is.
					if (stream.Length >= (newLineLength = encoding.GetBytes(System.Environment.NewLine).Length)) {
						stream.SetLength(stream.Length - newLineLength);
					}
				}
			} finally {
				if (stream != null) {
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Mutable flags passed to WriteLines; both start false, so callers set them explicitly.
		/// </summary>
		private class WriteOptions {
			private bool append;
			private bool endsWithNewLine;
			public WriteOptions() {
			}
			public bool Append {
				get {
					return append;
				} set {
					append = value;
				}
			}
			public bool EndsWithNewLine {
				get {
					return endsWithNewLine;
				} set {
					endsWithNewLine = value;
				}
			}
		}
	}
}
