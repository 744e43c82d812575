/*
 * Presents a virtual file system folder as a cloud resource under an alias path and parent,
 * leaving all setup to the base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex.FileSystem
{
    internal class CloudVirtualFolder : CloudVirtualResource, IVFSFolder, IVFSAlternateFolder, IEnumerable<IVFSAlternateFolder>, IEnumerable
    {
        #region Constructor
        /// <summary>
        /// The provider argument is optional and reaches the base constructor as null when omitted.
        /// </summary>
        public CloudVirtualFolder(IVFSFolder vfsFile, VirtualPath aliasPath, IVFSAlternateFolder aliasParent, VirtualFileSystemProvider vfsProvider = null)
            : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
        #endregion
    }
}
