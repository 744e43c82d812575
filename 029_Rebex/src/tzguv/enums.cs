/*
 * Declares the enumerations used by the TLS, SSH and socket contracts. Some use byte, ushort or
 * long as the underlying type, and several are bit-flag sets. Where numbers are implicit, each
 * member is one more than the previous, starting at 0, so inserting a member renumbers all later
 * ones. Casting any number of the underlying type to one of these enums succeeds even when no
 * member has that value, so values read from input need a check.
 */
using System;

namespace tzguv {
    /// <summary>
    /// Flag set: znfih is the empty value, and the largest combination is 1|2|4 = 7.
    /// </summary>
    [Flags]
    internal enum bafbc {
        znfih = 0,
        vgyin = 1,
        vdquz = 2,
        awdny = 4
    }

    internal enum bhvmp {
        ddayu,
        gpxpq,
        ralvv,
        gmhox
    }

    /// <summary>
    /// The value 2 has no member between nwxtz and mgjvq.
    /// </summary>
    internal enum bwfgs : byte {
        nwxtz = 0x01,
        mgjvq = 0x03,
        jkjib = 0x04
    }

    /// <summary>
    /// Seven members numbered 0 through 6; it is the type of lkpbf.yxsvc.
    /// </summary>
    internal enum csjsp {
        upjxp,
        dokyt,
        qzxor,
        hqxqb,
        tvtop,
        psvem,
        ldzlu
    }

    internal enum dlijc {
        vjizh,
        zprzo
    }

    internal enum dlqmo : byte {
        hbtfp = 20,
        plhbf = 21,
        ijxlh = 22,
        afogo = 23
    }

    /// <summary>
    /// Several names share one value: 30 (njczp, cthju, aspon, mzmcw), 31 (ttleh, chvst, xdljc,
    /// axddg), 32, 33, 34, 60 (rdhgo, xkpum, xozau, rvfct) and 61. Comparisons cannot tell those
    /// names apart, ToString returns just one of them, and a switch cannot list two names of one
    /// value as separate cases.
    /// </summary>
    internal enum SshMessageType {
        nfkeo = 1,
        kydca = 2,
        iyldh = 3,
        gbpud = 4,
        dwstx = 5,
        wqjmb = 6,
        ibotc = 7,
        disxn = 20,
        lmzbr = 21,
        njczp = 30,
        ttleh = 31,
        cthju = 30,
        chvst = 31,
        veeem = 32,
        mafgd = 33,
        dwnha = 34,
        aspon = 30,
        xdljc = 31,
        mzmcw = 30,
        axddg = 31,
        fqqss = 32,
        afhwm = 33,
        apwcu = 34,
        taabc = 40,
        pykhq = 41,
        tlkcg = 50,
        rjkiq = 51,
        ugyhi = 52,
        mqzsx = 53,
        rdhgo = 60,
        xkpum = 60,
        xozau = 60,
        mcjpv = 61,
        rvfct = 60,
        qlqbm = 61,
        iwope = 63,
        sfahj = 64,
        ndcez = 65,
        mspus = 66,
        vnnri = 80,
        xhmff = 81,
        mzcht = 82,
        hbeix = 90,
        lzkuc = 91,
        jbtxf = 92,
        jqvqb = 93,
        qdobg = 94,
        mklli = 95,
        nmtjg = 96,
        kivxl = 97,
        rqczo = 98,
        hajpw = 99,
        rhjsf = 100
    }

    /// <summary>
    /// ushort-backed; piwtl is zero, and the others run 0x0301 through 0x0304 consecutively.
    /// </summary>
    internal enum TlsProtocolVersion : ushort {
        piwtl = 0x0000,
        bysyd = 0x0301,
        nvbdj = 0x0302,
        mcabr = 0x0303,
        cwlno = 0x0304
    }

