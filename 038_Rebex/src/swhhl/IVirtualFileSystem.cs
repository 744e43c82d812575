/*
 * Virtual file system contract that joins node creation, path resolution and disposal with
 * operations on nodes. Most operations come in overloads that take either an IFileSystemNode or a
 * ghgjg path, so callers can use whichever they hold. Each mutating operation returns an
 * IFileSystemNode, while the getters return lengths, attributes, times, content or children.
 */
namespace swhhl {
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    internal interface IVirtualFileSystem : fbpdf, INodeFactory, System.IDisposable, INodeResolver {
        string Name { get; }
        wbovo Capabilities { get; }
        /// <summary>
        /// Tag is settable, unlike Name and Capabilities.
        /// </summary>
        object Tag { get; set; }
        IFileSystemNode Create(IFileSystemNode folder, IFileSystemNode child);
        IFileSystemNode Create(ghgjg path, IFileSystemNode child);
        IFileSystemNode Rename(IFileSystemNode node, string name);
        IFileSystemNode Rename(ghgjg path, string name);
        IFileSystemNode Duplicate(IFileSystemNode node, IFileSystemNode parent);
        IFileSystemNode Duplicate(IFileSystemNode node, ghgjg path);
        IFileSystemNode Copy(ghgjg source, IFileSystemNode dstFolder);
        IFileSystemNode Copy(IFileSystemNode src, IFileSystemNode dstFolder);
        /// <summary>
        /// Move has three overloads that mix path and node for source and destination; none of them
        /// takes two nodes.
        /// </summary>
        IFileSystemNode Move(ghgjg source, ghgjg destination);
        IFileSystemNode Move(ghgjg source, IFileSystemNode destFolder);
        IFileSystemNode Move(IFileSystemNode node, ghgjg dst);
        IFileSystemNode Delete(IFileSystemNode node);
        IFileSystemNode Delete(ghgjg path);
        NodeContent GetContent(ghgjg path, NodeContentParameters parameters);
        NodeContent GetContent(IFileSystemNode item, NodeContentParameters parameters);
        IFileSystemNode SetContent(ghgjg path, NodeContent content);
        IFileSystemNode SetContent(IFileSystemNode item, NodeContent content);
        IFileSystemNode SetAttributes(IFileSystemNode item, NodeAttributes attributes);
        IFileSystemNode SetAttributes(ghgjg path, NodeAttributes attributes);
        long GetLength(IFileSystemNode item);
        long GetLength(ghgjg path);
        NodeAttributes GetAttributes(IFileSystemNode item);
        NodeAttributes GetAttributes(ghgjg path);
        NodeTimeInfo GetTimeInfo(IFileSystemNode item);
        NodeTimeInfo GetTimeInfo(ghgjg path);
        IFileSystemNode SetTimeInfo(IFileSystemNode item, NodeTimeInfo timeInfo);
        IFileSystemNode SetTimeInfo(ghgjg path, NodeTimeInfo timeInfo);

        /// <summary>
        /// When itemType is omitted it defaults to NodeType.All.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(IFileSystemNode parent, NodeType itemType = global::Rebex.IO.FileSystem.NodeType.All) where TNode : class, IFileSystemNode;
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(ghgjg path, NodeType itemType = global::Rebex.IO.FileSystem.NodeType.All) where TNode : class, IFileSystemNode;
        /// <summary>
        /// Maps a node back to its ghgjg path, the reverse of the GetNode inherited from
        /// INodeResolver.
        /// </summary>
        ghgjg GetPath(IFileSystemNode item);
    }
}
