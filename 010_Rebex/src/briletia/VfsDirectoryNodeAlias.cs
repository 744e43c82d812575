/*
 * Presents a wrapped directory under an alias path. Listings and ntflq go to the wrapped directory
 * itself, not to the alias. ycyun replaces a node through the wrapped directory, converting p0
 * with uvppb.cvbgd first.
 */
using System.Collections.Generic;

namespace briletia
{
    internal class VfsDirectoryNodeAlias: briletia.ljjsz, briletia.cgxrb
    {
        private readonly cgxrb directory;

        public VfsDirectoryNodeAlias(cgxrb vfsDirectory, htuzc aliasPath, eylkk aliasParent, cbpht vfsProvider = null) :
            base(vfsDirectory, aliasPath, aliasParent, vfsProvider)
        {
            this.directory = vfsDirectory;
        }

        public IEnumerable<cgxrb> vgwdv()
            => this.kltej.fmxwm<cgxrb>(this.directory, yfuhu.briletia_vak_Directory);

        public IEnumerable<lkrfi> lwehe()
            => this.kltej.fmxwm<lkrfi>(this.directory, yfuhu.briletia_vak_File);

        public eylkk ycyun(eylkk p0)
        {
            this.directory.ycyun(uvppb.cvbgd(p0));
            // The result is looked up again by p0's qyrsn through the provider instead of reusing
            // what ycyun returned.
            return this.kltej.roxqe(p0.qyrsn);
        }

        public cbpht ntflq()
            => this.directory.ntflq();
    }
}
