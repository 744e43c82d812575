/*
 * Concrete directory node whose only member is a constructor; everything else comes from
 * DirectoryNodeBase.
 */
using System.Collections;
using System.Collections.Generic;
namespace VirtualFileSystem
{
	internal class DirectoryNode : DirectoryNodeBase, IDirectoryNode, INode, IEnumerable<INode>, IEnumerable
	{
		/// <summary>
		/// Forwards every argument unchanged to the base; options is null when the caller omits it.
		/// </summary>
		public DirectoryNode(IDirectoryNode parent, NodeName name, INode source, NodeOptions options = null)
			: base(parent, name, source, options)
		{
		}
	}
}
