/*
 * Wraps an eqqky provider as an ajwqf decorator built with a qjvlo context, hands path work to
 * axtro.btbhf and names itself through ToString.
 */
using Rebex.IO.FileSystem;

namespace ryebm
{
    internal class AliasPathProviderDecorator : ajwqf
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public AliasPathProviderDecorator(eqqky innerProvider, qjvlo context)
            : base(innerProvider, context)
        {
        }

        public override string lnpxi
        {
            get
            {
                // hivoh always runs before ewbuj.athmt.qfbwv is read, on every get.
                hivoh();
                return ewbuj.athmt.qfbwv;
            }
        }

        protected override hycsv rvngf(hycsv path, yqhrg options)
        {
            // Passes this decorator, not the wrapped provider, to axtro.btbhf.
            return axtro.btbhf(path, options, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
