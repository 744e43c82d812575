/*
 * Defines a node wrapper whose constructor passes its source, context, inner node and optional
 * options straight to the base wrapper.
 */
namespace Rebex.IO.FileSystem.Nodes
{
	internal class EnumerableNodeWrapper : NodeWrapperBase, INodeSource, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
	{
		public EnumerableNodeWrapper(INodeSource source, NodeContext context, INode innerNode, NodeOptions options = null) : base (source, context, innerNode, options)
		{
		}
	}
}
