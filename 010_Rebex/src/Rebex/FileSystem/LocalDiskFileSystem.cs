using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents a <see cref="T:Rebex.FileSystem.FileSystem" /> facade for accessing file systems that
	/// can be accessed using the System.IO namespace. This facade allows browsing all
	/// local disks.
	/// </summary>
	public sealed class LocalDiskFileSystem : FileSystem
	{
		private readonly FileSystemProvider _provider;

		/// <summary>
		/// Initializes a new root instance of the <see cref="T:Rebex.FileSystem.LocalDiskFileSystem" /> class.
		/// </summary>
		public LocalDiskFileSystem()
		{
			// Each instance gets its own local disk root provider.
			_provider = FileSystemProvider.CreateLocalDiskRoot();
		}

		/// <summary>
		/// Returns the root node of the file system.
		/// </summary>
		/// <value>The <see cref="T:Rebex.FileSystem.FileSystemNode" />.</value>
		public FileSystemNode Root => _provider.GetRootNode();

		/// <inheritdoc />
		public override FileSystem GetSubFileSystem(FileSystemPath relativePath)
		{
			FileSystemProvider subProvider = _provider.GetSubProvider(relativePath);
			// The sub-provider is resolved before the lazy wrapper is built, so path errors
			// surface here rather than on first use.
			return new ProviderFileSystem(new Lazy<FileSystemProvider>(() => subProvider));
		}

		/// <inheritdoc />
		internal override IEnumerable<FileSystemEntry> EnumerateNonRecursive()
		{
			// Only the root provider is yielded; children are not enumerated.
			yield return _provider;
		}
	}
}
