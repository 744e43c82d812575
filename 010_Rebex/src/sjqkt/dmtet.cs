using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
    /// <summary>
    /// A class closely mirroring other implementations of the <see cref="jmdqe" /> interface, which resolves child records on demand
    /// and discards them immediately afterwards.
    /// </summary>
    class dmtet : lobzi, jmdqe
    {
        /// <summary>
        /// Kept separately so child listing and additions go to the wrapped directory, not to this
        /// wrapper.
        /// </summary>
        private readonly jmdqe innerDirectory;

        public dmtet(
            jmdqe directory,
            kpyfk path,
            atzyw parent,
            ftkuq provider = null)
            : base(directory, path, parent, provider) =>
            innerDirectory = directory;

        public IEnumerable<jmdqe> qnguw()
            => tocuc.lbwgt<jmdqe>(innerDirectory, NodeType.Directory);
        public IEnumerable<cvtbz> nrkne()
            => tocuc.lbwgt<cvtbz>(innerDirectory, NodeType.File);
        /// <summary>
        /// Adds the unwrapped node to the inner directory, then looks the node up again by path
        /// through the provider to return a fresh wrapper.
        /// </summary>
        public atzyw qkgvo(
            atzyw newNode)
        {
            innerDirectory.qkgvo(rpqnd.trjut(newNode));
            // Requires the provider to implement yopcn; any other provider throws
            // InvalidCastException.
            return ((yopcn)tocuc).huirn(newNode.xximb);
        }
        public ftkuq whnki()
            => innerDirectory.whnki();
    }
}
