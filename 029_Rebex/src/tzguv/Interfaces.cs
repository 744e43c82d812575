/*
 * Declares the contracts that link the library's TLS, SSH and socket layers, plus public enums and
 * delegates that those contracts use. Nothing here holds behaviour, so every guarantee rests on
 * the implementing classes. dvbvo is a lookup keyed by StandardCipherSuite, and dzemp, hcgei,
 * kmpbx and nkyic extend it. Each of those four returns one of egpmo, ffnjn, inqde or mdpxd, which
 * pair viumf or mtgvm with cncxo. ghiil and njovm both extend jxyok, and together with hkffn they
 * all include hdsuq, pqeps and both disposal interfaces, so code needing only those bases can
 * treat them alike. caehl gives a socket-shaped surface with blocking and Begin/End members.
 */
using System;
using System.ComponentModel;

namespace tzguv {
    /// <summary>
    /// tlgqg and gmhjk take a host string and an int, while szkzc and onjsg take a Socket. abgss
    /// returns a bevew and also passes back a string through its out parameter. gmhjk reports
    /// asynchronously a yesqv that pairs an SSH_OPEN_RESULT with a bevew.
    /// </summary>
    internal interface ahffe {
        #nullable enable
        /// <summary>
        /// The annotation is compile-time only, so callers must handle a null return; the disable
        /// directive after it switches annotations off again for the members that follow.
        /// </summary>
        object? egdns();
        #nullable disable
        bevew abgss(string p0, string p1, out string p2);
        bool tlgqg(string p0, int p1);
        bool szkzc(System.Net.Sockets.Socket p0, out int p1);
        void snrbc(System.Net.EndPoint p0, int p1);
        zahnt onjsg(System.Net.Sockets.Socket p0, int p1);
        System.Threading.Tasks.Task<yesqv<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, bevew>> gmhjk(string p0, int p1);
    }

    /// <summary>
    /// Only asynchronous disposal is declared, so owners must await DisposeAsync, for example
    /// through await using, to release an implementation; a plain using block will not compile
    /// against this type.
    /// </summary>
    internal interface ajkja : System.IAsyncDisposable {
        jdngq gdghg(mvipx p0, int p1, xuyjz p2, gkkvh p3);
    }

    /// <summary>
    /// gkpkz takes the same arguments as gtcwa with a TlsProtocolVersion inserted third, and both
    /// return bhtsr&lt;bfzkh&gt;.
    /// </summary>
    internal interface bdtig {
        bhtsr<bfzkh> gtcwa(fccyb<byte> p0, yephv p1, nrbdj<sllxj> p2, swqac p3);
        bhtsr<bfzkh> gkpkz(fccyb<byte> p0, yephv p1, TlsProtocolVersion p2, nrbdj<sllxj> p3, swqac p4);
    }

    /// <summary>
    /// hxvwq and ppqum are exposed as Task properties, so callers await or inspect existing tasks
    /// rather than start new work. uahtm, shdkf, pselc and zivnb start asynchronous operations.
    /// Being IAsyncDisposable, an instance is released through DisposeAsync.
    /// </summary>
    public interface bevew : System.IAsyncDisposable {
        string jiauu { get; }
        int pfyjv { get; }
        void kyusb(string p0, int p1, int p2);
        #nullable enable
        int dbuvn { get; }
        /// <summary>
        /// May be null, so readers must check before using the Type.
        /// </summary>
        System.Type? xvsii { get; }
        #nullable disable
        System.Threading.Tasks.Task hxvwq { get; }
        System.Threading.Tasks.Task ppqum { get; }
        System.Threading.Tasks.Task uahtm(vwxis p0, string p1);
        System.Threading.Tasks.Task shdkf();
        /// <summary>
        /// The ValueTask result may be awaited only once; storing it and awaiting it again, or
        /// awaiting it concurrently, is not allowed by the ValueTask contract.
        /// </summary>
        System.Threading.Tasks.ValueTask fhbtn(fccyb<byte> p0);
        System.Threading.Tasks.Task pselc();
        System.Threading.Tasks.Task zivnb();
    }

