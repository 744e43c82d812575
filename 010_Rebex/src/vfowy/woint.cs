/*
 * Exposes a directory as the root of a protocol file system whose base path is the protocol
 * followed by "://". The constructor stores the directory and creates one kwdjy root node for it.
 * xlzcu returns that node, and nybme rebuilds the item for a path as a chain of wrapped items,
 * reusing the root node wherever it appears.
 */
namespace vfowy
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    internal sealed class woint : huuwp
    {
        public const string todbz = "Directory_Root_{0}";

        private const string DecoratorName = "DirectoryVfsProviderDecorator";
        private readonly emone usedDirectory;
        private readonly kwdjy rootDirectory;

        public woint(emone usedDirectory, string protocol)
            : base(((poybq)usedDirectory).wbphw as kgixc, new wdpcc(((poybq)usedDirectory).tbqby, (jdgdh)(protocol + "://")))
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
            // Created once, so every call returns the same root instance, which nybme detects with
            // ==.
            this.rootDirectory = new kwdjy(this.tslnp, (jdgdh)(protocol + rybii.gkrdt), null, this);
        }

        public emone tslnp
        {
            get { return this.usedDirectory; }
        }

        public override string ToString()
        {
            return todbz;
        }

        protected override emone xlzcu()
        {
            return this.rootDirectory;
        }

        protected override poybq nybme(poybq root, jdgdh path)
        {
            // The items are reversed and paired with path.zmsbk prefixes, and Zip cuts the chain
            // to path.pygvw() steps. Each step is then wrapped by plvtb.fkiim under the previous
            // result, and an empty chain yields null.
            return qpglx.dpqge(root, ((poybq)gmfmj).tbqby)
                .Concat(this.pokxz(root, path))
                .Reverse()
                .Zip(Enumerable.Range(0, path.pygvw()), (item, index) => new { item = item, path = path.zmsbk(index) })
                .Aggregate((poybq)null, (parent, step) =>
                {
                    if (step.item == this.rootDirectory)
                    {
                        return this.rootDirectory;
                    }

                    return plvtb.fkiim(step.item, step.path, parent as emone, this, false);
                });
        }

        private IEnumerable<poybq> pokxz(poybq root, jdgdh path)
        {
            // Adds the root node only when root's path is not aenpb and is as deep as the
            // requested path.
            if (!root.tbqby.aenpb && path.pygvw() == root.tbqby.pygvw())
            {
                yield return this.rootDirectory;
            }
        }
    }
}
