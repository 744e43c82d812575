/*
 * Wraps an inner fvolw through the ogcbv base, hands epdxg's path work to mmafp.xgqqy and names
 * itself by a fixed string.
 */
using Rebex.FileSystem;

namespace vfnfd
{
    internal class wldqu : ogcbv
    {
        public wldqu(fvolw inner, rjnke settings)
            : base(inner, settings) { }

        public override string bkzjt
        {
            get
            {
                // Each read calls hsgdu first, before wcwpn is returned.
                hsgdu();

                return uevae.jjpji.wcwpn;
            }
        }

        protected override vaudn epdxg(vaudn path, crcvc options)
        {
            // Passes this instance along with path and options.
            return mmafp.xgqqy(path, options, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }

        private const string DisplayName = "HybridFsAliasPathProviderDecorator";
    }
}
