/*
 * Defines a directory node whose constructor hands every argument to the shared node base.
 */
namespace Rebex.FileSystem.Nodes
{
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// When options is omitted, the base constructor receives null.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeName name, INode target, NodeOptions options = null) : base(parent, name, target, options)
        {
        }
    }
}
