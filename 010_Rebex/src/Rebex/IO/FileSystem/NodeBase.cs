using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// A file or directory of a <see cref="FileSystemProvider"/>. A node holds the attributes and
	/// times it was made with; every change goes through its provider and returns the node that the
	/// provider hands back. Written from its callers (the providers in Experimental, FspProviderDecorator).
	/// </summary>
	public abstract class NodeBase
	{
		private readonly string name;
		private readonly NodeType nodeType;
		private readonly DirectoryNode parent;
		private readonly FileSystemProvider provider;
		private readonly NodeAttributes attributes;
		private readonly NodeTimeInfo timeInfo;
		private NodePath path;

		/// <summary>
		/// A node below a parent belongs to the parent's provider.
		/// </summary>
		protected NodeBase(string name, NodeType nodeType, DirectoryNode parent, NodeTimeInfo timeInfo, NodeAttributes attributes)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			if (parent == null)
				throw new ArgumentNullException("parent");
			this.name = name;
			this.nodeType = nodeType;
			this.parent = parent;
			this.provider = parent.FileSystemProvider;
			this.timeInfo = timeInfo;
			this.attributes = attributes;
		}

		/// <summary>
		/// The root directory of a provider: no name and no parent.
		/// </summary>
		internal NodeBase(FileSystemProvider provider)
		{
			if (provider == null)
				throw new ArgumentNullException("provider");
			this.name = string.Empty;
			this.nodeType = NodeType.Directory;
			this.provider = provider;
			this.attributes = new NodeAttributes(FileAttributes.Directory);
		}

		public string Name
		{
			get { return name; }
		}

		public NodeType NodeType
		{
			get { return nodeType; }
		}

		public bool IsFile
		{
			get { return nodeType == NodeType.File; }
		}

		public bool IsDirectory
		{
			get { return nodeType == NodeType.Directory; }
		}

		public bool IsRoot
		{
			get { return parent == null; }
		}

		public DirectoryNode Parent
		{
			get { return parent; }
		}

		public FileSystemProvider FileSystemProvider
		{
			get { return provider; }
		}

		/// <summary>
		/// The root's path is "/"; a child's path is its parent's path with its name added.
		/// </summary>
		public NodePath Path
		{
			get
			{
				if (path == null)
					path = parent == null ? new NodePath(NodePath.DirectorySeparator) : parent.Path.Combine(name);
				return path;
			}
		}

		/// <summary>
		/// Where the node's operations go: the provider's <see cref="FileSystemProvider.AS"/>.
		/// </summary>
		private FileSystemProvider Operations
		{
			get { return provider.AS(); }
		}

		/// <summary>
		/// The node's absolute path in the form the virtual file system's providers key nodes by.
		/// </summary>
		internal VfsPath Location
		{
			get { return Path.GetAbsolutePath(); }
		}

		public NodeAttributes Attributes
		{
			get { return attributes; }
		}

		public NodeTimeInfo TimeInfo
		{
			get { return timeInfo; }
		}

		/// <summary>
		/// The length is asked of the provider each time, as the content may have changed since the
		/// node was made.
		/// </summary>
		public long Length
		{
			get { return Operations.InvokeGetLength(this); }
		}

		public bool Exists()
		{
			return Operations.InvokeExists(Path, nodeType);
		}

		public NodeContent GetContent(NodeContentParameters contentParameters)
		{
			return Operations.InvokeGetContent(this, contentParameters);
		}

		/// <summary>
		/// Creates this new node in its parent directory.
		/// </summary>
		public NodeBase Create()
		{
			return Operations.InvokeCreate(parent, this);
		}

		public NodeBase Delete()
		{
			return Operations.InvokeDelete(this);
		}

		public NodeBase Rename(string newName)
		{
			return Operations.InvokeRename(this, newName);
		}

		public NodeBase SetContent(NodeContent content)
		{
			return Operations.InvokeSaveContent(this, content);
		}

		public NodeBase SetAttributes(NodeAttributes attributes)
		{
			return Operations.InvokeSetAttributes(this, attributes);
		}

		public NodeBase SetTimeInfo(NodeTimeInfo newTimeInfo)
		{
			return Operations.InvokeSetTimeInfo(this, newTimeInfo);
		}

		/// <summary>
		/// A node of the same type, name, times and attributes below another parent.
		/// </summary>
		internal NodeBase CloneWith(DirectoryNode newParent)
		{
			if (IsDirectory)
				return new DirectoryNode(name, newParent, timeInfo, attributes);
			return new FileNode(name, newParent, timeInfo, attributes);
		}

		/// <summary>
		/// Two nodes are equal when they stand at the same path of the same provider.
		/// </summary>
		public override bool Equals(object obj)
		{
			NodeBase other = obj as NodeBase;
			return other != null && ReferenceEquals(provider, other.provider) && Path.Equals(other.Path);
		}

		public override int GetHashCode()
		{
			return Path.GetHashCode();
		}

		public override string ToString()
		{
			return Path.ToString();
		}
	}

	/// <summary>
	/// A directory node; a new one gets the Directory attribute unless other attributes are given.
	/// </summary>
	public class DirectoryNode : NodeBase
	{
		public DirectoryNode(string name, DirectoryNode parent, NodeTimeInfo timeInfo = null, NodeAttributes attributes = null)
			: base(name, NodeType.Directory, parent, timeInfo, attributes ?? new NodeAttributes(FileAttributes.Directory))
		{
		}

		internal DirectoryNode(FileSystemProvider provider)
			: base(provider)
		{
		}

		public IEnumerable<NodeBase> GetChildren()
		{
			return GetChildren(NodeType.All);
		}

		public IEnumerable<NodeBase> GetChildren(NodeType nodeType)
		{
			return FileSystemProvider.AS().InvokeGetChildren(this, nodeType);
		}

		/// <summary>
		/// Null when no child of that name exists.
		/// </summary>
		public NodeBase GetChild(string name)
		{
			return FileSystemProvider.AS().InvokeGetChild(name, this);
		}
	}

	/// <summary>
	/// A file node; a new one gets FileAttributes.Normal unless other attributes are given.
	/// </summary>
	public class FileNode : NodeBase
	{
		public FileNode(string name, DirectoryNode parent, NodeTimeInfo timeInfo = null, NodeAttributes attributes = null)
			: base(name, NodeType.File, parent, timeInfo, attributes ?? new NodeAttributes(FileAttributes.Normal))
		{
		}
	}
}
