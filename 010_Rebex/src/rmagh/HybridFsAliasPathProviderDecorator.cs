/*
 * Subclasses rnjjf around an oasok provider and xnkyq settings, which are both handed to the base;
 * it overrides the tmfbm property, the wkvlg path hook and ToString.
 */
using dainc;
using jqufc;
using klrqc;
using obpcp;
using pchli;
using pqxws;
using rmagh;
using vdrjo;
using ytwiz;

namespace rmagh
{
    internal class HybridFsAliasPathProviderDecorator : rnjjf
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(oasok provider, xnkyq settings)
            : base(provider, settings)
        {
        }

        public override string tmfbm
        {
            get
            {
                this.rhnug();
                return this.aqmbe.yixsp.mmwvb;
            }
        }

        /// <summary>
        /// Hands the path and context to jcruc.ajzbm together with this decorator instance and
        /// returns that result unchanged.
        /// </summary>
        protected override ljsyp wkvlg(ljsyp path, wyell context)
        {
            return this.jcruc.ajzbm(path, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
