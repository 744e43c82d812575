/*
 * Declares a node type that implements the container interface and enumerates as INode items, with
 * all construction passed to NodeBase.
 */
using System.Collections.Generic;
using Rebex.Net;

namespace orajx
{
	internal class DirectoryNode : NodeBase, IContainerNode, INode, IEnumerable<INode>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Adds no state; options defaults to null when omitted and goes unchanged to the base
		/// constructor.
		/// </summary>
		public DirectoryNode(IContainerNode parent, NodePath path, INode node, NodeOptions options = null) : base(parent, path, node, options)
		{
		}
	}
}
