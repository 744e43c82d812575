/*
 * A zrhjr stage that answers a wrbgn message with one devum read through lcbxp. WrapResult pairs
 * it with a next stage from ndbzy.emyde, and the jdgku is built from the pair's uhism.
 */
using Rebex;
using Rebex.Net;
using System.Diagnostics.CodeAnalysis;

namespace aymjo
{
    internal class cakpt :
        zrhjr
    {
        /// <summary>
        /// Without a stage argument, fbthq.zgieu is used.
        /// </summary>
        public cakpt(shgcv context, zrhjr previous, lshyp stream, fbthq stage = fbthq.zgieu)
            : base(context, stream, previous, stage)
        {
        }

        protected override gtekp<jdgku> qemsf(wrbgn message)
        {
            return avqik.lhrkr<osffb<devum, wlwpi>, jdgku>(avqik.lhrkr<devum, osffb<devum, wlwpi>>(lcbxp(message), new hbcjq<devum, osffb<devum, wlwpi>>(WrapResult)), new hbcjq<osffb<devum, wlwpi>, jdgku>(item => new jdgku(item.uhism)));
        }

        private osffb<devum, wlwpi> WrapResult(devum record)
        {
            return new osffb<devum, wlwpi>(record, ndbzy.emyde(this, fbthq.dnkft, qslxc));
        }
    }
}
