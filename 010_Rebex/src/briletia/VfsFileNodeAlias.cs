/*
 * Types a wrapped file as lkrfi through the alias base and adds no members of its own.
 */
namespace briletia
{
    internal class VfsFileNodeAlias: ljjsz, lkrfi
    {
        public VfsFileNodeAlias(lkrfi vfsFile, htuzc aliasPath, eylkk aliasParent, cbpht vfsProvider = null) :
            base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
