/*
 * Looks up nodes by ghgjg path, one at a time or in batches, optionally typed to a node class. It
 * also tests whether a path or node exists and returns the root directory.
 */
namespace swhhl {
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    internal interface INodeResolver {
        System.Collections.Generic.IEnumerable<IFileSystemNode> GetNodes(System.Collections.Generic.IEnumerable<ghgjg> paths);
        /// <summary>
        /// The generic form constrains TNode to a class that implements IFileSystemNode.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetNodes<TNode>(System.Collections.Generic.IEnumerable<ghgjg> paths) where TNode : class, IFileSystemNode;
        IFileSystemNode GetNode(ghgjg path);
        TNode GetNode<TNode>(ghgjg path) where TNode : class, IFileSystemNode;
        bool Exists(ghgjg path);
        bool Exists(IFileSystemNode node);
        IDirectoryNode GetRoot();

    }
}
