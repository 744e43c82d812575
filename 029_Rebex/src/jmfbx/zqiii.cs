/*
 * Disposable contract that exposes further zqiii instances through kqcaq and arnhz, plus seventeen
 * methods that each take a different argument type and return vxhiw<hvbqn>. Two lookups keyed by
 * KeyScheduleType return afrvy<vgwkp>.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace jmfbx
{
    internal interface zqiii : System.IDisposable
    {
        tkyye sxiua { get; }
        jzqqx oxale { get; }
        long swaun { get; }
        IEnumerable<zqiii> kqcaq { get; }
        afrvy<zqiii> arnhz { get; }
        IEnumerable<ajmso> wagoy { get; }
        afrvy<vgwkp> yvnqw { get; }
        vxhiw<hvbqn> fhyna(lfhku p0);
        vxhiw<hvbqn> ohssl(ppxnk p0);
        vxhiw<hvbqn> fdczs(uogxw p0);
        vxhiw<hvbqn> cycnq(iyebd p0);
        vxhiw<hvbqn> yftdw(gbgra p0);
        vxhiw<hvbqn> fzzrv(hotxg p0);
        vxhiw<hvbqn> gcbmw(tptlf p0);
        vxhiw<hvbqn> yyefb(krguo p0);
        vxhiw<hvbqn> awoxr(sjxte p0);
        vxhiw<hvbqn> hvouf(ioewg p0);
        vxhiw<hvbqn> mplit(ugvqp p0);
        vxhiw<hvbqn> mvnns(sjrwr p0);
        vxhiw<hvbqn> sxgtc(alriq p0);
        vxhiw<hvbqn> bjjha(knkkd p0);
        vxhiw<hvbqn> omqdt(mygbi p0);
        vxhiw<hvbqn> ltihb(fvzbv p0);
        vxhiw<hvbqn> oufit(sowlq p0);
        /// <summary>
        /// zxlgx and nynvz have the same signature, so callers must choose between them by name
        /// because the types do not tell them apart.
        /// </summary>
        afrvy<vgwkp> zxlgx(KeyScheduleType p0);
        afrvy<vgwkp> nynvz(KeyScheduleType p0);
        void nxios();
    }
}
