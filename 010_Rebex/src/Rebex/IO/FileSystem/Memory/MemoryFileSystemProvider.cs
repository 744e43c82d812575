/*
 * Keeps a whole virtual file system in memory using two maps. _mapping is keyed by the uniformed
 * absolute path and pairs each node with its MemoryNodeData, which holds the content stream,
 * attributes and time info. _children is keyed by the raw absolute path and lists each directory's
 * direct children. Creating a node adds entries to both maps. Deleting recurses into children
 * first. Renaming and linking clone the node, re-key its whole subtree and carry the old data over
 * to the new keys. Reading and writing content always copies streams, so callers never hold the
 * stored stream.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Memory
{
	using INode = Rebex.IO.FileSystem.NodeBase;

	#region class MemoryFileSystemProvider

	/// <summary>
    /// Represents a virtual file system provider which stores files and directories in a memory.
	/// </summary>
	internal class MemoryFileSystemProvider : ReadWriteVirtualFileSystemProviderBase
	{
		/// <summary>
		/// Default name of the provider.
		/// </summary>
		public const string DefaultProviderName = "RAM";
		/// <summary>
		/// Length reported for directories, for nodes with no data and for nodes whose stream is
		/// Stream.Null.
		/// </summary>
		private const long EmptyStreamLength = 0L;

		/// <summary>
		/// Invariant: every existing node, including the root, has exactly one entry here, and the
		/// key is the node's uniformed absolute path.
		/// </summary>
		private readonly Dictionary<string, Tuple<INode, MemoryNodeData>> _mapping;
		/// <summary>
		/// Only directories that have had a child added get a list here; a null lookup means "no
		/// children".
		/// </summary>
		private readonly Dictionary<string, List<INode>> _children;

		private DirectoryNode _root;

		/// <summary>
		/// Constructs new provider.
		/// </summary>
		/// <param name="name">Name of new provider.</param>
		/// <param name="files">Files to initialize with.</param>
		public MemoryFileSystemProvider(string name, params INode[] files)
			: this(name, null, files)
		{
		}

		/// <summary>
		/// Constructs new provider.
		/// </summary>
		/// <param name="files">Files to initialize with.</param>
		public MemoryFileSystemProvider(params INode[] files)
			: this(DefaultProviderName, null, files)
		{
		}

		/// <summary>
		/// Constructs new provider.
		/// </summary>
		/// <param name="name">Name of the provider.</param>
		/// <param name="vfsProvider">Id of this provider.</param>
		/// <param name="files">Files to initialize with.</param>
		public MemoryFileSystemProvider(string name, VfsProviderId vfsProvider, params INode[] files)
			: base(name, vfsProvider, files)
		{
			_mapping = new Dictionary<string, Tuple<INode, MemoryNodeData>>();
			_children = new Dictionary<string, List<INode>>();
			// Both dictionaries must exist before this call, because the root is registered in
			// _mapping.
			InitRootDirectory();
		}

		/// <summary>
		/// Constructs new provider.
		/// </summary>
		/// <param name="name">Name of the provider.</param>
		public MemoryFileSystemProvider(string name)
			: this(name, null, new INode[0])
		{
		}

		/// <summary>
		/// Constructs new provider.
		/// </summary>
		/// <param name="name">Name of the provider.</param>
		/// <param name="vfsProvider">Id of this provider.</param>
		public MemoryFileSystemProvider(string name, VfsProviderId vfsProvider)
			: this(name, vfsProvider, new INode[0])
		{
		}

		/// <inheritdoc />
		protected override NodeAttributes ReadAttributesFromModel(INode node)
		{
			var tuple = GetDictionaryData(node);
			var container = tuple?.Item2.ExtensionDataContainer;
			// Returns whatever was stored under the attributes key; it starts as node.Attributes,
			// copied in GetInitialDataForNode.
			return (NodeAttributes)container?["___Rebex.Vfs_Attributes___"];
		}

		/// <inheritdoc />
		protected override NodeTimeInfo ReadTimeInfoFromModel(INode node)
		{
			var tuple = GetDictionaryData(node);
			// The `as` cast yields null when the stored value is not a NodeTimeInfo; an unknown
			// node also yields null.
			return tuple?.Item2.ExtensionDataContainer["___Rebex.Vfs____DateTimeInfo"] as NodeTimeInfo;
		}

		/// <inheritdoc />
		protected override INode CreateDirectoryInModel(DirectoryNode parent, DirectoryNode newDirectory)
		{
			return AddNode(parent, newDirectory);
		}

		/// <inheritdoc />
		protected override INode CreateLinkInModel(INode oldLink, INode newLink)
		{
			// Links are built here only for nodes owned by this provider or by its first
			// decorator; other nodes go to the base implementation.
			bool isSupportedFs = object.ReferenceEquals(oldLink.FileSystemProvider, this) ||
								 object.ReferenceEquals(oldLink.FileSystemProvider, VfsProviderFirstDecorator);

			// Do not mix vfs provider implementations.
			if (!isSupportedFs)
				return base.CreateLinkInModel(oldLink, newLink);

			Tuple<INode, MemoryNodeData> data = GetDictionaryData(oldLink);

			if (data == null)
				throw new MissingNodeException(oldLink.Location.AbsolutePath);

			// newLink is passed as a DirectoryNode, so a non-directory newLink reaches CloneWith
			// as null.
			INode link = oldLink.CloneWith(newLink as DirectoryNode);

			// The old node's MemoryNodeData, with its stream and extension data, is moved under
			// the new node's key rather than copied.
			return UpdateModelWithNewNodeSignature(oldLink, link, data.Item2);
		}

		/// <inheritdoc />
		protected override INode CreateFileInModel(DirectoryNode parent, FileNode newFile)
		{
			return AddNode(parent, newFile);
		}

		/// <inheritdoc />
		protected override INode CreateFileInModel(DirectoryNode parent, VirtualFileNode newFile)
		{
			INode added = AddNode(parent, newFile);
			// The content is read once from SourceNode when the node is created and stored as
			// read-only content.
			SetContent(newFile, NodeContent.CreateReadOnlyContent(VfsFileSystem.ReadFile(newFile.SourceNode)));
			return added;
		}

		/// <inheritdoc />
		protected override INode FindNodeConstantTimeInModel(string name, DirectoryNode parent)
		{
			List<INode> children = FindChildrenConstantTime(parent);
			// Matches names case-insensitively and returns the first match. Returns null when the
			// parent has no child list.
			return children?.Find(n => n.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		/// <inheritdoc />
		protected override IEnumerable<INode> FindChildrenConstantTimeInModel(DirectoryNode parent, NodeType nodeType)
		{
			List<INode> children = FindChildrenConstantTime(parent);

			if (children == null)
				return new List<INode>();

			// The node type is tested as flags. For NodeType.All the stored list itself is
			// returned, so callers see later changes to it.
			return (nodeType != NodeType.All) ? children.FindAll(n => (n.NodeType & nodeType) != 0) : children;
		}

		/// <inheritdoc />
		protected override INode DeleteNodeFromModel(INode node)
		{
			var location = node.Location;

			// Taken before any removal, because DisposeExtensionData and the removal below both
			// look the node up by this key.
			string key = GetDictionaryKey(node);

			// Descendants are deleted first, so no stale entry is left at their paths.
			foreach (var child in StoreDirectChildren(node))
				DeleteNodeFromModel(child);

			// Must run before _mapping.Remove, since it finds the data by the node's key.
			DisposeExtensionData(node);
			_mapping.Remove(key);
			RemoveNodeFromParent(node);

			// Drops the node's own child list when it is a directory.
			_children.Remove(location.AbsolutePath);
			return node;
		}

		/// <inheritdoc />
		protected override bool ExistsInModel(INode node)
		{
			var key = GetDictionaryKey(node);
			return _mapping.ContainsKey(key);
		}

		/// <inheritdoc />
		protected override long GetLengthInModel(INode node)
		{
			var tuple = GetDictionaryData(node);
			var stream = tuple?.Item2.DataStream;

			// There is no data or stream is set to Stream.Null.
			if (stream == null || stream.Equals(Stream.Null))
				return EmptyStreamLength;

			return stream.Length;
		}

		/// <inheritdoc />
		protected override NodeContent GetInModel(INode node, NodeContentParameters parameters)
		{
			var tuple = GetDictionaryData(node);
			var stream = tuple?.Item2?.DataStream;

			// There is no data or stream is set to Stream.Null.
			if (stream == null || stream.Equals(Stream.Null))
				return NodeContent.CreateEmptyContent();

			// The stored stream is rewound before copying because an earlier read or write may
			// have left it at its end.
			stream.Position = 0;

			// We have to copy stream so our datasource will remain untouchable.
			var copy = new MemoryStream();
			stream.CopyTo(copy);
			copy.Position = 0;

			// The caller gets a fresh MemoryStream positioned at 0; writes to it never reach the
			// stored stream.
			return NodeContent.CreateDelayedWriteContent(copy);
		}

		/// <inheritdoc />
		protected override DirectoryNode GetRootNode()
		{
			return _root;
		}

		/// <inheritdoc />
		protected override INode RenameNodeInModel(INode node, string newName)
		{
			var data = GetDictionaryData(node);

			if (data == null)
				throw new MissingNodeException(node.Location.AbsolutePath);

			// The clone gets the same type and parent but an empty extension container; the
			// existing MemoryNodeData is carried over by the next call.
			var newNode = CloneNodeWithNewName(node, newName);
			return UpdateModelWithNewNodeSignature(node, newNode, data.Item2);
		}

		/// <inheritdoc />
		protected override INode SetAttributesInModel(INode node, NodeAttributes attributes)
		{
			var nodeData = GetDictionaryData(node);

			// Precondition: the node is already present in _mapping.
			Contract.Assert(nodeData != null);

			nodeData.Item2.ExtensionDataContainer["___Rebex.Vfs_Attributes___"] = attributes;

			return nodeData.Item1;
		}

		/// <inheritdoc />
		protected override INode SetTimeInfoInModel(INode node, NodeTimeInfo nodeTimeInfo)
		{
			var nodeData = GetDictionaryData(node);
			Contract.Assert(nodeData != null);
			nodeData.Item2.ExtensionDataContainer["___Rebex.Vfs____DateTimeInfo"] = nodeTimeInfo;

			return nodeData.Item1;
		}

		/// <inheritdoc />
		protected override INode SetContentInModel(INode node, NodeContent content)
		{
			// Content.Stream must be seekable.
			content.GetStream().Position = 0;

			// The node must already exist in _mapping; the lookup result is used without a null
			// check.
			var nodeData = GetDictionaryData(node);

			// We have to copy stream so our datasource will remain untouchable.
			var source = new MemoryStream();
			content.GetStream().CopyTo(source);
			source.Position = 0;

			var previousStream = nodeData.Item2.DataStream;
			// The old stream is disposed before the new copy replaces it; the new copy is
			// positioned at 0.
			previousStream.Dispose();
			nodeData.Item2.DataStream = source;
			return nodeData.Item1;
		}

		/// <inheritdoc />
		protected override object GetExtensionPropertyFromModel(INode node, string key)
		{
			var nodeData = GetDictionaryData(node);
			var nodeDataContainer = nodeData?.Item2?.ExtensionDataContainer;
			// GetProperty returns a pair, and Item2 is the stored value.
			return nodeDataContainer == null ? null : nodeDataContainer.GetProperty(key).Item2;
		}

		/// <inheritdoc />
		protected override void DisposeInModel(bool disposing)
		{
			if (disposing)
			{
				// Each node's data, and with it its stream, is disposed before both maps are
				// cleared. This runs only when disposing is true.
				foreach (var entry in _mapping.Values)
				{
					entry.Item2.Dispose();
				}
				_mapping.Clear();
				_children.Clear();
			}

			base.DisposeInModel(disposing);
		}

		/// <inheritdoc />
		protected override object AddExtensionPropertyToModel(INode node, string key, object value)
		{
			var nodeData = GetDictionaryData(node);
			var nodeDataContainer = nodeData?.Item2.ExtensionDataContainer ?? new ExtensionDataContainer();

			// Adds the key or overwrites an existing value for it.
			nodeDataContainer.AddOrReplace(key, value);

			return value;
		}

		/// <summary>
		/// Moves a node, and with it its subtree, to a new path. The old children are snapshotted
		/// first. The new node is then added to its parent's list. UpdateNewChildren re-keys the
		/// descendants and removes the old node from its parent. Finally the node's own _mapping
		/// entry is swapped, keeping the same data.
		/// </summary>
		private INode UpdateModelWithNewNodeSignature(INode oldNode, INode newNode, MemoryNodeData data)
		{
			var directChildren = StoreDirectChildren(oldNode);

			// Update new parent.
			AddChildNode(newNode.Parent, newNode);

			// Update new children.
			UpdateNewChildren(oldNode, newNode, directChildren);

			// Update model maps.
			bool removed = _mapping.Remove(GetDictionaryKey(oldNode));
			Debug.Assert(removed);
			_mapping.Add(GetDictionaryKey(newNode), Tuple.Create(newNode, data));

			OnNodesChanged(new[] { newNode });

			return newNode;
		}

		private List<INode> StoreDirectChildren(INode oldNode)
		{
			IEnumerable<INode> children = FindChildrenConstantTime(oldNode);

			if (children == null)
			{
				children = Enumerable.Empty<INode>();
			}

			return new List<INode>(children);
		}

		/// <summary>
		/// Example: renaming /a to /b, where /a contains x. x is cloned as /b/x and _children["/b"]
		/// becomes [x']. _mapping "/a/x" moves to "/b/x", and _children["/a"] is removed. A
		/// non-directory, or a directory with no children, only leaves the old node's parent list.
		/// </summary>
		private void UpdateNewChildren(INode oldNode, INode newNode, List<INode> children)
		{
			if (!IsSuitable(newNode, children))
			{
				RemoveNodeFromParent(oldNode);
				return;
			}

			var newDir = newNode as DirectoryNode;

			var cloned = new List<Tuple<INode /* old child */, INode /* cloned child */>>();

			foreach (var child in children)
			{
				var newChild = child.CloneWith(newDir);
				cloned.Add(Tuple.Create(child, newChild));
			}

			// `children` is the copy from StoreDirectChildren, so reusing it for the cloned
			// children does not touch the old path's list.
			children.Clear();

			children.AddRange(cloned.Select(n => n.Item2));

			// Dictionary.Add throws if the new path already has a child list.
			_children.Add(newNode.Location.AbsolutePath, children);

			foreach (var oldNewChild in cloned)
			{
				var oldChild = oldNewChild.Item1;
				var newChild = oldNewChild.Item2;

				var grandChildren = StoreDirectChildren(oldChild);
				// Recursion handles grandchildren before this child's mapping entry is moved.
				UpdateNewChildren(oldChild, newChild, grandChildren);

				ReplaceNewParent(oldChild, newChild);
			}
			RemoveNodeFromParent(oldNode);
			bool removed = _children.Remove(oldNode.Location.AbsolutePath);
			OnNodesChanged(children);
		}

		private void ReplaceNewParent(INode oldNode, INode newNode)
		{
			// Moves the entry from the old node's key to the new node's key with the same data.
			// Throws KeyNotFoundException when the old key is absent.
			var newParentKey = GetDictionaryKey(oldNode);
			var nodeData = _mapping[newParentKey];

			bool removed = _mapping.Remove(newParentKey);
			Debug.Assert(removed);
			ReplaceNewParent(newNode, nodeData.Item2);
		}

		private void ReplaceNewParent(INode node)
		{
			// Registers the node with fresh data built from its own attributes and time info.
			ReplaceNewParent(node, GetInitialDataForNode(node));
		}

		private void ReplaceNewParent(INode node, MemoryNodeData data)
		{
			var newParentKey = GetDictionaryKey(node);
			_mapping.Add(newParentKey, Tuple.Create(node, data));
		}

		private static string GetDictionaryKey(INode node)
		{
			// Uniforming the path makes paths that differ only in spelling resolve to one _mapping
			// key.
			return VfsFileSystem.GetUniformedPath(node.Location.AbsolutePath);
		}

		private static bool IsSuitable(INode node, List<INode> children)
		{
			// True only for a directory with at least one child.
			return node.IsDirectory && children != null && children.Count > 0;
		}

		private void InitRootDirectory()
		{
			// The root is registered in _mapping only. It gets a _children list when its first
			// child is added.
			var root = new DirectoryNode(this);

			// We have to use this to store timestamp and attributes.
			ReplaceNewParent(root);

			_root = root;
		}

		private static MemoryNodeData GetInitialDataForNode(INode node)
		{
			var container = new ExtensionDataContainer();
			container.AddOrReplace("___Rebex.Vfs_Attributes___", node.Attributes);
			container.AddOrReplace("___Rebex.Vfs____DateTimeInfo", node.TimeInfo);

			return new MemoryNodeData
			{
				DataStream = node.IsFile ? new MemoryStream() : Stream.Null,
				ExtensionDataContainer = container
			};
		}

		private INode AddNode(INode parent, INode node)
		{
			// Dictionary.Add throws when a node with the same uniformed path already exists.
			_mapping.Add(GetDictionaryKey(node), Tuple.Create(node, GetInitialDataForNode(node)));
			AddChildNode(parent, node);

			return node;
		}

		private void AddChildNode(INode parent, INode child)
		{
			// The parent's child list is created on first use.
			var list = FindChildrenConstantTime(parent);
			if (list == null)
			{
				list = new List<INode>();
				_children.Add(parent.Location.AbsolutePath, list);
			}
			list.Add(child);
		}

		private List<INode> FindChildrenConstantTime(INode node)
		{
			// uids stays null when the path has no child list.
			bool any = _children.TryGetValue(node.Location.AbsolutePath, out List<INode> uids);
			return uids;
		}

		private void RemoveNodeFromParent(INode node)
		{
			var parentChildren = FindChildrenConstantTime(node.Parent);
			if (parentChildren == null)
				return;

			var n = CreateNewSignature(node.Name, node.Parent);
			// List.Remove uses Equals, so this depends on the new signature comparing equal to the
			// stored child node.
			parentChildren.Remove(n);
		}

		#region Helpers

		private Tuple<INode, MemoryNodeData> GetDictionaryData(INode node)
		{
			bool any = _mapping.TryGetValue(GetDictionaryKey(node), out Tuple<INode, MemoryNodeData> tuple);
			return tuple;
		}

		private INode CloneNodeWithNewName(INode node, string newName)
		{
			// Creates a new node of the same type under the same parent with an empty extension
			// container.
			return CreateNode(node.NodeType, newName, node.Parent, new ExtensionDataContainer());
		}

		private void DisposeExtensionData(INode node)
		{
			var data = GetDictionaryData(node);
			if (data != null && data.Item2 != null)
			{
				// Disposes the node's data stream; the entry itself is removed from _mapping by
				// the caller.
				data.Item2.Dispose();
			}
		}

		#endregion
	}
	#endregion
}
