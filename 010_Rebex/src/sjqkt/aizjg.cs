/*
 * A ytbig decorator that places a directory under a root named after a protocol. Its alias is
 * built from the directory's xximb and "protocol:", and it creates a single dmtet root. Resolved
 * nodes are rewrapped through lobzi.fzljl, while its own root instance is kept as it is. On
 * disposal it removes its pjpqy entry from nictg, the same table that GlobalResolver's sbljm
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sjqkt;

namespace sjqkt {
    internal sealed class aizjg : ytbig {

        public const string eraoh = "Directory_Root_{0}";

        private const string DecoratorName = "DirectoryVfsProviderDecorator";

        private readonly jmdqe directory;

        private readonly dmtet root;

        public aizjg(jmdqe usedDirectory, string protocol) : base(usedDirectory.tocuc as wwtzl, new ahwcc(((atzyw) usedDirectory).xximb, (kpyfk) (protocol + ":"))) {
            if (usedDirectory == null) {
                throw new ArgumentNullException($"usedDirectory");
            }
            if (string.IsNullOrEmpty(protocol)) {
                throw new ArgumentException($"protocol");
            }
            this.directory = usedDirectory;
            this.root = new dmtet(this.buwzj, (kpyfk) (protocol + lbviy.gcrdo), null, this);
        }

        public jmdqe buwzj => directory;

        public override string ToString() {
            return DecoratorName;
        }

        protected override jmdqe vwyit() {
            return this.root;
        }

        /// <summary>
        /// Takes path.cvbqo() items from rpqnd.ayoop, followed by the root when apmcx adds it (only
        /// when the path length matches), and reverses them. Each item is paired with
        /// path.lbyab(index), and the fold makes each wrapped item the parent of the next. For
        /// example, a path whose cvbqo() is 3 pairs three items with lbyab(0), lbyab(1) and
        /// lbyab(2).
        /// </summary>
        protected override atzyw qmlcy(atzyw node, kpyfk path) {
            int count = path.cvbqo();
            return rpqnd.ayoop(node, this.ffvkq.xximb).Concat(this.apmcx(node, path)).Take<atzyw>(count)
                .Reverse().Zip(Enumerable.Range(0, path.cvbqo()), (item, index) => new qepgl<atzyw, kpyfk>(item, path.lbyab(index)))
                .Aggregate<qepgl<atzyw, kpyfk>, atzyw>(null, (parent, pair) => {
                    if (pair.otxpv == this.root) {
                        return this.root;
                    }
                    return lobzi.fzljl(pair.otxpv, pair.ncvbu, parent as jmdqe, this, false);
                });
        }

        private IEnumerable<atzyw> apmcx(atzyw node, kpyfk path) {
            if (!node.xximb.pysar && path.cvbqo() == node.xximb.cvbqo()) {
                yield return this.root;
            }
        }

        protected override void vtptr(bool disposing) {
            nictg.ovfea(pjpqy);
            base.vtptr(disposing);
        }
    }
}
