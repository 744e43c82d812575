using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Base of a read-write provider that keeps its own model of the nodes: each operation of the
	/// provider is handed to the matching "...InModel" member. Written from its caller
	/// (MemoryFileSystemProvider).
	/// </summary>
	internal abstract class ReadWriteVirtualFileSystemProviderBase : ReadWriteFileSystemProvider
	{
		private readonly string protocol;
		private readonly NodeBase[] files;

		/// <summary>
		/// The files given are copied into the root directory when the root is first asked for.
		/// </summary>
		protected ReadWriteVirtualFileSystemProviderBase(string name, VfsProviderId providerId, NodeBase[] files)
		{
			this.protocol = name;
			this.files = files ?? new NodeBase[0];
		}

		/// <summary>
		/// Name of the provider.
		/// </summary>
		public string Protocol
		{
			get { return protocol; }
		}

		/// <summary>
		/// The decorator through which this provider is shown, if any; none in this build, so null.
		/// </summary>
		protected FileSystemProvider VfsProviderFirstDecorator
		{
			get { return null; }
		}

		protected abstract NodeAttributes ReadAttributesFromModel(NodeBase node);

		protected abstract NodeTimeInfo ReadTimeInfoFromModel(NodeBase node);

		protected abstract NodeBase CreateDirectoryInModel(DirectoryNode parent, DirectoryNode newDirectory);

		protected abstract NodeBase CreateFileInModel(DirectoryNode parent, FileNode newFile);

		/// <summary>
		/// A file copied from another node: created empty, then given that node's content.
		/// </summary>
		protected virtual NodeBase CreateFileInModel(DirectoryNode parent, VirtualFileNode newFile)
		{
			NodeBase added = CreateFileInModel(parent, (FileNode)newFile);
			SetContent(newFile, NodeContent.CreateReadOnlyContent(VfsFileSystem.ReadFile(newFile.SourceNode)));
			return added;
		}

		/// <summary>
		/// A link to a node of another provider; providers of this build keep no links.
		/// </summary>
		protected virtual NodeBase CreateLinkInModel(NodeBase oldLink, NodeBase newLink)
		{
			throw new NotSupportedException();
		}

		protected abstract NodeBase FindNodeConstantTimeInModel(string name, DirectoryNode parent);

		protected abstract IEnumerable<NodeBase> FindChildrenConstantTimeInModel(DirectoryNode parent, NodeType nodeType);

		protected abstract NodeBase DeleteNodeFromModel(NodeBase node);

		protected abstract bool ExistsInModel(NodeBase node);

		protected abstract long GetLengthInModel(NodeBase node);

		protected abstract NodeContent GetInModel(NodeBase node, NodeContentParameters parameters);

		protected abstract DirectoryNode GetRootNode();

		protected abstract NodeBase RenameNodeInModel(NodeBase node, string newName);

		protected abstract NodeBase SetAttributesInModel(NodeBase node, NodeAttributes attributes);

		protected abstract NodeBase SetTimeInfoInModel(NodeBase node, NodeTimeInfo nodeTimeInfo);

		protected abstract NodeBase SetContentInModel(NodeBase node, NodeContent content);

		protected abstract object GetExtensionPropertyFromModel(NodeBase node, string key);

		protected abstract object AddExtensionPropertyToModel(NodeBase node, string key, object value);

		protected virtual void DisposeInModel(bool disposing)
		{
		}

		/// <summary>
		/// Called with the nodes that a rename or move gave new paths.
		/// </summary>
		protected virtual void OnNodesChanged(IEnumerable<NodeBase> nodes)
		{
		}

		/// <summary>
		/// A new node of the given type; the extension data stays with the provider's model.
		/// </summary>
		protected NodeBase CreateNode(NodeType nodeType, string name, DirectoryNode parent, ExtensionDataContainer container)
		{
			if (nodeType == NodeType.Directory)
				return new DirectoryNode(name, parent);
			return new FileNode(name, parent);
		}

		/// <summary>
		/// A node that equals every node of that name in that parent (nodes compare by provider and path).
		/// </summary>
		protected NodeBase CreateNewSignature(string name, DirectoryNode parent)
		{
			return new FileNode(name, parent);
		}

		protected NodeBase SetContent(NodeBase node, NodeContent content)
		{
			return SetContentInModel(node, content);
		}

		internal override DirectoryNode GetRootDirectory()
		{
			DirectoryNode root = GetRootNode();
			foreach (NodeBase file in files)
				CreateFileInModel(root, new VirtualFileNode(file.Name, root, file));
			return root;
		}

		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			return ReadAttributesFromModel(node);
		}

		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			return ReadTimeInfoFromModel(node);
		}

		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			return FindNodeConstantTimeInModel(name, parent);
		}

		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			return FindChildrenConstantTimeInModel(parent, nodeType);
		}

		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			NodeBase node = GetNode(path);
			return node != null && (node.NodeType & nodeType) != 0 && ExistsInModel(node);
		}

		protected override long GetLength(NodeBase node)
		{
			return GetLengthInModel(node);
		}

		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			return GetInModel(node, contentParameters);
		}

		protected override DirectoryNode CreateDirectory(DirectoryNode parent, DirectoryNode child)
		{
			return (DirectoryNode)CreateDirectoryInModel(parent, child);
		}

		protected override FileNode CreateFile(DirectoryNode parent, FileNode child)
		{
			VirtualFileNode copy = child as VirtualFileNode;
			return (FileNode)(copy != null ? CreateFileInModel(parent, copy) : CreateFileInModel(parent, child));
		}

		protected override NodeBase Delete(NodeBase node)
		{
			return DeleteNodeFromModel(node);
		}

		protected override NodeBase Rename(NodeBase node, string newName)
		{
			return RenameNodeInModel(node, newName);
		}

		protected override NodeBase SaveContent(NodeBase node, NodeContent content)
		{
			return SetContentInModel(node, content);
		}

		protected override NodeBase SetAttributes(NodeBase node, NodeAttributes attributes)
		{
			return SetAttributesInModel(node, attributes);
		}

		protected override NodeBase SetTimeInfo(NodeBase node, NodeTimeInfo newTimeInfo)
		{
			return SetTimeInfoInModel(node, newTimeInfo);
		}

		protected override void Dispose(bool disposing)
		{
			DisposeInModel(disposing);
		}
	}
}
