/*
 * Directory node that also enumerates nodes; it lists subdirectories and latks files separately,
 * adds children and resolves its wsioj.
 */
using System.Collections;
using System.Collections.Generic;

namespace gejbz
{
    internal interface IDirectoryNode : IFileSystemNode, IEnumerable<IFileSystemNode>, IEnumerable
    {
        IEnumerable<IDirectoryNode> GetDirectories();

        IEnumerable<latks> GetFiles();

        IFileSystemNode AddChild(IFileSystemNode child);

        wsioj ResolveFileSystem();
    }
}
