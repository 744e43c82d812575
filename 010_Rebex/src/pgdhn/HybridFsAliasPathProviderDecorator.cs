/*
 * Path provider decorator that keeps hfmbb behaviour, overrides fsxcd with a shared value and
 * passes rrntm to kydfn.molab.
 */
namespace pgdhn
{
    internal class HybridFsAliasPathProviderDecorator : hfmbb
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(dpyci props, rrfnw logger) : base(props, logger)
        {
        }

        public override string fsxcd
        {
            get
            {
                // xtaku runs on every read, before the shared value is returned.
                xtaku();
                return hernf.sqwpw.rlqvk;
            }
        }

        protected override echyq rrntm(echyq logger, gxfcr wrappedVirtualPaths)
        {
            // Passes this instance with the logger and paths, so kydfn.molab can refer back to the
            // decorator.
            return kydfn.molab(logger, wrappedVirtualPaths, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
