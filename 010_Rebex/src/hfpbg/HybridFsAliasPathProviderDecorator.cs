/*
 * Wraps a ghwrz provider and fozzw settings as an igphj subclass, hands path handling for groqm to
 * uheql.kkvwh and reports a fixed name from ToString.
 */
#nullable enable

namespace hfpbg
{
    internal class HybridFsAliasPathProviderDecorator : igphj
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(ghwrz provider, fozzw settings)
            : base(provider, settings)
        {
        }

        public override string vnjcb
        {
            get
            {
                // athvc is called on every read, before ghsra is returned.
                athvc();
                return cmiey.htljz.ghsra;
            }
        }

        protected override qmxmy groqm(qmxmy path, imiiz context)
        {
            return uheql.kkvwh(path, context, this);
        }

		public override string ToString()
		{
			return DecoratorName;
		}
	}

}