    /// <summary>
    /// Forty members, numbered 0 through 39 by position.
    /// </summary>
    internal enum esxyg {
        ycaep,
        xgdet,
        mstrf,
        qvkgh,
        feytu,
        tgihd,
        wtcos,
        cjcvw,
        hrnkt,
        mshif,
        miwpi,
        ntszv,
        jzrzt,
        ptzdl,
        nhtir,
        wngjy,
        tzcpg,
        qidfv,
        ylhth,
        ppjub,
        nyoxw,
        zijlw,
        pywiy,
        ortmn,
        fifcs,
        dsfzl,
        ggzrw,
        agqwy,
        fnesh,
        ewqtu,
        qyxmy,
        yndec,
        amiwg,
        wrlcg,
        rkexh,
        rsnji,
        kagnz,
        ofhoc,
        pbdht,
        hdnhv
    }

    internal enum foxgl : byte {
        cvweg = 0,
        yudna = 1
    }

    /// <summary>
    /// Three ranges; lhqsl (0x11eb) is declared after onfdw (0x11ec), and declaration order does
    /// not affect values.
    /// </summary>
    internal enum heaqm : ushort {
        ejtun = 0x0000,
        qhhes = 0x0017,
        jmijx = 0x0018,
        zomnv = 0x0019,
        zwgex = 0x001d,
        ybato = 0x001e,
        nnuwo = 0x001f,
        vmjpf = 0x0020,
        alpah = 0x0021,

        ujrnm = 0x0100,
        oekzu = 0x0101,
        rxiti = 0x0102,
        vqqjl = 0x0103,
        nwgec = 0x0104,

        onfdw = 0x11ec,
        lhqsl = 0x11eb,
        scwyk = 0x11ed
    }

    /// <summary>
    /// Declared out of numeric order; eacqg is 65281 = 0xFF01, which needs more than a byte but
    /// fits the default int backing.
    /// </summary>
    internal enum hdhcd {
        kmszw = 10,
        kkhrl = 11,
        baugw = 13,
        eacqg = 65281,
        qkehl = 16,
        nhxzl = 23,
        ekxpc = 0,
        ksqcw = 5,
        eryys = 43
    }

    /// <summary>
    /// Named bits are 0–1, 8–13 and 15–24. Bits 2–7 and 14 have no name, so ToString prints a plain
    /// number for any value that contains them.
    /// </summary>
    [Flags]
    public enum hnqyz {
        glptu = 0x00000000,
        joxka = 0x00000001,
        wnxef = 0x00000002,
        tmnhi = 0x00000100,
        fjlsk = 0x00000200,
        ootxu = 0x00000400,
        svrtt = 0x00000800,
        gpxsu = 0x00001000,
        oackk = 0x00002000,

        itpli = 0x00008000,
        pylkt = 0x00010000,
        crdjp = 0x00020000,
        oxtko = 0x00040000,
        egldb = 0x00080000,
        xylev = 0x00100000,
        opfxs = 0x00200000,
        bglzq = 0x00400000,
        mmecn = 0x00800000,

        svefv = 0x01000000
    }

    internal enum huqaf {
        vcjak,
        kfgoh,
        fqjcg,
        ccyoq
    }

    internal enum ilddc {
        feqby,
        qbubz,
        efnwt
    }

    /// <summary>
    /// fcmbl (254) is declared before 111–118; Enum.GetValues returns members sorted by value, so
    /// enumeration order differs from declaration order.
    /// </summary>
    internal enum TlsHandshakeType : byte {
        rwlyv = 0,
        jlxnv = 1,
        gzlsd = 2,
        bsxbi = 4,
        ospos = 5,
        uanfu = 8,
        eouhu = 11,
        jueyy = 13,
        xetlo = 15,
        ugvwl = 20,
        yfamz = 24,
        fcmbl = 254,
        cueln = 111,
        xwxre = 112,
        lqwtw = 113,
        auglb = 114,
        zhxph = 115,
        wxvyi = 116,
        qhqio = 117,
        xgzqy = 118
    }

    /// <summary>
    /// allue and clgyz take 2 and 3 by counting on from kysyd.
    /// </summary>
    internal enum isbog : byte {
        kysyd = 1,
        allue,
        clgyz
    }

