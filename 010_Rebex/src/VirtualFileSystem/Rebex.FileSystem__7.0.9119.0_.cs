/*
 * Defines an internal directory node, enumerable as INode items, whose behavior all comes from
 * NodeBase.
 */
namespace VirtualFileSystem
{
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes every argument unchanged to NodeBase; options is null when omitted.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeContext context, INode source, NodeOptions options = null) : base(parent, context, source, options)
        {
        }
    }
}
