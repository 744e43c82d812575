using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace VirtualFileSystem
{
	/// <summary>
	/// A directory node in the virtual file system.
	/// </summary>
	internal class DirectoryNode : DirectoryNodeBase, IDirectoryNode, IFileSystemItem, IEnumerable<IFileSystemItem>, IEnumerable
	{
		/// <summary>
		/// Creates a new instance of the <see cref="DirectoryNode"/> class.
		/// </summary>
		/// <param name="parent">Parent node of this node.</param>
		/// <param name="path">Full path to the node.</param>
		/// <param name="source">Source file/folder information object.</param>
		/// <param name="sink">Event sink.</param>
		public DirectoryNode(IDirectoryNode parent, NodePath path, IFileSystemItem source, INodeEventSink sink = null)
			: base(parent, path, source, sink)
		{
		}
	}
}
