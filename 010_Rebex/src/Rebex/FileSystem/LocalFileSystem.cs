using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.FileSystem;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Represents a <see cref="T:Rebex.FileSystem.FileSystem" /> facade for accessing file systems that
	/// can be accessed using the System.IO namespace. This facade allows browsing all
	/// local file systems including file shares.
	/// </summary>
	public sealed class LocalFileSystem : FileSystem
	{
		/// <summary>
		/// Every member delegates to this provider, which is set once in the constructor.
		/// </summary>
		private readonly FileSystemProvider _provider;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.FileSystem.LocalFileSystem" /> class.
		/// </summary>
		/// <param name="localFileSystemPath">The local path of the file system.</param>
		/// <param name="fileSystemType">The type of the local file system.</param>
		public LocalFileSystem(string localFileSystemPath, LocalFileSystemType fileSystemType)
		{
			FileSystemInternal handle = FileSystemOperations.Create(localFileSystemPath, fileSystemType);
			// The handle returned by the factory is used only through its provider view; this
			// class keeps no other reference to it.
			_provider = ((FileSystemEntry)handle).As<FileSystemProvider>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.FileSystem.LocalFileSystem" /> class, automatically
		/// detecting the authentic type of local file system.
		/// </summary>
		/// <param name="localFileSystemPath">The local path of the file system.</param>
		public LocalFileSystem(string localFileSystemPath)
			: this(localFileSystemPath, LocalFileSystemType.Auto)
		{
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
			// The sub-provider is resolved eagerly here, so an invalid path fails in this call;
			// the lazy wrapper only hands back the already resolved provider.
			return new ProviderFileSystem(new Lazy<FileSystemProvider>(() => subProvider));
		}

		/// <inheritdoc />
		internal override IEnumerable<FileSystemEntry> EnumerateNonRecursive()
		{
			// Enumeration yields just the single provider and does not descend into child entries.
			yield return _provider;
		}
	}
}
