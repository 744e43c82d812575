using System;
using System.Collections.Generic;

namespace bovsh
{
    /// <summary>
    ///     Root provider whose hierarchy can be modified at runtime by mounting, copying and removing
    ///     nodes and other providers.
    /// </summary>
    public sealed class kaniv : ucagr
    {
        private readonly sgani fileSystem;

        /// <summary>
        /// Gets the root node of the file system.
        /// </summary>
        /// <value>
        /// The root <see cref="ouefh"/>.
        /// </value>
        public ouefh njthp
        {
            get
            {
                return fileSystem.ttupt();
            }
        }

        
        /// <summary>
        /// Initializes a new instance of the <see cref="kaniv"/> class.
        /// </summary>
        public kaniv() : this(abypx.cyvws)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="kaniv"/> class.
        /// </summary>
        /// <param name="settings">The configuration of the root provider.</param>
        public kaniv(abypx settings)
        {
            // A null settings argument falls back to the defaults, as in the other root provider.
            settings = settings ?? abypx.cyvws;
            fileSystem = sgani.pmbok(settings);
            // Reading this property is done only for its side effect, so that the file system is
            // ready before the owner is set and before any mount or copy runs.
            _ = fileSystem.gphpu;
            fileSystem.xmswb = this;
        }

        public override ucagr qloeb(jlwfr path)
        {
            var subFileSystem = fileSystem.guyis(path);
            return new fowyo(new Lazy<sgani>(() => subFileSystem));
        }

        internal override System.Collections.Generic.IEnumerable<puuhb> jetvk()
        {
            yield return fileSystem;
        }

        public ouefh bpnfk(jlwfr fromPath, ucagr toProvider, jlwfr toPath)
        {
            // A null flag leaves the choice about copying mutable content to the shared operation.
            return nprwb.jkgwh(this, fromPath, toProvider, toPath, null);
        }

        public ouefh gkthm(jlwfr path, ouefh node)
        {
            // A null merge flag leaves the merge behaviour to the shared operation's default.
            return nprwb.rptgt(this, path, node, null);
        }

        public ouefh ignvj(jlwfr path, ucagr provider)
        {
            return nprwb.nrhgc(this, path, provider, null);
        }

        /// <summary>
        /// Passing an explicit flag here, instead of null, decides whether mutable content is
        /// copied too.
        /// </summary>
        public ouefh fenhl(jlwfr fromPath, ucagr toProvider, jlwfr toPath, bool copyMutableContent)
        {
            return nprwb.jkgwh(this, fromPath, toProvider, toPath, copyMutableContent);
        }

        public ouefh oxsoq(jlwfr path, ouefh node, bool merge)
        {
            return nprwb.rptgt(this, path, node, merge);
        }

        public ouefh nxdng(jlwfr path, ucagr provider, bool merge)
        {
            return nprwb.nrhgc(this, path, provider, merge);
        }

        public void rylyd(ouefh existingNode)
        {
            nprwb.rfmyn(this, existingNode);
        }

        public void nqjob(jlwfr path)
        {
            nprwb.yrdlm(this, path);
        }
    }
}
