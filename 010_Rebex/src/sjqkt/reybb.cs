/*
 * Directory node for virtual node providers that lists its subdirectories and files by asking its
 * provider, filtered by node type. qkgvo adds a child only when that child's hgpop equals
 * wptla.mdfza and hands the actual attaching to the provider's wtipf.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
    /// <summary>
    /// A class implementing the <see cref="jmdqe" /> interface, which can be used by virtual node providers.
    /// </summary>
    class reybb : dbrxm, jmdqe
    {
        /// <summary>
        /// Prefix of the FileSystemException text; the rejected node's fbgxc is appended to it.
        /// </summary>
        public const string mrkke = "The node already has an existing parent  - ";

        public reybb(
            string name,
            jmdqe parent = null,
            ftkuq provider = null,
            NodeAttributes attributes = null,
            bool isRoot = false,
            NodeTimeInfo timeInfo = null,
            object customData = null)
            : base(name, NodeType.Directory, parent, provider, attributes, isRoot, timeInfo, customData)
        {
        }

        public IEnumerable<jmdqe> qnguw()
            => tocuc.lbwgt<jmdqe>(this, NodeType.Directory);
        public IEnumerable<cvtbz> nrkne()
            => tocuc.lbwgt<cvtbz>(this, NodeType.File);
        public virtual atzyw qkgvo(
            atzyw newNode)
        {
            if (newNode == null)
                throw new ArgumentNullException(nameof(newNode));

            // A node whose hgpop differs from wptla.mdfza is rejected before the provider is
            // involved.
            if (newNode.hgpop != wptla.mdfza)
            {
                throw new FileSystemException(mrkke + newNode.fbgxc);
            }

            // The provider decides what attaching means; with hjffj it is only queued until that
            // provider is disposed.
            return tocuc.wtipf(this, newNode);
        }
        public ftkuq whnki()
        {
            var source = new raerp();

            return new aizjg(
                this,
                source.Format(Marker.Instance));
        }
        protected override atzyw hdqbq(jmdqe parent)
            => new reybb(fbgxc, parent, tocuc, jhnsz, tgyrx, pqgdb, cfopz);

        /// <summary>
        /// Marker.Instance is the single shared object passed to Format in whnki.
        /// </summary>
        private class Marker
        {
            public static readonly Marker Instance = new Marker();
        }
    }
}
