/*
 * Defines an internal directory node that can be enumerated as a sequence of INode values.
 */
namespace Rebex.FileSystem.Nodes
{
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Omitted options arrive as null and are passed unchanged to the base constructor.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeContext context, INode source, NodeOptions options = null) : base(parent, context, source, options)
        {
        }
    }
}
