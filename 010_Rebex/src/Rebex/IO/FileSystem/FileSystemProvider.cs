using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Base of every file system provider: it hands out the root directory and answers the read
	/// operations of its nodes. Written from its callers (the providers in Experimental, FspProviderDecorator),
	/// which override the protected members below.
	/// </summary>
	public abstract class FileSystemProvider : IDisposable
	{
		private readonly FileSystemProviderSettings settings;
		private DirectoryNode root;
		private bool disposed;

		protected FileSystemProvider()
			: this(null)
		{
		}

		/// <summary>
		/// Null settings fall back to the defaults; either way the provider keeps its own copy, so
		/// later changes by the caller have no effect here.
		/// </summary>
		protected FileSystemProvider(FileSystemProviderSettings settings)
		{
			this.settings = (settings ?? FileSystemProviderSettings.Default).Clone();
		}

		public FileSystemProviderSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// The root directory is made once, on first use.
		/// </summary>
		public DirectoryNode Root
		{
			get
			{
				ThrowIfDisposed();
				if (root == null)
					root = GetRootDirectory();
				return root;
			}
		}

		public bool IsDisposed
		{
			get { return disposed; }
		}

		/// <summary>
		/// Finds the node at the given path, walking from the root one segment at a time; null when
		/// any segment is missing.
		/// </summary>
		public NodeBase GetNode(NodePath path)
		{
			if (path == null)
				throw new ArgumentNullException("path");
			NodeBase node = Root;
			foreach (string segment in path.Segments)
			{
				DirectoryNode directory = node as DirectoryNode;
				if (directory == null)
					return null;
				node = GetChild(segment, directory);
				if (node == null)
					return null;
			}
			return node;
		}

		/// <summary>
		/// The provider that carries out the operations of this provider's nodes: itself, unless a
		/// provider hands them on (as PredefinedReadWriteProvider does to its read-write adapter).
		/// </summary>
		internal virtual FileSystemProvider AS()
		{
			return this;
		}

		internal virtual DirectoryNode GetRootDirectory()
		{
			return new DirectoryNode(this);
		}

		/// <summary>
		/// The sources of the provider's entries besides the provider itself: none, unless a provider
		/// reads another file system (as FspProviderDecorator does).
		/// </summary>
		internal virtual IEnumerable<IReadOnlyStructuralProvider> GetSources()
		{
			return new IReadOnlyStructuralProvider[0];
		}

		protected abstract NodeAttributes GetAttributes(NodeBase node);

		protected abstract NodeTimeInfo GetTimeInfo(NodeBase node);

		protected abstract NodeBase GetChild(string name, DirectoryNode parent);

		protected abstract IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType);

		protected abstract bool Exists(NodePath path, NodeType nodeType);

		protected abstract long GetLength(NodeBase node);

		protected abstract NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters);

		#region calls of the nodes

		internal NodeAttributes InvokeGetAttributes(NodeBase node)
		{
			ThrowIfDisposed();
			return GetAttributes(node);
		}

		internal NodeTimeInfo InvokeGetTimeInfo(NodeBase node)
		{
			ThrowIfDisposed();
			return GetTimeInfo(node);
		}

		internal NodeBase InvokeGetChild(string name, DirectoryNode parent)
		{
			ThrowIfDisposed();
			return GetChild(name, parent);
		}

		internal IEnumerable<NodeBase> InvokeGetChildren(DirectoryNode parent, NodeType nodeType)
		{
			ThrowIfDisposed();
			return GetChildren(parent, nodeType);
		}

		internal bool InvokeExists(NodePath path, NodeType nodeType)
		{
			ThrowIfDisposed();
			return Exists(path, nodeType);
		}

		internal long InvokeGetLength(NodeBase node)
		{
			ThrowIfDisposed();
			return GetLength(node);
		}

		internal NodeContent InvokeGetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			ThrowIfDisposed();
			return GetContent(node, contentParameters ?? NodeContentParameters.ReadAccess);
		}

		/// <summary>
		/// A provider that is not read-write refuses every change; ReadWriteFileSystemProvider
		/// overrides these with its own operations.
		/// </summary>
		internal virtual NodeBase InvokeCreate(DirectoryNode parent, NodeBase child)
		{
			throw new FileSystemIsReadOnlyException();
		}

		internal virtual NodeBase InvokeDelete(NodeBase node)
		{
			throw new FileSystemIsReadOnlyException();
		}

		internal virtual NodeBase InvokeRename(NodeBase node, string newName)
		{
			throw new FileSystemIsReadOnlyException();
		}

		internal virtual NodeBase InvokeSaveContent(NodeBase node, NodeContent content)
		{
			throw new FileSystemIsReadOnlyException();
		}

		internal virtual NodeBase InvokeSetAttributes(NodeBase node, NodeAttributes attributes)
		{
			throw new FileSystemIsReadOnlyException();
		}

		internal virtual NodeBase InvokeSetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			throw new FileSystemIsReadOnlyException();
		}

		#endregion

		protected void ThrowIfDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		public void Dispose()
		{
			if (disposed)
				return;
			Dispose(true);
			disposed = true;
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	/// <summary>
	/// A provider whose nodes can only be read: every change through its nodes throws
	/// <see cref="FileSystemIsReadOnlyException"/>.
	/// </summary>
	public abstract class ReadOnlyFileSystemProvider : FileSystemProvider
	{
		protected ReadOnlyFileSystemProvider()
		{
		}

		protected ReadOnlyFileSystemProvider(FileSystemProviderSettings settings)
			: base(settings)
		{
		}
	}

	/// <summary>
	/// A provider whose nodes can be created, deleted, renamed and written.
	/// </summary>
	public abstract class ReadWriteFileSystemProvider : FileSystemProvider
	{
		protected ReadWriteFileSystemProvider()
		{
		}

		protected ReadWriteFileSystemProvider(FileSystemProviderSettings settings)
			: base(settings)
		{
		}

		protected abstract DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child);

		protected abstract FileNode CreateFile(DirectoryNode parent, FileNode child);

		protected abstract NodeBase Delete(NodeBase node);

		protected abstract NodeBase Rename(NodeBase node, string newName);

		protected abstract NodeBase SaveContent(NodeBase node, NodeContent content);

		protected abstract NodeBase SetAttributes(NodeBase node, NodeAttributes attributes);

		protected abstract NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo);

		internal override NodeBase InvokeCreate(DirectoryNode parent, NodeBase child)
		{
			ThrowIfDisposed();
			if (child.IsFile)
				return CreateFile(parent, (FileNode)child);
			return CreateDirectory(parent, (DirectoryNode)child);
		}

		internal override NodeBase InvokeDelete(NodeBase node)
		{
			ThrowIfDisposed();
			return Delete(node);
		}

		internal override NodeBase InvokeRename(NodeBase node, string newName)
		{
			ThrowIfDisposed();
			return Rename(node, newName);
		}

		internal override NodeBase InvokeSaveContent(NodeBase node, NodeContent content)
		{
			ThrowIfDisposed();
			return SaveContent(node, content);
		}

		internal override NodeBase InvokeSetAttributes(NodeBase node, NodeAttributes attributes)
		{
			ThrowIfDisposed();
			return SetAttributes(node, attributes);
		}

		internal override NodeBase InvokeSetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			ThrowIfDisposed();
			return SetTimeInfo(node, newTimeInfo);
		}
	}
}
