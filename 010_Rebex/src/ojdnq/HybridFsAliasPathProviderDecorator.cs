/*
 * Decorator that hands an inner tkfuj and options to the sqvus base, reports a fixed name, and
 * delegates path handling to llcfz.ruuqg.
 */
namespace ojdnq
{
    internal class HybridFsAliasPathProviderDecorator : sqvus
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(tkfuj inner, phhri options) :
            base(inner, options) { }

        public override string kmcon
        {
            get
            {
                // qbbbd is called on every read, before the shared value is returned.
                this.qbbbd();
                return awdiu.kesbp.cvsdh;
            }
        }

        protected override sjvxd dgfco(sjvxd path, wsdns context)
        {
            // Passes itself so ruuqg can use this decorator.
            return llcfz.ruuqg(path, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
