/*
 * Declares a NodeBase subtype that can also be enumerated as a sequence of INode values.
 */
namespace ryebm {
    internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable {
        /// <summary>
        /// Passes every argument unchanged to the NodeBase constructor; if attributes is left out,
        /// null is passed.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, NodeName name, INode source, NodeAttributes attributes = null) : base(parent, name, source, attributes) {
        }
    }
}
