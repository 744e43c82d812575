/*
 * Declares an enumerable container node whose only code passes its constructor arguments to
 * NodeBase.
 */
namespace hfpbg
{

    internal class ContainerNode : NodeBase, INodeContainer, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {

        /// <summary>
        /// When omitted, options is passed on as null.
        /// </summary>
        public ContainerNode(INodeContainer parent, NodeInfo info, INode node, NodeOptions options = null) : base(parent, info, node, options) { }
    }
}
