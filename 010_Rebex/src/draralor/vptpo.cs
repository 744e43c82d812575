/*
 * Presents a directory through an alias path, sending child listings, additions and provider
 * queries to the wrapped directory kept in targetDirectory.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal class vptpo : kbwxy, arifr, mjaeq, System.Collections.Generic.IEnumerable<mjaeq>, System.Collections.IEnumerable
    {
        private readonly arifr targetDirectory;

        public vptpo(arifr vfsDirectory, dxtkw aliasPath, mjaeq aliasParent, vnyuc vfsProvider = null) : base(vfsDirectory, aliasPath, aliasParent, vfsProvider)
        {
            this.targetDirectory = vfsDirectory;
        }

        public IEnumerable<arifr> skykl()
        {
            // Children come from the wrapped directory, not from the alias, and are filtered by
            // node type.
            return this.ceqlv.mrfpq<arifr>(this.targetDirectory, NodeType.Directory);
        }

        public IEnumerable<xnque> mjjea()
        {
            return this.ceqlv.mrfpq<xnque>(this.targetDirectory, NodeType.File);
        }

        public mjaeq wvgmb(mjaeq node)
        {
            this.targetDirectory.wvgmb(qgkqf.lyfvb(node));
            // Returns the node found again through ceqlv by its uspbh value rather than the
            // argument itself; the cast throws unless ceqlv is a tlcfs.
            return ((tlcfs)this.ceqlv).rqbum(node.uspbh);
        }

        public vnyuc zfnnh()
        {
            return this.targetDirectory.zfnnh();
        }
    }
}
