using Rebex.IO.FileSystem;
using System.Collections.Generic;
using System.Linq;

namespace euyfk
{
	/// <summary>
	/// Represents read-only provider for file system.
	/// </summary>
	internal abstract class ReadOnlyProviderBase : ReadOnlyFileSystemProvider
	{
		#region Methods that should be implemented
		/// <summary>
		/// Returns node time info for directory.
		/// </summary>
		/// <param name="node">Stored directory.</param>
		/// <returns>Directory time info.</returns>
		protected abstract NodeTimeInfo GetDirectoryTimeInfo(Rebex.IO.FileSystem.DirectoryNode node);

		/// <summary>
		/// Returns node time info for file.
		/// </summary>
		/// <param name="node">Stored file .</param>
		/// <returns>File time info.</returns>
		protected abstract NodeTimeInfo GetFileTimeInfo(Rebex.IO.FileSystem.FileNode node);

		/// <summary>
		/// Returns directory node that represents child of parent with given name.
		/// </summary>
		/// <param name="name">Name of child.</param>
		/// <param name="parent">Owner of the children index.</param>
		/// <returns>Node with given name or null if it does not exist.</returns>
		protected abstract Rebex.IO.FileSystem.DirectoryNode GetChildDirectory(string name, Rebex.IO.FileSystem.DirectoryNode parent);

		/// <summary>
		/// Returns all children directories of specified parent directory.
		/// </summary>
		/// <param name="parent">Owner of children.</param>
		/// <returns>All child directories of parent node.</returns>
		protected abstract IEnumerable<Rebex.IO.FileSystem.DirectoryNode> GetChildDirectories(Rebex.IO.FileSystem.DirectoryNode parent);

		/// <summary>
		/// Returns all children files of specified parent directory.
		/// </summary>
		/// <param name="parent">Owner of children.</param>
		/// <returns>All child files of parent node.</returns>
		protected abstract IEnumerable<Rebex.IO.FileSystem.FileNode> GetChildFiles(Rebex.IO.FileSystem.DirectoryNode parent);

		/// <summary>
		/// Returns <code>true</code> if specified directory exists.
		/// </summary>
		/// <param name="path">Directory path.</param>
		/// <returns>True if the directory under specified path exists.</returns>
		protected abstract bool DirectoryExists(NodePath path);

		/// <summary>
		/// Returns <code>true</code> if specified file exists.
		/// </summary>
		/// <param name="path">File path.</param>
		/// <returns>True if the file under specified path exists.</returns>
		protected abstract bool FileExists(NodePath path);

		/// <summary>
		/// Length of the file.
		/// </summary>
		/// <param name="node">Stored file.</param>
		/// <returns>Length.</returns>
		protected abstract long GetFileLength(FileNode node);

		/// <summary>
		/// Returns node content for file node.
		/// </summary>
		/// <param name="node">Stored file.</param>
		/// <param name="contentParameters">Content parameters.</param>
		/// <returns>Node content.</returns>
		protected abstract NodeContent GetFileContent(FileNode node, NodeContentParameters contentParameters);

		/// <summary>
		/// Returns file node with specified name and parent.
		/// </summary>
		/// <param name="name">Name of the node, which is also last part of its path.</param>
		/// <param name="parent">Parent of the searched file.</param>
		/// <returns>Stored node or null if no such node exist.</returns>
		protected abstract NodeBase GetChildFile(string name, DirectoryNode parent);
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyProviderBase"/> class.
		/// </summary>
		protected ReadOnlyProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyProviderBase"/> class with the specified settings.
		/// </summary>
		/// <param name="settings">Provider settings.</param>
		protected ReadOnlyProviderBase(FileSystemProviderSettings settings) : base(settings)
		{
		}
		#endregion

		#region Implementation of ReadOnlyFileSystemProvider
		/// <summary>
		/// Gets the attributes of the given node.
		/// </summary>
		/// <param name="node">Node.</param>
		/// <returns>Attributes.</returns>
		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			// Any node that is not a file is treated as a directory; the cast throws for other
			// node kinds.
			if (node.IsFile)
			{
				return GetFileAttributes((FileNode)node);
			}

			return GetDirectoryAttributes((DirectoryNode)node);
		}