    /// <summary>
    /// Every property is settable. Clone from ICloneable returns object, so callers cast back, and
    /// ICloneable does not say whether the feias, hnlfx, jnevp and abcgd values are shared or
    /// copied.
    /// </summary>
    public interface bfpjq : System.ICloneable {
        bool vheem { get; set; }
        feias rqsik { get; set; }
        hnlfx ndgrm { get; set; }
        jnevp drvcg { get; set; }
        abcgd xzgey { get; set; }
        bool jmuwe { get; set; }
        bool oemeu { get; set; }
        bool hcyxs { get; set; }
        bool wisbc { get; set; }
        bool nnvhx { get; set; }
        bool icxpn { get; set; }
        Rebex.IO.ChecksumAlgorithm ouqyg { get; set; }
    }

    /// <summary>
    /// xtcjc yields a TlsCertificateAcceptance, the same result type that dntyj.ykhke returns. Most
    /// other members take or return fokqi and qtdal values or sequences of them.
    /// </summary>
    internal interface bngek : System.IDisposable {
        fccyb<ujsrl> aeywk(fokqi p0, znrnr p1);
        fccyb<ujsrl> eaeik(fokqi p0);
        sqptl jqzgk(nlvws p0, System.Collections.Generic.IEnumerable<qtdal> p1, fccyb<byte> p2, qhzyh p3);
        nrbdj<fokqi> httph(fccyb<ujsrl> p0);
        bool putnm(nlvws p0, fccyb<byte> p1, qtdal p2, fccyb<byte> p3, qhzyh p4);
        nrbdj<fokqi> yhtsg(fccyb<bffmj> p0);
        nrbdj<fokqi> dcjea(fccyb<fokqi> p0, fccyb<qtdal> p1, fccyb<qtdal> p2);
        Rebex.Net.TlsCertificateAcceptance xtcjc(fokqi p0, kgrno p1);
        bool znwux(qtdal p0);
        bool wnqxo(fokqi p0, qtdal p1);
    }

    /// <summary>
    /// Returned by caehl.dqxdl; default(bvgxw) is dxzzk, the member with value 0.
    /// </summary>
    public enum bvgxw {
        dxzzk,
        xsxnn
    }

    /// <summary>
    /// Members mirror System.Net.Sockets.Socket in shape: endpoints, timeouts-like int settings,
    /// send and receive overloads over byte[], offset/count, SocketFlags and ArraySegment, plus
    /// Begin/End pairs and a SocketShutdown call. It inherits both IDisposable and
    /// IAsyncDisposable, so either disposal path is available.
    /// </summary>
    internal interface caehl : mwopg, System.IDisposable, System.IAsyncDisposable {
        System.Net.Sockets.Socket ibnky { get; }
        int vwpca { get; set; }
        int smycb { get; set; }
        int kizhy { get; set; }
        System.Net.EndPoint lmgrj { get; }
        System.Net.EndPoint sncyj { get; }
        ibihz uglge { get; }
        bool oiuaj { get; }
        int xduyg { get; }
        string blhxt { get; }
        jxhhx tklun { get; }
        kszdd hqoit { get; }
        byte[] skjvq();
        #nullable enable
        string? joghh { get; }
        #nullable disable
        bhtsr<hovgc> feqta();
        #nullable enable
        fokqi? odcpy { get; }
        fokqi kgxen { get; }
        bool vvnah { get; }
        Rebex.Net.TlsConnectionEnd yabaf { get; }
        #nullable restore
        yuocf vdjly { get; }
        Rebex.Net.TlsParameters? tleco { get; set; }
        volqe vseir { get; set; }
        bvgxw dqxdl();
        bool qslhe(int p0, vxqce p1);
        int ciash(byte[] p0);
        int pvwww(byte[] p0, System.Net.Sockets.SocketFlags p1);
        int olblg(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2);
        int dqoom(byte[] p0, int p1, int p2);
        int nyflt(System.ArraySegment<byte> p0);
        int puank(byte[] p0);
        int wuelu(byte[] p0, System.Net.Sockets.SocketFlags p1);
        int wqppz(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2);
        int laqyc(byte[] p0, int p1, int p2);
        int zuypl(System.ArraySegment<byte> p0);
        void rwyfo();
        void gnqih();
        void ifwfr();
        void whkqr(System.Net.EndPoint p0);
        void nedvb(string p0, int p1);
        /// <summary>
        /// Each method that takes an AsyncCallback and a state object returns an IAsyncResult.
        /// Under the Begin/End pattern, that result is handed to one of the methods taking an
        /// IAsyncResult (eyolq, quyvh, bqwyb, rvbtx) to complete the call, and the state object
        /// travels through as AsyncState.
        /// </summary>
        System.IAsyncResult vytrn(System.Net.EndPoint p0, System.AsyncCallback p1, object p2);
        System.IAsyncResult sdxag(string p0, int p1, System.AsyncCallback p2, object p3);
        void eyolq(System.IAsyncResult p0);
        int gokbl(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3);
        System.IAsyncResult crfnh(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);
        int quyvh(System.IAsyncResult p0);
        int xzkcf(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3);
        System.IAsyncResult jpllp(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);
        int bqwyb(System.IAsyncResult p0);
        System.IAsyncResult qxhax(System.AsyncCallback p0, object p1);
        void rvbtx(System.IAsyncResult p0);
        void bzltt(System.Net.Sockets.SocketShutdown p0);
        void ztwwh();
        string fftqj { get; set; }
    }

