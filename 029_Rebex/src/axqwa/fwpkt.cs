/*
 * Mutable record of public fields with no behaviour of its own: optional nyoey key material, a
 * list of ztovd entries, nyoey values per KeyScheduleType, optional certificate chains and other
 * optional values, a flag, two integers (one nullable) and a stack of jdtbc states.
 */
using System.Collections.Generic;
using Rebex;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;

namespace axqwa
{
    internal class fwpkt
    {
        public ugmod<nyoey>
            vsjmo;

        public List<ztovd>
            zesjw;

        public IDictionary<KeyScheduleType, nyoey>
            yefsp;

        public fpchq<uqmwq>
            vpgvu;

        public ugmod<gjumy>
            xkvyn;

        public ugmod<CertificateChain>
            qwpmw,
            jqmwl;

        public bool
            qrhut;

        public wixbc
            myqvm;

        public xgfgk
            lddyh;

        public ugmod<ikent>
            ulrla,
            epayp;

        public ugmod<zyltq>
            aajct,
            zyqam;

        public int
            cvxpr;

        public rsjzl
            ldxjh;

        /// <summary>
        /// Stack order means the most recently pushed jdtbc is the first one read back.
        /// </summary>
        public Stack<jdtbc>
            nxxph;

        public int? ifdan;
    }
}
