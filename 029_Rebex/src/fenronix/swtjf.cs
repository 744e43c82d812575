/*
 * Disposable state object carrying a kyrnp, a zcdcn and a long, with enumerations of related swtjf
 * and umcae values, tlcar lookups per KeyScheduleType, and one handler per message type returning
 * voops<rqemc>.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh.Packets;

namespace fenronix
{
    internal interface swtjf : IDisposable
    {
        kyrnp gzbmc { get; }

        zcdcn bcwxm { get; }

        long rtxsd { get; }

        IEnumerable<swtjf> mzckq { get; }

        pdhfa<swtjf> sbhdv { get; }

        IEnumerable<umcae> weebc { get; }

        pdhfa<tlcar> uystr { get; }

        /// <summary>
        /// Seventeen methods follow, each taking a different message type and returning
        /// voops&lt;rqemc&gt;; supporting a new message type means adding a method here and to
        /// every implementation.
        /// </summary>
        voops<rqemc> ellgb(otjyu message);

        voops<rqemc> gkqsj(qhsbk message);

        voops<rqemc> tvymj(mzikq message);

        voops<rqemc> wjkcb(vyjxk message);

        voops<rqemc> vyeoa(dbqeq message);

        voops<rqemc> xofmz(hwurq message);

        voops<rqemc> ducmn(ctpga message);

        voops<rqemc> cfkpl(yqihn message);

        voops<rqemc> puguv(otnpj message);

        voops<rqemc> okzfi(aklxp message);

        voops<rqemc> vxszf(bhuzm message);

        voops<rqemc> fruxf(gtrau message);

        voops<rqemc> nkmok(lnfvx message);

        voops<rqemc> ogvbo(rfbsr message);

        voops<rqemc> tzzqo(xkrwf message);

        voops<rqemc> skpnh(wgyby message);

        voops<rqemc> mcasz(tkklb message);

        pdhfa<tlcar> tkwll(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);

        pdhfa<tlcar> zedpe(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);

        void uyblx();
    }
}
