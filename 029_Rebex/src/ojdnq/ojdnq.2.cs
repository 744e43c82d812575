/*
 * Declares shared types for the ojdnq namespace and contains no executable code. It holds two
 * static classes of compile-time enum constants, enums that pin numeric values (several stored as
 * byte or ushort), interfaces that set the members other types implement, and three delegate
 * types. The constants in irmdd are bitwise unions of vjdtz members, and several of them are built
 * from the same members as others, so editing one set leaves the related sets unchanged. Enums
 * with explicit values keep their numbers regardless of member order. Composite members of the
 * flag enums must be tested against their full mask.
 */
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ojdnq
{
    /// <summary>
    /// Every member is a const, so its value is copied into each use site at compile time and a
    /// change takes effect only when that code is rebuilt. Several sets are unions of others. sqrvi
    /// names exactly the members of amyas and sipiz plus rllce, and dftrk names exactly those of
    /// nhwge, amyas and sipiz together. An edit to a smaller set therefore reaches a larger one
    /// only if it is repeated there by hand.
    /// </summary>
    internal static class irmdd
    {
        /// <summary>
        /// Every member named in zdnvu also appears here; the extra members are rhtmm, jlnjn,
        /// zzadx, zhbxs, qqdjv, morvb, zcqnf, blgnj, cygrz and biaxb.
        /// </summary>
        public const vjdtz oghxz = vjdtz.rhtmm | vjdtz.jlnjn | vjdtz.zzadx | vjdtz.zhbxs | vjdtz.habex | vjdtz.erubl | vjdtz.fsalq | vjdtz.nscoi | vjdtz.qqdjv | vjdtz.morvb | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.zcqnf | vjdtz.blgnj | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.ntxjq | vjdtz.qgghu | vjdtz.wcfwo | vjdtz.cygrz | vjdtz.biaxb;
        /// <summary>
        /// Equals zdnvu plus cahpc, skfbr, sgpsb and xqebb. All four of those also belong to nqmmj,
        /// and none of them is named in zdnvu.
        /// </summary>
        public const vjdtz ycmrk = vjdtz.habex | vjdtz.erubl | vjdtz.cahpc | vjdtz.fsalq | vjdtz.skfbr | vjdtz.nscoi | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.sgpsb | vjdtz.xqebb | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.ntxjq | vjdtz.qgghu | vjdtz.wcfwo;
        public const vjdtz dftrk = vjdtz.pngge | vjdtz.ssdnr | vjdtz.gszrl | vjdtz.vpetp | vjdtz.qdmrw | vjdtz.qakuf | vjdtz.ilgop | vjdtz.dlrks | vjdtz.swdii | vjdtz.bixcj | vjdtz.eimfb | vjdtz.birbf | vjdtz.bmkuv | vjdtz.nskba;
        public const vjdtz ignls = vjdtz.pngge | vjdtz.ssdnr | vjdtz.aqigb | vjdtz.gszrl | vjdtz.vpetp | vjdtz.qdmrw | vjdtz.nfaci | vjdtz.qakuf | vjdtz.ilgop | vjdtz.bmkuv | vjdtz.lzhde | vjdtz.nskba;
        public const vjdtz izljt = vjdtz.pngge | vjdtz.ssdnr | vjdtz.aqigb | vjdtz.gszrl | vjdtz.vpetp | vjdtz.qdmrw | vjdtz.nfaci | vjdtz.qakuf | vjdtz.ilgop | vjdtz.rhtmm | vjdtz.jlnjn | vjdtz.rllce | vjdtz.birbf | vjdtz.mrakj | vjdtz.zzadx | vjdtz.zhbxs | vjdtz.habex | vjdtz.erubl | vjdtz.fsalq | vjdtz.nscoi | vjdtz.qqdjv | vjdtz.morvb | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.rdrad | vjdtz.cvvtu | vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.ntxjq | vjdtz.wcfwo;
        public const vjdtz nqmmj = vjdtz.dlrks | vjdtz.swdii | vjdtz.ehtbr | vjdtz.qdqcj | vjdtz.ormey | vjdtz.bixcj | vjdtz.eimfb | vjdtz.jibdl | vjdtz.cahpc | vjdtz.skfbr | vjdtz.sgpsb | vjdtz.xqebb;
        public const vjdtz zzwfv = vjdtz.dlrks | vjdtz.swdii | vjdtz.ehtbr | vjdtz.qdqcj | vjdtz.ormey | vjdtz.bixcj | vjdtz.eimfb | vjdtz.jibdl | vjdtz.rllce | vjdtz.birbf | vjdtz.mrakj | vjdtz.zzadx | vjdtz.zhbxs | vjdtz.cahpc | vjdtz.fsalq | vjdtz.skfbr | vjdtz.nscoi | vjdtz.aglns | vjdtz.qmetk | vjdtz.sgpsb | vjdtz.xqebb | vjdtz.wcfwo | vjdtz.bmkuv | vjdtz.lzhde | vjdtz.nskba | vjdtz.igaqr | vjdtz.knokw | vjdtz.cygrz | vjdtz.biaxb;
        /// <summary>
        /// Each member here is also ORed into pqhjx, so (pqhjx &amp; xbpbk) == xbpbk holds whatever
        /// the underlying bit values are.
        /// </summary>
        public const vjdtz xbpbk = vjdtz.zcqnf | vjdtz.blgnj | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.bimbc | vjdtz.bcvro | vjdtz.hmusf | vjdtz.zxsga | vjdtz.qgghu;
        public const vjdtz pqhjx = vjdtz.qqdjv | vjdtz.morvb | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.rdrad | vjdtz.cvvtu | vjdtz.zcqnf | vjdtz.blgnj | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.bimbc | vjdtz.bcvro | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.ntxjq | vjdtz.qgghu;
        public const vjdtz qwhmp = vjdtz.nfaci | vjdtz.ehtbr | vjdtz.mrakj | vjdtz.rdrad | vjdtz.bimbc | vjdtz.lzhde;
        /// <summary>
        /// Names every member of ddauf but none of drdbo's three members (ntxjq, qgghu, wcfwo).
        /// </summary>
        public const vjdtz avfnv = vjdtz.rhtmm | vjdtz.jlnjn | vjdtz.qdqcj | vjdtz.ormey | vjdtz.zzadx | vjdtz.zhbxs | vjdtz.habex | vjdtz.erubl | vjdtz.cahpc | vjdtz.fsalq | vjdtz.skfbr | vjdtz.nscoi | vjdtz.qqdjv | vjdtz.morvb | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.zcqnf | vjdtz.blgnj | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.sgpsb | vjdtz.xqebb | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.igaqr | vjdtz.knokw | vjdtz.cygrz | vjdtz.biaxb;
        public const vjdtz ddauf = vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.sgpsb | vjdtz.xqebb | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi;
        /// <summary>
        /// All three members also appear in zdnvu, ycmrk and oghxz.
        /// </summary>
        public const vjdtz drdbo = vjdtz.ntxjq | vjdtz.qgghu | vjdtz.wcfwo;
        public const vjdtz sqrvi = vjdtz.pngge | vjdtz.gszrl | vjdtz.vpetp | vjdtz.qakuf | vjdtz.ilgop | vjdtz.dlrks | vjdtz.bixcj | vjdtz.eimfb | vjdtz.rllce;
        public const vjdtz oaxlv = vjdtz.aqigb | vjdtz.vpetp | vjdtz.qdmrw | vjdtz.nfaci | vjdtz.qakuf | vjdtz.ilgop | vjdtz.rhtmm | vjdtz.jlnjn | vjdtz.dlrks | vjdtz.swdii | vjdtz.ehtbr | vjdtz.qdqcj | vjdtz.ormey | vjdtz.bixcj | vjdtz.eimfb | vjdtz.jibdl | vjdtz.rllce | vjdtz.birbf | vjdtz.mrakj | vjdtz.zzadx | vjdtz.zhbxs | vjdtz.qqdjv | vjdtz.morvb | vjdtz.rdrad | vjdtz.cvvtu | vjdtz.zcqnf | vjdtz.blgnj | vjdtz.bimbc | vjdtz.bcvro | vjdtz.lzhde | vjdtz.nskba | vjdtz.cygrz | vjdtz.biaxb;
        /// <summary>
        /// amyas and sipiz name no member in common, and each is wholly contained in sqrvi and in
        /// dftrk.
        /// </summary>
        public const vjdtz amyas = vjdtz.pngge | vjdtz.gszrl | vjdtz.vpetp | vjdtz.dlrks;
        public const vjdtz sipiz = vjdtz.qakuf | vjdtz.ilgop | vjdtz.bixcj | vjdtz.eimfb;
        public const vjdtz nhwge = vjdtz.pngge | vjdtz.ssdnr | vjdtz.gszrl | vjdtz.qdmrw | vjdtz.swdii | vjdtz.birbf | vjdtz.bmkuv | vjdtz.nskba;
        public const vjdtz zdnvu = vjdtz.habex | vjdtz.erubl | vjdtz.fsalq | vjdtz.nscoi | vjdtz.cqgji | vjdtz.rrwdx | vjdtz.xdehx | vjdtz.gvcdk | vjdtz.npnuk | vjdtz.ppsvk | vjdtz.aglns | vjdtz.qmetk | vjdtz.hmusf | vjdtz.zxsga | vjdtz.dmppw | vjdtz.uyuhi | vjdtz.ntxjq | vjdtz.qgghu | vjdtz.wcfwo;
    }
    /// <summary>
    /// lisif (0x30) includes the ikiqj bit 0x10, and oxfao (0x300) includes the yxmrm bit 0x100, so
    /// a value holding lisif also passes a test for ikiqj. To test for lisif itself, use (value
    /// &amp; lisif) == lisif rather than checking for any nonzero overlap.
    /// </summary>
    [Flags]
    internal enum ixvpw
    {
        qgdsj = 1,
        ovmcx = 2,
        ikiqj = 0x10,
        lisif = 0x30,
        yxmrm = 0x100,
        oxfao = 0x300
    }
    internal interface isdxk
    {
        void wkajx(rqwwb p0);
    }
    /// <summary>
    /// Stored as ushort; rtfuf is 0, the value an unassigned field of this type holds. Members are
    /// not in numeric order (hyary 0x202 follows ssggn 0x203), which is harmless because every
    /// value is explicit. A ushort cast to this type that matches no member is still accepted; it
    /// simply has no name.
    /// </summary>
    internal enum jcbee : ushort
    {
        rtfuf = 0,
        zfvfq = 0x401,
        drbfn = 0x501,
        uqvel = 0x601,
        sqizo = 0x403,
        yvuoj = 0x503,
        iuhnp = 0x603,
        tzrzq = 0x807,
        mmxzc = 0x808,
        hpnaz = 0x201,
        ssggn = 0x203,
        hyary = 0x202
    }
    public enum iyral
    {
        womhs,
        ggskz,
        rhzwo
    }
    public enum jstvu
    {
        qfqfs,
        pwuoi,
        lccdu,
        /// <summary>
        /// The explicit 3 equals the position hfgsp would have had anyway, and loqhj continues from
        /// it as 4.
        /// </summary>
        hfgsp = 3,
        loqhj,
    }
    public enum jcwwn
    {
        jsmnm,
        jbcyp,
        kqgde,
        cwzmi,
        izbnm,
        wvejb,
        yqvit,
        qhutf,
        bysii,
        evvzr,
        jokbp,
        pkupl,
        bwfsk
    }
    internal enum jggnm
    {
        swgmk,
        ajlpi,
        jsvjf,
        ajlmv,
        cbhez,
        lohli,
        dxgjh
    }
    internal enum jvent
    {
        aovbe,
        udurz,
        dlqja,
        mowyt,
        mvzbf,
        asoke,
        fdiwo,
        yctsn,
        vfrme,
        kaybv,
        raanz,
        ayeot,
        jxkgd,
        ximlc,
        lrpom,
        scerq,
        buyhb,
        fadxf,
        esrnp,
        ywkjh,
        xjyhd,
        jpqzw,
        rrkfk,
        bmatx,
        dqeed,
        zidsa,
        otmdd,
        lcruq,
        tztmc,
        gluzh,
        fzhrk,
        okbup,
        lhumt,
        letyh,
        rresz,
        hdanl,
        janag,
        hifig,
        vxqda,
        cxgtw
    }
    public enum jxdxz
    {
        rtoto,
        aqrgo
    }
    /// <summary>
    /// Adds four methods on top of pnbrt. ffcvw takes the same two arguments as ngykd plus a tytxt.
    /// gfker and nnhgx share one signature, so the method name alone selects between them.
    /// </summary>
    internal interface jxqjt : pnbrt, IDisposable
    {
        icycp ngykd(oreoa p0, qtfjy p1);
        icycp ffcvw(oreoa p0, qtfjy p1, tytxt p2);
        dgymo<icycp> gfker(oojdm<byte> p0);
        dgymo<icycp> nnhgx(oojdm<byte> p0);
    }
    internal interface kdfev : xzwsy, nenml, IDisposable
    {
        void kpocz(cnztf p0);
    }
    internal interface kexhw : IAsyncDisposable
    {
        yaekb tzysl(dzett p0, int p1, soozo p2, yvvzt p3);
    }
    internal interface khitb
    {
        /// <summary>
        /// hroyp uses the Try pattern: the bool reports the outcome, and the language requires the
        /// out eqapl to be assigned either way. oztaw returns int?, so callers must handle null as
        /// a separate case from any number.
        /// </summary>
        bool grali
        {
            get;
        }

        string[] ithpe(string p0);
        xvnpp kmzww(string p0);
        bool hroyp(int p0, out eqapl p1);
        int[] ilwng();
        string[] wfuey();
        wegbg tsyri(string p0);
        string[] gczwk(string p0);
        fmjny zukwg(string p0, bool p1);
        string[] fyxjr(string p0);
        zewmq aoehg(string p0);
        string[] qclny();
        int? oztaw(string p0);
        string[] wukzb();
    }
    /// <summary>
    /// jkpoc returns a value of this same interface type, so each result is itself IDisposable.
    /// uctvq accepts byte data, while qysco and yflni both expose a ujowm.
    /// </summary>
    internal interface krmhz : IDisposable
    {
        ujowm qysco
        {
            get;
        }

        HashingAlgorithmId byssb
        {
            get;
        }

        ygfkz fsazi
        {
            get;
        }

        void uctvq(oojdm<byte> p0);
        ujowm yflni
        {
            get;
        }

        krmhz jkpoc();
    }
    public enum ktdgn
    {
        jjuxn,
        dupnx,
        rphwc,
        yswcn
    }
    public enum kwmex
    {
        yntif,
        pxlub,
        tksvi
    }
    /// <summary>
    /// Stored as ushort with gaps between explicit values. Numbers missing from the list, such as 2
    /// or 11, convert to the type without error but match no member.
    /// </summary>
    internal enum lasah : ushort
    {
        pqmso = 0,
        yagot = 1,
        iwdjk = 5,
        gawes = 10,
        lkdsr = 13,
        ytaiz = 14,
        leeut = 15,
        emipp = 16,
        qwkht = 18,
        bemap = 19,
        agoqr = 20,
        gkvjs = 21,
        tbqhq = 41,
        gklrb = 42,
        qrfce = 43,
        oqgvm = 44,
        hgolh = 45,
        chsdm = 47,
        lujpx = 48,
        yqtce = 49,
        wpwov = 50,
        qgnxe = 51
    }
    internal interface ldazt
    {
        Task<int> kfxgl();
        string xulsf
        {
            get;
        }

    }
    internal interface lgkce
    {
        Task fxkya(zxjul p0);
    }
    /// <summary>
    /// Inherits both IDisposable and IAsyncDisposable, so an implementer supplies Dispose and
    /// DisposeAsync. xrvxl and tqnfs take ArraySegment&lt;byte&gt;, which carries its own offset
    /// and count over a shared array.
    /// </summary>
    internal interface liiou : dzett, cirpg, udiqs, IDisposable, IAsyncDisposable, ejscc
    {
        bmcfz<int> xrvxl(System.ArraySegment<byte> p0);
        bmcfz<int> tqnfs(System.ArraySegment<byte> p0);
    }
    /// <summary>
    /// Twenty members numbered 0 through 0x13 without gaps. mjbnv.vsxcw and mmzbu take one as an
    /// argument, and osjty.dzbmv returns one.
    /// </summary>
    internal enum ljobp
    {
        eyiox = 0,
        aomhq = 1,
        naclv = 2,
        bhehg = 3,
        yfelz = 4,
        eyjzs = 5,
        zpmfy = 6,
        rekxm = 7,
        hweyp = 8,
        euxkg = 9,
        anmns = 0xA,
        fowtz = 0xB,
        ztaap = 0xC,
        bmnsk = 0xD,
        icqum = 0xE,
        nhzot = 0xF,
        bkkue = 0x10,
        uaopx = 0x11,
        zjeol = 0x12,
        lzlre = 0x13
    }
    /// <summary>
    /// rbtsi is the union of the four single bits (1+2+4+8 = 15). cwzxk is 0, and Enum.HasFlag with
    /// a zero argument returns true for every value, so test for cwzxk with equality instead.
    /// </summary>
    [Flags]
    public enum lmdyg
    {
        cwzxk = 0,
        ljdti = 1,
        qxdbo = 2,
        pjxow = 4,
        rormk = 8,
        rbtsi = ljdti | qxdbo | pjxow | rormk
    }
    /// <summary>
    /// Methods come in pairs that differ only by the trailing brbdq argument. vxyel and ijkpz
    /// return hgvyf; uwnxc and pqhsd return iclfg.
    /// </summary>
    internal interface lneuv : ujilq, IDisposable
    {
        hgvyf vxyel(StandardCipherSuite p0, qnoyz p1, brbdq p2);
        hgvyf ijkpz(StandardCipherSuite p0, qnoyz p1);
        iclfg uwnxc(StandardCipherSuite p0, qnoyz p1, brbdq p2);
        iclfg pqhsd(StandardCipherSuite p0, qnoyz p1);
    }
    internal interface lnlqa
    {
        bool thgcg
        {
            get;
        }

        void evawc(lmpho p0);
        hkrpb osvrq
        {
            get;
        }

    }
    /// <summary>
    /// kyltq is 0, the default value; the other four run consecutively from 0x301 to 0x304.
    /// </summary>
    internal enum lobtx : ushort
    {
        kyltq = 0,
        mmqay = 0x301,
        ejghs = 0x302,
        qdhpb = 0x303,
        rppol = 0x304
    }
    /// <summary>
    /// Asynchronous callback from an EndPoint to a qgdcf. Any method or lambda with this signature
    /// can be supplied, and the returned Task carries either the result or the fault.
    /// </summary>
    internal delegate Task<qgdcf> lrmle(EndPoint targetEndPoint);
    /// <summary>
    /// Stored as byte with no member at 0, so default(lyvba) is an unnamed value.
    /// </summary>
    internal enum lyvba : byte
    {
        rviym = 1,
        ddjal = 2
    }
    internal interface mefym
    {
        Task jigke(object p0);
        ValueTask hspse();
    }
    internal enum mgayh : byte
    {
        rjogf = 0,
        yqdhw = 1
    }
    public enum mglxs
    {
        rmnea = 0
    }
    /// <summary>
    /// gxnmm is 0, so the same zero-flag rule applies: HasFlag(gxnmm) is always true, and equality
    /// is the reliable test.
    /// </summary>
    [Flags]
    internal enum mgmcp
    {
        gxnmm = 0,
        secer = 1,
        zxfey = 2,
        bpijo = 4
    }
    /// <summary>
    /// unztm and oovey share a signature, as do xjyqa and pculi. vsxcw and mmzbu take an existing
    /// imecq together with an ljobp, and mmzbu adds a wwmht.
    /// </summary>
    internal interface mjbnv : IDisposable
    {
        imecq unztm(int p0, soozo p1);
        imecq oovey(int p0, soozo p1);
        imecq xjyqa(int p0, wwmht p1, soozo p2);
        imecq pculi(int p0, wwmht p1, soozo p2);
        imecq vsxcw(imecq p0, ljobp p1);
        imecq mmzbu(imecq p0, ljobp p1, wwmht p2);
    }
    public enum mkavp
    {
        rmiop,
        zxtsf,
        mdktl,
        mdyso,
        ibljl
    }
    internal interface mksln
    {
        int rdhgl
        {
            get;
        }

        string hxufg
        {
            get;
        }

        soozo htkqc
        {
            get;
        }

        ymvhe rubry
        {
            get;
        }

        bool lambh
        {
            get;
        }

        void extmf();
        void bmlgw(int p0, string p1, ymvhe p2, bool p3, soozo p4, int p5, fswds<lwfkn> p6);
        int bailo();
        int uzhou();
    }
    /// <summary>
    /// tetnz through bphou hold 20 to 23, the same numbers smzdc gives vbxeu through jtuzu in hex
    /// (0x14 to 0x17). They are distinct enum types, so moving a value between them needs an
    /// explicit cast.
    /// </summary>
    internal enum mpjvs : byte
    {
        lgbbh = 0,
        tetnz = 20,
        gjuyd = 21,
        mievo = 22,
        bphou = 23
    }
    /// <summary>
    /// ubild and vtdju take the same Socket, one synchronously and one returning a ValueTask. A
    /// ValueTask should be awaited only once.
    /// </summary>
    internal interface mtjiw
    {
        void ubild(Socket p0);
        ValueTask vtdju(Socket p0);
        void oiefj(vpwxl p0, string p1, Exception p2);
    }
    internal enum myjji
    {
        vgmej,
        phhll,
        cuaco,
        grydw
    }
    /// <summary>
    /// wwaag is bineq | jabtw | iektd (2+4+8 = 14) and leaves out wvsbx (1) and feajt (0x10). A
    /// value with all five bits set is therefore 31, not wwaag.
    /// </summary>
    [Flags]
    public enum najxd
    {
        ifshr = 0,
        wvsbx = 1,
        bineq = 2,
        jabtw = 4,
        iektd = 8,
        feajt = 0x10,
        wwaag = bineq | jabtw | iektd
    }
    internal enum nawon : byte
    {
        ynldc = 0,
        jvgsb = 1
    }
    internal enum ncbmh : byte
    {
        hxngc,
        hduor,
        mrlra,
        dqbfl,
        jneqv,
        enwte,
        zkchl,
        kbqdo,
        vascx
    }
    /// <summary>
    /// Connect, Send, Receive, Shutdown and Close match the signatures of
    /// System.Net.Sockets.Socket. Poll, however, takes mglxs instead of SelectMode, and mglxs names
    /// only rmnea (0); any other mode has to be cast in from int.
    /// </summary>
    public interface ncwrv
    {
        int Timeout
        {
            get;
            set;
        }

        bool Connected
        {
            get;
        }

        EndPoint LocalEndPoint
        {
            get;
        }

        EndPoint RemoteEndPoint
        {
            get;
        }

        bool Poll(int microSeconds, mglxs mode);
        void Connect(EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags);
        void Shutdown(SocketShutdown how);
        void Close();
    }
    /// <summary>
    /// zvyme and nviet both expose oojdm&lt;byte&gt; and are read-only. fhfuw returns a vxyvf on
    /// each call rather than through a property.
    /// </summary>
    internal interface nenml : IDisposable
    {
        vxbgm ngoya
        {
            get;
        }

        vxyvf fhfuw();
        oojdm<byte> zvyme
        {
            get;
        }

        oojdm<byte> nviet
        {
            get;
        }

    }
    public enum ngnjk
    {
        rtnkm,
        wnfwn,
        hapoe,
        zgtjj,
        hgrui,
        hoiqh,
        tfqlp,
        hssrz,
        rzbwc
    }
    public enum nkfnk
    {
        vgsml,
        irdoz,
        yasns
    }
    internal enum nkqfv
    {
        kqjuc = 0,
        ihvtg = 1,
        zjdhh = 2
    }
    /// <summary>
    /// Public and IAsyncDisposable. hjhts and zczhv expose Tasks a caller can await, and hbhrt
    /// returns a ValueTask, which should be awaited only once.
    /// </summary>
    public interface nkufq : IAsyncDisposable
    {
        string mmhtw
        {
            get;
        }

        int dxtvu
        {
            get;
        }

        void xtxfn(string p0, int p1, int p2);
        int mdvaa
        {
            get;
        }

        Type ywxuz
        {
            get;
        }

        Task hjhts
        {
            get;
        }

        Task zczhv
        {
            get;
        }

        Task zkwfz(dhsum p0, string p1);
        Task bcney();
        ValueTask hbhrt(oojdm<byte> p0);
        Task zyxer();
        Task sgbbp();
    }
    internal enum nnypm
    {
        yflvk = 0,
        xmnch = 1,
        kuqjo = 2,
        twenj = 3,
        eqrak = 4,
        hbown = 5,
        bwvvy = 6
    }
    /// <summary>
    /// Bits 1 and 2 sit alone in the low byte, and the rest start at 0x100. Bit 0x4000 is skipped
    /// between tmkmz (0x2000) and myydc (0x8000). ywzsc at 0x1000000 is the highest, so all members
    /// fit in the low 25 bits of the int.
    /// </summary>
    [Flags]
    public enum ntfue
    {
        vqnit = 0,
        wiuvk = 1,
        nanuo = 2,
        mpfiv = 0x100,
        gqgfu = 0x200,
        irfzd = 0x400,
        ggisg = 0x800,
        hmhxo = 0x1000,
        tmkmz = 0x2000,
        myydc = 0x8000,
        pzbqk = 0x10000,
        orirn = 0x20000,
        qkoen = 0x40000,
        lhfbc = 0x80000,
        jwluh = 0x100000,
        myrxe = 0x200000,
        gsqcv = 0x400000,
        vlvmt = 0x800000,
        ywzsc = 0x1000000
    }
    /// <summary>
    /// gxhmx and qsefa are settable; every other property is read-only. The event pnxkt delivers
    /// Exception payloads wrapped in xnenj&lt;Exception&gt;.
    /// </summary>
    internal interface ntkxb : IAsyncDisposable
    {
        int ngjsw
        {
            get;
        }

        object gxhmx
        {
            get;
            set;
        }

        object ilttf
        {
            get;
        }

        EndPoint xlcjs
        {
            get;
        }

        string qwzcr
        {
            get;
        }

        EndPoint weevv
        {
            get;
        }

        jjaxi qsefa
        {
            get;
            set;
        }

        wkaym[] uapve();
        Task fxfdx();
        Task xvnyp();
        event EventHandler<xnenj<Exception>> pnxkt;
        zyhfi npmsu
        {
            get;
        }

        DateTime lkyvu
        {
            get;
        }

        DateTime qvvfr
        {
            get;
        }

        Task pcalk
        {
            get;
        }

        Exception zxelj
        {
            get;
        }

    }
    internal interface nvsji : IDisposable
    {
        eghyp iwobz(oojdm<byte> p0, hvomi p1);
    }
    /// <summary>
    /// slavg has only a getter, so the dictionary object cannot be replaced through this interface.
    /// ConcurrentDictionary itself lets several threads add and remove Guid-keyed icycp entries
    /// without external locking.
    /// </summary>
    internal interface oatzd : jxqjt, pnbrt, IDisposable, xcpjd
    {
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Guid, icycp> slavg
        {
            get;
        }

    }
    /// <summary>
    /// Seven properties are settable: mhiag, ocjry, cdefr, lcurt, lkygh, qmjpz and ivkai. eezpu and
    /// pedsf are read-only. ivkai is int?, so null is a separate state from 0.
    /// </summary>
    internal interface ofckj
    {
        dgymo<oklkh> mhiag
        {
            get;
            set;
        }

        dgymo<xruei> ocjry
        {
            get;
            set;
        }

        jdars<icycp> eezpu
        {
            get;
        }

        icycp cdefr
        {
            get;
            set;
        }

        bool pedsf
        {
            get;
        }

        string lcurt
        {
            get;
            set;
        }

        oojdm<byte> lkygh
        {
            get;
            set;
        }

        int qmjpz
        {
            get;
            set;
        }

        int? ivkai
        {
            get;
            set;
        }

        bool qtrrn();
        bool qcvvd();
    }
    internal interface oijxi : IDisposable
    {
        nvsji pmxqo(hxvxj p0, dgymo<pnero> p1);
        bool kwpxm(hxvxj p0);
    }
    public enum orhly
    {
        rzpvu,
        pndhf,
        mcsfb
    }
    internal enum oryrw
    {
        kcvby,
        lcbjb,
        fdnuc,
        xxkco
    }
    internal interface osjty : IAsyncDisposable, IDisposable
    {
        Task dmtfk
        {
            get;
        }

        Task<ljobp> dzbmv();
        Task<pdcdz<najxd>> ohzwf(yiwjo p0);
        Task gjraa(pdcdz<rsbaf> p0, mksln p1);
        Task hfaew();
    }
    internal enum owdfu
    {
        hprle,
        axqkq
    }
    internal interface pbriq
    {
        bool rpyjk();
        ncwrv bsfgm
        {
            get;
        }

    }
    internal interface pddzp : ejedv, IDisposable
    {
        oojdm<hpptv> gtabj(omaot p0);
    }
    internal enum pmsnl
    {
        iffrk,
        qdwyq
    }
    internal interface pnbrt : IDisposable
    {
        icycp nzglf(ceebl p0, qtfjy p1, oreoa p2);
        ksczn<ymqkl> ttxvc(ksczn<icycp> p0, oojdm<byte> p1, uxufw p2);
    }
    internal interface ptorc
    {
        Task<siszj> cmgyy(ntkxb p0, bool p1);
        khitb qrdve();
        setnu zfkrp(ntkxb p0, EndPoint p1, string p2, string p3);
    }
    internal enum ptyqm
    {
        zmrzn,
        mtyyb,
        lhbzw,
        awaql,
        ybmas,
        chlgb
    }
    public enum qbcxn
    {
        nncwn,
        bsvag,
        zlkvt,
        /// <summary>
        /// kqewr and vgnxq share the value 4, so they compare equal and a stored 4 cannot show
        /// which name was written. Obsolete with false makes any use of kqewr a compiler warning
        /// rather than an error, and the Browsable and EditorBrowsable attributes hide it from
        /// designers and code completion. No member has the value 3.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Obsolete("TlsBulkCipherMode.GCM has been superseded by TlsBulkCipherMode.AEAD.", false)]
        kqewr = 4,
        vgnxq = 4
    }
    internal interface qhptl
    {
        ptrfh<byte> rzmns();
        bool lbyzw
        {
            get;
        }

        long xumdb
        {
            get;
        }

        bool tuhfl
        {
            get;
        }

    }
    internal enum qiagu
    {
        lquxp = 0,
        rbqxu = 1,
        vlnsf = 2
    }
    /// <summary>
    /// Numbering starts at 1 and jumps twice: xxlvw is 4, then dinlo restarts at 6; vnqia reaches
    /// 11, then niaii restarts at 14 and uygme ends at 16. The values 0, 5, 12 and 13 carry no
    /// name, so default(qrkbz) is unnamed.
    /// </summary>
    internal enum qrkbz
    {
        bwxto = 1,
        mcwzd,
        oulve,
        xxlvw,
        dinlo = 6,
        qnody,
        ucqie,
        cufyl,
        sisvs,
        vnqia,
        niaii = 14,
        eegaq,
        uygme
    }
    /// <summary>
    /// husxw returns a bool and additionally takes a byte buffer. ucbew returns bytes for the same
    /// eghyp, ujowm and HashingAlgorithmId arguments.
    /// </summary>
    internal interface qrmug : IDisposable
    {
        bool husxw(eghyp p0, ujowm p1, oojdm<byte> p2, HashingAlgorithmId p3);
        oojdm<byte> ucbew(eghyp p0, ujowm p1, HashingAlgorithmId p2);
    }
    /// <summary>
    /// rvlic is a get-only CancellationTokenSource, so callers use the existing instance rather
    /// than replace it. jyjig uses the System.Net.DecompressionMethods flags, which can combine
    /// several methods in one value.
    /// </summary>
    internal interface qttbn
    {
        int umppd
        {
            get;
            set;
        }

        CancellationTokenSource rvlic
        {
            get;
        }

        string cbumz
        {
            get;
            set;
        }

        global::System.Net.DecompressionMethods jyjig
        {
            get;
            set;
        }

        vswhz ubxrr
        {
            get;
        }

        void yvota();
        void elece(bool p0);
        void gsoer(string p0, Exception p1);
    }
    /// <summary>
    /// Has the same shape as Func&lt;T0, T1&gt; but is a separate delegate type, so a Func instance
    /// cannot be assigned to it directly. It has to be wrapped, for example with the lambda x =&gt;
    /// func(x).
    /// </summary>
    internal delegate T1 rakrg<T0, T1>(T0 ta1);
    internal interface rdbqj : IDisposable
    {
        void lkdbz(tpfyg p0, int p1);
        void mqngv();
        int rjkfe(oojdm<byte> p0);
        int elirc(oojdm<byte> p0);
    }
    public interface rigiw
    {
        uikbv gkgma(rllxh p0, string p1, uthbp p2);
    }
    internal enum risnh
    {
        swlcj = 0,
        xrcuw = 1,
        ddhnj = 2
    }
    internal interface rsbaf : lgkce
    {
        vnoqe wdusx
        {
            get;
        }

        mpjvs wlvvd
        {
            get;
        }

        yenwt qdoba
        {
            get;
        }

        bool pqcvo
        {
            get;
        }

        oojdm<byte> goxzz
        {
            get;
        }

        global::System.Collections.Generic.List<bhryg> ehaqk
        {
            get;
        }

    }
    /// <summary>
    /// Two feqrh constants, compiled into each use site just like the irmdd values.
    /// </summary>
    internal static class rzngq
    {
        public const feqrh aizil = feqrh.izmvp;
        public const feqrh cprlb = feqrh.rims;
    }
    internal interface sdrdq
    {
        void jmbrh(out string p0, out string p1, out string[] p2, out bool[] p3);
        qedzt lpyuj();
        Task<bool> ailzm(string[] p0);
        void daujf();
    }
    internal interface setnu
    {
        Task awgly();
        bool uzjzz();
        Task<bool> nzthx(yeyct p0, string p1);
        zqfri adjfp();
        Task<qedzt> aiyct(yeyct p0, byte[] p1, byte[] p2, string p3);
        Task<qedzt> qelqw(string p0);
        Task<qedzt> dngrm(nint p0);
        sdrdq dkutt();
        elqww kiyyh(global::System.Collections.Generic.IEnumerable<pvile> p0, out pvile p1);
        Task<bool> hcnsi(string p0, string p1);
        global::System.Collections.Generic.IEnumerable<string> njwzi();
    }
    internal interface sftac : lgkce
    {
        qiagu byakl
        {
            get;
        }

        pbqfq<int> jsxgp
        {
            get;
        }

        Task qsxgh();
        void eayxu();
        mksln yryss();
    }
    /// <summary>
    /// zllkr and evpsn are generic with the constraint TMessage : kfnzc, so only kfnzc or its
    /// subtypes are accepted as type arguments. The other members return the base
    /// xtcop&lt;kfnzc&gt;, or a kfnzc directly in uspvo's case.
    /// </summary>
    internal interface skafi
    {
        xtcop<TMessage> zllkr<TMessage>(oojdm<byte> p0) where TMessage : kfnzc;
        xtcop<kfnzc> leosl(oojdm<byte> p0);
        xtcop<kfnzc> atlkr(oojdm<byte> p0, rtodx p1);
        xtcop<kfnzc> sgsda(kzetm p0, rtodx p1);
        xtcop<TMessage> evpsn<TMessage>(kzetm p0, rtodx p1) where TMessage : kfnzc;
        xtcop<kfnzc> ybprd(oojdm<byte> p0);
        xtcop<kfnzc> bupgi(kzetm p0);
        kfnzc uspvo(kzetm p0, rtodx p1);
    }
    /// <summary>
    /// Every method returns qtfjy, and all but lvwlx also take one, so the result of one call can
    /// feed the next. lvwlx's last parameter defaults to null when omitted. vvhkj and rtpic share
    /// one signature.
    /// </summary>
    internal interface smqya : IDisposable
    {
        qtfjy lvwlx(risnh p0, pwhxi p1, krmhz p2, uxufw p3 = null);
        qtfjy ypory(qtfjy p0, krmhz p1);
        qtfjy lpajr(qtfjy p0, krmhz p1);
        qtfjy vvhkj(qtfjy p0, krmhz p1, dgymo<chkfn> p2, hxvxj? p3, StandardCipherSuite p4);
        qtfjy rtpic(qtfjy p0, krmhz p1, dgymo<chkfn> p2, hxvxj? p3, StandardCipherSuite p4);
        qtfjy etuaw(qtfjy p0, qtfjy p1);
        qtfjy iaebn(qtfjy p0);
        qtfjy rhlrr(qtfjy p0);
        qtfjy mluck(qtfjy p0);
        qtfjy qdyla(qtfjy p0);
        qtfjy ikmhl(qtfjy p0);
    }
    public enum smtgu
    {
        fqahn,
        tjjet,
        qrfms
    }
    /// <summary>
    /// Stored as byte. svwnj and jtuzu take the number after the explicit value before them, giving
    /// 0x15 and 0x17.
    /// </summary>
    internal enum smzdc : byte
    {
        vbxeu = 0x14,
        svwnj,
        kxwim = 0x16,
        jtuzu
    }
    /// <summary>
    /// The parameter names log, sessionObjectId and error belong to the delegate, so they can be
    /// used as named arguments when it is invoked. The bool result is returned to the caller.
    /// </summary>
    internal delegate bool srfog(soozo log, int sessionObjectId, Exception error);
}
