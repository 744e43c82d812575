/*
 * Container node type that adds no members, so NodeBase supplies its whole interface and
 * enumeration behavior.
 */
namespace FileSystemCore {
	using System.Collections;
	using System.Collections.Generic;

	internal class ContainerNode : NodeBase, IContainerNode, INode, IEnumerable<INode>, IEnumerable
	{
		/// <summary>
		/// Passes all arguments unchanged to the base constructor; options is null when omitted.
		/// </summary>
		public ContainerNode(IContainerNode parent, NodeProvider provider, INode node, NodeOptions options = null) : base(parent, provider, node, options)
		{
		}
	}
}
