/*
 * Defines a directory node whose constructor passes all its arguments unchanged to NodeBase.
 */
namespace VirtualFileSystem {
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable {
        /// <summary>
        /// Omitted attributes reach NodeBase as null.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeName name, INode target, NodeAttributes attributes = null) : base(parent, name, target, attributes) {
        }
    }
}
