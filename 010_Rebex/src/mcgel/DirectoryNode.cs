/*
 * Declares a node type enumerable as jkjkk items, whose construction is handled entirely by imofu.
 */
namespace mcgel {
    internal class DirectoryNode : imofu, ixind, jkjkk, System.Collections.Generic.IEnumerable<jkjkk>, System.Collections.IEnumerable {
        /// <summary>
        /// Forwards all four arguments unchanged to the imofu constructor; context defaults to
        /// null.
        /// </summary>
        public DirectoryNode(ixind parent, uhhai owner, jkjkk innerNode, uiidc context = null) : base(parent, owner, innerNode, context) {
        }
    }
}
