/*
 * Declares the namespace's internal enums, each with explicit numeric values that often have gaps
 * or run out of declaration order, so code must compare by value rather than by position. Several
 * use byte or ushort as the backing type, which bounds their values to one or two bytes. Three are
 * [Flags] enums whose members are combined bitwise, and the rest name single choices.
 */
using System;

namespace avzmu
{
    /// <summary>
    /// Values start at 23 rather than zero, so default(hbvwz) is 0 and matches no named member.
    /// </summary>
    internal enum hbvwz : int
    {
        rbwue = 23,
        serjk = 24,
        nbvzv = 25,
        wbtpc = 26,
        xryzd = 27,
        zrxfh = 28,
        ncssu = 29
    }

    /// <summary>
    /// lzccm = 0 means no bits set, and the other members are single bits 1, 2 and 4, so they
    /// combine without overlap; for example msrsc | equao gives 5.
    /// </summary>
    [Flags]
    internal enum hgiva : int
    {
        lzccm = 0,
        msrsc = 1,
        qodub = 2,
        equao = 4
    }

    internal enum hhaki : int
    {
        pzibm = 0,
        xckau = 1,
        lefop = 2,
        bzvko = 3
    }

    /// <summary>
    /// Byte-backed and numbered from 1, so an uninitialised field reads 0, which is not a named
    /// member.
    /// </summary>
    internal enum hjijl : byte
    {
        tzgrl = 1,
        xxyjv = 2,
        culhn = 3
    }

    internal enum hvzuq : byte
    {
        nebtf = 1,
        zsnmv = 3,
        ojbvy = 4
    }

    internal enum ilsxz : int
    {
        bkkwc = 0,
        lcmym = 1,
        wwkxx = 2,
        sdgqe = 3
    }

    /// <summary>
    /// The first four members are chained, each adding one to the previous, which gives 0, 1, 2 and
    /// 3; zkkkr and eusry continue explicitly at 4 and 5, so a new chained member added after uzzie
    /// would share 4 with zkkkr.
    /// </summary>
    internal enum isxup : int
    {
        zdotn = 0,
        yykvx = (zdotn + 1),
        elvvh = (yykvx + 1),
        uzzie = (elvvh + 1),
        zkkkr = 4,
        eusry = 5
    }

    internal enum jdnxo : int
    {
        zmekk = 0,
        aqonz = 1,
        fywrp = 2,
        jwrmm = 4,
        tpnlo = 5,
        bmtvw = 6
    }

    /// <summary>
    /// Byte-backed; uqcde = 254 is declared before the run from 111 to 118, so declaration order is
    /// not numeric order.
    /// </summary>
    internal enum TlsHandshakeType : byte
    {
        lpznx = 0,
        omtqh = 1,
        paidc = 2,
        yqnsa = 4,
        waldj = 5,
        pirln = 8,
        wwmue = 11,
        gqdta = 13,
        byooq = 15,
        xvmbq = 20,
        popfj = 24,
        uqcde = 254,
        tvunz = 111,
        sjexl = 112,
        abcrt = 113,
        yozdk = 114,
        ytqog = 115,
        sdewg = 116,
        czsqk = 117,
        ngino = 118
    }

    internal enum olmcd : byte
    {
        pemoy = 0,
        jjoni = 1,
        edunw = 2
    }

    /// <summary>
    /// Values are sparse between 0 and 120, and casting any byte to this type succeeds even for
    /// numbers with no named member, so a cast value may be undefined.
    /// </summary>
    internal enum TlsAlertDescription : byte
    {
        pkgae = 0,
        bwsnr = 10,
        oyrhn = 20,
        qujlq = 22,
        yabci = 40,
        pxyhk = 42,
        vanma = 43,
        kxwvc = 44,
        osrjs = 45,
        cdwsj = 46,
        psboa = 47,
        hzdan = 48,
        ueiwf = 49,
        lxtrs = 50,
        chnby = 51,
        jhwil = 70,
        iwpia = 71,
        rjgtt = 80,
        rtgwe = 86,
        anqia = 90,
        waamj = 109,
        kljru = 110,
        kcuft = 112,
        ycwxp = 113,
        tqikx = 115,
        hmkcu = 116,
        yriqx = 120
    }

    internal enum qedfe : int
    {
        bgorg = 0,
        pwlia = 1,
        ubyml = 2,
        kzmwy = 3,
        nrtcv = 4,
        odkip = 5,
        esodi = 6,
        tilxd = 7,
        gbspz = 8,
        acvhe = 9,
        fysmb = 10,
        yikzp = 11,
        vvrym = 12,
        mlkbt = 13,
        cyjfj = 14,
        lvcpl = 15,
        rlspr = 16,
        tumlg = 17,
        sdzqt = 18,
        ddxow = 19
    }

    internal enum qsexo : int
    {
        ebgga = 0,
        axicd = 1,
        iyhvx = 2
    }

    internal enum qyvsk : ushort
    {
        uvpjr = 0,
        oennv = 1,
        eahtt = 5,
        amaah = 10,
        zqily = 13,
        lnlay = 14,
        oquoo = 15,
        cptqj = 16,
        pnwsf = 18,
        xwtjr = 19,
        gamhp = 20,
        syqhm = 21,
        itdbd = 41,
        evcua = 42,
        rbxeo = 43,
        yqpsr = 44,
        cmakn = 45,
        ukykf = 47,
        qhwhr = 48,
        ngmus = 49,
        cdezg = 50,
        dodio = 51
    }

