/*
 * Directory node that enumerates its children, lists them as directories or as peupm files, adds a
 * child and returns its file system.
 */
namespace swhhl {
    using System.Collections.Generic;
    using Rebex.IO.FileSystem;

    internal interface IDirectoryNode : IFileSystemNode, System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable {
        System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
        System.Collections.Generic.IEnumerable<peupm> GetFiles();
        IFileSystemNode AddChild(IFileSystemNode node);
        IVirtualFileSystem GetFileSystem();

    }
}
