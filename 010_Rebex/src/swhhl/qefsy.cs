/*
 * Exposes one directory as the root of a virtual file system named by a protocol string. The base
 * dxcsg receives the directory's provider as lynia and an sfpkb pairing the directory's path with
 * "protocol:". A single xrill built over the directory serves as the root and is returned from
 * iynou. ugfrb rebuilds nodes along a relative path and keeps that root instance wherever it
 * appears. Disposal passes celuh to phsnf.utooo before base disposal.
 */
using System;
using System.Collections.Generic;

namespace swhhl
{
    internal sealed class qefsy : dxcsg
    {
        public const string trstl = "Directory_Root_{0}";
        private readonly nvojl usedDirectory;
        private readonly xrill rootDirectory;

        private const string DecoratorName = "DirectoryVfsProviderDecorator";

        public qefsy(nvojl usedDirectory, string protocol)
            : base(usedDirectory.wvuww as lynia, new sfpkb(usedDirectory.cysun, (ghgjg)(protocol + ":")))
        {
            if (usedDirectory == null)
            {
                throw new ArgumentNullException(nameof(usedDirectory));
            }

            if (string.IsNullOrEmpty(protocol))
            {
                throw new ArgumentException(nameof(protocol));
            }

            this.usedDirectory = usedDirectory;
            // Built once so that the reference comparison in ugfrb can recognise the root.
            this.rootDirectory = new xrill(this.nvfdh, (ghgjg)(protocol + djdmc.imrdg), null, this);
        }

        public nvojl nvfdh
        {
            get
            {
                return this.usedDirectory;
            }
        }
        public override string ToString()
        {
            return DecoratorName;
        }

        protected override nvojl iynou()
        {
            return this.rootDirectory;
        }

        protected override ntvjs ugfrb(ntvjs node, ghgjg relativePath)
        {
            // Candidates are the root (when GetRootMatches yields it) followed by the nodes from
            // waolr.zzubk up to loeei.cysun. These are shaped by yzjwh to count items and paired
            // with segment hblqx(i) for i in 0..count-1. They are then folded starting from null:
            // the root is kept as is, and any other node goes through frwug.hadye with its segment
            // and the previous result as parent.
            int count = relativePath.blqbn();
            return yzjwh.jsbkm<rvvfx<ntvjs, ghgjg>, ntvjs>(
                    kszks.dcvkx<ntvjs, int, rvvfx<ntvjs, ghgjg>>(
                        yzjwh.vywnv<ntvjs>(
                            yzjwh.hcnno<ntvjs>(
                                yzjwh.cfxeh<ntvjs>(waolr.zzubk(node, this.loeei.cysun), this.GetRootMatches(node, relativePath)),
                                count)),
                        yzjwh.vfplv(0, relativePath.blqbn()),
                        (item, index) => new rvvfx<ntvjs, ghgjg>(item, relativePath.hblqx(index))),
                    null,
                    (current, pair) => pair.wrqtp == this.rootDirectory
                                ? this.rootDirectory
                                : frwug.hadye(pair.wrqtp, pair.ktbtt, current as nvojl, this, false));
        }

        private IEnumerable<ntvjs> GetRootMatches(ntvjs node, ghgjg relativePath)
        {
            // The root is offered only when node's path is not wkkrk and both paths have the same
            // blqbn count. For example, counts 2 and 2 yield the root, while counts 2 and 3 yield
            // nothing.
            if (node.cysun.wkkrk || relativePath.blqbn() != node.cysun.blqbn())
            {
                yield break;
            }

            yield return this.rootDirectory;
        }

        protected override void ocghy(bool disposing)
        {
            // Runs before base disposal, so celuh is still read from an undisposed base.
            phsnf.utooo(this.celuh);
            base.ocghy(disposing);
        }
    }
}
