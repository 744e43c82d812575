using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem;

namespace Rebex.IO
{
	/// <summary>
	/// Exposes instance methods for creating, moving, and enumerating through virtual directories and subdirectories.
	/// </summary>
	/// <include file="../../doc/common_doc.xml" path="/comments/class[@name='VDirectoryInfo']/remarks"/>
	public sealed class VDirectoryInfo : VFileSystemInfo
	{
		/// <summary>
		/// This constructor wraps an existing index node directly and skips path parsing, so a null
		/// node is rejected here rather than left to fail later on first use of the node.
		/// </summary>
		internal VDirectoryInfo(IndexNode vfsDirectory) : base(vfsDirectory)
		{
			if (vfsDirectory == null)
				throw new ArgumentNullException("vfsDirectory");
		}

		/// <overloads>Class constructor.</overloads>
		/// <summary>
		/// Initialize a new instance of the <see cref="VDirectoryInfo"/> class on the specified virtual path.
		/// </summary>
		/// <param name="currentDirPath">A <see langword="String"/> specifying the path on which to create the <see cref="VDirectoryInfo"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="currentDirPath"/> is <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic).</exception>
		/// <exception cref="ArgumentException"><paramref name="currentDirPath"/> is empty string  (<see cref="String.Empty"/>), contains only white spaces, or contains invalid characters.</exception>
		public VDirectoryInfo(string currentDirPath) : base(currentDirPath)
		{
		}

		/// <summary>
		/// Gets the parent directory of a specified directory.
		/// </summary>
		/// <value>The parent directory, or <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) if <see cref="VDirectoryInfo"/> is the root directory.</value>
		public VDirectoryInfo Parent
		{
			// The parent is computed afresh from FullPath on each read, so every call returns a
			// new object and no link to the parent node is cached.
			get { return VDirectory.GetParent(FullPath); }
		}

		/// <summary>
		/// Gets the root portion of a directory.
		/// </summary>
		/// <value>An <see cref="VDirectoryInfo"/> object that contains the root directory.</value>
		public VDirectoryInfo Root
		{
			// Root goes through the public path constructor, so the root path returned by
			// GetDirectoryRoot is validated again like any caller-supplied path.
			get { return new VDirectoryInfo(VDirectory.GetDirectoryRoot(FullPath)); }
		}

		/// <overloads>Creates all directories and subdirectories in the specified path.</overloads>
		/// <summary>
		/// Creates a directory.
		/// </summary>
		/// <exception cref="UnauthorizedAccessException">Access to the path is denied.</exception>
		/// <exception cref="IOException">Specified directory already exists.</exception>
		/// <exception cref="IOException">Specified file already exists in the same path.</exception>
		/// <exception cref="IOException">Path, name of file or directory or <see cref="Storage.VolumeId">VolumeId</see> is invalid.</exception>
		public void Create()
		{
			VDirectory.CreateDirectory(FullPath);
		}

		/// <summary>
		/// Creates a subdirectory.
		/// </summary>
		/// <param name="path">A <see langword="String"/> specifying relative or absolute path of the new directory.</param>
		/// <returns>An object that represents the subdirectory that was created.</returns>
		/// <exception cref="NotSupportedException">Interface <see cref="IVFileSystem"/> is read-only.</exception>
		/// <exception cref="FileNotFoundException">Base directory does not exist.</exception>
		/// <exception cref="UnauthorizedAccessException">Access is denied.</exception>
		/// <exception cref="IOException">Directory with specified name or indexnode with specified identifier already exists.</exception>
		/// <exception cref="ArgumentException"><paramref name="path"/> is empty string  (<see cref="String.Empty"/>), contains only white spaces, or contains invalid characters.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic).</exception>
		public VDirectoryInfo CreateSubdirectory(string path)
		{
			// A relative path is resolved against this directory's FullPath before creation; the
			// returned object describes the new subdirectory, not this one.
			return VDirectory.CreateDirectory(FullPath.CombinePaths(path));
		}

		/// <overloads>Deletes a directory or directory tree.</overloads>
		/// <summary>
		/// Deletes this instance of a <see cref="VDirectoryInfo">VDirectoryInfo</see> (its contained directory must be empty) and all its parents that are empty.
		/// </summary>
		/// <exception cref="ArgumentException">The directory is not empty.</exception>
		/// <exception cref="UnauthorizedAccessException">The directory is read-only.</exception>
		/// <exception cref="IOException">Directory is root directory (or its parameters are invalid).</exception>
		/// <exception cref="NotSupportedException">Interface <see cref="IVFileSystem"/> is read-only.</exception>
		public void Delete()
		{
			// The non-recursive form fails on a directory that still has entries instead of
			// removing its contents.
			Delete(false);
		}