    /// <summary>
    /// Five members numbered 0 through 4 by default.
    /// </summary>
    public enum cnaxs {
        lqpix,
        ujyoe,
        cpfmy,
        mnyhm,
        xatps
    }

    /// <summary>
    /// Base of egpmo, ffnjn, inqde, mdpxd and mtgvm, so each of them carries these byte-sequence
    /// properties and must be disposed.
    /// </summary>
    internal interface cncxo : System.IDisposable {
        tkrvr sqaru { get; }
        cjsck oscsg();
        fccyb<byte> dplmy { get; }
        fccyb<byte> zerqv { get; }
    }

    /// <summary>
    /// scliq and vrahm both take a neupv, so implementations act on one neupv instance per call.
    /// </summary>
    internal interface dmnpj {
        System.Threading.Tasks.Task<nvlnu> scliq(neupv p0, bool p1);
        wbhoy rlbva();
        skudc vrahm(neupv p0, System.Net.EndPoint p1, string p2, string p3);
    }

    /// <summary>
    /// Public callback that returns a TlsCertificateAcceptance verdict from an ifzqe, a string and
    /// a fokqi.
    /// </summary>
    public interface dntyj {
        Rebex.Net.TlsCertificateAcceptance ykhke(ifzqe p0, string p1, fokqi p2);
    }

    internal interface drimj {
        bhtsr<afpju> ahywd(fccyb<byte> p0, nrbdj<snwud> p1, nrbdj<ogglb> p2, qyjho p3);
    }

    /// <summary>
    /// Seventeen differently named methods each accept their own parameter type and all return
    /// bhtsr&lt;kcvzm&gt;, so the caller picks the method by name. hvmhb and hnfkd return further
    /// dtvms instances, letting one instance reach others. eojup compares two of them.
    /// </summary>
    internal interface dtvms : System.IDisposable {
        qhzyh jeobe { get; }
        nbmmx ratzf { get; }
        long aetsl { get; }
        System.Collections.Generic.IEnumerable<dtvms> hvmhb { get; }
        nrbdj<dtvms> hnfkd { get; }
        System.Collections.Generic.IEnumerable<viqmj> mleux { get; }
        nrbdj<vknxh> llriz { get; }
        bhtsr<kcvzm> oblzq(oiuuu p0);
        bhtsr<kcvzm> rddiz(lnnuh p0);
        bhtsr<kcvzm> juolh(vcyqv p0);
        bhtsr<kcvzm> yxwum(addvf p0);
        bhtsr<kcvzm> fekgy(hwssr p0);
        bhtsr<kcvzm> zydij(ohzqj p0);
        bhtsr<kcvzm> awwuh(wbbmv p0);
        bhtsr<kcvzm> qgdua(bwtsb p0);
        bhtsr<kcvzm> einca(ydcpt p0);
        bhtsr<kcvzm> oklae(tcint p0);
        bhtsr<kcvzm> gcyqf(fokdm p0);
        bhtsr<kcvzm> rlrxd(dqkvr p0);
        bhtsr<kcvzm> kaxnj(holyi p0);
        bhtsr<kcvzm> ubsbv(igfbs p0);
        bhtsr<kcvzm> xhkwr(ggzjy p0);
        bhtsr<kcvzm> tudcm(bndxd p0);
        bhtsr<kcvzm> rjety(wnfqi p0);
        /// <summary>
        /// cjpgm and xedil share the same parameter and return types, so only their implementations
        /// tell them apart.
        /// </summary>
        nrbdj<vknxh> cjpgm(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);
        nrbdj<vknxh> xedil(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);
        void rcfhk();
    }

