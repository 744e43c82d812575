/*
 * Wraps one local file, directory or link path as a Rebex file-system item and computes checksums
 * of files and streams. The public constructor trims trailing delimiters, probes the path as a
 * file and then as a directory, and caches existence, size, times, attributes and type flags.
 * Cached values are served back, and only this object's own time setters update them. Type flags
 * for links are checked lazily against the resolved target on first use. The static checksum
 * methods come in async and sync chains that open a file, optionally seek, and hash a bounded or
 * unbounded run of bytes.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Security.Cryptography;
using ffmtn = Rebex.IO.FileSystemItem;

namespace przdo {
		public class qdtbd: ffmtn
		{
			private bool exists;
			private long length;
			private DateTime? lastWriteTime;
			private DateTime? lastAccessTime;
			private DateTime? creationTime;
			private System.IO.FileAttributes attributes;

			/// <summary>
			/// The three type flags are set from the cached FileSystemInfo; for links, ResolveTypes
			/// may later clear isFile or isDirectory.
			/// </summary>
			private bool isFile;     //is file
			private bool isDirectory;     //is directory
			private bool isLink;      //is link

			private bool typesResolved; //all file types have been determined

			private string itemName;         //file/directory/link name
			private string neutralPath; //system-neutral directory path (after link resolution)
			private string systemPath; //system path (no link resolution)

			public qdtbd(string path) {
				//check params
				if (path == null) throw new ArgumentNullException(bg.ck(22014), bg.ck(32869));
				if (path.Length == 0) throw new ArgumentException(bg.ck(21999), bg.ck(22014));

				//remove all trailing path delimiters, leaving the last one only if the whole path is: "c:\" or "/"
				char? suffix = null;
				string trimmed = path.TrimEnd(xrpcj.leuly);
				// The suffix is kept only when something was trimmed, something is left, and the
				// last remaining char is not xrpcj.uyldu; otherwise the path keeps its trailing
				// delimiters and no suffix is added back.
				if (trimmed.Length > 0 && trimmed.Length < path.Length && trimmed[trimmed.Length - 1] != xrpcj.uyldu) {
					suffix = xrpcj.sxqts;
					path = trimmed;
				}

				//translate class parameters
				System.IO.FileSystemInfo info;
				try {
					info = new System.IO.FileInfo(path);
				} catch (System.NotSupportedException) {
					// A path that FileInfo rejects still yields an object: it is marked as
					// missing, and its paths are derived from the raw text.
					InitFromUnsupportedPath(path);
					return;
				}
				// A path that is not an existing file is retried as a directory; if neither
				// exists, the DirectoryInfo is kept and the item is marked as missing.
				if (!info.Exists) info = new System.IO.DirectoryInfo(path);
				InitFromInfo(info, path, suffix);
			}

			private qdtbd(System.IO.FileSystemInfo info, string path) {
				InitFromInfo(info, path, null);
			}

			private void InitFromUnsupportedPath(string path) {
				exists = false;
				int index = path.LastIndexOfAny(new char[] { '\\', '/' });
				itemName = path.Substring(index + 1);
				neutralPath = path;
				char separator = System.IO.Path.DirectorySeparatorChar;
				string currentDir = Directory.GetCurrentDirectory();
				// The raw path is appended to the current directory as is, so an already-rooted
				// path still gets the current directory in front.
				systemPath = currentDir + separator + path;
				// Three separator sequences are each rewritten to the platform's
				// DirectorySeparatorChar.
				systemPath = systemPath.Replace(bg.ck(35674), separator.ToString()).Replace(bg.ck(35673), separator.ToString()).Replace(bg.ck(35676), separator.ToString());
			}

			private void InitFromInfo(System.IO.FileSystemInfo info, string path, char? suffix) {
				var fileInfo = info as System.IO.FileInfo;
				itemName = info.Name;
				neutralPath = path + suffix.ToString();
				systemPath = info.FullName + suffix.ToString();
				exists = info.Exists;
				if (suffix != null && fileInfo != null) exists = false; //we appended '/' to file's path and the file was found
				if (exists) {
					if (fileInfo != null) {
						isFile = true;
						isDirectory = false;
						length = fileInfo.Length;
					} else {
						isFile = false;
						isDirectory = true;
						length = 0;
					}
					// Any reparse point counts as a link, for files and directories alike.
					isLink = (info.Attributes & System.IO.FileAttributes.ReparsePoint) == System.IO.FileAttributes.ReparsePoint;
					lastWriteTime = info.LastWriteTime;
					lastAccessTime = info.LastAccessTime;
					creationTime = info.CreationTime;
					attributes = info.Attributes;
				}
			}

			private void EnsureExists() {
				if (!exists) throw new InvalidOperationException(bg.ck(35651));
			}

			/// <summary>
			/// Runs at most once, and only for links. If the target lookup throws, both isFile and
			/// isDirectory become false. When the platform test fails, typesResolved is still set,
			/// so the flags from construction stand.
			/// </summary>
			private void ResolveTypes() {
				if (!isLink) return;
				if (typesResolved) return;
				if (xrpcj.ozbut && !xrpcj.cqzbk) {
					//do not try to evaluate for special paths, e.g. "c:/" can return false, while in fact it is true
					try {
						var resolved = joobn.sfeqh(systemPath);
						if (isFile && !File.Exists(resolved)) isFile = false;
						if (isDirectory && !Directory.Exists(resolved)) isDirectory = false;
					} catch {
						isFile = false;
						isDirectory = false;
					}
				}
				typesResolved = true;
			}

			/// <summary>
			/// Unlike most members, this never throws for a missing item, so callers can test it
			/// before touching guarded members.
			/// </summary>
			public bool rfcsj {
				get {
					return exists;
				}
			}

			public override long Length {
				get {
					EnsureExists();
					return length;
				}
			}

			protected override DateTime? GetLastWriteTime() {
				EnsureExists();
				return lastWriteTime;
			}

			/// <summary>
			/// The cache is updated only after File.SetLastWriteTime returns, so a failed call
			/// leaves the old value in place. The same pattern holds for the access-time and
			/// creation-time setters below.
			/// </summary>
			public void xtcqv(DateTime time) {
				EnsureExists();
				File.SetLastWriteTime(systemPath, time);
				lastWriteTime = time;
			}

			protected override DateTime? GetLastAccessTime() {
				EnsureExists();
				return lastAccessTime;
			}
			public void hwzwm(DateTime  time) {
				EnsureExists();
				File.SetLastAccessTime(systemPath, time);
				lastAccessTime = time;
			}

			protected override DateTime? GetCreationTime() {
				EnsureExists();
				return creationTime;
			}
			public void ztidt(DateTime time) {
				EnsureExists();
				File.SetCreationTime(systemPath, time);
				creationTime = time;
			}

			public override bool IsFile {
				get {
					EnsureExists();
					ResolveTypes();
					return isFile;
				}
			}

			public override bool IsDirectory {
				get {
					EnsureExists();
					ResolveTypes();
					return isDirectory;
				}
			}

			public override bool IsLink {
				get {
					EnsureExists();
					return isLink;
				}
			}

			public override string Name {
				get {
					return itemName;
				}
			}

			public override string Path {
				get {
					return neutralPath;
				}
			}

			/// <summary>
			/// Only the neutral path changes; systemPath, which the file operations use, stays as
			/// built.
			/// </summary>
			internal void ilhqv(string path) {
				neutralPath = path;
			}

			public string kyaze {
				get {
					return systemPath;
				}
			}

			public override string ToString() {
				return systemPath;
			}
			public void qmfpw() {
				EnsureExists();
				// Uses the raw isFile flag without ResolveTypes. Anything not flagged as a file
				// goes to Directory.Delete without recursion, which throws if the directory has
				// contents.
				if (isFile) File.Delete(systemPath);
				else Directory.Delete(systemPath);
			}

			/// <summary>
			/// Not guarded by EnsureExists; for a missing item it returns the default enum value.
			/// </summary>
			public System.IO.FileAttributes ojgna {
				get { return attributes; }
			}

			/// <summary>
			/// Get all files in this folder
			/// </summary>
			public qdtbd[] lvdta() {
				EnsureExists();
				if (!IsDirectory) throw Rebex.FileSystemHelper.CreateDirectoryException(bg.ck(35705), kyaze);
				var list = iqqoe.pjaue<qdtbd>(8);
				foreach (var info in new System.IO.DirectoryInfo(systemPath).GetFiles()) {
					// Children are built with the private constructor, so no suffix logic runs,
					// and their neutral path extends this item's neutral path.
					var item = new qdtbd(info, System.IO.Path.Combine(neutralPath, info.Name));
					if (item.rfcsj) {
						// IsFile triggers ResolveTypes, so a link whose target fails the check is
						// left out.
						if (item.IsFile) list.tokew(item);
					}
				}
				return list.gogzz();
			}
			/// <summary>
			/// Get all subfolders in this folder
			/// </summary>
			public qdtbd[] hlnno() {
				EnsureExists();
				if (!IsDirectory) throw Rebex.FileSystemHelper.CreateDirectoryException(bg.ck(35705), kyaze);
				var list = iqqoe.pjaue<qdtbd>(8);
				foreach (var info in new System.IO.DirectoryInfo(systemPath).GetDirectories()) {
					var item = new qdtbd(info, System.IO.Path.Combine(neutralPath, info.Name));
					if (item.rfcsj) {
						// IsDirectory triggers ResolveTypes, so a link whose target fails the
						// check is left out.
						if (item.IsDirectory) list.tokew(item);
					}
				}
				return list.gogzz();
			}

			/// <summary>
			/// Get length of file content
			/// </summary>
			public long xnrkp() {
				EnsureExists();
				// Unlike Length, this reads the whole file through the stream, so it reflects the
				// current content rather than the size cached at construction.
				if (!IsFile) throw gcjxi.excyb(bg.ck(35613), kyaze);
				// The stream is disposed before qqfjj is read, so the count must be complete once
				// emoez returns.
				var counter = new vqoyd();
				using (var stream = gcjxi.oaaqf(systemPath)) {
					counter.emoez(stream);
				}
				return counter.qqfjj;
			}

			/// <summary>
			/// Compute a cryptographic checksum of a stream
			/// </summary>
			public static Task<ilmoj> pcbfw(Stream stream, ChecksumAlgorithm algorithm) {
				return dtwkr(stream, algorithm, 0L, CancellationToken.None);
			}

			/// <summary>
			/// Compute a cryptographic checksum of a file
			/// </summary>
			public static Task<ilmoj> ravof(string filePath, ChecksumAlgorithm algorithm) {
				// A length of -1 reaches dtwkr as "no limit", so the file is hashed from offset 0
				// to its end.
				return asgod(filePath, algorithm, 0L, -1L, CancellationToken.None);
			}

			public static async Task<ilmoj> dtwkr(Stream stream, ChecksumAlgorithm algorithm, long length, CancellationToken cancellationToken) {
				jhege.lwtqo(algorithm, "algorithm");
				cancellationToken.ThrowIfCancellationRequested();

				// The checksum enum is cast by numeric value, so its values must match
				// HashingAlgorithmId.
				using (var hashAlgorithm = new kudfu((HashingAlgorithmId)(algorithm), true))
				using (var transform = hashAlgorithm.eqnbb()) {
					// A zero or negative length means read until end of stream. For example,
					// length 100000 reads 65536 bytes and then 34464 bytes; the next count is 0,
					// ReadAsync returns 0, and the loop stops.
					ulong remaining = length <= 0 ? ulong.MaxValue : (ulong)length;
					const int BufferSize = 64 * 1024;
					var buffer = new byte[BufferSize];
					ulong total = 0;
					while (true) {
						int count = (int)Math.Min(remaining, BufferSize);
						int read = await stream.ReadAsync(buffer, 0, count, cancellationToken).ConfigureAwait(false);
						// Short reads do not end the loop; only a zero-byte read does, either at
						// end of stream or once the limit is used up.
						if (read == 0) break;
						transform.cltej(buffer, 0, read);
						remaining -= (ulong)read;
						total += (ulong)read;
					}
					// When no bytes were read, the transform is never finalized, and jmxie.fooob
					// is used as the hash instead.
					var hash = total > 0 ? transform.vgfke() : jmxie.fooob;
					return new ilmoj(algorithm, hash);
				}
			}

			/// <summary>
			/// Load a file and compute a cryptographic checksum
			/// </summary>
			public static async Task<ilmoj> asgod(string filePath, ChecksumAlgorithm algorithm, long index, long length, CancellationToken cancellationToken) {
				jhege.lwtqo(algorithm, "algorithm");
				cancellationToken.ThrowIfCancellationRequested();

				const int BufferSize = 4096;
				// The stream is opened for asynchronous I/O with shared read access. A positive
				// index seeks before hashing, while zero or negative starts at the beginning.
				using (var file = new FileStream(filePath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read, BufferSize, true)) {
					if (index > 0) file.Seek(index, SeekOrigin.Begin);
					return await dtwkr(file, algorithm, length, cancellationToken).ConfigureAwait(false);
				}
			}

			/// <summary>
			/// Load a file and compute a cryptographic checksum
			/// </summary>
			public static ilmoj bwysi(string filePath, ChecksumAlgorithm algorithm) {
				return xzlxf(filePath, algorithm, 0L, 0L);
			}

			/// <summary>
			/// Load a file and compute a cryptographic checksum
			/// </summary>
			public static ilmoj xzlxf(string filePath, ChecksumAlgorithm algorithm, long idx, long length) {
				return vgsqv(filePath, algorithm, idx, length, null);
			}

			internal static ilmoj vgsqv(string filePath, ChecksumAlgorithm algorithm, long idx, long length, gcjxi.bplhz access) {

				jhege.lwtqo(algorithm, "algorithm");

				Stream stream;
				if (access == null) {
					stream = gcjxi.zuajw(filePath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
				} else {
					stream = gcjxi.bztod(filePath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read, access);
				}

				try {
					// Negative offsets are treated as 0. A positive idx causes one seek, because
					// offset is zeroed in the same pass.
					long offset = idx <= 0 ? 0 : idx;
					while (offset > 0) {
						stream.Seek(idx, SeekOrigin.Begin);
						offset = 0;
					}
					return ymbsn(stream, algorithm, length);
				} finally { stream.Close(); }
			}
			public static ilmoj ymbsn(Stream stream, ChecksumAlgorithm algorithm, long length) {
				// A negative length is clamped to 0 before the ulong cast, so it is never
				// converted into a huge unsigned value.
				var hash = ilmoj.pvepb(stream, algorithm, (ulong)(length < 0 ? 0 : length), 0);
				return new ilmoj(algorithm, hash);
			}
			public static ilmoj mhjvs(Stream stream, ChecksumAlgorithm algorithm) {
				return ymbsn(stream, algorithm, 0L);
			}
		}
}
