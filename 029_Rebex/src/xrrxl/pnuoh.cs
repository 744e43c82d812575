/*
 * Disposable contract of ibwuk transforms. kqvsj builds an ibwuk from a ddrmm source, settings and
 * parameters, with nzyhm defaulting to null. Every other method takes one ibwuk, or two for uzyvh,
 * and returns an ibwuk.
 */
namespace xrrxl {
    using System;
    using Rebex.Net;

    internal interface pnuoh : IDisposable {
        ibwuk kqvsj(ddrmm source, niswy settings, dvkpd parameters, nzyhm extra = null);
        ibwuk iqilb(ibwuk item, dvkpd parameters);
        ibwuk ykhku(ibwuk item, dvkpd parameters);
        /// <summary>
        /// wrvhc and dsaxl share one signature: entries, an optional ndmwx curve code and hcicm
        /// options.
        /// </summary>
        ibwuk wrvhc(ibwuk item, dvkpd parameters, woizl<yiqrv> entries, System.Nullable<ndmwx> curve, hcicm options);
        ibwuk dsaxl(ibwuk item, dvkpd parameters, woizl<yiqrv> entries, System.Nullable<ndmwx> curve, hcicm options);
        ibwuk uzyvh(ibwuk item, ibwuk other);
        ibwuk cvclh(ibwuk item);
        ibwuk zmqon(ibwuk item);
        ibwuk sianz(ibwuk item);
        ibwuk vuqnz(ibwuk item);
        ibwuk dlims(ibwuk item);
    }
}