    public enum duxfy {
        xjhif,
        jrwrx,
        qdvip
    }

    /// <summary>
    /// Every member is keyed by a StandardCipherSuite. qsyid lists suites, and hmcdm answers a
    /// yes/no question per suite. dzemp, hcgei, kmpbx and nkyic add factory methods on top.
    /// </summary>
    internal interface dvbvo : System.IDisposable {
        bplrv xxixu(Rebex.Net.Tls13.StandardCipherSuite p0);
        bool hmcdm(Rebex.Net.Tls13.StandardCipherSuite p0);
        zotaa dtgvd(Rebex.Net.Tls13.StandardCipherSuite p0);
        flyxn fqdnt(Rebex.Net.Tls13.StandardCipherSuite p0);
        tkrvr rsihj(Rebex.Net.Tls13.StandardCipherSuite p0);
        fccyb<Rebex.Net.Tls13.StandardCipherSuite> qsyid();
    }

    internal interface dwfxv {
        void cfctr(byte[] p0, jxhhx p1);
        jxhhx esfww(byte[] p0);
    }

    /// <summary>
    /// Each result type has two methods, one taking an extra qmraj and one without it. The same
    /// with/without-qmraj pairing appears in hcgei, kmpbx and nkyic.
    /// </summary>
    internal interface dzemp : dvbvo, System.IDisposable {
        mdpxd gnhjk(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1, qmraj p2);
        mdpxd bvqrz(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1);
        sllxj wplca(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1, qmraj p2);
        sllxj fwtsh(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1);
    }

    public enum eahrc {
        txfro,
        kgqeb,
        zklvu
    }

    /// <summary>
    /// egpmo pairs viumf with an hhlqx method, ffnjn pairs mtgvm with hhlqx, mdpxd pairs viumf with
    /// ruxdd, and inqde pairs mtgvm with ruxdd.
    /// </summary>
    internal interface egpmo : viumf, cncxo, System.IDisposable {
        void hfjmg(hhlqx p0);
    }

    /// <summary>
    /// Each method compares two values of the same type under a third argument and returns bool.
    /// </summary>
    internal interface eojup {
        bool ggrrd(nbmmx p0, nbmmx p1, TlsHandshakeType p2);
        bool vrtgi(dtvms p0, dtvms p1, TlsHandshakeType p2);
        bool agngl(dtvms p0, dtvms p1, viqmj p2);
    }

    /// <summary>
    /// Declares both disposal interfaces. kaggu yields bhtsr&lt;hovgc&gt;, whose hovgc is the flags
    /// enum below. ghiil exposes the same shape, with gduzl as a property instead of a method.
    /// </summary>
    internal interface exuoj : System.IAsyncDisposable, System.IDisposable {
        System.Threading.Tasks.Task mvubd { get; }
        System.Threading.Tasks.Task<nbmmx> uaael();
        System.Threading.Tasks.Task<bhtsr<hovgc>> kaggu(oczve p0);
        System.Threading.Tasks.Task vnlif(bhtsr<oqxpe> p0, pvuxn p1);
        System.Threading.Tasks.Task vmflz();
    }

    /// <summary>
    /// riabt and qcwuf look up by loyfx, the ushort enum in enums.cs.
    /// </summary>
    internal interface fcbgn : System.IDisposable {
        System.Collections.Generic.IEnumerable<eglew> hdgml { get; }
        nrbdj<eglew> mijuv { get; }
        int olpmb { get; }
        nrbdj<eglew> riabt(loyfx p0);
        int gopbe();
        bool qcwuf(loyfx p0);
        void amsll(eglew p0);
        void hpdzz();
    }

    internal interface ffnjn : mtgvm, cncxo, System.IDisposable {
        void pmyks(hhlqx p0);
    }

