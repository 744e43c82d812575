/*
 * An int-backed enum where several names share a value. 0x1e, 0x1f and 0x3c each have four names,
 * and 0x20, 0x21, 0x22 and 0x3d each have two.
 */
namespace ityul
{
    using Rebex.Net;

    internal enum lendp : int
    {
        lkuyl = 0x1,
        nxtqv = 0x2,
        czmxo = 0x3,
        qpsgz = 0x4,
        bvcwu = 0x5,
        szfgx = 0x6,
        negcf = 0x7,
        qdigy = 0x14,
        pupbi = 0x15,
        fmojb = 0x1e,
        yxtan = 0x1f,
        /// <summary>
        /// Equal to fmojb and yxtan. A switch can list only one name per value, and ToString may
        /// return any of them.
        /// </summary>
        gxlxu = 0x1e,
        qshjs = 0x1f,
        tbeya = 0x20,
        ammhr = 0x21,
        iosyz = 0x22,
        kidyo = 0x1e,
        hbftp = 0x1f,
        mzimi = 0x1e,
        hnolq = 0x1f,
        cyzik = 0x20,
        tmumt = 0x21,
        elvsp = 0x22,
        mxjka = 0x28,
        tqjcs = 0x29,
        sztcm = 0x32,
        ddpwp = 0x33,
        mwanj = 0x34,
        hfchl = 0x35,
        milan = 0x3c,
        yxjoi = 0x3c,
        iydrg = 0x3c,
        brlak = 0x3d,
        jpdor = 0x3c,
        qcezm = 0x3d,
        nctnw = 0x3f,
        ptnns = 0x40,
        ractr = 0x41,
        hjwdn = 0x42,
        ocngp = 0x50,
        fldee = 0x51,
        featg = 0x52,
        /// <summary>
        /// 0x5a through 0x64 is decimal 90 through 100, one contiguous run of eleven members.
        /// </summary>
        vwmvs = 0x5a,
        nrpzr = 0x5b,
        uonoh = 0x5c,
        lfevz = 0x5d,
        pehrd = 0x5e,
        sibjh = 0x5f,
        gumeb = 0x60,
        tbvkf = 0x61,
        uphzb = 0x62,
        gbfkq = 0x63,
        slbfj = 0x64
    }
}
