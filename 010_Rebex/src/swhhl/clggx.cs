/*
 * Decorates a dxcsg by overriding celuh, which runs oszyc before reading ksebv through
 * bymuj.xjowg, and ugfrb, which passes the node, relative path and this decorator to waolr.ruwtq.
 */
namespace swhhl
{
    internal class clggx : dxcsg
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public clggx(lynia innerVfsProvider, sfpkb virtualRoot)
            : base(innerVfsProvider, virtualRoot)
        {
        }

        public override string celuh
        {
            get
            {
                this.oszyc();
                return this.bymuj.xjowg.ksebv;
            }
        }

        protected override ntvjs ugfrb(ntvjs node, ghgjg relativePath)
        {
            return waolr.ruwtq(node, relativePath, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
