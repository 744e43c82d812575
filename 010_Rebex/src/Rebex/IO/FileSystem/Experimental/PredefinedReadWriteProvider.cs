/*
 * Adds write hooks to the predefined read-only provider and exposes them through a private adapter
 * derived from ReadWriteFileSystemProvider. The constructor builds the adapter with the same
 * settings, and AS() returns the adapter's AS() result, so the file system seen by callers is the
 * adapter. Each adapter override forwards to this outer provider: reads go to the inherited
 * read-only dispatchers, and writes go to virtual dispatchers here that check IsFile and call the
 * directory or file hook. A subclass therefore implements only per-kind operations and may
 * override a dispatcher to take over a whole operation.
 */
namespace Rebex.IO.FileSystem.Experimental
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	internal abstract class PredefinedReadWriteProvider : PredefinedReadOnlyProvider
	{
		/// <summary>
		/// Created once in the constructor and holding a reference back to this provider; every
		/// call through AS() goes through this single instance.
		/// </summary>
		private readonly PredefinedReadWriteProvider.ReadWriteAdapter adapter;

		#region Abstract operations (Write methods)

		protected abstract DirectoryNode CreateDirectoryNode(DirectoryNode parent, DirectoryNode child);

		protected abstract FileNode CreateFileNode(DirectoryNode parent, FileNode child);

		protected abstract DirectoryNode DeleteDirectoryNode(DirectoryNode directory);

		protected abstract FileNode DeleteFileNode(FileNode file);

		protected abstract DirectoryNode RenameDirectoryNode(DirectoryNode directory, string newName);

		protected abstract FileNode RenameFileNode(FileNode file, string newName);

		protected abstract FileNode SaveFileContent(FileNode file, NodeContent content);

		protected abstract DirectoryNode SetDirectoryAttributes(DirectoryNode directory, NodeAttributes attributes);

		protected abstract FileNode SetFileAttributes(FileNode file, NodeAttributes attributes);

		protected abstract DirectoryNode SetDirectoryTimeInfo(DirectoryNode directory, NodeTimeInfo timeInfo);

		protected abstract FileNode SetFileTimeInfo(FileNode file, NodeTimeInfo timeInfo);

		#endregion

		protected PredefinedReadWriteProvider(FileSystemProviderSettings settings) : base(settings)
			=> adapter = new PredefinedReadWriteProvider.ReadWriteAdapter(this, settings);

		/// <summary>
		/// Passes null settings to both the base provider and the adapter.
		/// </summary>
		protected PredefinedReadWriteProvider() : this(null)
		{ }

		#region Change pure Read FS to be ReadWrite by Manager FS stub methods (partial update)

		/// <summary>
		/// Each write dispatcher returns the node produced by the hook, which the adapter hands
		/// back as the result of the operation.
		/// </summary>
		protected virtual NodeBase DeleteNode(NodeBase node)
		{
			if (!node.IsFile)
				return DeleteDirectoryNode((DirectoryNode)node);

			return DeleteFileNode((FileNode)node);
		}

		protected virtual NodeBase RenameNode(NodeBase node, string newName)
		{
			if (!node.IsFile)
				return RenameDirectoryNode((DirectoryNode)node, newName);

			return RenameFileNode((FileNode)node, newName);
		}

		protected virtual NodeBase SaveNodeContent(NodeBase node, NodeContent content)
		{
			if (!node.IsFile)
				return SaveDirectoryContent((DirectoryNode)node, content);

			return SaveFileContent((FileNode)node, content);
		}

		/// <summary>
		/// Directories have no content to save, so the default ignores the content and returns the
		/// directory unchanged.
		/// </summary>
		protected virtual NodeBase SaveDirectoryContent(DirectoryNode directory, NodeContent content)
			=> directory;

		protected virtual NodeBase SetNodeAttributes(NodeBase node, NodeAttributes attributes)
		{
			if (!node.IsFile)
				return SetDirectoryAttributes((DirectoryNode)node, attributes);

			return SetFileAttributes((FileNode)node, attributes);
		}

		protected virtual NodeBase SetNodeTimeInfo(NodeBase node, NodeTimeInfo timeInfo)
		{
			if (!node.IsFile)
				return SetDirectoryTimeInfo((DirectoryNode)node, timeInfo);

			return SetFileTimeInfo((FileNode)node, timeInfo);
		}

		#endregion

		/// <summary>
		/// Returns the adapter's provider rather than this one, so writes reach this class only
		/// through the adapter.
		/// </summary>
		internal override FileSystemProvider AS()
			=> adapter.AS();

		/// <summary>
		/// Being nested, the adapter may call the outer provider's protected members through the
		/// provider field.
		/// </summary>
		private class ReadWriteAdapter : ReadWriteFileSystemProvider
		{
			private readonly PredefinedReadWriteProvider provider;

			public ReadWriteAdapter(PredefinedReadWriteProvider altProvider, FileSystemProviderSettings settings) : base(settings)
			{
				// The field is assigned before the null check; a null provider still throws
				// ArgumentNullException naming altProvider.
				provider = altProvider;
				if (altProvider == null)
					throw new ArgumentNullException("altProvider");
			}

			/// <summary>
			/// Read operations forward to the dispatchers inherited from the read-only base.
			/// </summary>
			protected override NodeAttributes GetAttributes(NodeBase node)
				=> provider.GetAttributes(node);

			protected override NodeTimeInfo GetTimeInfo(NodeBase node)
				=> provider.GetTimeInfo(node);

			protected override NodeBase GetChild(string name, DirectoryNode parent)
				=> provider.GetChild(name, parent);

			protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
				=> provider.GetChildren(parent, nodeType);

			protected override bool Exists(NodePath path, NodeType nodeType)
				=> provider.Exists(path, nodeType);

			protected override long GetLength(NodeBase node)
				=> provider.GetLength(node);

			protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
				=> provider.GetContent(node, contentParameters);

			/// <summary>
			/// Create calls map directly to the abstract hooks because the node type is already
			/// known from the signature.
			/// </summary>
			protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
				=> provider.CreateDirectoryNode(parent, child);

			protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
				=> provider.CreateFileNode(parent, child);

			/// <summary>
			/// Delete, rename, save and set calls go through the virtual dispatchers, which choose
			/// the file or directory hook.
			/// </summary>
			protected override NodeBase Delete(NodeBase node)
				=> provider.DeleteNode(node);

			protected override NodeBase Rename(NodeBase node, string newName)
				=> provider.RenameNode(node, newName);

			protected override NodeBase SaveContent(NodeBase node, NodeContent content)
				=> provider.SaveNodeContent(node, content);

			protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
				=> provider.SetNodeAttributes(node, attributes);

			protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
				=> provider.SetNodeTimeInfo(node, newTimeInfo);
		}
	}
}