		/// <summary>
		/// Returns node attributes for directory.
		/// </summary>
		/// <param name="node">Stored directory.</param>
		/// <returns>Directory attributes.</returns>
		protected NodeAttributes GetDirectoryAttributes(DirectoryNode node)
		{
			return node.Attributes;
		}

		/// <summary>
		/// Returns node attributes for file.
		/// </summary>
		/// <param name="node">Stored file.</param>
		/// <returns>File attributes.</returns>
		protected NodeAttributes GetFileAttributes(FileNode node)
		{
			return node.Attributes;
		}

		/// <summary>
		/// Gets the time information of the given node.
		/// </summary>
		/// <param name="node">Node.</param>
		/// <returns>Time info.</returns>
		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			if (node.IsFile)
			{
				return GetFileTimeInfo((FileNode)node);
			}

			return GetDirectoryTimeInfo((DirectoryNode)node);
		}

		/// <summary>
		/// Gets the child node with the specified relative name.
		/// </summary>
		/// <param name="name">Node name.</param>
		/// <param name="parent">Parent node.</param>
		/// <returns>Stored node or null if no such node exist.</returns>
		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			NodePath path = parent.Path.AddPathPart(name);

			// Files are checked first, so when a name exists as both a file and a directory, the
			// file is returned.
			if (FileExists(path))
			{
				return GetChildFile(name, parent);
			}

			if (DirectoryExists(path))
			{
				return GetChildDirectory(name, parent);
			}

			// Null, not an exception, tells the base provider that the child is missing.
			return null; // the node does not exist
		}

		/// <summary>
		/// Gets the children of the given directory node.
		/// </summary>
		/// <param name="parent">Parent node.</param>
		/// <param name="nodeType">Filter type of the returned nodes.</param>
		/// <returns>Collection of the child nodes.</returns>
		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			IEnumerable<NodeBase> children = Enumerable.Empty<NodeBase>();
			if (UseFile(nodeType))
			{
				// Union drops duplicates by equality, so a node returned by both sources appears
				// once; it also means listing is deferred until enumerated.
				children = children.Union(GetChildFiles(parent).Cast<NodeBase>());
			}
			if (UseDir(nodeType))
			{
				children = children.Union(GetChildDirectories(parent).Cast<NodeBase>());
			}
			return children;
		}

		/// <summary>
		/// Returns a value indicating whether the specified node exists.
		/// </summary>
		/// <param name="path">Node path.</param>
		/// <param name="nodeType">Filter type of the returned nodes.</param>
		/// <returns>True if the specified node exists, false otherwise.</returns>
		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			bool exists = false;

			if (UseFile(nodeType))
			{
				exists = FileExists(path);
			}

			// The directory check is skipped once a file is found, matching the file-first order
			// in GetChild.
			if (!exists && UseDir(nodeType))
			{
				exists = DirectoryExists(path);
			}

			return exists;
		}

		protected static bool UseDir(NodeType nodeType)
		{
			// Both helpers test whole flags, so a combined node type selects both files and
			// directories.
			return (nodeType & NodeType.Directory) == NodeType.Directory;
		}

		protected static bool UseFile(NodeType nodeType)
		{
			return (nodeType & NodeType.File) == NodeType.File;
		}

		/// <summary>
		/// Returns length of the node data.
		/// </summary>
		/// <param name="node">Node.</param>
		/// <returns>Length.</returns>
		protected override long GetLength(NodeBase node)
		{
			if (node.IsFile)
			{
				return GetFileLength((FileNode)node);
			}

			return GetDirectoryLength((DirectoryNode)node);
		}

		protected virtual long GetDirectoryLength(DirectoryNode node)
		{
			// Directories report zero length unless a derived provider overrides it.
			return 0;
		}

		/// <summary>
		/// Returns content of the given node.
		/// </summary>
		/// <param name="node">Node that represents the data.</param>
		/// <param name="contentParameters">Content parameters.</param>
		/// <returns>Node content.</returns>
		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			if (node.IsFile)
			{
				return GetFileContent((FileNode)node, contentParameters);
			}

			return GetDirectoryContent((DirectoryNode)node, contentParameters);
		}

		protected NodeContent GetDirectoryContent(DirectoryNode node, NodeContentParameters contentParameters)
		{
			// Directories never carry data; every directory gets the same empty content regardless
			// of parameters.
			return NodeContent.bgakx();
		}
		#endregion
	}
}
