using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The real file system below an <see cref="FspProviderDecorator"/>: it hands out the root
	/// directory whose nodes carry out the decorator's operations, answers whether a path exists, and
	/// is disposed with the decorator. Written from its callers (FspProviderDecorator).
	/// </summary>
	internal sealed class FileSystemDataSource : IReadOnlyStructuralProvider, IDisposable
	{
		private readonly FileSystemProvider fileSystem;

		public FileSystemDataSource(FileSystemProvider fileSystem)
		{
			if (fileSystem == null)
				throw new ArgumentNullException("fileSystem");
			this.fileSystem = fileSystem;
		}

		/// <summary>
		/// The path of the real file system's root.
		/// </summary>
		public string RootPath
		{
			get { return fileSystem.Root.Path.ToString(); }
		}

		/// <summary>
		/// The decorator that hands this file system on.
		/// </summary>
		public FileSystemProvider ProviderDecorator { get; set; }

		public bool Exists(NodePath path)
		{
			return fileSystem.GetNode(path) != null;
		}

		/// <summary>
		/// Null when no node stands at the path.
		/// </summary>
		public NodeBase GetNode(NodePath path)
		{
			return fileSystem.GetNode(path);
		}

		public DirectoryNode CreateRootDirectory()
		{
			return fileSystem.Root;
		}

		public void Dispose()
		{
			fileSystem.Dispose();
		}
	}
}