		/// <summary>
		/// Deletes this instance of a <see cref="VDirectoryInfo">VDirectoryInfo</see> and all its parents that are empty, specifying whether to delete subdirectories and files.
		/// </summary>
		/// <param name="recursive"><see langword="True"/> to delete this directory, its subdirectories, and all files; otherwise, <see langword="false"/>.</param>
		/// <exception cref="ArgumentException">The recursive param is false and the current directory, or one of its subdirectories, is not empty.</exception>
		/// <exception cref="UnauthorizedAccessException">The directory is read-only.</exception>
		/// <exception cref="IOException">Directory is root directory (or its parameters are invalid).</exception>
		/// <exception cref="DirectoryNotFoundException">The folder does not exist (see <see cref="FileSystemException.Type">FileSystemException.Type</see> for more details).</exception>
		/// <exception cref="NotSupportedException">Interface <see cref="IVFileSystem"/> is read-only.</exception>
		public void Delete(bool recursive)
		{
			VDirectory.Delete(FullPath, recursive);
		}

		/// <summary>
		/// Returns an enumerable collection of directory information in the current directory.
		/// </summary>
		/// <returns>An enumerable collection of directories.</returns>
		public IEnumerable<VDirectoryInfo> EnumerateDirectories()
		{
			// Paths are turned into info objects lazily as the sequence is walked, so one object
			// is built per yielded path and nothing is buffered here.
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateDirectories(FullPath),
				new FileEnumerable.Converter<string, VDirectoryInfo>(s => new VDirectoryInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable collection of directory information that matches a specified search pattern.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <returns>An enumerable collection of directories that matches <paramref name="searchPattern"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		public IEnumerable<VDirectoryInfo> EnumerateDirectories(string searchPattern)
		{
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateDirectories(FullPath, searchPattern),
				new FileEnumerable.Converter<string, VDirectoryInfo>(s => new VDirectoryInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable collection of directory information that matches a specified search pattern and search option.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An enumerable collection of directories that matches <paramref name="searchPattern"/> and <paramref name="searchOption"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption"/> is not a valid <see cref="SearchOption">SearchOption</see> value.</exception>
		public IEnumerable<VDirectoryInfo> EnumerateDirectories(string searchPattern, SearchOption searchOption)
		{
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateDirectories(FullPath, searchPattern, searchOption),
				new FileEnumerable.Converter<string, VDirectoryInfo>(s => new VDirectoryInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable collection of file information in the current directory.
		/// </summary>
		/// <returns>An enumerable collection of the files in the current directory.</returns>
		public IEnumerable<VFileInfo> EnumerateFiles()
		{
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateFiles(FullPath),
				new FileEnumerable.Converter<string, VFileInfo>(s => new VFileInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable collection of file information that matches a search pattern.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of files.</param>
		/// <returns>An enumerable collection of the files that matches <paramref name="searchPattern"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		public IEnumerable<VFileInfo> EnumerateFiles(string searchPattern)
		{
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateFiles(FullPath, searchPattern),
				new FileEnumerable.Converter<string, VFileInfo>(s => new VFileInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable collection of file information that matches a specified search pattern and search option.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of files.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An enumerable collection of the files that matches <paramref name="searchPattern"/> and <paramref name="searchOption"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption"/> is not a valid <see cref="SearchOption">SearchOption</see> value.</exception>
		public IEnumerable<VFileInfo> EnumerateFiles(string searchPattern, SearchOption searchOption)
		{
			return FileEnumerable.ConvertFrom(
				VDirectory.EnumerateFiles(FullPath, searchPattern, searchOption),
				new FileEnumerable.Converter<string, VFileInfo>(s => new VFileInfo(s)));
		}

		/// <summary>
		/// Returns an enumerable list of file system information in the current directory.
		/// </summary>
		/// <returns>An enumerable list of file system information in the current directory.</returns>
		public IEnumerable<VFileSystemInfo> EnumerateFileSystemInfos()
		{
			// Directories always come before files in the combined sequence, and each part is
			// enumerated only when the caller reaches it.
			return EnumerateDirectories().ConvertTo<VFileSystemInfo>()
				.Concat(EnumerateFiles().ConvertTo<VFileSystemInfo>());
		}

		/// <summary>
		/// Retrieves an enumerable list of the file system directories that match a specified search pattern in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <returns>An enumerable list of file system information objects that match the <paramref name="searchPattern"/> principle.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		public IEnumerable<VFileSystemInfo> EnumerateFileSystemInfos(string searchPattern)
		{
			// The same pattern filters both directories and files, so a pattern such as "*.txt"
			// also matches directories whose names end that way.
			return EnumerateDirectories(searchPattern).ConvertTo<VFileSystemInfo>()
				.Concat(EnumerateFiles(searchPattern).ConvertTo<VFileSystemInfo>());
		}

		/// <summary>
		/// Retrieves an enumerable list of the file system directories that match a specified search pattern and search option in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An enumerable list of file system information objects that match the <paramref name="searchPattern"/> and <paramref name="searchOption"/> principles.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern"/> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars">GetInvalidPathChars</see> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption"/> is not a valid <see cref="SearchOption">SearchOption</see> value.</exception>
		public IEnumerable<VFileSystemInfo> EnumerateFileSystemInfos(string searchPattern, SearchOption searchOption)
		{
			// With a recursive search option, the whole tree is walked once for directories and
			// then a second time for files.
			return EnumerateDirectories(searchPattern, searchOption).ConvertTo<VFileSystemInfo>()
				.Concat(EnumerateFiles(searchPattern, searchOption).ConvertTo<VFileSystemInfo>());
		}

		/// <summary>
		/// Returns the directories in the current directory.
		/// </summary>
		/// <returns>An array of <see cref="VDirectoryInfo" /> objects.</returns>
		public VDirectoryInfo[] GetDirectories()
		{
			// The Get methods copy the lazy sequence into an array, so the whole listing is read
			// at once and later changes to the directory are not reflected.
			return new List<VDirectoryInfo>(EnumerateDirectories()).ToArray();
		}

		/// <summary>
		/// Returns the directories that match a specified search pattern in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <returns>An <see cref="VDirectoryInfo" /> array of directories that match the search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars" /> method.</exception>
		public VDirectoryInfo[] GetDirectories(string searchPattern)
		{
			return new List<VDirectoryInfo>(EnumerateDirectories(searchPattern)).ToArray();
		}

		/// <summary>
		/// Returns the directories that match a specified search pattern and search option in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of directories.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="VDirectoryInfo" /> array of directories that match the search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars" /> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption" /> is not a valid <see cref="SearchOption" /> value.</exception>
		public VDirectoryInfo[] GetDirectories(string searchPattern, SearchOption searchOption)
		{
			return new List<VDirectoryInfo>(EnumerateDirectories(searchPattern, searchOption)).ToArray();
		}

		/// <summary>
		/// Returns a list of files in the current directory.
		/// </summary>
		/// <returns>An array of <see cref="VFileInfo" /> objects.</returns>
		public VFileInfo[] GetFiles()
		{
			return new List<VFileInfo>(EnumerateFiles()).ToArray();
		}

		/// <summary>
		/// Returns a list of files that match a specified search pattern in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of files.</param>
		/// <returns>An <see cref="VFileInfo" /> array of files that match the search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars" /> method.</exception>
		public VFileInfo[] GetFiles(string searchPattern)
		{
			return new List<VFileInfo>(EnumerateFiles(searchPattern)).ToArray();
		}

		/// <summary>
		/// Returns a list of files that match a specified search pattern and search option in the current directory.
		/// </summary>
		/// <param name="searchPattern">The search string to match against the names of files.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="VFileInfo" /> array of files that match the search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars" /> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption" /> is not a valid <see cref="SearchOption" /> value.</exception>
		public VFileInfo[] GetFiles(string searchPattern, SearchOption searchOption)
		{
			return new List<VFileInfo>(EnumerateFiles(searchPattern, searchOption)).ToArray();
		}

		/// <summary>
		/// Returns an array of file system directories in the current directory.
		/// </summary>
		/// <returns>An <see cref="VFileSystemInfo" /> array of strongly-typed file system objects.</returns>
		public VFileSystemInfo[] GetFileSystemInfos()
		{
			return new List<VFileSystemInfo>(EnumerateFileSystemInfos()).ToArray();
		}

		/// <summary>
		/// Returns an array of file system info objects that match the passed search pattern principle.
		/// </summary>
		/// <param name="searchPattern">The search pattern to match against the names of directory entries.</param>
		/// <returns>An <see cref="VFileSystemInfo" /> array of file system info objects that match the <paramref name="searchPattern" /> principle.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> contains one or more invalid characters defined by the <see cref="Path.GetInvalidPathChars" /> method.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> is empty string (""), contains only white spaces, or contains one or more invalid characters.</exception>
		public VFileSystemInfo[] GetFileSystemInfos(string searchPattern)
		{
			return new List<VFileSystemInfo>(EnumerateFileSystemInfos(searchPattern)).ToArray();
		}

		/// <summary>
		/// Returns an array of file system info objects that match the passed search pattern and search option permissions.
		/// </summary>
		/// <param name="searchPattern">The search pattern to match against the names of directory entries.</param>
		/// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="VFileSystemInfo" /> array of strongly-typed file system objects matching the search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="searchPattern" /> is empty string (""), contains only white spaces, or contains one or more invalid characters.</exception>
		/// <exception cref="ArgumentException"><paramref name="searchOption" /> is not a valid <see cref="SearchOption" /> value.</exception>
		public VFileSystemInfo[] GetFileSystemInfos(string searchPattern, SearchOption searchOption)
		{
			return new List<VFileSystemInfo>(EnumerateFileSystemInfos(searchPattern, searchOption)).ToArray();
		}

		/// <summary>
		/// Moves a <see cref="VDirectoryInfo">VDirectoryInfo</see> instance and its contents to a new path.
		/// </summary>
		/// <param name="destDirName">The path of the directory to move.</param>
		/// <exception cref="ArgumentNullException"><paramref name="destDirName"/> is <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic).</exception>
		/// <exception cref="ArgumentException"><paramref name="destDirName"/> is empty string  (<see cref="String.Empty"/>), contains only white spaces, or contains invalid characters.</exception>
		/// <exception cref="UnauthorizedAccessException">Access is denied.</exception>
		/// <exception cref="IOException">An attempt was made to move a directory to a different volume.</exception>
		/// <exception cref="IOException">A directory with this name already exists in destination.</exception>
		/// <exception cref="IOException">Specified directory source directory does not exist.</exception>
		/// <exception cref="IOException"><paramref name="destDirName"/> is root directory (or its parameters are invalid).</exception>
		/// <exception cref="System.IO.DriveNotFoundException">Specified destination or source directory does not exist.</exception>
		/// <exception cref="System.IO.DirectoryNotFoundException">Specified destination file does not exist.</exception>
		/// <exception cref="NotSupportedException">Interface <see cref="IVFileSystem"/> is read-only.</exception>
		/// <exception cref="FileNotFoundException">Specified source directory path does not exist.</exception>
		public void MoveTo(string destDirName)
		{
			VDirectory.Move(FullPath, destDirName);
		}

		/// <summary>
		/// Makes sure this directory has a backing node and returns a directory node wrapping it
		/// together with the file system's root directory entry.
		/// </summary>
		internal FileSystem.DirectoryNode EnsureNode()
		{
			VDirectoryInfo parent;
			IndexNode possibleParent;
			// On a memory-mapped file system the directory is created in place when missing, so no
			// parent linking is needed.
			if (VFileSystem.MemoryMapped)
			{
				CreateIfNotExists();

				DirectoryEntry rootDirectory = Node.VFileSystem.RootDirectory as DirectoryEntry;
				return new FileSystem.DirectoryNode(Node, rootDirectory, null);
			}

			// Existence is read before the parent is prepared, so ensuring a missing parent below
			// cannot change which branch is taken for this directory.
			bool exists = Exists;
			parent = Parent;

			// Parents are ensured recursively from this directory upward until an ancestor that
			// already has a node is reached.
			if (parent.Node == null)
				parent.EnsureNode();

			// The cast yields null when the parent's node is not an IndexNode, and the return
			// statement below reads possibleParent.VFileSystem without a check.
			possibleParent = parent.Node as IndexNode;

			// An existing directory only needs its node created; a missing one is linked under the
			// parent's index node instead.
			if (exists)
				CreateIfNotExists();
			else
				TryLinkTo(possibleParent, parent.Node);

			return new FileSystem.DirectoryNode(Node, possibleParent.VFileSystem.RootDirectory as DirectoryEntry,
				null);
		}

		/// <summary>
		/// Does nothing when a node is already attached, so calling it again leaves the first link
		/// in place.
		/// </summary>
		private void TryLinkTo(IndexNode parent, Node currentParent)
		{
			if (Node != null)
				return;

			// The index node is created under the parent by this directory's Name, and the result
			// is then linked to the parent's current node.
			var index = ((IndexedFileSystem)parent.VFileSystem).CreateIndexNode(Name, parent, IndexNodeAction.DirectCreate);
			index = PointsTo.Link(index, currentParent) as IndexNode;

			Node = index;
		}

		/// <summary>
		/// Any incoming exception is replaced by a not-found error naming this path. The method
		/// throws that error rather than returning it, so callers never receive a return value.
		/// </summary>
		internal override Exception CreateProperException(Exception exception)
		{
			throw new DirectoryNotFoundException(
				ResourceStrings.Format("Cannot find the directory on the path '{0}'.", FullPath));
		}

		internal override NodeType GetNodeType()
		{
			return NodeType.DirectoryNode;
		}
	}
}
