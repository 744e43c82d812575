/*
 * Subclass of tfjfs that passes an inner yqoid and irjpf settings to its base, and overrides a
 * string property, a node method and ToString.
 */
using okrfd;

namespace okrfd
{
    internal class HybridFsAliasPathProviderDecorator : tfjfs
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(yqoid inner, irjpf settings) : base(inner, settings)
        {
        }

        public override string rrtwu
        {
            get
            {
                // jnppi runs before nhdnu is read, on every get.
                jnppi();
                return donro.isntr.nhdnu;
            }
        }

        protected override qqwff ybxed(qqwff node, hmhfm context)
        {
            return gztlj.secjg(node, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
