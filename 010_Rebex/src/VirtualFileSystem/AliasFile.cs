/*
 * Presents an IVfsFile at an alias path under an alias parent, adding nothing beyond what
 * AliasNode's constructor receives.
 */
namespace VirtualFileSystem;

internal class AliasFile : AliasNode
{
    public AliasFile(IVfsFile vfsFile, VfsPath aliasPath, IVfsNode aliasParent, VfsProvider vfsProvider = null)
        : base(vfsFile, aliasPath, aliasParent, vfsProvider)
    {
    }
}
