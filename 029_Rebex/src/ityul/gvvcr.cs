/*
 * Takes one message type per method, each returning vsxja<thluv>. It exposes a wwpke context, an
 * aogws, a long, related gvvcr instances, fwmjj messages and kfemm secrets looked up by
 * KeyScheduleType.
 */
namespace ityul
{
    using Rebex.Net.Tls13.CryptoServices.KeySchedule;
    using System;
    using System.Collections.Generic;

    internal interface gvvcr : System.IDisposable
    {
        wwpke oiajf { get; }
        aogws gluwg { get; }
        long ridty { get; }
        /// <summary>
        /// lcdft and xgcih point back to gvvcr, so instances can link to one another; nofop.amzon
        /// compares two of them.
        /// </summary>
        System.Collections.Generic.IEnumerable<gvvcr> lcdft { get; }
        ujybb<gvvcr> xgcih { get; }
        System.Collections.Generic.IEnumerable<fwmjj> vijnc { get; }
        ujybb<kfemm> kfewf { get; }

        /// <summary>
        /// Each message type has its own method here, so a new message type needs a new member in
        /// this interface and in every implementer.
        /// </summary>
        vsxja<thluv> nbocg(qvrjj message);
        vsxja<thluv> ozpwv(wrias message);
        vsxja<thluv> djabw(ruhrx message);
        vsxja<thluv> bcrlh(dtpjy message);
        vsxja<thluv> dxsxm(ofgsi message);
        vsxja<thluv> ppxpw(uwtfu message);
        vsxja<thluv> stnvu(jjvhs message);
        vsxja<thluv> uwedd(sylbc message);
        vsxja<thluv> kvfiv(dvmju message);
        vsxja<thluv> yhcgi(hfkqb message);
        vsxja<thluv> hyilx(hgkhv message);
        vsxja<thluv> yhagd(mltun message);
        vsxja<thluv> zelvt(mvbpq message);
        vsxja<thluv> ylnuy(eskpc message);
        vsxja<thluv> ymcer(jmryz message);
        vsxja<thluv> rksse(hwoks message);
        vsxja<thluv> mnuaw(xvrcn message);
        /// <summary>
        /// sbxhs and xjcvp share one signature; both map a KeyScheduleType to a wrapped kfemm.
        /// </summary>
        ujybb<kfemm> sbxhs(KeyScheduleType type);
        ujybb<kfemm> xjcvp(KeyScheduleType type);
        void tukur();
    }
}
