/*
 * Presents a virtual file under an alias path and parent, adding no members beyond the base class.
 */
namespace VirtualFiles
{
    internal class AliasedVirtualItem : AliasedVirtualItemBase, IVirtualFile, IVirtualNode, System.Collections.Generic.IEnumerable<IVirtualNode>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes all four arguments unchanged to the base; the provider is null when omitted.
        /// </summary>
        public AliasedVirtualItem(IVirtualFile vfsFile, VirtualPath aliasPath, IVirtualNode aliasParent, IVirtualFileProvider vfsProvider = null)
            : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
