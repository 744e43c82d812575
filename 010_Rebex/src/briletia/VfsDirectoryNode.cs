/*
 * Represents a directory in the virtual tree. Listing, child replacement and copying all go
 * through the provider in kltej, so the behaviour depends on which provider the node is bound to.
 * vgwdv and lwehe each ask that provider for child nodes of one kind. ycyun passes a replacement
 * node to the provider's ajeue, with this directory as its parent.
 */
using System;
using System.Collections.Generic;

namespace briletia
{
    internal class VfsDirectoryNode: briletia.qjmbc, briletia.cgxrb
    {
        public const string ExistingParentMessage = "The node already has an existing parent  - ";

        public VfsDirectoryNode(
            string name,
            cgxrb parentNode = null,
            cbpht fsProvider = null,
            dgklh attributes = null,
            bool isRootDirectory = false,
            twjaa nodeTimeInfo = null,
            object context = null) :
            base(name, yfuhu.briletia_vak_Directory, parentNode, fsProvider, attributes, isRootDirectory, nodeTimeInfo, context)
        { }

        public IEnumerable<cgxrb> vgwdv()
            => this.kltej.fmxwm<cgxrb>(this, yfuhu.briletia_vak_Directory);

        public IEnumerable<lkrfi> lwehe()
            => this.kltej.fmxwm<lkrfi>(this, yfuhu.briletia_vak_File);

        public virtual eylkk ycyun(eylkk p0)
        {
            if (p0 == null)
                throw new ArgumentNullException(nameof(p0));
            // Only nodes whose dndip is gzdon.tvdve are accepted; any other state throws ezevs,
            // naming the node.
            if (p0.dndip != gzdon.tvdve)
                throw new ezevs("Can not replace node. The node being replaced is a lazy and does not belong to another tree (" + p0.ppzwq);
            return this.kltej.ajeue(this, p0);
        }

        public cbpht ntflq()
        {
            agtbu factory = new agtbu();
            return new clqjt(this, factory.lgtzq<ProviderToken>(ProviderToken.Instance));
        }

        /// <summary>
        /// Builds a copy of this directory under parent p0, keeping the name, provider, attributes,
        /// root flag, time info and context.
        /// </summary>
        protected override eylkk fgxxm(cgxrb p0)
            => new VfsDirectoryNode(this.ppzwq, p0, this.kltej, this.boxcx, this.yzxdf, this.bqzwt, this.ekwdj);

        /// <summary>
        /// Its single shared Instance is the type argument and value passed to the factory in
        /// ntflq.
        /// </summary>
        private class ProviderToken
        {
            public static readonly ProviderToken Instance = new ProviderToken();
        }
    }
}
