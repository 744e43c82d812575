/*
 * Exposes a folder-mapped view of a virtual file system provider, reporting the mapping's root
 * path as its root and wrapping each item as a folder item bound to this provider.
 */
using System.IO;
using Rebex;
using Rebex.IO;

namespace Rebex.IO.FileSystem
{
    internal class FolderVirtualFileSystemProvider : MappedFileSystemProvider
    {
        public FolderVirtualFileSystemProvider(VirtualFileSystemProvider vfsProvider, PathMapping pathMapping)
            : base(vfsProvider, pathMapping)
        {
        }

        public override string RootPath
        {
            get
            {
                // The disposal check runs before the mapping is read.
                ThrowIfDisposed();

                return this.pathMapping.Root.Path;
            }
        }

        protected override VirtualFileSystemItem CreateVirtualFileSystemItemInstance(VirtualFileSystemItem item, FileSystemProvider provider)
        {
            // Passes this provider along so each wrapped item keeps a reference back to it.
            return FolderVirtualFileSystemItem.CreateInstance(item, provider, this);
        }
    }
}
