/*
 * Declares a directory node whose constructor passes its parent, name, source and optional
 * attributes straight to NodeBase.
 */
using System.Collections.Generic;

namespace FileSystemModel
{
	class DirectoryNode : NodeBase, IDirectoryNode, INode, IEnumerable<INode>
	{
		public DirectoryNode(IDirectoryNode parent, NodeName name, INode source, NodeAttributes attributes = null) : base(parent, name, source, attributes)
		{
		}
	}
}
