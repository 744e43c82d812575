/*
 * Declares only contracts and named constants, with no method bodies and no stored state:
 * interfaces, enums and two delegates. Any order of calls belongs to the implementations, not to
 * anything declared here. Several interfaces extend IDisposable or IAsyncDisposable, so whoever
 * holds an implementation is expected to dispose it. The public types (spajf, ucowh, vkjhl, wimnz,
 * yhbkd, yihfx, ysjoe, zahhy) are visible outside the assembly, while the rest stay internal.
 */
namespace ntcst {
    using System;
    /// <summary>
    /// Two members produce a csvox from an ekpnb, one with a wirxj and a bzxfe of
    /// AsymmetricKeyAlgorithm and one with an lpekr; zzcil answers yes or no for a single wirxj
    /// value.
    /// </summary>
    internal interface sfdmh : System.IDisposable {
        csvox rebnm(ekpnb p0, wirxj p1, bzxfe<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2);
        csvox ackmj(ekpnb p0, lpekr p1);
        bool zzcil(wirxj p0);
    }
    /// <summary>
    /// Several names share a value: 30 is hdzhu, vbvvo, zkcre and oktcg, 31 is agfpn, mrjrs, qvgkp
    /// and seitg, 60 is evdmi, ipnyr, nbdlh and zlbqj, and 61 is ahnan and vfvkc. ToString cannot
    /// tell such names apart, and a switch may not list two labels with the same value. Being
    /// byte-backed, any new member must stay within 0 to 255.
    /// </summary>
    internal enum sgbnk: byte {
        akbdp = 1,
        kofcq = 2,
        ltpiy = 3,
        vdcxn = 4,
        ktvlp = 5,
        yazuz = 6,
        jdooo = 7,
        akoai = 20,
        bumxs = 21,
        hdzhu = 30,
        agfpn = 31,
        vbvvo = 30,
        mrjrs = 31,
        vlwyp = 32,
        dnyph = 33,
        wsska = 34,
        zkcre = 30,
        qvgkp = 31,
        oktcg = 30,
        seitg = 31,
        clgvj = 50,
        gyimk = 51,
        pqtwy = 52,
        lvkmc = 53,
        evdmi = 60,
        ipnyr = 60,
        nbdlh = 60,
        ahnan = 61,
        zlbqj = 60,
        vfvkc = 61,
        sixjb = 63,
        meygd = 64,
        lswri = 65,
        mjoam = 66,
        mxhaz = 80,
        nlfab = 81,
        zyzhi = 82,
        cbftq = 90,
        ukhxw = 91,
        cmdcl = 92,
        odnxb = 93,
        wmgdf = 94,
        ahwcm = 95,
        rrlro = 96,
        zxgzg = 97,
        bnozm = 98,
        lxpoh = 99,
        spzfh = 100,
    }
    /// <summary>
    /// aasth returns an irpvt&lt;byte&gt;, and the three read-only properties give two flags and a
    /// long count alongside it.
    /// </summary>
    internal interface skcbg {
        irpvt<byte> aasth();
        bool ukxwm {
            get;
        }
        long vswdm {
            get;
        }
        bool vmgah {
            get;
        }
    }
    /// <summary>
    /// Numbering starts at 1, so default(spajf), which is 0, matches no member. The
    /// DescriptionAttribute text can only be read through reflection; Enum.ToString still yields
    /// the member name, for example gbzqn rather than the description text.
    /// </summary>
    public enum spajf: int {
        [System.ComponentModel.DescriptionAttribute("FTP")]
        woozl = 1,
        [System.ComponentModel.DescriptionAttribute("FTP/SSL implicit")]
        gbzqn = 2,
        [System.ComponentModel.DescriptionAttribute("FTP/SSL explicit")]
        xcoal = 3,
        [System.ComponentModel.DescriptionAttribute("SFTP")]
        nolfl = 4,
    }
    /// <summary>
    /// sfqnj returns a callback from string to Task&lt;bool?&gt;, whose null result is a third
    /// outcome beside true and false. It also returns a dictionary through the out parameter, which
    /// every implementation must assign before returning, as C# requires.
    /// </summary>
    internal interface ssyzy {
        System.Func<string, System.Threading.Tasks.Task<bool?>> sfqnj(out System.Collections.Generic.IDictionary<string, object> p0);
    }
    /// <summary>
    /// Members run from 1 to 3, so a zero-initialized field holds a value with no name.
    /// </summary>
    internal enum staru: byte {
        oqwle = 1,
        cdouy = 2,
        duhnj = 3,
    }
    /// <summary>
    /// dopmr and oiduy mirror each other: one takes a byte array with a uantb, the other turns a
    /// byte array into a uantb.
    /// </summary>
    internal interface suenm {
        void dopmr(byte[] p0, uantb p1);
        uantb oiduy(byte[] p0);
    }
    /// <summary>
    /// The check is asynchronous, so a handler returns a Task&lt;bool&gt; rather than blocking; the
    /// bool is the only result it can report.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<bool> tdrlf(string username, string password);
    internal enum tuvcu: byte {
        gwhuo = 1,
        vkymu = 2,
    }
    internal interface txgem {
        string dizpi {
            get;
        }

