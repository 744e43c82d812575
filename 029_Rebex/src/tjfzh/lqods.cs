/*
 * Describes a disposable node that handles messages. Its many methods each take one concrete
 * message type, or a certificate, and return an npypk over wxzps. Its properties expose an azlqt,
 * a suuha, an Int64, other lqods instances, a sequence of cgxsa and a ueabr of pkrit.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;

    internal interface lqods : global::System.IDisposable
    {
        azlqt lnsgh { get; }

        suuha jbzsl { get; }

        global::System.Int64 mronc { get; }

        /// <summary>
        /// Typed as lqods itself, as is fmkjr, so one instance can link to others of the same kind.
        /// </summary>
        global::System.Collections.Generic.IEnumerable<lqods> onfma { get; }

        ueabr<lqods> fmkjr { get; }

        global::System.Collections.Generic.IEnumerable<cgxsa> estmq { get; }

        ueabr<pkrit> bifnc { get; }

        npypk<wxzps> wliwu(snazf cert);
        npypk<wxzps> mobkz(sjewi message);
        npypk<wxzps> utnfn(itqwk message);
        npypk<wxzps> fbbcu(hqtod message);

        npypk<wxzps> tfmvv(rriwn message);

        npypk<wxzps> nmhns(ecsdf messageBase);

        npypk<wxzps> mgdqq(piijg message);

        npypk<wxzps> wimvp(xknpn message);

        npypk<wxzps> jddhy(gdyvj message);

        npypk<wxzps> esuxk(ptedt message);

        npypk<wxzps> sljjv(swugn message);

        npypk<wxzps> abosb(oawua hrrMessage);
        npypk<wxzps> rnrvz(ddvug message);

        npypk<wxzps> kpwol(jddyk message);

        npypk<wxzps> junuk(nxbkc extensionMessageBase);

        npypk<wxzps> fefii(nppag encryptedExtensions);

        npypk<wxzps> wyrdc(guxro extensions);

        /// <summary>
        /// Both of these take a Rebex KeyScheduleType and return a ueabr over pkrit, the same type
        /// that bifnc exposes.
        /// </summary>
        ueabr<pkrit> txzow(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);

        ueabr<pkrit> zahep(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType schedule);

        void fxhjn();
    }
}
