/*
 * Declares an alias directory node whose only member is a constructor that forwards its arguments
 * to the base class.
 */
namespace VirtualFileSystem
{
    using System.Collections.Generic;

    internal class AliasDirectoryNode : AliasNodeBase, VirtualFileSystem.IFileNode, VirtualFileSystem.IDirectoryNode, System.Collections.Generic.IEnumerable<VirtualFileSystem.IDirectoryNode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// The provider argument may be omitted, in which case null is forwarded.
        /// </summary>
        public AliasDirectoryNode(VirtualFileSystem.IFileNode vfsFile, VirtualFileSystem.NodePath aliasPath, VirtualFileSystem.IDirectoryNode aliasParent, VirtualFileSystem.FileSystemProvider vfsProvider = null) :
                base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
