using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem
{
    /// <summary>
    /// Represents optional base node for other Nodes.
    /// It serves as decorator for other types of Nodes.
    /// </summary>
    internal abstract class FileSystemNodeBase : IFileSystemNode, IEnumerable<IFileSystemNode>, INodeNotifications
        , IExtendedFileSystemNode, IEquatable<FileSystemNodeBase>
    {
        /// <summary>
        /// Maps each node type to its decorator; Create throws for a type that is missing from this
        /// map.
        /// </summary>
        private static readonly Dictionary<NodeType, Func<IFileSystemNode, FileSystemPath, IFileSystemNode, FileSystem, IFileSystemNode>> DecoratorConstructorDelegates =
            new Dictionary<NodeType, Func<IFileSystemNode, FileSystemPath, IFileSystemNode, FileSystem, IFileSystemNode>>
            {
                { NodeType.Directory, (node, aliasPath, childNode, fileSystem) => new DecoratedDirectoryNode(node as IDirectoryNode, aliasPath, childNode, fileSystem) },
                { NodeType.File, (node, aliasPath, childNode, fileSystem) => new DecoratedFileNode(node as IFileNode, aliasPath, childNode, fileSystem) },
                { NodeType.Link, (node, aliasPath, childNode, fileSystem) => new DecoratedLinkNode(node as ILink, aliasPath, childNode, fileSystem) }
            };

        /// <summary>
        /// Set by OnPathChanged so that the next read of Path recomputes it from the file system.
        /// </summary>
        private bool _isNodeFull;
        private FileSystemPath _path;
        private object _userData;

        private readonly IFileSystemNode _wrappedNode;
        private readonly INodeNotifications _notifications;
        private readonly IExtendedFileSystemNode _extendedWrappedNode;

        private readonly FileSystem _fileSystem;

        protected FileSystemNodeBase(IFileSystemNode vfsNode, FileSystemPath aliasPath, IFileSystemNode childNode, FileSystem fileSystem)
        {
            if (vfsNode == null) throw new ArgumentNullException("vfsNode");
            if (aliasPath == null) throw new ArgumentNullException("aliasPath");

            _wrappedNode = vfsNode;
            AliasPath = aliasPath;
            ChildNode = childNode;
            // When fileSystem is null, childNode must be non-null, or this line throws.
            _fileSystem = fileSystem ?? childNode.FileSystem;

            // A wrapped node without notifications gets a shared object that ignores them, so the
            // notification methods never need a null check.
            _notifications = vfsNode as INodeNotifications ?? NullNodeNotifications.Instance;
            _extendedWrappedNode = vfsNode as IExtendedFileSystemNode;

            _isNodeFull = false;
        }

        /// <summary>
        /// Gets the path under which the wrapped node is exposed.
        /// </summary>
        public FileSystemPath AliasPath
        {
            get { return _path; }
            private set { _path = value; }
        }

        /// <summary>
        /// Gets parent reference relevant to this node, so that node chain is established.
        /// </summary>
        public IFileSystemNode ChildNode { get; private set; }

        /// <summary>
        /// Two decorators are equal when their alias paths are equal, whatever nodes they wrap.
        /// </summary>
        public bool Equals(FileSystemNodeBase other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Equals(AliasPath, other.AliasPath);
        }

        public void OnOpened()
        {
            _notifications.OnOpened();
        }

        public void OnClosed()
        {
            _notifications.OnClosed();
        }

        public void OnFileSystemChanged(FileSystem fileSystem)
        {
            _notifications.OnFileSystemChanged(fileSystem);
        }

        public void OnPathChanged()
        {
            // The flag is set before the wrapped node is notified, so Path is already marked stale
            // when that notification runs.
            _isNodeFull = true;
            _notifications.OnPathChanged();
        }

        public IEnumerator<IFileSystemNode> GetEnumerator()
        {
            return ((IEnumerable<IFileSystemNode>)_wrappedNode).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_wrappedNode).GetEnumerator();
        }

        /// <summary>
        /// Gets current file system.
        /// </summary>
        public FileSystem FileSystem
        {
            get { return _fileSystem; }
        }

        /// <summary>
        /// Gets this node's <see cref="FileSystem"/> Name.
        /// </summary>
        public string FileSystemName
        {
            get { return _fileSystem.Name; }
        }

        /// <summary>
        /// Gets this node's name.
        /// </summary>
        public string Name
        {
            get { return AliasPath.Name; }
        }

        /// <summary>
        /// Gets the name of this node's parent path.
        /// </summary>
        public string ParentName
        {
            get { return AliasPath.ParentName; }
        }

        /// <summary>
        /// Gets the path of this node, recomputed after the path has changed.
        /// </summary>
        public FileSystemPath Path
        {
            get
            {
                // The flag is cleared before the path is recomputed, so only one recompute happens
                // for each change.
                if (_isNodeFull)
                {
                    _isNodeFull = false;
                    AliasPath = FileSystem.GetNodePath(this);
                }
                return AliasPath;
            }
        }

		/// <summary>
		/// Gets the <see cref="NodeType"/> of the instance.
		/// </summary>
		public NodeType Type
        {
            get { return _wrappedNode.Type; }
        }

        /// <summary>
        /// Gets the FileSystemNodeBase's parent.
        /// </summary>
        public IFileSystemNode ParentNode
        {
            // ParentNode returns the node given as childNode at construction.
            get { return ChildNode; }
        }

        public bool IsWriteable
        {
            get { return _wrappedNode.IsWriteable; }
        }

        /// <summary>
        /// Gets a value indicating whether the alias path is the root path.
        /// </summary>
        public bool IsRoot
        {
            get { return AliasPath.IsRoot; }
        }

        /// <summary>
        /// Gets a value indicating whether the file size includes all folder's descendants
        /// </summary>
        public bool IsFileSizeComputed
        {
            get { return _wrappedNode.IsFileSizeComputed; }
        }

        /// <summary>
        /// Returns true if the wrapped node is a link.
        /// </summary>
        public bool IsLink
        {
            get { return _wrappedNode.IsLink; }
        }

        /// <summary>
        /// Gets the length of file in bytes.
        /// </summary>
        public long FileSize
        {
            // Size, attributes and times are read from the file system under this decorator, not
            // from the wrapped node.
            get { return FileSystem.GetFileSize(this); }
        }

        /// <summary>
        /// Gets the attributes of the node.
        /// </summary>
        public NodeAttributes Attributes
        {
            get { return FileSystem.GetAttributes(this); }
        }

        /// <summary>
        /// Gets all timestamps of the node.
        /// </summary>
        public NodeTimeInfo TimeInfo
        {
            get { return FileSystem.GetTimeInfo(this); }
        }

        /// <summary>
        /// Returns true if the node does not exist.
        /// </summary>
        public bool NotExists
        {
            get { return !Exists(); }
        }

        /// <summary>
        /// Gets or sets application specific data assigned to this node.
        /// </summary>
        public object UserData
        {
            get { return _userData; }
            set { _userData = value; }
        }

        /// <summary>
        /// Standard enumeration over this instance's children.
        /// </summary>
        /// <returns>An available child or no child if none are available.</returns>
        public IEnumerable<IFileSystemNode> GetChildren()
        {
            return FileSystem.GetChildren<IFileSystemNode>(this, NodeType.All);
        }

        /// <summary>
        /// Standard enumeration over this instance's children with filter by <see cref="NodeType" />.
        /// </summary>
        /// <param name="type">Type of available children.</param>
        /// <returns>Returns matching children.</returns>
        public IEnumerable<IFileSystemNode> GetChildren(NodeType type)
        {
            return FileSystem.GetChildren<IFileSystemNode>(this, type);
        }

        /// <summary>
        /// Opens content of this node.
        /// </summary>
        public NodeContent OpenContent(NodeContentParameters parameters)
        {
            return FileSystem.OpenContent(this, parameters);
        }

        /// <summary>
        /// Gets parent or self relevant to childNode.
        /// </summary>
        public IFileSystemNode GetPreviousNode()
        {
            return FileSystem.GetPreviousNode(ChildNode, this);
        }

        /// <summary>
        /// Gets the parent node of the current node.
        /// </summary>
        /// <returns>Parent node.</returns>
        public IFileSystemNode GetParentNode()
        {
            return FileSystem.GetParentNode(this);
        }

        /// <summary>
        /// Gets a node by name relevant to this node
        /// </summary>
        /// <param name="name">Any node's name suffices.</param>
        /// <returns>Node matching its name.</returns>
        public IFileSystemNode GetNode(string name)
        {
            return FileSystem.GetNode(this, name);
        }

        /// <summary>
        /// Moves this node to destination.
        /// </summary>
        public IFileSystemNode MoveNode(IFileSystemNode destinationNode)
		{
			return FileSystem.MoveNode(this, destinationNode);
		}

        /// <summary>
        /// Copies contents of this Node to destination.
        /// </summary>
        /// <param name="destinationNode">Destination Node to copy this Node to.</param>
        public IFileSystemNode CopyNode(IFileSystemNode destinationNode)
        {
			return FileSystem.CopyNode(this, destinationNode);
        }

        /// <summary>
        /// Stores content to this node.
        /// </summary>
        /// <param name="fileContent">Content to store.</param>
        public IFileSystemNode StoreContent(NodeContent fileContent)
        {
            return FileSystem.StoreContent(this, fileContent);
        }

        /// <summary>
        /// Changes attributes of the node.
        /// </summary>
        /// <param name="fileAttributes"><see cref="NodeAttributes"/> to set.</param>
        public IFileSystemNode SetFileAttributes(NodeAttributes fileAttributes)
        {
            return FileSystem.SetFileInfo(this, fileAttributes);
        }

        /// <summary>
        /// Changes time information of node.
        /// </summary>
        /// <param name="timeInfo"><see cref="NodeTimeInfo"/> to change to.</param>
        public IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo)
        {
            return FileSystem.SetTimeInfo(this, timeInfo);
        }

        /// <summary>
        /// Checks whether the node exists in the file system.
        /// </summary>
        /// <returns>true if the node exists, false otherwise.</returns>
        public bool Exists()
        {
            return ((INodeResolver)FileSystem).NodeExists(this);
        }

        /// <summary>
        /// Attaches this node to a parent; a decorator stays as it is.
        /// </summary>
        public IFileSystemNode AttachTo(IDirectoryNode parent)
        {
            // The decorator is returned unchanged and is not rebound to the new parent.
            return this;
        }

        /// <summary>
        /// Applies custom predicate on node relevant to this node.
        /// </summary>
        /// <param name="predicate"></param>
        public bool ApplyCustomFilter(Func<IFileSystemNode, bool> predicate)
        {
            return _wrappedNode.ApplyCustomFilter(predicate);
        }

        public FileSystemPath GetFullPath()
        {
            return FileSystemPathResolver.GetFullPath(this);
        }

        public DecoratedStreams Streams
        {
            get { return _extendedWrappedNode != null ? _extendedWrappedNode.Streams : null; }
        }

        /// <summary>
        /// Gets the innermost node wrapped by decorators.
        /// </summary>
        public IFileSystemNode GetOriginalNode()
        {
            // Through nested decorators, this returns the innermost node.
            return _extendedWrappedNode != null ? _extendedWrappedNode.GetOriginalNode() : _wrappedNode;
        }

        /// <summary>
        /// Gets the node wrapped by this decorator.
        /// </summary>
        public IFileSystemNode GetWrappedNode()
        {
            return _wrappedNode;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Objects of a different runtime type are never equal, even when their alias paths
            // match.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((FileSystemNodeBase)obj);
        }

        public override string ToString()
	    {
	        return string.Format("Path: {0}, Type: {1}", AliasPath, Type);
	    }

        public override int GetHashCode()
        {
            // The hash uses only AliasPath, to match Equals.
            return AliasPath != null ? AliasPath.GetHashCode() : 0;
        }

        public static bool operator ==(FileSystemNodeBase left, FileSystemNodeBase right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FileSystemNodeBase left, FileSystemNodeBase right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Creates a decorator exposing a node under an alias path.
        /// </summary>
        /// <param name="node">Node to decorate.</param>
        /// <param name="aliasPath">Path under which the node is exposed.</param>
        /// <param name="childNode">ChildNode.</param>
        /// <param name="fileSystem"><see cref="FileSystem"/></param>
        /// <param name="full">if set to <c>true</c>, a decorator is created even when the paths match.</param>
        /// <returns></returns>
        public static IFileSystemNode Create(IFileSystemNode node, FileSystemPath aliasPath, IFileSystemNode childNode, FileSystem fileSystem, bool full = false)
        {
            if (node == null) throw new ArgumentNullException("node");
            if (aliasPath == null) throw new ArgumentNullException("aliasPath");
            // The root path cannot be used as an alias.
            if (aliasPath == FileSystemPath.RootPath) throw new ArgumentException("aliasPath");

            if (!full)
            {
                // If the node already has the alias path, it is returned as it is unless full is
                // set.
                if (node.Path == aliasPath)
                {
                    return node;
                }
            }

            IExtendedFileSystemNode extendedNode = node as IExtendedFileSystemNode;
            // An existing decorator is unwrapped, so decorators are never nested inside each
            // other.
            IFileSystemNode fileSystemNode = extendedNode != null ? extendedNode.GetOriginalNode() : node;

            // The decorator type is chosen by the type of the node passed in, while the node
            // stored inside it is the innermost one.
            return DecoratorConstructorDelegates[node.Type](fileSystemNode, aliasPath, childNode, fileSystem);
        }

        /// <summary>
        /// Gets container of this node which represents hierarchy of this node.
        /// </summary>
        public NodeContainer FileSystemContainer
        {
            get { return _wrappedNode.FileSystemContainer; }
        }
    }
}
