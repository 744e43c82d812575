/*
 * Wraps an inner provider and context through its base class, and hands each path-and-options
 * conversion to tpiys.mibhe, passing itself along. ToString returns a fixed name.
 */
namespace chfvc
{
    internal class HybridFsAliasPathProviderDecorator : mxhfj
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(otivp inner, vfdsn context) 
            : base(inner, context)
        {
        }

        public override string efqoq
        {
            get
            {
                // Runs on every read before the value is returned, which comes from a static
                // chain, not from the wrapped provider.
                bailx();
                return wchez.zehuj.vjjdv;
            }
        }

        protected override yojge bsjyr(yojge path, hvpof options)
        {
            return tpiys.mibhe(path, options, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    
    }

}
