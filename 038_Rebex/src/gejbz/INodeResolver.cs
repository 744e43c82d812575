/*
 * Resolves xsqdo paths to nodes singly or in sequences, with generic overloads limited to
 * IFileSystemNode classes, plus existence, membership and root lookups.
 */
using System.Collections.Generic;

namespace gejbz
{
    internal interface INodeResolver
    {
        IEnumerable<IFileSystemNode> GetNodes(IEnumerable<xsqdo> paths);

        IEnumerable<TNode> GetNodes<TNode>(IEnumerable<xsqdo> paths) where TNode : class, IFileSystemNode;

        IFileSystemNode GetNode(xsqdo path);

        TNode GetNode<TNode>(xsqdo path) where TNode : class, IFileSystemNode;

        bool Exists(xsqdo path);

        bool Contains(IFileSystemNode node);

        IDirectoryNode GetRoot();
    }
}