    /// <summary>
    /// Not every member is a single bit: koqxl = 48 covers 16 and 32 and so includes cfsom, and
    /// pupew = 768 covers 256 and 512 and so includes bivwl. As a result, (value &amp; koqxl) != 0
    /// is true even when only cfsom is set.
    /// </summary>
    [Flags]
    internal enum qzxkm : int
    {
        fgwdz = 1,
        tnkrj = 2,
        cfsom = 16,
        koqxl = 48,
        bivwl = 256,
        pupew = 768
    }

    /// <summary>
    /// Uses the same numbers, 20 to 23, as slcof, but unlike slcof it has no member for 0, so
    /// default(ContentType) is unnamed.
    /// </summary>
    internal enum ContentType : byte
    {
        yxpqv = 20,
        uvygs = 21,
        rkmfy = 22,
        hvtef = 23
    }

    /// <summary>
    /// lbnwh = 0 is the only value below 513, and declaration order is not numeric; for example 513
    /// and 515 come after 2310.
    /// </summary>
    internal enum rmdlw : ushort
    {
        lbnwh = 0,
        arxkp = 1025,
        ynypy = 1281,
        ghpks = 1537,
        fgmlw = 1027,
        zknco = 1283,
        htxzn = 1539,
        blzsz = 2052,
        zagku = 2053,
        ahuei = 2054,
        ajbgc = 2055,
        pbcvu = 2056,
        hziqv = 2057,
        kfwgh = 2058,
        xqnoo = 2059,
        cxfod = 2308,
        ewexf = 2309,
        ibcfz = 2310,
        yciyq = 513,
        rdnkr = 515,
        ddjht = 2074,
        llgvb = 2075,
        hndwg = 2076
    }

    internal enum slcof : byte
    {
        qgzkq = 0,
        dpdgv = 20,
        tbkiy = 21,
        xgfow = 22,
        cauya = 23
    }

    /// <summary>
    /// Int-backed with npenh = 65281 as its largest value; the members are out of numeric order,
    /// with aelcw = 0 near the end.
    /// </summary>
    internal enum sluce : int
    {
        wbbjr = 10,
        tnjpi = 11,
        chbjd = 13,
        npenh = 65281,
        xtfvw = 16,
        dyunp = 23,
        aelcw = 0,
        jused = 5,
        cgoit = 43
    }

    internal enum ucslc : int
    {
        tvtht = 0,
        cnovx = 1,
        horff = 2,
        gegok = 3
    }

    internal enum uylmr : int
    {
        tgfqf = 0,
        lzqtk = 1,
        mtaol = 2,
        qpbpp = 3
    }

    internal enum vinur : int
    {
        revxm = 0,
        pgkgl = 1,
        boydf = 2,
        dcedz = 4
    }

    internal enum wpber : int
    {
        fizxf = 0,
        dcfiq = 1,
        pwbjw = 2
    }

    internal enum wihgm : int
    {
        skfpi = 0,
        kbbjd = 1,
        fuwvv = 2,
        nipun = 3,
        cimvn = 4,
        pliuh = 5,
        ejkog = 6
    }

    internal enum wlkvv : int
    {
        nazpn = 0,
        hciug = 1,
        cnidn = 2,
        uptsv = 3,
        dvocy = 4,
        lqdhz = 5
    }

    internal enum xdlwv : int
    {
        rdxta = 0,
        royrn = 1,
        yoyvh = 2,
        pehzn = 3,
        nqkbu = 4
    }

    internal enum xqilq : byte
    {
        flkrn = 0,
        bloal = 1,
        yvaaf = 2,
        ufzsc = 255
    }

    internal enum tyqgo : int
    {
        ekjxb = 0,
        rtwux = 1,
        xwvni = 2
    }

    internal enum txskz : int
    {
        ldrue = 0,
        xmrjp = 1
    }

    internal enum jodns : int
    {
        hwiku = 1,
        bwcqk = 2,
        lvxum = 3,
        fdmpc = 4,
        vrvci = 5,
        yvrwm = 6,
        buupi = 7,
        urvlc = 8,
        rnhtf = 9,
        nxwdy = 10,
        sxkoe = 11,
        yabka = 12,
        oczqn = 13,
        uenhx = 14,
        yateu = 15
    }

    internal enum kgrsx : int
    {
        ffcfs = 0,
        ptqtb = 1,
        cqukn = 2,
        urpjg = 3
    }

    /// <summary>
    /// The single member is 0, which is also what any uninitialised lldfw field holds.
    /// </summary>
    internal enum lldfw : byte
    {
        rtasn = 0
    }

    internal enum mrokg : int
    {
        ihjzb = 0,
        pigda = 1,
        phucl = 2,
        izcea = 3,
        gzvaj = 4,
        winsy = 5,
        qkqvj = 6
    }

    /// <summary>
    /// The only bit is zqzoh = 1, and lahcz = 0 stands for no flags set.
    /// </summary>
    [Flags]
    internal enum lkfmr : int
    {
        lahcz = 0,
        zqzoh = 1
    }
}
