/*
 * Declares a directory node that is also a container and an enumerable of nodes, with no logic of
 * its own.
 */
using Rebex.IO;
using Rebex;
using System.Collections.Generic;
namespace Rebex.FileSystem.Internal
{
    internal class DirectoryNode : NodeBase, IContainerNode, INode, IEnumerable<INode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes all four arguments unchanged to NodeBase; options is null when the caller omits
        /// it.
        /// </summary>
        public DirectoryNode(IContainerNode container, NodeName name, INode parent, NodeOptions options = null) : base(container, name, parent, options)
        {
        }
    }
}
