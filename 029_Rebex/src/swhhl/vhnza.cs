/*
 * An ovfhb that starts in state jykys.pljhj. It runs two zvxxu calls and xxomx in order, then
 * moves to state jykys.nuido.
 */
namespace swhhl
{
    internal class vhnza : ovfhb
    {
        /// <summary>
        /// The base constructor takes previous before session, so the arguments are reordered here.
        /// </summary>
        public vhnza(bbmsm machine, uhcae session, abhfi previous) : base(machine, previous, session, jykys.pljhj)
        {
        }

        /// <summary>
        /// zvxxu.sbwrx runs first and zvxxu.rqnkm second, and their results are paired. xxomx then
        /// runs on the same context before the state change, and tqnle is built from teqtp.
        /// </summary>
        protected override psikz<tqnle> nokrk(ccdyn context)
        {
            return msnqk.zzdvk<okagf<kaarf<gldgi<xdnbv, xdnbv>, vfjzj>, mnqcw>, tqnle>(
                msnqk.zzdvk<kaarf<gldgi<xdnbv, xdnbv>, vfjzj>, okagf<kaarf<gldgi<xdnbv, xdnbv>, vfjzj>, mnqcw>>(
                    msnqk.zwhzh<gldgi<xdnbv, xdnbv>, vfjzj, kaarf<gldgi<xdnbv, xdnbv>, vfjzj>>(
                        msnqk.zwhzh<xdnbv, xdnbv, gldgi<xdnbv, xdnbv>>(
                            zvxxu.sbwrx(context),
                            first => zvxxu.rqnkm(context),
                            (first, second) => new gldgi<xdnbv, xdnbv>(first, second)),
                        pair => xxomx(context),
                        (pair, flushed) => new kaarf<gldgi<xdnbv, xdnbv>, vfjzj>(pair, flushed)),
                    step => new okagf<kaarf<gldgi<xdnbv, xdnbv>, vfjzj>, mnqcw>(step, vrnvo.gxorj(this, jykys.nuido, viqfo))),
                step => new tqnle(step.teqtp));
        }
    }
}
