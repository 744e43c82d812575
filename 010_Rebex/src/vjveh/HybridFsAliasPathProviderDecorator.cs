/*
 * Decorates an inner provider and its settings through the base class, overriding one string
 * property, the item transform and ToString.
 */
namespace vjveh
{
    internal class HybridFsAliasPathProviderDecorator : ugpek
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(nhnrm innerProvider, wrvzp settings) : base(innerProvider, settings) { }

        public override string usufp
        {
            get
            {
                // Called on every get, before the returned value is read.
                dqwsa();
                return pcqzw.izcsh.sahms;
            }
        }

        protected override xgjtt lyohg(xgjtt item, tgczr context) => zeasr.xpdgt(item, context, this);

        public override string ToString() => DisplayName;
    }
}