    internal interface flnke : ndsqf, System.IDisposable {
        rxixc hbiac(ymcxk p0, vknxh p1);
        rxixc bwevy(ymcxk p0, vknxh p1, uwnoh p2);
        nrbdj<rxixc> comaf(fccyb<byte> p0);
        nrbdj<rxixc> ectbh(fccyb<byte> p0);
    }

    public enum gapvo {
        onyhh,
        qgvdy,
        mgluj,
        xffcj
    }

    /// <summary>
    /// Extends jxyok and adds a Task&lt;nbmmx&gt; property and an oczve-based call mirroring exuoj.
    /// </summary>
    internal interface ghiil : mvipx, rsaij, pqeps, System.IDisposable, System.IAsyncDisposable, hdsuq, jxyok {
        int klvmz { get; }
        mvipx cvmzf { get; }
        System.Threading.Tasks.Task zjjux { get; }
        System.Threading.Tasks.Task<nbmmx> gduzl { get; }
        System.Threading.Tasks.Task<bhtsr<hovgc>> fbbtg(oczve p0);
        System.Threading.Tasks.Task kryud();
    }

    /// <summary>
    /// nplxe and jvkoz both take a Socket, one blocking and one returning a ValueTask; sxgnh takes
    /// a jlkih, a string and an Exception.
    /// </summary>
    internal interface glqlc {
        void nplxe(System.Net.Sockets.Socket p0);
        System.Threading.Tasks.ValueTask jvkoz(System.Net.Sockets.Socket p0);
        void sxgnh(jlkih p0, string p1, System.Exception p2);
    }

    internal interface gokij {
        byte[] ebobs();
        byte[] jedpy(byte[] p0);
    }

    /// <summary>
    /// Public callback returning a single fokqi from an ifzqe and an array of bffmj.
    /// </summary>
    public interface gsfmu {
        fokqi kadmd(ifzqe p0, bffmj[] p1);
    }

    /// <summary>
    /// Delegate that receives a log object, a session object id and an exception, and returns a
    /// bool to its caller.
    /// </summary>
    internal delegate bool gwnen(xuyjz log, int sessionObjectId, System.Exception error);

    public enum gyxkm {
        ehaix,
        pcoap
    }

    public enum gzdvf {
        hpmaj,
        njtks,
        rkplt
    }

    internal interface hcgei : dvbvo, System.IDisposable {
        ffnjn azflb(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1, qmraj p2);
        ffnjn siuar(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1);
        ogglb iiwjg(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1, qmraj p2);
        ogglb ojzyq(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1);
    }

    public enum hickk {
        lnrnh,
        otebf,
        jajix
    }

    /// <summary>
    /// lanbb and zkpuc have identical signatures over ArraySegment&lt;byte&gt;, so only their
    /// implementations distinguish them.
    /// </summary>
    internal interface hkffn : mvipx, rsaij, pqeps, System.IDisposable, System.IAsyncDisposable, hdsuq {
        nykca<int> lanbb(System.ArraySegment<byte> p0);
        nykca<int> zkpuc(System.ArraySegment<byte> p0);
    }

    internal interface hmfet {
        System.Threading.Tasks.Task wpedb(object p0);
        System.Threading.Tasks.ValueTask nuqib();
    }

    /// <summary>
    /// nzefe is 549755813887 = 2^39 − 1, the lowest 39 bits set. It contains every single flag here
    /// (1 through 64) plus 32 unnamed bits, so (v &amp; nzefe) == nzefe holds only when all 39 bits
    /// are set. The value exceeds int range, which is why the enum is long.
    /// </summary>
    [Flags]
    public enum hmmic : long {
        worqh = 0L,
        rcukk = 1L,
        erkwa = 2L,
        phddh = 4L,
        xxdzw = 8L,
        cvrwy = 16L,
        rxrhi = 32L,
        skdiu = 64L,
        nzefe = 549755813887L
    }

    /// <summary>
    /// eaclz is 24 = hrtwc (8) | fzche (16), so ToString on 24 prints eaclz rather than both names;
    /// whicb is the empty value.
    /// </summary>
    [Flags]
    public enum hovgc {
        whicb = 0,
        utycu = 1,
        bxlga = 2,
        furgr = 4,
        hrtwc = 8,
        fzche = 16,
        eaclz = 24
    }

