/*
 * A directory node whose construction is handled entirely by NodeBase, which receives every
 * constructor argument unchanged.
 */
using FileSystemNodes;

namespace FileSystemInternals
{
internal class DirectoryNode : NodeBase, IDirectoryNode, INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
{
        /// <summary>
        /// Omitting options passes null on to NodeBase.
        /// </summary>
        public DirectoryNode(IDirectoryNode parent, FileSystemProvider fileSystem, INode entry, NodeOptions options = null) : base(parent, fileSystem, entry, options)
        {
        }
    }
}
