/*
 * Supplies a read-only file system provider whose directory tree comes from subclasses through
 * abstract hooks, one per kind of node. The base overrides for time info, length and content check
 * node.IsFile, cast to FileNode or DirectoryNode, and call the matching hook. Attributes are read
 * straight from the node. A child lookup combines the parent path with the name, tries a directory
 * first and then a file, and returns null when neither exists. Listing children and checking
 * existence read NodeType flags to pick which hooks to call, and directories report length 0 and
 * empty content by default.
 */
namespace Rebex.IO.FileSystem.Experimental
{
	using System.Linq;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;

	using Rebex.Utils;

	/// <summary>
	/// A read only provider with pre-defined directory structure.
	/// </summary>
	internal abstract class PredefinedReadOnlyProvider : ReadOnlyFileSystemProvider
	{
		protected abstract NodeTimeInfo GetDirectoryTimeInfo(DirectoryNode directory);

		protected abstract NodeTimeInfo GetFileTimeInfo(FileNode file);

		protected abstract NodeBase GetFileChild(string name, DirectoryNode parent);

		protected abstract IEnumerable<DirectoryNode> GetDirectoryNodes(DirectoryNode parent);

		protected abstract IEnumerable<FileNode> GetFileNodes(DirectoryNode parent);

		protected abstract bool FileNodeExists(NodePath path);

		protected abstract bool DirectoryNodeExists(NodePath path);

		protected abstract long GetFileLength(FileNode file);

		protected abstract NodeContent GetFileContent(FileNode file, NodeContentParameters contentParameters);

		protected abstract DirectoryNode GetDirectoryChild(string name, DirectoryNode parent);

		protected PredefinedReadOnlyProvider()
		{ }

		protected PredefinedReadOnlyProvider(FileSystemProviderSettings settings) : base(settings)
		{ }

		protected override NodeAttributes GetAttributes(NodeBase node)
		{
			// Anything not flagged as a file is treated as a directory, so a node that is neither
			// type makes the cast throw InvalidCastException.
			if (!node.IsFile)
				return GetDirectoryAttributes((DirectoryNode)node);

			return GetFileAttributes((FileNode)node);
		}

		/// <summary>
		/// No hook is involved, so a subclass changes attributes only by building nodes that carry
		/// them.
		/// </summary>
		protected NodeAttributes GetDirectoryAttributes(DirectoryNode directory)
			=> directory.Attributes;

		protected NodeAttributes GetFileAttributes(FileNode file)
			=> file.Attributes;

		protected override NodeTimeInfo GetTimeInfo(NodeBase node)
		{
			if (!node.IsFile)
				return GetDirectoryTimeInfo((DirectoryNode)node);

			return GetFileTimeInfo((FileNode)node);
		}

		protected override NodeBase GetChild(string name, DirectoryNode parent)
		{
			NodePath childPath = parent.Path.Combine(name);
			// Directories are checked first, so if a subclass reports both a directory and a file
			// at the same path, the directory is returned.
			if (DirectoryNodeExists(childPath))
				return GetDirectoryChild(name, parent);

			if (FileNodeExists(childPath))
				return GetFileChild(name, parent);

			// Null means there is no child with that name under the parent.
			return null;
		}

		protected override IEnumerable<NodeBase> GetChildren(DirectoryNode parent, NodeType nodeType)
		{
			// Starting from an empty sequence means a NodeType with neither flag set yields no
			// children.
			IEnumerable<NodeBase> children = Enumerable.Empty<NodeBase>();
			if (IncludesFiles(nodeType))
			{
				// The hooks are called here, but Union is deferred, so their sequences are
				// enumerated only when the caller iterates. Nodes that compare equal appear once.
				children = children.Union(GetFileNodes(parent).Cast<NodeBase>());
			}

			if (IncludesDirectories(nodeType))
			{
				children = children.Union(GetDirectoryNodes(parent).Cast<NodeBase>());
			}

			return children;
		}

		protected override bool Exists(NodePath path, NodeType nodeType)
		{
			bool exists = false;
			if (IncludesDirectories(nodeType))
			{
				exists = DirectoryNodeExists(path);
			}

			// The file check runs only when no directory matched; with File|Directory and a path
			// that is a directory, FileNodeExists is never called.
			if (!exists)
			{
				if (IncludesFiles(nodeType))
				{
					exists = FileNodeExists(path);
				}
			}

			return exists;
		}

		/// <summary>
		/// Tests a single bit, so the combined value File|Directory passes both this check and
		/// IncludesDirectories.
		/// </summary>
		protected static bool IncludesFiles(NodeType nodeType)
			=> (nodeType & NodeType.File) == NodeType.File;

		protected static bool IncludesDirectories(NodeType nodeType)
			=> (nodeType & NodeType.Directory) == NodeType.Directory;

		protected override long GetLength(NodeBase node)
		{
			if (!node.IsFile)
				return GetDirectoryLength((DirectoryNode)node);

			return GetFileLength((FileNode)node);
		}

		/// <summary>
		/// Virtual so a subclass can report a size for directories; the default is 0.
		/// </summary>
		protected virtual long GetDirectoryLength(DirectoryNode directory)
			=> 0;

		protected override NodeContent GetContent(NodeBase node, NodeContentParameters contentParameters)
		{
			if (!node.IsFile)
				return GetDirectoryContent((DirectoryNode)node, contentParameters);

			return GetFileContent((FileNode)node, contentParameters);
		}

		/// <summary>
		/// Directories have no readable content; this returns empty content regardless of the
		/// parameters.
		/// </summary>
		protected NodeContent GetDirectoryContent(DirectoryNode directory, NodeContentParameters contentParameters)
			=> NodeContent.CreateEmptyContent();
	}
}