    /// <summary>
    /// The Description attributes are read by reflection to get display text. Values start at 1, so
    /// default(hyedy) is 0 and has no name.
    /// </summary>
    public enum hyedy {
        [Description("FTP")]
        tnona = 1,
        [Description("FTP/SSL implicit")]
        dgyga = 2,
        [Description("FTP/SSL explicit")]
        hjbxl = 3,
        [Description("SFTP")]
        kkweg = 4
    }

    internal interface inqde : mtgvm, cncxo, System.IDisposable {
        void bbgtv(ruxdd p0);
    }

    public enum irytc {
        hvspr,
        vkuvv,
        vpqfc
    }

    internal interface isyql {
        System.Threading.Tasks.Task<int> rloui();
        string vdaby { get; }
    }

    /// <summary>
    /// ConcurrentDictionary keyed by Guid lets threads add, read and remove without an external
    /// lock; each single call is atomic, but a check followed by a separate update is not.
    /// </summary>
    internal interface ixeyg : flnke, ndsqf, System.IDisposable, dwfxv {
        System.Collections.Concurrent.ConcurrentDictionary<System.Guid, rxixc> vazrd { get; }
    }

    public enum jluqa {
        xmrjl,
        gaeuy,
        jleko
    }

    /// <summary>
    /// Delegate that checks a user name and password asynchronously and yields a bool.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<bool> dftlp(string username, string password);

    /// <summary>
    /// bmdhk takes the same ilddc as iuizy plus a TimeSpan.
    /// </summary>
    internal interface jxyok : hdsuq, pqeps, System.IDisposable, System.IAsyncDisposable {
        System.Threading.Tasks.Task<int> iuizy(ilddc p0);
        System.Threading.Tasks.Task<int> bmdhk(ilddc p0, System.TimeSpan p1);
    }

    /// <summary>
    /// Delegate that asynchronously yields an sfaxb for a target EndPoint.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<sfaxb> kfweq(System.Net.EndPoint targetEndPoint);

    /// <summary>
    /// Starts at 1, so default(kkedu) is 0 and is not a member.
    /// </summary>
    public enum kkedu {
        ldplo = 1,
        qeuwa = 2
    }

    internal interface kmpbx : dvbvo, System.IDisposable {
        egpmo uoyew(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1, qmraj p2);
        egpmo kartz(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1);
        sllxj tuorv(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1, qmraj p2);
        sllxj gydrz(Rebex.Net.Tls13.StandardCipherSuite p0, lekde p1);
    }

    public enum kqbno {
        glhbo,
        digwu
    }

    /// <summary>
    /// zczbt takes a gapvo, the four-member enum above, with an int.
    /// </summary>
    internal interface lhiar : System.IDisposable {
        void zczbt(gapvo p0, int p1);
        void lnzto();
        int qtwul(fccyb<byte> p0);
        int ddbob(fccyb<byte> p0);
    }

    internal interface lhlio : System.IDisposable {
        unfom ohmws(qhzyh p0, heaqm p1);
        bool kwlgx(qhzyh p0, heaqm p1, fccyb<byte> p2);
    }

    /// <summary>
    /// pvqkp takes a CancellationToken, so implementations can observe cancellation of that call.
    /// </summary>
    internal interface lkpbf {
        csjsp yxsvc { get; }
        #nullable enable
        string? lfnpd { get; }
        #nullable disable
        System.Threading.Tasks.Task pvqkp(System.Threading.CancellationToken p0);
        System.Threading.Tasks.Task zivnb();
        volqe bwtwl { get; set; }
    }

    /// <summary>
    /// Value 3 has no member, and 4 and 5 follow it.
    /// </summary>
    public enum lovkq {
        zcwrz = 0,
        mncna = 1,
        jblcz = 2,
        xggvd = 4,
        jxbzt = 5
    }

