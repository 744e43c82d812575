/*
 * Defines a directory node, enumerable over INode values, whose constructor forwards every
 * argument unchanged to NodeBase.
 */
using System.Collections.Generic;

namespace FileSystemInternals
{
	internal class DirectoryNode : NodeBase, IDirectoryNode, INode, IEnumerable<INode>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Omitted options arrive at the base as null.
		/// </summary>
		public DirectoryNode(IDirectoryNode current, NodePath location, INode etag, NodeOptions options = null)
			: base(current, location, etag, options)
		{
		}
	}
}
