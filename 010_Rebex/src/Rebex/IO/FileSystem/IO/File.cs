namespace Rebex.IO.FileSystem.IO
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Linq;
	using Rebex.IO.FileSystem.Internal;
	using System.Text;
	using System.Security.AccessControl;

	/// <summary>
	/// Provides file operations on the in-memory virtual file system.
	/// </summary>
	internal static class File
	{
		/// <summary>
		/// an instance of I/O endpoint that will be used
		/// </summary>
		private static readonly IVirtualFileSystem fileSystem;

		/// <summary>
		/// Static constructor.
		/// </summary>
		static File()
		{
			// Every File method shares the one virtual file system captured here, so a file
			// written through one method is seen by all the others.
			fileSystem = FileSystemManager.VirtualFileSystem;
		}

		/// <summary>
		/// Appends lines to a file, and then closes the file. If the target file does not exist, it is created.
		/// </summary>
		/// <param name="path">The file to append the lines to.</param>
		/// <param name="contents">The lines to append to the file.</param>
		public static void AppendAllLines(string path, IEnumerable<string> contents)
		{
			// UTF-8 without a byte order mark that throws on invalid characters, so appended text
			// carries no preamble in the middle of the file and unencodable input fails instead of
			// being replaced.
			var defaultEncoding = new UTF8Encoding(false, true);
			AppendAllLines(path, contents, defaultEncoding);
		}

		/// <summary>
		/// Appends lines to a file by using a specified encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to append the lines to.</param>
		/// <param name="contents">The lines to append to the file.</param>
		/// <param name="encoding">An <see cref="Encoding"/> object that represents the character encoding applied to the string array.</param>
		public static void AppendAllLines(string path, IEnumerable<string> contents, Encoding encoding)
		{
			if (encoding == null)
			{
				throw new ArgumentNullException("encoding");
			}

			// Appending keeps the existing bytes and leaves the newline after the last line, so a
			// later append starts on a fresh line.
			WriteAllLinesInternal(path, contents, encoding, new OverwriteFileParams { AppendContent = true, SeparateLastLine = true });
		}

		/// <summary>
		/// Appends the specified string to the file. If the target file does not exist, it is created.
		/// </summary>
		/// <param name="path">The file to append the string to.</param>
		/// <param name="contents">The string to append to the file.</param>
		public static void AppendAllText(string path, string contents)
		{
			var defaultEncoding = new UTF8Encoding(false, true);
			AppendAllText(path, contents, defaultEncoding);
		}

		/// <summary>
		/// Appends the specified string to the file using the specified encoding. If the target file does not exist, it is created.
		/// </summary>
		/// <param name="path">The file to append the string to.</param>
		/// <param name="contents">The string to append to the file.</param>
		/// <param name="encoding">The encoding to apply to the string.</param>
		public static void AppendAllText(string path, string contents, Encoding encoding)
		{
			// Only null is rejected here; an empty string passes and writes nothing once the
			// trailing newline is trimmed.
			if (contents == null)
			{
				throw new ArgumentNullException("contents");
			}

			// The single string is written as one line, and SeparateLastLine false strips the
			// newline that the writer adds, so the text is appended exactly as given.
			WriteAllLinesInternal(path, new[] { contents }, encoding, new OverwriteFileParams { AppendContent = true, SeparateLastLine = false });
		}

		/// <summary>
		/// Opens a <see cref="System.IO.StreamWriter"/> that can be used to write to an existing file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <returns>System.IO.StreamWriter.</returns>
		public static StreamWriter AppendText(string path)
		{
			return OpenStreamWriter(path, true);
		}

		/// <summary>
		/// Copies an existing file to a new file. Overwriting a file of the same name is not allowed.
		/// </summary>
		/// <param name="sourceFileName">The file to copy.</param>
		/// <param name="destFileName">The name of the destination file.</param>
		public static void Copy(string sourceFileName, string destFileName)
		{
			Copy(sourceFileName, destFileName, false);
		}

		/// <summary>
		/// Creates or overwrites a file in the specified path.
		/// </summary>
		/// <param name="path">The path and name of the file to create.</param>
		/// <returns>A stream that provides read/write access to the file.</returns>
		public static Stream Create(string path)
		{
			// Null or blank paths are rejected before any node lookup, so the caller gets an
			// argument error and not a lookup error.
			FileSystemObject.CheckPath(path);

			// The file is created if missing; an existing read-only file or a directory of that
			// name throws UnauthorizedAccessException.
			var node = GetParentNode(path, true, true);
			// Existing content is replaced with empty content, so Create always starts from zero
			// length, even when the file already held data.
			node.SetContent(NodeContent.CreateEmptyContent());
			// The stream is wrapped together with its node so that writes through it can reach
			// that node.
			return new MemoryFileStream(node.GetContent(NodeContentParameters.ReadWriteAccess).GetStream(), node);
		}

		/// <summary>
		/// Creates or overwrites a file in the specified path.
		/// </summary>
		/// <param name="path">The path and name of the file to create.</param>
		/// <param name="bufferSize">The buffer size (ignored).</param>
		/// <returns>A stream that provides read/write access to the file.</returns>
		public static Stream Create(string path, int bufferSize)
		{
			return Create(path);
		}

		/// <summary>
		/// Creates or overwrites a file in the specified path.
		/// </summary>
		/// <param name="path">The path and name of the file to create.</param>
		/// <param name="bufferSize">The buffer size (ignored).</param>
		/// <param name="options">The file options (ignored).</param>
		/// <returns>A stream that provides read/write access to the file.</returns>
		public static Stream Create(string path, int bufferSize, FileOptions options)
		{
			return Create(path);
		}

		/// <summary>
		/// Creates or overwrites a file in the specified path.
		/// </summary>
		/// <param name="path">The path and name of the file to create.</param>
		/// <param name="bufferSize">The buffer size (ignored).</param>
		/// <param name="options">The file options (ignored).</param>
		/// <param name="fileSecurity">The file security (ignored).</param>
		/// <returns>A stream that provides read/write access to the file.</returns>
		public static Stream Create(string path, int bufferSize, FileOptions options, FileSecurity fileSecurity)
		{
			return Create(path);
		}

		/// <summary>
		/// Creates or opens a file for writing UTF-8 encoded text.
		/// </summary>
		/// <param name="path">The file to be opened for writing.</param>
		/// <returns>A StreamWriter that writes to the specified file.</returns>
		public static StreamWriter CreateText(string path)
		{
			return OpenStreamWriter(path, false);
		}

		/// <summary>
		/// Copies an existing file to a new file. Overwriting a file of the same name is allowed.
		/// </summary>
		/// <param name="sourceFileName">The file to copy.</param>
		/// <param name="destFileName">The name of the destination file.</param>
		/// <param name="overwrite">true if the destination file can be overwritten; otherwise, false.</param>
		public static void Copy(string sourceFileName, string destFileName, bool overwrite)
		{
			FileSystemObject.CheckPath(sourceFileName);
			FileSystemObject.CheckPath(destFileName);

			// Existence is checked before the parent lookup so that a missing source reports
			// FileNotFoundException instead of an error from the directory scan.
			if (!fileSystem.NodeExists(FSPath.FromExternalUri(sourceFileName)))
			{
				throw new FileNotFoundException(sourceFileName);
			}

			var sourceNode = GetParentNode(sourceFileName, false, false);
			// A directory with the source name counts as not found, so only files can be copied.
			if (!sourceNode.IsFile)
			{
				throw new FileNotFoundException(sourceFileName);
			}

			var destinationDirectory = PathHelper.GetDirectoryName(destFileName);
			var destinationName = PathHelper.GetFileName(destFileName);
			// The destination directory has to exist; Copy never creates directories.
			if (!fileSystem.NodeExists(FSPath.FromExternalUri(destinationDirectory)))
			{
				throw new DirectoryNotFoundException(destinationDirectory);
			}

			// The overwrite decision is made on the full destination path, before anything is
			// copied.
			var destinationExists = fileSystem.NodeExists(FSPath.FromExternalUri(destFileName));
			if (destinationExists)
			{
				if (overwrite)
				{
					// writable is true here, so a read-only destination throws
					// UnauthorizedAccessException even when overwrite is requested, and nothing is
					// deleted.
					var existingNode = GetParentNode(destFileName, false, true);
					existingNode.Delete();
				}
				else
				{
					// Without overwrite an existing destination throws, and the source is left
					// untouched.
					throw new IOException(destinationName);
				}
			}

			// A destination "directory" that resolves to a file is rejected here, after any
			// existing destination file has already been deleted.
			var directoryNode = fileSystem.Resolve(FSPath.FromExternalUri(destinationDirectory));
			if (!directoryNode.IsDirectory)
			{
				throw new DirectoryNotFoundException(destinationDirectory);
			}

			// The copy keeps the source name at first, so a different destination name needs a
			// rename afterwards.
			var copiedNode = sourceNode.CopyTo(directoryNode);
			// Names are compared without case, so a copy that differs only in letter case keeps
			// the source spelling.
			if (!sourceNode.Name.Equals(destinationName, StringComparison.OrdinalIgnoreCase))
			{
				copiedNode = copiedNode.Rename(destinationName);
			}

			// Attributes are copied last so that a read-only source does not make the copy
			// read-only before the rename.
			copiedNode = copiedNode.SetAttributes(sourceNode.Attributes);
		}

		/// <summary>
		/// Decrypts a file. Does nothing on the virtual file system.
		/// </summary>
		/// <param name="path">The file to decrypt.</param>
		public static void Decrypt(string path)
		{
		}

		/// <summary>
		/// Deletes the specified file. Does nothing if the file does not exist.
		/// </summary>
		/// <param name="path">The name of the file to be deleted.</param>
		public static void Delete(string path)
		{
			FileSystemObject.CheckPath(path);

			// A missing parent directory throws, while a missing file inside an existing directory
			// returns quietly.
			var directory = PathHelper.GetDirectoryName(path);
			if (!fileSystem.NodeExists(FSPath.FromExternalUri(directory)))
			{
				throw new DirectoryNotFoundException(path);
			}

			if (!fileSystem.NodeExists(FSPath.FromExternalUri(path)))
			{
				return;
			}

			var node = fileSystem.Resolve(FSPath.FromExternalUri(path));
			// Directories and read-only files cannot be deleted through this method; both throw
			// UnauthorizedAccessException.
			if (!node.IsFile || IsReadOnly(node))
			{
				throw new UnauthorizedAccessException();
			}

			node.Delete();
		}

		/// <summary>
		/// Encrypts a file. Does nothing on the virtual file system.
		/// </summary>
		/// <param name="path">The file to encrypt.</param>
		public static void Encrypt(string path)
		{
		}

		/// <summary>
		/// Determines whether the specified file exists.
		/// </summary>
		/// <param name="path">The file to check.</param>
		/// <returns>true if the path names an existing file; otherwise, false.</returns>
		public static bool Exists(string path)
		{
			// Any failure while resolving, including a null or malformed path, counts as not
			// existing, so Exists never throws from that step.
			FSNode node;
			try
			{
				node = fileSystem.Resolve(FSPath.FromExternalUri(path));
			}
			catch (Exception)
			{
				return false;
			}

			// A directory at the path gives false.
			return node.IsFile;
		}

		/// <summary>
		/// Gets the access control list of a file. Not supported.
		/// </summary>
		/// <param name="path">The path to a file.</param>
		/// <returns>Never returns.</returns>
		public static FileSecurity GetAccessControl(string path)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// Gets the specified sections of the access control list of a file. Not supported.
		/// </summary>
		/// <param name="path">The path to a file.</param>
		/// <param name="includeSections">The sections to retrieve.</param>
		/// <returns>Never returns.</returns>
		public static FileSecurity GetAccessControl(string path, AccessControlSections includeSections)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// Gets the attributes of the file on the path.
		/// </summary>
		/// <param name="path">The path to the file.</param>
		/// <returns>The file attributes.</returns>
		public static FileAttributes GetAttributes(string path)
		{
			FileSystemObject.CheckPath(path);

			// writable false, so attributes of read-only files can still be read; a directory at
			// the path throws UnauthorizedAccessException.
			var node = GetParentNode(path, false, false);
			return node.Attributes.FileAttributes;
		}

		/// <summary>
		/// Moves a specified file to a new location.
		/// </summary>
		/// <param name="sourceFileName">The name of the file to move.</param>
		/// <param name="destFileName">The new path for the file.</param>
		public static void Move(string sourceFileName, string destFileName)
		{
			FileSystemObject.CheckPath(sourceFileName);
			FileSystemObject.CheckPath(destFileName);

			// Paths that differ only in case count as the same file, so nothing happens and Copy
			// is not reached, since Copy would throw on the existing destination.
			if (sourceFileName.Equals(destFileName, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			// Move is copy-then-delete: the copy never overwrites, so an existing destination
			// makes Move fail before the source is removed.
			Copy(sourceFileName, destFileName);
			// If the source is read-only the copy already exists when Delete throws, which leaves
			// both files in place.
			Delete(sourceFileName);
		}

		/// <summary>
		/// Opens a System.IO.FileStream on the specified path with read/write access.
		/// </summary>
		/// <param name="path">A System.String that contains the path to the file.</param>
		/// <param name="mode">A System.IO.FileMode value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
		/// <returns>A file stream.</returns>
		public static Stream Open(string path, FileMode mode)
		{
			return Open(path, mode, FileAccess.ReadWrite);
		}

		/// <summary>
		/// Opens a System.IO.FileStream on the specified path with the specified mode and access.
		/// </summary>
		/// <param name="path">A System.String that contains the path to the file.</param>
		/// <param name="mode">A System.IO.FileMode value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
		/// <param name="fileAccess">A System.IO.FileAccess value that specifies the operations that can be performed on the file.</param>
		/// <returns>A file stream.</returns>
		public static Stream Open(string path, FileMode mode, FileAccess fileAccess)
		{
			FileSystemObject.CheckPath(path);

			// Read access with a mode other than Open or OpenOrCreate is refused up front; for
			// example Read with Append or Truncate throws ArgumentException.
			if (fileAccess == FileAccess.Read && IsWriteMode(mode))
			{
				throw new ArgumentException("Invalid access and mode combination");
			}

			// CreateNew fails on any existing node at the path, file or directory, before any node
			// is created.
			var writableMode = mode == FileMode.CreateNew;
			if (writableMode && fileSystem.NodeExists(FSPath.FromExternalUri(path)))
			{
				throw new IOException(path);
			}

			// Any access other than Read counts as writing, which also makes a read-only file
			// throw in GetParentNode.
			var writable = IsWrite(fileAccess);
			// A missing file is created only when writing is requested and the mode is not Open or
			// Truncate; in every other case a missing file throws FileNotFoundException.
			var create = writable && IsCreatingMode(mode);
			var parentNode = GetParentNode(path, create, writable);
			var parameters = new NodeContentParameters(NodeAccessConverter.GetRequiredAccess(fileAccess));
			Stream stream = parentNode.GetContent(parameters).GetStream();

			switch (mode)
			{
				// Append places the position at the current end, so new writes follow the existing
				// bytes.
				case FileMode.Append:
					{
						// seek to the end
						long pos = stream.Seek(0, SeekOrigin.End);
						break;
					}
				case FileMode.Create:
				case FileMode.Truncate:
					// Content is replaced only when there is some; an empty file just rewinds.
					if (stream.Length > 0)
					{
						// replace the content
						stream = new MemoryStream();
						parentNode.SetContent(NodeContent.CreateEmptyContent());
					}

					// seek to the beginning
					stream.Position = 0;
					break;
			}

			return new MemoryFileStream(stream, parentNode);
		}

		/// <summary>
		/// Opens a <see cref="Stream"/> on the specified path, with the specified mode, access, and share permissions.
		/// </summary>
		/// <param name="path">The file to open.</param>
		/// <param name="mode">A FileMode value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
		/// <param name="fileAccess">A FileAccess value that specifies the operations that can be performed on the file.</param>
		/// <param name="share">A FileShare value specifying the type of access other threads have to the file.</param>
		/// <returns>A file stream.</returns>
		public static Stream Open(string path, FileMode mode, FileAccess fileAccess, FileShare share)
		{
			// The share mode is ignored; the virtual file system enforces no sharing.
			return Open(path, mode, fileAccess);
		}

		/// <summary>
		/// Opens an existing file for reading.
		/// </summary>
		/// <param name="path">The file to open.</param>
		/// <returns>A read-only System.IO.Stream on the specified path.</returns>
		public static Stream OpenRead(string path)
		{
			// Open with Read access means a missing file throws, a file is never created, and
			// read-only files can be opened.
			return Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		/// <summary>
		/// Opens an existing UTF-8 encoded text file for reading.
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <returns>A System.IO.StreamReader on the specified path.</returns>
		public static StreamReader OpenText(string path)
		{
			// read
			var parentNode = GetParentNode(path, false, false);
			// OpenText skips CheckPath, so a null path reaches the path helpers directly.
			var parentContent = parentNode.GetContent(NodeContentParameters.ReadAccess);
			var stream = new MemoryFileStream(parentContent.GetStream(), parentNode);
			return new StreamReader(stream, Encoding.UTF8);
		}

		/// <summary>
		/// Opens an existing file or creates a new file for writing.
		/// </summary>
		/// <param name="path">The file to be opened for writing.</param>
		/// <returns>A stream with write access on the specified path.</returns>
		public static Stream OpenWrite(string path)
		{
			// OpenOrCreate keeps the existing bytes and starts at position zero, so shorter new
			// data leaves the old tail in the file.
			return Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
		}

		/// <summary>
		/// Opens a binary file, reads the contents of the file into a byte array, and then closes the file.
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <returns>A byte array containing the contents of the file.</returns>
		public static byte[] ReadAllBytes(string path)
		{
			using (var stream = OpenRead(path))
			{
				// The stream's reported length sets the array size, so the whole file comes back
				// in one array.
				return StreamToByteArray(stream);
			}
		}

		/// <summary>
		/// Opens a text file, reads all lines of the file, and then closes the file using the default encoding (UTF-8).
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <returns>A string array containing all lines of the file.</returns>
		public static string[] ReadAllLines(string path)
		{
			return ReadLines(path).ToArray();
		}

		/// <summary>
		/// Opens a file, reads all lines of the file with the specified encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <param name="encoding">The encoding applied to the contents of the file.</param>
		/// <returns>A string array containing all lines of the file.</returns>
		public static string[] ReadAllLines(string path, Encoding encoding)
		{
			return ReadLines(path, encoding).ToArray();
		}

		/// <summary>
		/// Read the lines of a file.
		/// </summary>
		/// <param name="path">The file to read from.</param>
		/// <returns>The lines read</returns>
		public static IEnumerable<string> ReadLines(string path)
		{
			return ReadLines(path, Encoding.UTF8);
		}

		/// <summary>
		/// Read the lines of a file, with a specific encoding.
		/// </summary>
		/// <param name="path">The file to read from.</param>
		/// <param name="encoding">The encoding to use.</param>
		/// <returns>The lines read</returns>
		public static IEnumerable<string> ReadLines(string path, Encoding encoding)
		{
			// Because this is an iterator, the file is opened only when enumeration starts and is
			// closed when it ends or the enumerator is disposed.
			using (var stream = File.OpenRead(path))
			using (var reader = new StreamReader(stream, encoding))
			while (!reader.EndOfStream)
			{
				// ReadLine removes the line terminators, and a trailing newline does not produce
				// an extra empty line.
				yield return reader.ReadLine();
			}
		}

		/// <summary>
		/// Opens a text file, reads all the text in the file with the default encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <returns>A string containing all text in the file.</returns>
		public static string ReadAllText(string path)
		{
			return ReadAllText(path, Encoding.UTF8);
		}

		/// <summary>
		/// Opens a file, reads all text using the specified encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to open for reading.</param>
		/// <param name="encoding">The encoding applied to the contents of the file.</param>
		/// <returns>A string containing all text in the file.</returns>
		public static string ReadAllText(string path, Encoding encoding)
		{
			using (var stream = OpenRead(path))
			using (var reader = new StreamReader(stream, encoding ?? Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// Replaces the contents of a file with the contents of another file.
		/// </summary>
		/// <param name="sourceFileName">The name of the file that replaces the file being replaced.</param>
		/// <param name="destinationFileName">The name of the file being replaced.</param>
		/// <param name="destinationBackupFileName">The name of the file to use to back up the file being replaced.</param>
		public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName)
		{
			FileSystemObject.CheckPath(sourceFileName);
			FileSystemObject.CheckPath(destinationFileName);

			// A null backup name means no backup is made, matching the standard File.Replace.
			var takeBackup = destinationBackupFileName != null;
			if (takeBackup)
			{
				FileSystemObject.CheckPath(destinationBackupFileName);
			}

			// Any two of the three names that are equal, ignoring case, throw IOException before
			// anything is changed.
			if (sourceFileName.Equals(destinationFileName, StringComparison.OrdinalIgnoreCase) ||
				sourceFileName.Equals(destinationBackupFileName, StringComparison.OrdinalIgnoreCase) ||
				destinationFileName.Equals(destinationBackupFileName, StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException();
			}

			// Both files must already exist and not be read-only; the lookup throws before any
			// change otherwise.
			var sourceParent = GetParentNode(sourceFileName, false, writable: true);
			var destinationParent = GetParentNode(destinationFileName, false, writable: true);

			if (takeBackup)
			{
				// check that the backup destination is okay
				GetParentNode(destinationBackupFileName, true, writable: true);
			}

			if (takeBackup)
			{
				// backup the file
				Copy(destinationFileName, destinationBackupFileName, true);
			}

			// The destination is removed first so that the copy below does not fail on an
			// existing name.
			destinationParent.Delete();
			Copy(sourceFileName, destinationFileName);
			sourceParent.Delete();
		}

		/// <summary>
		/// Replaces the contents of a file with the contents of another file.
		/// </summary>
		/// <param name="sourceFileName">The name of the file that replaces the file being replaced.</param>
		/// <param name="destinationFileName">The name of the file being replaced.</param>
		/// <param name="destinationBackupFileName">The name of the file to use to back up the file being replaced.</param>
		/// <param name="ignoreMetadataErrors">true to ignore merge errors (such as attributes and ACLs) from the replaced file to the replacement file; otherwise, false.</param>
		public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
		{
			Replace(sourceFileName, destinationFileName, destinationBackupFileName);
		}

		/// <summary>
		/// Applies access control list (ACL) entries described by a FileSecurity object to the specified file.
		/// </summary>
		/// <param name="path">A file to add or remove access control list (ACL) entries from.</param>
		/// <param name="fileSecurity">A FileSecurity object that describes an ACL entry to apply to the file described by the path parameter.</param>
		public static void SetAccessControl(string path, FileSecurity fileSecurity)
		{
			// Access control lists have no counterpart in the virtual file system, so every call
			// throws.
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// Sets the attributes of the file on the path.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="fileAttributes">The attributes to set.</param>
		public static void SetAttributes(string path, FileAttributes fileAttributes)
		{
			FileSystemObject.CheckPath(path);

			// Read-only nodes are accepted here, so ReadOnly can be cleared again after it is set.
			var parentNode = GetParentNode(path, false, false);

			var metadataNode = parentNode.SetAttributes(new NodeAttributes(fileAttributes));
		}

		/// <summary>
		/// Gets the creation time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetCreationTime(string path)
		{
			return FileSystemObject.GetCreationTime(path);
		}

		/// <summary>
		/// Gets the creation time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetCreationTimeUtc(string path)
		{
			return FileSystemObject.GetCreationTimeUtc(path);
		}

		/// <summary>
		/// Gets the last access time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastAccessTime(string path)
		{
			return FileSystemObject.GetLastAccessTime(path);
		}

		/// <summary>
		/// Gets the last access time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastAccessTimeUtc(string path)
		{
			return FileSystemObject.GetLastAccessTimeUtc(path);
		}

		/// <summary>
		/// Gets the last write time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastWriteTime(string path)
		{
			return FileSystemObject.GetLastWriteTime(path);
		}

		/// <summary>
		/// Gets the last write time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastWriteTimeUtc(string path)
		{
			return FileSystemObject.GetLastWriteTimeUtc(path);
		}

		/// <summary>
		/// Sets the creation time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="creationTime">The new creation time.</param>
		public static void SetCreationTime(string path, DateTime creationTime)
		{
			FileSystemObject.SetCreationTime(path, creationTime);
		}

		/// <summary>
		/// Sets the creation time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="creationTimeUtc">The new creation time.</param>
		public static void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
		{
			FileSystemObject.SetCreationTimeUtc(path, creationTimeUtc);
		}

		/// <summary>
		/// Sets the last access time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="lastAccessTime">The new last access time.</param>
		public static void SetLastAccessTime(string path, DateTime lastAccessTime)
		{
			FileSystemObject.SetLastAccessTime(path, lastAccessTime);
		}

		/// <summary>
		/// Sets the last access time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="lastAccessTimeUtc">The new last access time.</param>
		public static void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc)
		{
			FileSystemObject.SetLastAccessTimeUtc(path, lastAccessTimeUtc);
		}

		/// <summary>
		/// Sets the last write time of the file, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="lastWriteTime">The new last write time.</param>
		public static void SetLastWriteTime(string path, DateTime lastWriteTime)
		{
			FileSystemObject.SetLastWriteTime(path, lastWriteTime);
		}

		/// <summary>
		/// Sets the last write time of the file, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="lastWriteTimeUtc">The new last write time.</param>
		public static void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
		{
			FileSystemObject.SetLastWriteTimeUtc(path, lastWriteTimeUtc);
		}

		/// <summary>
		/// Writes the specified byte array to the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="bytes">The bytes to write to the file.</param>
		public static void WriteAllBytes(string path, byte[] bytes)
		{
			// Only null is rejected; an empty array writes a zero-length file.
			if (bytes == null)
			{
				throw new ArgumentNullException("bytes");
			}

			// Create empties the old content first, so the file holds exactly the new bytes.
			using (var stream = Create(path))
			{
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		/// <summary>
		/// Writes a collection of strings to the file using UTF-8 encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The lines to write to the file.</param>
		public static void WriteAllLines(string path, IEnumerable<string> contents)
		{
			var defaultEncoding = new UTF8Encoding(false, true);
			WriteAllLines(path, contents, defaultEncoding);
		}

		/// <summary>
		/// Writes a string array to the file using UTF-8 encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The lines to write to the file.</param>
		public static void WriteAllLines(string path, string[] contents)
		{
			// A null array makes AsEnumerable throw ArgumentNullException.
			WriteAllLines(path, contents.AsEnumerable());
		}

		/// <summary>
		/// Writes a string array to the file using the specified encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The lines to write to the file.</param>
		/// <param name="encoding">The encoding applied to the strings.</param>
		public static void WriteAllLines(string path, string[] contents, Encoding encoding)
		{
			WriteAllLines(path, contents.AsEnumerable(), encoding);
		}

		/// <summary>
		/// Writes a collection of strings to the file using the specified encoding, and then closes the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The lines to write to the file.</param>
		/// <param name="encoding">The encoding applied to the strings.</param>
		public static void WriteAllLines(string path, IEnumerable<string> contents, Encoding encoding)
		{
			// Overwrite mode drops the newline after the last line, for example ["a","b"] becomes
			// "a", newline, "b".
			WriteAllLinesInternal(path, contents, encoding, new OverwriteFileParams { AppendContent = false, SeparateLastLine = false });
		}

		/// <summary>
		/// Writes the specified string to the file using UTF-8 encoding.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The string to write to the file.</param>
		public static void WriteAllText(string path, string contents)
		{
			var defaultEncoding = new UTF8Encoding(false, true);
			WriteAllText(path, contents, defaultEncoding);
		}

		/// <summary>
		/// Writes the specified string to the file using the specified encoding.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The string to write to the file.</param>
		/// <param name="encoding">The encoding to apply to the string.</param>
		public static void WriteAllText(string path, string contents, Encoding encoding)
		{
			// Only null is rejected; an empty string clears the file.
			if (contents == null)
			{
				throw new ArgumentNullException("contents");
			}

			// Create empties the old content first, so the file holds exactly the new text.
			using (var stream = Create(path))
			using (var writer = new StreamWriter(stream, encoding))
			{
				writer.Write(contents);
			}
		}

		/// <summary>
		/// Determines whether the node is read-only.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>true if the node has the read-only attribute.</returns>
		private static bool IsReadOnly(FSNode node)
		{
			// Only the ReadOnly bit is tested; other attribute bits are ignored.
			return (node.Attributes.FileAttributes & FileAttributes.ReadOnly) != 0;
		}

		/// <summary>
		/// Options for writing strings to a file.
		/// </summary>
		private class OverwriteFileParams
		{
			private bool appendContent;
			public bool AppendContent
			{
				get { return this.appendContent; }
				set { this.appendContent = value; }
			}

			private bool separateLastLine;
			public bool SeparateLastLine
			{
				get { return this.separateLastLine; }
				set { this.separateLastLine = value; }
			}
		}

		/// <summary>
		/// Returns true iff the given access allows writing.
		/// </summary>
		/// <param name="fileAccess">The file access.</param>
		/// <returns>true if writing is requested.</returns>	
		private static bool IsWrite(FileAccess fileAccess)
		{
			return fileAccess != FileAccess.Read;
		}

		/// <summary>
		/// Returns true iff the given mode may create a missing file.
		/// </summary>
		private static bool IsCreatingMode(FileMode mode)
		{
			// Create, CreateNew, OpenOrCreate and Append may create a missing file; Open and
			// Truncate never do.
			return (mode != FileMode.Truncate && mode != FileMode.Open);
		}

		/// <summary>
		/// Returns true iff the given mode may write to the file.
		/// </summary>
		private static bool IsWriteMode(FileMode mode)
		{
			// Only Open and OpenOrCreate are allowed with read-only access.
			return (mode != FileMode.Open && mode != FileMode.OpenOrCreate);
		}

		/// <summary>
		/// Writes a collection of strings to the file.
		/// </summary>
		/// <param name="path">The file to write to.</param>
		/// <param name="contents">The lines to write to the file.</param>
		/// <param name="encoding">An object that represents the character encoding applied to the string array.</param>
		/// <param name="parameters">The write options.</param>		
		private static void WriteAllLinesInternal(string path, IEnumerable<string> contents, Encoding encoding, OverwriteFileParams parameters)
		{
			if (contents == null)
			{
				throw new ArgumentNullException("contents");
			}

			FileSystemObject.CheckPath(path);

			// The file is created if missing; a read-only file or a directory of that name throws
			// before any content changes.
			var file = GetParentNode(path, true, true);

			// set the new content
			WriteAllStringsInternal(contents, file, encoding, parameters);
		}

		/// <summary>
		/// Gets the file node on the path.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="create">if set to <c>true</c>, a missing file is created.</param>
		/// <param name="writable">if set to <c>true</c>, a read-only file is rejected.</param>
		/// <returns>The file node.</returns>
		private static FSNode GetParentNode(string path, bool create, bool writable)
		{
			FSNode dirAsNode;
			try
			{
				// A missing parent directory shows up as DirectoryNotFoundException naming the
				// full path.
				dirAsNode = fileSystem.Resolve(FSPath.FromExternalUri(PathHelper.GetDirectoryName(path)));
			}
			catch (MissingNodeException)
			{
				throw new DirectoryNotFoundException(path);
			}

			var asFsNode = dirAsNode as DirectoryNode;

			var fileName = PathHelper.GetFileName(path);
			// Names are matched without case, so "A.txt" finds an existing "a.txt".
			var result = asFsNode.GetNodes().FirstOrDefault(n => n.Name.Equals(fileName, StringComparison.OrdinalIgnoreCase));
			if (result == null)
			{
				if (create)
				{
					result = fileSystem.CreateFile(fileName, asFsNode, new FileCreationParameters());
					// The new node is returned from its creation transaction, and that node is the
					// one used from here on.
					result = result.CreationTransaction();
				}
				else
				{
					throw new FileNotFoundException(path);
				}
			}

			// Directories are always rejected; read-only files are rejected only when writable is
			// true.
			if (result.IsDirectory || (writable && ((result.Attributes.FileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)))
			{
				throw new UnauthorizedAccessException(path);
			}

			return result;
		}

		/// <summary>
		/// Writes all strings.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="contents">The contents.</param>
		/// <param name="encoding">The encoding.</param>
		/// <param name="parameters">The write options.</param>
		private static void WriteAllStringsInternal(IEnumerable<string> contents, FSNode file, Encoding encoding, OverwriteFileParams parameters)
		{
			Stream stream = null;

			Func<Stream, string, Stream> writer = (ws, s) => {
				// Each string is encoded with a newline after it, so the content holds one newline
				// per string before trimming.
				var buffer = encoding.GetBytes(s + Environment.NewLine);
				stream.Write(buffer, 0, buffer.Length);
				return stream;
			};

			try
			{
				stream = file.GetContent(NodeContentParameters.WriteAccess).GetStream();
				if (parameters.AppendContent)
				{
					// Appending moves to the end so the existing bytes are kept.
					long pos = stream.Seek(0, SeekOrigin.End);
				}
				else
				{
					stream.SetLength(0);
				}

				// Aggregate is used only for its side effect of writing every string in order; its
				// result is ignored.
				contents.Aggregate(stream, writer);
				var delta = 0L;
				if (!parameters.SeparateLastLine)
				{
					// The trailing newline is removed by byte count: with UTF-8 and a "\r\n"
					// newline, delta is 2, so a 7-byte result is cut to 5.
					if (stream.Length >= (delta = encoding.GetBytes(Environment.NewLine).Length))
					{
						stream.SetLength(stream.Length - delta);
					}
				}

				// The written stream becomes the node's content in read-only form.
				file.SetContent(NodeContent.CreateReadOnlyContent(stream));
			}
			finally
			{
				// The stream is disposed even when encoding or writing throws.
				if (stream != null)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Creates a StreamWriter on the file.
		/// </summary>
		/// <param name="path">The file to write to</param>
		/// <param name="appendMode">true to add to the end of the file, false to overwrite the file</param>
		private static StreamWriter OpenStreamWriter(string path, bool appendMode)
		{
			FileSystemObject.CheckPath(path);

			var parent = GetParentNode(path, true, true);
			// With append the writer keeps the existing bytes; without it the content is cleared
			// first.
			Stream stream = parent.GetContent(NodeContentParameters.WriteAccess).GetStream();
			if (appendMode)
			{
				long pos = stream.Seek(0, SeekOrigin.End);
			}
			else
			{
				stream.SetLength(0);
			}

			var streamFileNode = new MemoryFileStream(stream, parent);
			// The StreamWriter uses its default UTF-8 encoding.
			return new StreamWriter(streamFileNode);
		}

		/// <summary>
		/// Reads the whole stream into a byte array.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <returns>The bytes read.</returns>
		private static byte[] StreamToByteArray(Stream stream)
		{
			long length = stream.Length;
			var buffer = new byte[length];
			int read = 0;
			int offset = 0;
			long remaining = length;
			do
			{
				// Reads go in chunks of at most 128 bytes; for a 300-byte file that is 128, 128
				// and 44.
				read = stream.Read(buffer, offset, (int)Math.Min(128L, remaining));
				offset += read;
				remaining -= read;
			}
			while (read > 0 && remaining > 0);

			return buffer;
		}
	}
}