        string fvgwe();
        umpmj ffmlg();
    }
    /// <summary>
    /// Because this interface is public, every type in its signatures, including yhbkd and fdobv,
    /// must also be public or the assembly will not compile. Holders release it through
    /// DisposeAsync, since it offers no synchronous Dispose.
    /// </summary>
    public interface ucowh : System.IAsyncDisposable {
        string ebhwh {
            get;
        }
        int rzjzy {
            get;
        }

        void egbdu(string p0, int p1, int p2);
        int nslzg {
            get;
        }
        System.Type lhvou {
            get;
        }
        System.Threading.Tasks.Task suuwv {
            get;
        }
        System.Threading.Tasks.Task jqfsy {
            get;
        }
        System.Threading.Tasks.Task fxpjw(ntcst.yhbkd p0, string p1);
        System.Threading.Tasks.Task aamly();
        System.Threading.Tasks.ValueTask qdfhd(fdobv<byte> p0);
        System.Threading.Tasks.Task nmgmv();
        System.Threading.Tasks.Task qavrs();
    }
    internal enum umymb {
        duarf = 0,
        ffdkm = 1,
        vyvmt = 2,
        ygkfo = 4,
    }
    /// <summary>
    /// The 0 member stands apart from the four consecutive values 769 to 772. The ushort base keeps
    /// every value within two bytes.
    /// </summary>
    internal enum uufwg: ushort {
        xsfzx = 0,
        iftcf = 769,
        tseje = 770,
        lfqta = 771,
        eexha = 772,
    }
    internal enum uyzjb {
        npfpi = 0,
        mbjhz = 1,
        pgspf = 2,
        aztpn = 3,
    }
    /// <summary>
    /// idjcv and pcbit share one shape: each takes an fdobv&lt;byte&gt; and returns an int.
    /// </summary>
    internal interface vhabd : System.IDisposable {
        void bhyye(rxdib p0, int p1);
        void yfnno();
        int idjcv(fdobv<byte> p0);
        int pcbit(fdobv<byte> p0);
    }
    public enum vkjhl {
        gnfrb = 0,
        ovxrz = 1,
        fejei = 2,
        rbgyj = 3,
    }
    internal enum vkpka {
        bqvin = 0,
        nppbl = 1,
        rgcul = 2,
    }
    /// <summary>
    /// Parameters are named log, sessionObjectId and error, so callers may pass them by name. The
    /// bool result is returned to the invoker for each error.
    /// </summary>
    internal delegate bool vqnln(auegz log, int sessionObjectId, System.Exception error);
    /// <summary>
    /// Apart from knrrx, every method takes an existing rhhee and returns one, so results can be
    /// chained. The optional kqpzi default of null is compiled into each caller, so changing it
    /// here does not affect callers that are already built. svsxq and iedvs share the same
    /// five-parameter shape.
    /// </summary>
    internal interface vtwdn : System.IDisposable {
        rhhee knrrx(ekpnb p0, krqno p1, mfyhy p2, kqpzi p3 = null);
        rhhee dqppv(rhhee p0, mfyhy p1);
        rhhee stndi(rhhee p0, mfyhy p1);
        rhhee svsxq(rhhee p0, mfyhy p1, bzxfe<lpekr> p2, System.Nullable<wirxj> p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        rhhee iedvs(rhhee p0, mfyhy p1, bzxfe<lpekr> p2, System.Nullable<wirxj> p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        rhhee babja(rhhee p0, rhhee p1);
        rhhee syfae(rhhee p0);
        rhhee bdcde(rhhee p0);
        rhhee kadau(rhhee p0);
        rhhee fynmm(rhhee p0);
        rhhee xovup(rhhee p0);
    }
    internal enum vxjgp {
        xvnrk = 0,
        vmhru = 1,
        bpngh = 2,
        payix = 3,
    }
    /// <summary>
    /// Pairs with zentg: both extend gxcir and IDisposable, and each has four members keyed by a
    /// StandardCipherSuite and an nynyk. Two of the four also take a kdqdg.
    /// </summary>
    internal interface vyuns : gxcir, System.IDisposable {
        bdpxs wjjgn(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1, kdqdg p2);
        bdpxs ttgkx(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1);
        kinbm elppw(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1, kdqdg p2);
        kinbm cjhhe(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1);
    }
    internal interface wdpzy {
        bool radub();
        ntcst.iohti siplb {
            get;
        }
    }
    /// <summary>
    /// The first four members build an mbhkl from an int and an auegz, two of them also taking a
    /// yuuoi. yltxn and uhexg derive a new mbhkl from an existing one and an hawzx.
    /// </summary>
    internal interface wikmu : System.IDisposable {
        mbhkl bbgdb(int p0, auegz p1);
        mbhkl dkdeh(int p0, auegz p1);
        mbhkl eirei(int p0, yuuoi p1, auegz p2);
        mbhkl nspmh(int p0, yuuoi p1, auegz p2);
        mbhkl yltxn(mbhkl p0, hawzx p1);
        mbhkl uhexg(mbhkl p0, hawzx p1, yuuoi p2);
    }
    /// <summary>
    /// Each nonzero member is a single bit, so members combine with the | operator. utzbs, which is
    /// 0, is the empty set, and HasFlag(utzbs) is true for every value. Values jump from 2 to 256
    /// and 16384 is unused, so a new flag must take a free power of two to avoid overlapping an
    /// existing one.
    /// </summary>
    [System.FlagsAttribute()]
    public enum wimnz {
        utzbs = 0,
        qrewj = 1,
        epeew = 2,
        oogwj = 256,
        azkjz = 512,
        pmyre = 1024,
        wssrs = 2048,
        gcyzg = 4096,
        lkasj = 8192,
        dzwfj = 32768,
        climu = 65536,
        kyhge = 131072,
        gvpkj = 262144,
        uximp = 524288,
        srqay = 1048576,
        brzmr = 2097152,
        ordsr = 4194304,
        dgfbu = 8388608,
        lzwrc = 16777216,
    }
    /// <summary>
    /// Declaration order differs from numeric order at nfzxz (4588) and qykmf (4587).
    /// Enum.GetValues sorts by value, so qykmf comes first there. hgsvy, which is 0, is the default
    /// value.
    /// </summary>
    internal enum wirxj: ushort {
        hgsvy = 0,
        ayksi = 23,
        jrqqi = 24,
        siqiz = 25,
        iirip = 29,
        hzdtc = 30,
        dmfyo = 31,
        smrcs = 32,
        njwjf = 33,
        dvlxg = 256,
        jlmtp = 257,
        jibjp = 258,
        rhjin = 259,
        zvhlp = 260,
        nfzxz = 4588,
        qykmf = 4587,
        hkuaf = 4589,
    }
    /// <summary>
    /// powgk, 254, is declared before the 111 to 118 run, yet Enum.GetValues returns it last. Every
    /// value must fit in a byte.
    /// </summary>
    internal enum wtfjb: byte {
        xebso = 0,
        kfewf = 1,
        lqwfa = 2,
        tjuel = 4,
        qhxhc = 5,
        jqxxw = 8,
        vsjgy = 11,
        mxuyt = 13,
        aelpm = 15,
        yzfhd = 20,
        eizjs = 24,
        powgk = 254,
        awwiu = 111,
        vpbms = 112,
        tislz = 113,
        osmnq = 114,
        zjtgw = 115,
        iioxx = 116,
        sgrsr = 117,
        xmthy = 118,
    }
    /// <summary>
    /// xrndp takes five fdobv&lt;byte&gt; arguments and returns an int. pwuyw passes in an xdnkl,
    /// whose only member is the ulong wuzsn.
    /// </summary>
    internal interface wxgbm : lwxrr, System.IDisposable {
        int xrndp(fdobv<byte> p0, fdobv<byte> p1, fdobv<byte> p2, fdobv<byte> p3, fdobv<byte> p4);
        void pwuyw(xdnkl p0);
    }
    internal interface xdnkl {
        ulong wuzsn {
            get;
        }
    }
    /// <summary>
    /// Extends both IAsyncDisposable and IDisposable, so a holder may release it with Dispose or
    /// with await using.
    /// </summary>
    internal interface xgaep : System.IAsyncDisposable, System.IDisposable {
        System.Threading.Tasks.Task qqrps {
            get;
        }

        System.Threading.Tasks.Task<ntcst.hawzx> aoeus();
        System.Threading.Tasks.Task<ntcst.ndpoi<ntcst.yihfx>> slrqr(ntcst.sujdp p0);
        System.Threading.Tasks.Task gzzcx(ntcst.ndpoi<ntcst.prfuy> p0, ntcst.zaijw p1);
        System.Threading.Tasks.Task taili();
    }
    internal enum xoyxf: int {
        dwblu = 0,
        jydpj = 1,
        kdeyh = 2,
    }
    internal interface xtvvd {
        System.Threading.Tasks.Task<int> lhtvn();
        string bgelv {
            get;
        }
    }
    /// <summary>
    /// fyryk and xfhly restrict TMessage to uosfl or a derived type and return a typed vrqlu. The
    /// other members return vrqlu&lt;uosfl&gt;, except jmpde, which returns a uosfl directly. Each
    /// input is either an fdobv&lt;byte&gt; or an hohxj, optionally with an ebpkr.
    /// </summary>
    internal interface xxzvs {
        ntcst.vrqlu<TMessage> fyryk<TMessage>(ntcst.fdobv<byte> p0) where TMessage : ntcst.uosfl;
        ntcst.vrqlu<ntcst.uosfl> jbohk(ntcst.fdobv<byte> p0);
        ntcst.vrqlu<ntcst.uosfl> ixjeb(ntcst.fdobv<byte> p0, ntcst.ebpkr p1);
        ntcst.vrqlu<ntcst.uosfl> fvxnu(ntcst.hohxj p0, ntcst.ebpkr p1);
        ntcst.vrqlu<TMessage> xfhly<TMessage>(ntcst.hohxj p0, ntcst.ebpkr p1) where TMessage : ntcst.uosfl;
        ntcst.vrqlu<ntcst.uosfl> nhyvm(ntcst.fdobv<byte> p0);
        ntcst.vrqlu<ntcst.uosfl> blxxl(ntcst.hohxj p0);
        ntcst.uosfl jmpde(ntcst.hohxj p0, ntcst.ebpkr p1);
    }
    internal enum yacae {
        uovme = 0,
        yjgfk = 1,
        tjxpo = 2,
    }
    internal enum ydddn: byte {
        pswva = 0,
        cuegw = 1,
        ztgiy = 2,
    }
    internal enum ydsje {
        jshnt = 0,
        dpmxu = 1,
        nnndw = 2,
        mdlwa = 3,
        gxwtx = 4,
        syxvs = 5,
        alnzy = 6,
    }
    /// <summary>
    /// lisbz, which is 0, is the empty set; the other three members are distinct bits that can be
    /// combined.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum yfyvq {
        lisbz = 0,
        xlhlp = 1,
        xvdnd = 2,
        qafsz = 4,
    }
    /// <summary>
    /// The int-returning calls come in two forms: Task&lt;int&gt; overloads taking a byte array and
    /// ints, and ValueTask&lt;int&gt; overloads taking an fdobv&lt;byte&gt;. zayyy and plzxb repeat
    /// hgoic and kcgrm with an added CancellationToken.
    /// </summary>
    public interface yhbkd {
        bool zsfvr {
            get;
        }
        int rinqb {
            get;
        }
        System.Threading.Tasks.Task<int> ifhxx(byte[] p0, int p1, int p2);
        System.Threading.Tasks.Task<int> lfheq(int p0, byte[] p1, int p2, int p3);
        System.Threading.Tasks.ValueTask<int> hgoic(int p0, fdobv<byte> p1);
        System.Threading.Tasks.ValueTask<int> zayyy(int p0, fdobv<byte> p1, System.Threading.CancellationToken p2);
        System.Threading.Tasks.ValueTask<int> kcgrm(fdobv<byte> p0);
        System.Threading.Tasks.ValueTask<int> plzxb(fdobv<byte> p0, System.Threading.CancellationToken p1);
        System.Threading.Tasks.Task szoix();
        System.Threading.Tasks.Task bugdn(System.Nullable<int> p0);
        System.Threading.Tasks.Task fobab();
        System.Threading.Tasks.Task<bool> ngkcd(ntcst.zfufa p0);
        string xefdc {
            get;
        }
    }
    /// <summary>
    /// qnvat, 24, is not a bit of its own but onzry (8) | zogtj (16). A value with both bits set
    /// prints as qnvat, and HasFlag(qnvat) is true only when both are set.
    /// </summary>
    [System.FlagsAttribute()]
    public enum yihfx {
        afjiu = 0,
        nywiz = 1,
        rqkii = 2,
        nfxhy = 4,
        onzry = 8,
        zogtj = 16,
        qnvat = 24,
    }
    /// <summary>
    /// Values are sparse within the byte range, so new members must avoid the numbers already
    /// taken.
    /// </summary>
    internal enum ypkap: byte {
        rghvo = 0,
        siwsu = 10,
        hjtqw = 20,
        ahqcm = 22,
        uczda = 40,
        zybym = 42,
        ixdnn = 43,
        dwwea = 44,
        vesoq = 45,
        qclyo = 46,
        ytxyh = 47,
        ykjsg = 48,
        dkkmq = 49,
        elqkj = 50,
        hmotv = 51,
        iokwn = 70,
        gkdrq = 71,
        rvesm = 80,
        lctkg = 86,
        qyzyz = 90,
        nhdpp = 109,
        xrrlf = 110,
        cpsrw = 112,
        zpuou = 113,
        oplhp = 115,
        aojlm = 116,
        epxsy = 120,
    }
    /// <summary>
    /// Every property is settable, and Clone from ICloneable returns object, so callers cast the
    /// copy back. The property types cbret, shssi, eqqzk and tbate must be public because this
    /// interface is.
    /// </summary>
    public interface ysjoe : System.ICloneable {
        bool nando {
            get;
            set;
        }
        ntcst.cbret zgcxn {
            get;
            set;
        }
        ntcst.shssi brflc {
            get;
            set;
        }
        ntcst.eqqzk ujohw {
            get;
            set;
        }
        ntcst.tbate tkazh {
            get;
            set;
        }
        bool fgsvp {
            get;
            set;
        }
        bool zbsaj {
            get;
            set;
        }
        bool lbgdv {
            get;
            set;
        }
        bool wjimv {
            get;
            set;
        }
        bool pgqvj {
            get;
            set;
        }
        bool ytvex {
            get;
            set;
        }
        Rebex.IO.ChecksumAlgorithm kymwz {
            get;
            set;
        }
    }
    internal enum ywamq: int {
        ncoey = 0,
        nxyrd = 1,
        jkduj = 2,
    }
    /// <summary>
    /// There is no FlagsAttribute, and the values skip 3, so 5 is its own member rather than a
    /// combination the code tests bit by bit.
    /// </summary>
    public enum zahhy {
        duqwb = 0,
        kpanx = 1,
        xamag = 2,
        yaghj = 4,
        kjuzx = 5,
    }
    /// <summary>
    /// pxrgf takes seven arguments, the last a zdqct&lt;kcyvm&gt;. The int, string, egmwo, bool and
    /// auegz among them match the types of the read-only properties above it.
    /// </summary>
    internal interface zaijw {
        int mdcuv {
            get;
        }
        string avyyx {
            get;
        }
        ntcst.auegz tqezi {
            get;
        }
        ntcst.egmwo mywgc {
            get;
        }
        bool cxsps {
            get;
        }
        void jjnza();
        void pxrgf(int p0, string p1, ntcst.egmwo p2, bool p3, ntcst.auegz p4, int p5, ntcst.zdqct<ntcst.kcyvm> p6);
        int vclvc();
        int wetsj();
    }
    internal interface zentg : gxcir, System.IDisposable {
        duoiq sscci(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1, kdqdg p2);
        duoiq kxnfp(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1);
        thvuu wygpi(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1, kdqdg p2);
        thvuu yjvxl(Rebex.Net.Tls13.StandardCipherSuite p0, nynyk p1);
    }
    internal enum zrtsv {
        jknxq = 0,
        uzhlj = 1,
        ceqza = 2,
        gjqrc = 3,
    }
    /// <summary>
    /// Most members pass rdvpu, pjtwd and fdobv values between one another. nkbgl returns the
    /// TlsCertificateAcceptance for a single rdvpu and minyb.
    /// </summary>
    internal interface ztahh : System.IDisposable {
        ntcst.fdobv<ntcst.cnfhx> caqor(ntcst.rdvpu p0, ntcst.vxjgp p1);
        ntcst.fdobv<ntcst.cnfhx> olorw(ntcst.rdvpu p0);
        ntcst.jsxku rokok(ntcst.cosor p0, System.Collections.Generic.IEnumerable<ntcst.pjtwd> p1, ntcst.fdobv<byte> p2, ntcst.ekpnb p3);
        ntcst.bzxfe<ntcst.rdvpu> ghbua(ntcst.fdobv<ntcst.cnfhx> p0);
        bool vkkoj(ntcst.cosor p0, ntcst.fdobv<byte> p1, ntcst.pjtwd p2, ntcst.fdobv<byte> p3, ntcst.ekpnb p4);
        ntcst.bzxfe<ntcst.rdvpu> iyoqg(ntcst.fdobv<ntcst.mwefz> p0);
        ntcst.bzxfe<ntcst.rdvpu> hwzyk(ntcst.fdobv<ntcst.rdvpu> p0, ntcst.fdobv<ntcst.pjtwd> p1, ntcst.fdobv<ntcst.pjtwd> p2);
        Rebex.Net.TlsCertificateAcceptance nkbgl(ntcst.rdvpu p0, ntcst.minyb p1);
        bool jabeo(ntcst.pjtwd p0);
        bool usjpk(ntcst.rdvpu p0, ntcst.pjtwd p1);
    }
    /// <summary>
    /// vqerh is a standard EventHandler event, so handlers attach with += and receive the sender
    /// and a ddbhg&lt;Exception&gt;. mpdba and tvafx are the only settable properties.
    /// </summary>
    internal interface ztgoa : System.IAsyncDisposable {
        int ovmfm {
            get;
        }
        object mpdba {
            get;
            set;
        }
        object nkvpy {
            get;
        }
        System.Net.EndPoint mhplt {
            get;
        }
        string uarat {
            get;
        }
        System.Net.EndPoint eejdr {
            get;
        }
        ntcst.zisac tvafx {
            get;
            set;
        }

        ntcst.fubad[] ugjpn();
        System.Threading.Tasks.Task jptkr();
        System.Threading.Tasks.Task zlctu();
        event System.EventHandler<ntcst.ddbhg<System.Exception>> vqerh;
        ntcst.aiihi vvrmj {
            get;
        }
        System.DateTime lhspz {
            get;
        }
        System.DateTime trppz {
            get;
        }
        System.Threading.Tasks.Task mttea {
            get;
        }
        System.Exception icitg {
            get;
        }
    }
    /// <summary>
    /// Each member compares two values of the same type, hawzx or mbhkl, under a third argument
    /// that is either a wtfjb or a uosfl, and reports the outcome as a bool.
    /// </summary>
    internal interface zweca {
        bool lbhod(ntcst.hawzx p0, ntcst.hawzx p1, ntcst.wtfjb p2);
        bool mlicl(ntcst.mbhkl p0, ntcst.mbhkl p1, ntcst.wtfjb p2);
        bool talvj(ntcst.mbhkl p0, ntcst.mbhkl p1, ntcst.uosfl p2);
    }
}