    /// <summary>
    /// gakua takes the same arguments as alsyk plus one more byte sequence, and returns bool
    /// instead of bytes.
    /// </summary>
    internal interface lravw : System.IDisposable {
        bool gakua(rkkiu p0, ttdhf p1, fccyb<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
        fccyb<byte> alsyk(rkkiu p0, ttdhf p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }

    internal interface mdpxd : viumf, cncxo, System.IDisposable {
        void nspyc(ruxdd p0);
    }

    /// <summary>
    /// In hexadecimal these are 0x0300 through 0x0304, the same high byte as the non-zero
    /// TlsProtocolVersion members; hrpct (0) is the default.
    /// </summary>
    public enum muxyf {
        hrpct = 0,
        dqhdt = 768,
        zflrg = 769,
        qkjyz = 770,
        zcecv = 771,
        ahpor = 772
    }

    internal interface mtgvm : cncxo, System.IDisposable {
        int kqjnm(fccyb<byte> p0, fccyb<byte> p1, fccyb<byte> p2, fccyb<byte> p3, fccyb<byte> p4);
        void fmats(rswrq p0);
    }

    /// <summary>
    /// amkyb is a multicast event carrying an Exception; subscribers stay referenced by the
    /// instance until they unsubscribe. hbwae, vcrvq, wmysq and oaxwv are read-only views of its
    /// state.
    /// </summary>
    internal interface neupv : System.IAsyncDisposable {
        int wuczn { get; }
        object tcbyf { get; set; }
        object kvwuz { get; }
        #nullable enable
        System.Net.EndPoint? hnvjy { get; }
        string? bctiq { get; }
        #nullable disable
        System.Net.EndPoint uomrh { get; }
        volqe jfrug { get; set; }
        uhcgw[] lxdqr();
        System.Threading.Tasks.Task kyruf();
        System.Threading.Tasks.Task ijcqh();
        event System.EventHandler<mgdrp<System.Exception>> amkyb;
        pfgqe ogljb { get; }
        System.DateTime vcrvq { get; }
        System.DateTime wmysq { get; }
        System.Threading.Tasks.Task hbwae { get; }
        System.Exception oaxwv { get; }
    }

    internal interface ndsqf : System.IDisposable {
        rxixc fagzg(zyytl p0, vknxh p1, ymcxk p2);
        fbepn<cpelv> lrgdf(fbepn<rxixc> p0, fccyb<byte> p1, lbwle p2);
    }

    internal interface ninwh {
        byte[] qjefp(byte[] p0, string p1, bool p2);
        byte[] zlxdn();
        Rebex.Net.SshHostKeyAlgorithm xhsze { get; }
        string ylitm { get; }
        int sifqr { get; }
        nlvws gazwr { get; }
        fkbqk xmvik { get; }
        byte[] ljcse(string p0);
        bool savan { get; }
    }

    /// <summary>
    /// lgcqs takes the same three arguments as mztca plus a bool.
    /// </summary>
    internal interface njovm : mvipx, rsaij, pqeps, System.IDisposable, System.IAsyncDisposable, hdsuq, jxyok {
        System.Threading.Tasks.Task lvqrz(oqxpe p0);
        System.Threading.Tasks.Task mbwop(ygboy p0);
        System.Threading.Tasks.Task cnwyc(rzvwn p0);
        System.Threading.Tasks.Task<int> mztca(pnxbm p0, nrbdj<vknxh> p1, nrbdj<vknxh> p2);
        System.Threading.Tasks.Task<int> lgcqs(pnxbm p0, nrbdj<vknxh> p1, nrbdj<vknxh> p2, bool p3);
        System.Threading.Tasks.Task<pvuxn> epnwv();
        System.Threading.Tasks.Task hiyzt(nrbdj<vknxh> p0);
    }

    internal interface nkyic : dvbvo, System.IDisposable {
        inqde ohuvp(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1, qmraj p2);
        inqde icqop(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1);
        ogglb dtdvj(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1, qmraj p2);
        ogglb kgdiq(Rebex.Net.Tls13.StandardCipherSuite p0, dsrvj p1);
    }

    /// <summary>
    /// dazqf has only a getter, so the list reference cannot be replaced, yet callers can still add
    /// or remove items in the List it returns.
    /// </summary>
    internal interface oqxpe : wjijd {
        wojgk vezzl { get; }
        yephv dfyen { get; }
        yctuu tluda { get; }
        bool svuhm { get; }
        fccyb<byte> wmexq { get; }
        System.Collections.Generic.List<kcvzm> dazqf { get; }
    }

    internal interface oypfs : System.IDisposable {
        xtzuq pkbwo(qhzyh p0, heaqm p1, nrbdj<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2);
        xtzuq hjhil(qhzyh p0, unfom p1);
        bool pfwlv(heaqm p0);
    }
}
