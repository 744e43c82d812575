using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents a <see cref="T:Rebex.FileSystem.FileSystem" /> held in memory.
	/// </summary>
	public sealed class MemoryFileSystem : FileSystem
	{
		private readonly FileSystemProvider _provider;

		/// <summary>
		/// Returns the root node of the file system.
		/// </summary>
		/// <value>The <see cref="T:Rebex.FileSystem.FileSystemNode" />.</value>
		public FileSystemNode Root => _provider.GetRootNode();

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.FileSystem.MemoryFileSystem" /> class.
		/// </summary>
		public MemoryFileSystem()
		{
			// Each instance starts with its own in-memory root, so separate instances share no
			// nodes.
			_provider = FileSystemProvider.CreateMemoryRoot();
		}

		/// <inheritdoc />
		public override FileSystem GetSubFileSystem(FileSystemPath relativePath)
		{
			FileSystemProvider subProvider = _provider.GetSubProvider(relativePath);
			// The sub-provider is resolved eagerly; the lazy wrapper only returns it, so a bad
			// path fails in this call.
			return new ProviderFileSystem(new Lazy<FileSystemProvider>(() => subProvider));
		}

		/// <inheritdoc />
		internal override IEnumerable<FileSystemEntry> EnumerateNonRecursive()
		{
			// Enumeration yields only the root provider, not the nodes added or mounted under it.
			yield return _provider;
		}

		/// <summary>
		/// Mounts a path of another file system at the specified path.
		/// </summary>
		public FileSystemNode Mount(FileSystemPath path, FileSystem fileSystem, FileSystemPath fileSystemPath)
		{
			// Mounts only the given path of the other file system, whereas the two-argument
			// overload mounts that file system as a whole.
			return FileSystemOperations.Mount(this, path, fileSystem, fileSystemPath);
		}

		/// <summary>
		/// Adds the specified node at the specified path.
		/// </summary>
		public FileSystemNode Add(FileSystemPath path, FileSystemNode node)
		{
			// Every mutation passes this instance to the shared operations, so changes apply to
			// this file system's tree.
			return FileSystemOperations.Add(this, path, node);
		}

		/// <summary>
		/// Mounts another file system at the specified path.
		/// </summary>
		public FileSystemNode Mount(FileSystemPath path, FileSystem fileSystem)
		{
			return FileSystemOperations.Mount(this, path, fileSystem);
		}

		/// <summary>
		/// Removes the specified node.
		/// </summary>
		public void Remove(FileSystemNode node)
		{
			FileSystemOperations.Remove(this, node);
		}

		/// <summary>
		/// Removes the node at the specified path.
		/// </summary>
		public void Remove(FileSystemPath path)
		{
			FileSystemOperations.Remove(this, path);
		}
	}
}
