/*
 * Declares a directory node type whose constructor passes parent, path, content and optional
 * options straight to NodeBase.
 */
using System.Collections.Generic;

namespace Rebex.FileSystem
{
	internal class DirectoryNode : NodeBase, IDirectoryNode, INode, IEnumerable<INode>, System.Collections.IEnumerable
	{
		public DirectoryNode(IDirectoryNode parent, NodePath path, INode content, NodeOptions options = null)
			: base(parent, path, content, options)
		{
		}
	}
}
