/*
 * Declares part of a directory node that counts as a node item and can be enumerated as node
 * items.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.FileSystem
{
	internal class DirectoryNode : NodeBase, IDirectoryItem, INodeItem, IEnumerable<INodeItem>, IEnumerable
	{
		
		/// <summary>
		/// Passes owner, name, parent and attributes unchanged to the base node; attributes are
		/// null unless given.
		/// </summary>
		public DirectoryNode(IDirectoryItem owner, NodeName name, INodeItem parent, NodeAttributes attributes = null)
			: base(owner, name, parent, attributes)
		{
		}
	}
}