    /// <summary>
    /// Not marked [Flags] even though the values are 0, 2 and 4, so a combination such as 6 has no
    /// name.
    /// </summary>
    internal enum jnpan {
        ongzt,
        dwkrw = 0x02,
        nxfxg = 0x04
    }

    internal enum jvjxi : byte {
        wkopl = 0,
        hpnrh = 1,
        uomgl = 2
    }

    /// <summary>
    /// Runs 23 through 29, so default(kfzxj), which is 0, is not a member.
    /// </summary>
    internal enum kfzxj {
        svmuc = 23,
        okcvp = 24,
        bqnhu = 25,
        igqhh = 26,
        ngxee = 27,
        udnpk = 28,
        ucclv = 29
    }

    internal enum kvphc : byte {
        dpgzb,
        hrjqt,
        yfzbo,
        xcqgl,
        pfvhf,
        jsheq,
        qxwxy,
        ixofh,
        utlgi
    }

    /// <summary>
    /// vhaxe is 0x1F = 31, every single flag combined.
    /// </summary>
    [Flags]
    internal enum llqxq {
        koqwu = 0x00,
        jfbne = 0x01,
        gvfsx = 0x02,
        qgjem = 0x04,
        jueap = 0x08,
        aycui = 0x10,

        vhaxe = jfbne | gvfsx | qgjem | jueap | aycui
    }

    /// <summary>
    /// ushort-backed with gaps; fcbgn.riabt and qcwuf take it as their key.
    /// </summary>
    internal enum loyfx : ushort {
        oflig = 0,
        dvsox = 1,
        lcmki = 5,
        ieudr = 10,
        xhlhe = 13,
        tzhjf = 14,
        pxjcu = 15,
        uonci = 16,
        afpgz = 18,
        hbgre = 19,
        vkivs = 20,
        gmylw = 21,
        caagu = 41,
        gvvsz = 42,
        qurdl = 43,
        aqdre = 44,
        utike = 45,
        fodgj = 47,
        zxoqf = 48,
        vqxlt = 49,
        uokvp = 50,
        dswok = 51
    }

    internal enum mkejn {
        sobqx,
        kdzij,
        jcmww
    }

    internal enum mowsi : byte {
        uwyfw = 0x01,
        gyiln = 0x02
    }

    internal enum mvoqr {
        fonvg,
        wxish,
        sjele,
        ovyrf,
        dfret,
        fmpjh
    }

    internal enum mymgj : byte {
        urywe = 0x00,
        ubktf = 0x01
    }

    /// <summary>
    /// Twenty members numbered 0 through 19; exuoj.uaael and ghiil.gduzl produce it, and
    /// eojup.ggrrd compares two of them.
    /// </summary>
    internal enum nbmmx {
        vhwxv,
        mocga,
        pcnjs,
        tevqp,
        bwjpw,
        bhhmj,
        idqgb,
        cslxc,
        dvcji,
        ulsgc,
        gilpg,
        blgqs,
        efrdr,
        nijuf,
        etmnu,
        qngqo,
        pehyc,
        gmzay,
        ggdus,
        dwnqc
    }

    internal enum TlsAlertDescription : byte {
        seslf = 0x00,
        vcreo = 10,
        oeefa = 20,
        qdfvf = 21,
        uzsww = 22,
        utyzl = 30,
        vghcs = 40,
        xcpfz = 41,
        oelgk = 42,
        dsgwc = 43,
        wuddb = 44,
        yidji = 45,
        grniv = 46,
        szjtn = 47,
        pgsnw = 48,
        omqtu = 49,
        svnio = 50,
        jxaso = 51,
        izjpr = 60,
        ynpgj = 70,
        rmpth = 71,
        aktyo = 80,
        anpbk = 90,
        zxclh = 100,
        jxwpr = 113
    }

    internal enum oqnrs {
        xclti,
        vnywk,
        xojwl
    }
}
