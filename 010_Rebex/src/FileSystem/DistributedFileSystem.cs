/*
 * Defines a node type declared as a session and as an enumerable set of nodes; construction is
 * left to its base.
 */
using System.Buffers;
using System.Collections;
using System.Collections.Generic;

namespace FileSystem;

class DistributedFileSystem: FileSystemNodeBase, IFileSystemSession, IFileSystemNode, IEnumerable<IFileSystemNode>, IEnumerable
{
    /// <summary>
    /// Passes every argument unchanged to the base; security is null unless given.
    /// </summary>
    public DistributedFileSystem(IFileSystemSession session, NodePath path, IFileSystemNode parent, NodeSecurity security = null)
        : base(session, path, parent, security)
    {
    }
}
