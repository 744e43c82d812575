/*
 * Represents an aliased directory node; its child enumeration and other interface members are all
 * inherited from AliasNode.
 */
using System.Collections.Generic;

namespace VirtualFileSystemAliases
{
    internal class AliasDirectory : AliasNode, IVfsItem, IVfsNode, IEnumerable<IVfsNode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Hands every argument to AliasNode unchanged; vfsProvider is null when omitted.
        /// </summary>
        public AliasDirectory(IVfsItem vfsFile, VfsPath aliasPath, IVfsNode aliasParent, VfsProvider vfsProvider = null) : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        { }
    }
}
