/*
 * Node in a virtual file system tree. It exposes name, path, parent, type, size, attributes and
 * times, and its mutating operations each return an IFileSystemNode.
 */
namespace swhhl {
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Enumerating a node yields IFileSystemNode items through both the generic and the non-generic
    /// IEnumerable.
    /// </summary>
    internal interface IFileSystemNode : System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable {
        IVirtualFileSystem FileSystem { get; }
        string Name { get; }
        string Extension { get; }
        string NameWithoutExtension { get; }
        ghgjg Path { get; }
        NodeType NodeType { get; }
        IFileSystemNode Parent { get; }
        bool IsFile { get; }
        bool IsDirectory { get; }
        bool IsLink { get; }
        bool IsRoot { get; }
        long Length { get; }
        NodeAttributes Attributes { get; }
        NodeTimeInfo TimeInfo { get; }
        bool IsReadOnly { get; }
        /// <summary>
        /// Tag is the only settable property on this interface.
        /// </summary>
        object Tag { get; set; }
        avecn Context { get; }

        System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren();
        /// <summary>
        /// This overload filters the children by a NodeType value.
        /// </summary>
        System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren(NodeType itemType);
        NodeContent GetContent(NodeContentParameters parameters);
        IFileSystemNode Delete();
        IFileSystemNode Refresh();
        IFileSystemNode Rename(string newName);
        IFileSystemNode CopyTo(IFileSystemNode target);
        IFileSystemNode MoveTo(IFileSystemNode target);
        IFileSystemNode SetContent(NodeContent content);
        IFileSystemNode SetAttributes(NodeAttributes attributes);
        IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);
        bool CheckExists();
        IFileSystemNode AttachTo(IDirectoryNode parent);
        /// <summary>
        /// Takes the custom Function&lt;IFileSystemNode, bool&gt; delegate rather than a framework
        /// delegate type.
        /// </summary>
        bool Any(Function<IFileSystemNode, bool> predicate);
    }
}
