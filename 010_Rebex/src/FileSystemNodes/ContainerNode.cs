/*
 * Declares a container node type with no members of its own; its constructor only forwards its
 * arguments to NodeBase.
 */
using System.Collections.Generic;

#pragma warning disable

namespace FileSystemNodes
{
        internal class ContainerNode : NodeBase, IContainerNode, INode, IEnumerable<INode>, System.Collections.IEnumerable
        {
            /// <summary>
            /// Options may be omitted, so null reaches the base constructor.
            /// </summary>
            public ContainerNode(IContainerNode parent, NodeInfo info, INode inner, NodeOptions options = null) 
                : base(parent, info, inner, options) { }
        }
}
