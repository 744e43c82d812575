/*
 * Declares the internal contracts that link the library's socket and TLS types; none of these
 * members has a body, so all behaviour lives in implementers. hkfro and its Task-based extension
 * lisid present a socket-shaped surface that also reports session, cipher and certificate state.
 * Four factories built on jwrum create cipher-suite-specific objects in a two-by-two pattern.
 * tjyle, iqrzf and imfqw all work with the twenty-member qedfe enum, and other members take the
 * byte- and ushort-backed enums slcof, qyvsk and rmdlw.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace avzmu
{
    /// <summary>
    /// Each method takes either raw bytes as bbaam&lt;byte&gt; or an ifomv. xdweg and kuxmp
    /// restrict TMessage to rtloi or a type derived from it, so the caller fixes the expected
    /// result type at compile time. bmjix is the only one that returns an rtloi directly rather
    /// than wrapped in mxyja.
    /// </summary>
    internal interface hkbjv
    {
        mxyja<TMessage> xdweg<TMessage>(bbaam<byte> p0) where TMessage : rtloi;
        mxyja<rtloi> ywtov(bbaam<byte> p0);
        mxyja<rtloi> moqhh(bbaam<byte> p0, ynvjk p1);
        mxyja<rtloi> yumrt(ifomv p0, ynvjk p1);
        mxyja<TMessage> kuxmp<TMessage>(ifomv p0, ynvjk p1) where TMessage : rtloi;
        mxyja<rtloi> bsjus(bbaam<byte> p0);
        mxyja<rtloi> vuaem(ifomv p0);
        rtloi bmjix(ifomv p0, ynvjk p1);
    }

    /// <summary>
    /// Pairs members shaped like those of System.Net.Sockets.Socket with read-only TLS state such
    /// as the session, cipher, both certificate chains, the connection end and the compression
    /// method.
    /// </summary>
    internal interface hkfro : frviu, IDisposable, ndfqd
    {
        System.Net.Sockets.Socket fulkd { get; }

        int Timeout { get; set; }

        int kjgdu { get; set; }

        int ezrpm { get; set; }

        EndPoint RemoteEndPoint { get; }

        EndPoint LocalEndPoint { get; }

        Rebex.Net.SocketInformation Information { get; }

        bool Connected { get; }

        int Available { get; }

        string xruhy { get; }

        TlsSession dzihk { get; }

        TlsCipher hjjwl { get; }

        /// <summary>
        /// yaoiy and ucfwy are methods rather than properties; ucfwy returns an
        /// xltau&lt;TlsVersion&gt;, and lisid's kwmic returns the same type wrapped in a Task.
        /// </summary>
        byte[] yaoiy();

        string fnard { get; }

        xltau<TlsVersion> ucfwy();

        CertificateChain ciypf { get; }

        CertificateChain pktre { get; }

        bool fhdhy { get; }

        TlsConnectionEnd vkgyp { get; }

        TlsCompressionMethod xkqmy { get; }

        TlsParameters qytnb { get; set; }

        ILogWriter wkdll { get; set; }

        SocketState GetConnectionState();

        bool Poll(int microSeconds, SocketSelectMode mode);

        int xrwke(byte[] p0);

        int pwfsi(byte[] p0, SocketFlags p1);

        int sqsia(byte[] p0, int p1, SocketFlags p2);

        int Send(byte[] buffer, int offset, int size);

        int oocnl(ArraySegment<byte> p0);

        int jscmf(byte[] p0);

        int mzkjo(byte[] p0, SocketFlags p1);

        int lmmcl(byte[] p0, int p1, SocketFlags p2);

        int Receive(byte[] buffer, int offset, int size);

        int qnwvp(ArraySegment<byte> p0);

        void oaiea();

        void atqna();

        void pnbmr();

        void Connect(EndPoint remoteEP);

        void Connect(string serverName, int serverPort);

        /// <summary>
        /// Each Begin call returns an IAsyncResult that is passed to the matching End call to
        /// finish the operation, following the .NET asynchronous programming model.
        /// </summary>
        IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);

        IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);

        void EndConnect(IAsyncResult asyncResult);

        int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);

        IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);

        int EndSend(IAsyncResult asyncResult);

        int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);

        IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);

        int EndReceive(IAsyncResult asyncResult);

        /// <summary>
        /// gbawm has the same Begin shape, taking a callback and a state object and returning an
        /// IAsyncResult, and odueo accepts an IAsyncResult.
        /// </summary>
        IAsyncResult gbawm(AsyncCallback p0, object p1);

        void odueo(IAsyncResult p0);

        void Shutdown(SocketShutdown how);

        void Close();

        string nbozj { get; set; }
    }

    internal interface hwooa : IDisposable
    {
        void iclzt(ifomv p0);
        ifomv xezfj(bbaam<byte> p0);
    }

    /// <summary>
    /// One of four factories based on jwrum, each method paired with an overload that also takes an
    /// xtbbb. The factories that take fqsbk (this one and voijg) return types with a method taking
    /// hzjya, and those that take oejbf (jhjcg and rzylb) return types with a method taking jnqhp.
    /// The first result is oovxj-based here and in rzylb, and wffry-based in voijg and jhjcg.
    /// </summary>
    internal interface ihbsk : jwrum, IDisposable
    {
        ncmyq zoovp(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1, xtbbb p2);
        ncmyq dkvtb(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1);
        ssvkt cgdjs(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1, xtbbb p2);
        ssvkt wfvsb(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1);
    }

    /// <summary>
    /// Every method compares two values of one kind, either qedfe or iqrzf, against a third value,
    /// a TlsHandshakeType or an rtloi, and returns a bool.
    /// </summary>
    internal interface imfqw
    {
        bool tkpcp(qedfe p0, qedfe p1, TlsHandshakeType p2);
        bool knpnz(iqrzf p0, iqrzf p1, TlsHandshakeType p2);
        bool mncvd(iqrzf p0, iqrzf p1, rtloi p2);
    }

    internal interface injwm : IDisposable
    {
        bool cyfaz(yvxbp p0, uyfov p1, bbaam<byte> p2, HashingAlgorithmId p3);
        bbaam<byte> adslj(yvxbp p0, uyfov p1, HashingAlgorithmId p2);
    }

    /// <summary>
    /// Has one method per input type, each returning xltau&lt;jlysm&gt;. Because these are separate
    /// names rather than overloads, a new input type needs a new member here and an implementation
    /// in every class that implements iqrzf.
    /// </summary>
    internal interface iqrzf : IDisposable
    {
        dnxsw vxrjh { get; }
        qedfe elvpa { get; }
        long qbflq { get; }

        IEnumerable<iqrzf> dmzzs { get; }
        vhrau<iqrzf> rcqkw { get; }
        IEnumerable<rtloi> cwfdg { get; }
        vhrau<vfhfu> nwizb { get; }
        xltau<jlysm> uklwd(daked p0);
        xltau<jlysm> emrfo(hkojv p0);
        xltau<jlysm> jmsqa(tnjcd p0);
        xltau<jlysm> bjqlx(kybbg p0);
        xltau<jlysm> tdoyr(tnzes p0);
        xltau<jlysm> qyulz(dbcpt p0);
        xltau<jlysm> dsfcr(iziou p0);
        xltau<jlysm> huwtt(kqboc p0);
        xltau<jlysm> vfyon(havrz p0);
        xltau<jlysm> pvqhq(ljkqq p0);
        xltau<jlysm> ayowd(tctth p0);
        xltau<jlysm> udjfw(fjmxx p0);
        xltau<jlysm> aiswr(ngxjv p0);
        xltau<jlysm> ivjjc(ggrak p0);
        xltau<jlysm> rhfjd(luaya p0);
        xltau<jlysm> upjgb(xbtiy p0);
        xltau<jlysm> keskr(dddrp p0);
        vhrau<vfhfu> gadmr(KeyScheduleType p0);
        vhrau<vfhfu> tmnky(KeyScheduleType p0);

        void suuso();
    }

    /// <summary>
    /// Generic one-argument function delegate with the same shape as Func&lt;T0, T1&gt;.
    /// </summary>
    internal delegate T1 itwzt<T0, T1>(T0 ta1);

    internal interface jgddj
    {
        ulong lvfru { get; }
    }

    internal interface jhjcg : jwrum, IDisposable
    {
        rsfmg lybil(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1, xtbbb p2);
        rsfmg xtlep(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1);
        slyaf bvlif(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1, xtbbb p2);
        slyaf arcfj(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1);
    }

    internal interface jicmo
    {
        xltau<cuubc> jpsou(bbaam<byte> p0, slcof p1, vhrau<slyaf> p2, fdcfb p3);
        xltau<cuubc> fwnae(bbaam<byte> p0, slcof p1, fpjwb p2, vhrau<slyaf> p3, fdcfb p4);
    }

    internal interface jwmrt : fbcwt
    {
        tyqgo emart { get; }
        cvspt<int> uivfo { get; }
        Task zgeev();
        void vibdj();
        oojks fszri();
    }

    /// <summary>
    /// Every member takes a single StandardCipherSuite except bntkc, which returns a bbaam of
    /// suites with no argument.
    /// </summary>
    internal interface jwrum : IDisposable
    {
        rsqly jppnf(Rebex.Net.Tls13.StandardCipherSuite p0);
        bool qwvnm(Rebex.Net.Tls13.StandardCipherSuite p0);
        acqtv hvbhy(Rebex.Net.Tls13.StandardCipherSuite p0);
        fkygl ehnrg(Rebex.Net.Tls13.StandardCipherSuite p0);
        ytsdv nadqw(Rebex.Net.Tls13.StandardCipherSuite p0);
        bbaam<Rebex.Net.Tls13.StandardCipherSuite> bntkc();
    }

    internal interface jxmhs
    {
        bool oeseu();
        ISocket Socket { get; }
    }

    internal interface jzxmk
    {
        bbaam<byte> mzmpj(rtloi p0);
    }

    internal interface kshub
    {
        bool kkgrj { get; }
        void nvjym(SslCertificateValidationEventArgs p0);
        SslSettings qrqqi { get; }
    }

    /// <summary>
    /// Adds Task-returning members to hkfro. ReceiveAsync and SendAsync take
    /// ArraySegment&lt;byte&gt;, as hkfro's qnwvp and oocnl do.
    /// </summary>
    internal interface lisid : hkfro, frviu, IDisposable, ndfqd
    {
        Task jfpmh();
        Task<int> ReceiveAsync(ArraySegment<byte> buffer);
        Task<int> SendAsync(ArraySegment<byte> buffer);
        Task ShutdownAsync();
        Task<xltau<TlsVersion>> kwmic();
        Task hnqad();
    }

    internal interface lkavr
    {
        void tvjbi(kqppd p0);
    }

    /// <summary>
    /// rpkov items can be reached as a sequence or by a key of the ushort-backed qyvsk enum. uqurs
    /// returns a vhrau&lt;rpkov&gt; for a key, and zwyaw reports on a key with a bool.
    /// </summary>
    internal interface mdjcc : IDisposable
    {
        IEnumerable<rpkov> casjk { get; }
        vhrau<rpkov> vmbng { get; }
        int hanii { get; }
        vhrau<rpkov> uqurs(qyvsk p0);
        int clppd();
        bool zwyaw(qyvsk p0);
        void catme(rpkov p0);
        void jsgeu();
    }

    /// <summary>
    /// Certificate operations parameterised by the ushort-backed rmdlw enum. gecbp takes two
    /// separate bbaam&lt;rmdlw&gt; lists, and duvpo and ooutk test an rmdlw alone or together with
    /// a chain.
    /// </summary>
    internal interface mxjgj : IDisposable
    {
        bbaam<gywib> npzmu(CertificateChain p0, uylmr p1);
        bbaam<gywib> rkmtl(CertificateChain p0);
        jujgw moses(Certificate p0, IEnumerable<rmdlw> p1, bbaam<byte> p2, dnxsw p3);
        vhrau<CertificateChain> kzmyh(bbaam<gywib> p0);
        bool flvhb(Certificate p0, bbaam<byte> p1, rmdlw p2, bbaam<byte> p3, dnxsw p4);
        vhrau<CertificateChain> gawht(bbaam<DistinguishedName> p0);
        vhrau<CertificateChain> gecbp(bbaam<CertificateChain> p0, bbaam<rmdlw> p1, bbaam<rmdlw> p2);
        TlsCertificateAcceptance notym(CertificateChain p0, iigph p1);
        bool duvpo(rmdlw p0);
        bool ooutk(CertificateChain p0, rmdlw p1);
    }

    internal interface mzfse
    {
        pqqlz<byte> udtwz();
        bool ebuiy { get; }
        long tgkgn { get; }
        bool kkazn { get; }
    }

    internal interface ncmyq : oovxj, gokqz, IDisposable
    {
        void lcrpw(hzjya p0);

    }

    internal interface ntovm : fbcwt
    {
        izrza uwthg { get; }
        slcof phmqv { get; }
        qpxmd mvmkk { get; }
        bool mzxdy { get; }
        bbaam<byte> oairo { get; }
        List<jlysm> fkctd { get; }
    }

    internal interface nvbax : IDisposable
    {
        /// <summary>
        /// p2 is an out parameter of nullable type, so callers must handle it coming back without a
        /// value.
        /// </summary>
        yvxbp fkjbx(bbaam<byte> p0, KeyDerivationParameters p1, out bbaam<byte>? p2);
    }

    internal delegate bool nwcon(wpqny log, int sessionObjectId, Exception error);

    internal interface omubk
    {
        Task<int> ebeka();
        string kuvxe { get; }
    }

    internal interface oojks
    {
        int bvoyz { get; }
        string lzwdc { get; }
        wpqny pfwaj { get; }
        ylagb smbrl { get; }
        bool gvugx { get; }
        void btqvu();
        /// <summary>
        /// The first five parameter types of ghxeq repeat the types of bvoyz, lzwdc, smbrl, gvugx
        /// and pfwaj, in that order.
        /// </summary>
        void ghxeq(int p0, string p1, ylagb p2, bool p3, wpqny p4, int p5, hwlqj<cvoay> p6);
        int hzupf();
        int tonya();
    }

    internal interface oovxj : gokqz, IDisposable
    {
        int eyszu(bbaam<byte> p0, bbaam<byte> p1, bbaam<byte> p2, bbaam<byte> p3, bbaam<byte> p4);
        void tmoxe(grpre p0);
    }

    /// <summary>
    /// The CancellationToken parameter gives implementations a way to stop work when the token is
    /// cancelled.
    /// </summary>
    internal delegate yhrnw orwah(EndPoint remoteEndPoint, CancellationToken ct);

    internal interface pihmq : IDisposable
    {
        pgcgt zutpr(xotka p0, vfhfu p1, lbvjc p2);
        lvbgq<ebvqj> slltf(lvbgq<pgcgt> p0, bbaam<byte> p1, mllqj p2);
    }

    internal interface pqocm : IDisposable
    {
        fzjlv ifbth(yvxbp p0, bbaam<byte> p1, HashingAlgorithmId p2);
    }

    /// <summary>
    /// Extends pihmq with four more pgcgt producers. qufeo takes the same arguments as xafmd plus
    /// an lkfmr flags value, which is either lahcz (no flags) or zqzoh.
    /// </summary>
    internal interface pxorm : pihmq, IDisposable
    {
        pgcgt xafmd(lbvjc p0, vfhfu p1);
        pgcgt qufeo(lbvjc p0, vfhfu p1, lkfmr p2);
        vhrau<pgcgt> dlzxr(bbaam<byte> p0);
        vhrau<pgcgt> wkxso(bbaam<byte> p0);
    }

    internal interface pxyvl : ndfqd
    {
        lfcob epowh(howpk p0, int p1, wpqny p2, difao p3);
    }


    internal interface qdiic : IDisposable
    {
        /// <summary>
        /// Both zfmtw and vlccv return an nvbax: zfmtw from an xulca and a list of asymmetric key
        /// algorithms, and vlccv from a dnwvn. konyp tests an xulca on its own.
        /// </summary>
        nvbax zfmtw(dnxsw p0, xulca p1, vhrau<AsymmetricKeyAlgorithm> p2);
        nvbax vlccv(dnxsw p0, dnwvn p1);
        bool konyp(xulca p0);
    }

    /// <summary>
    /// Most properties have setters, so callers can set an implementer's state from outside. jojbz
    /// and mynnl are read-only, and itgrv is a nullable int that may hold no value.
    /// </summary>
    internal interface qitdj
    {
        vhrau<kkdcd> kyjnw { get; set; }
        vhrau<TlsCipher> hykna { get; set; }
        lwkfv<pgcgt> jojbz { get; }
        pgcgt vosxm { get; set; }
        bool mynnl { get; }
        string njovr { get; set; }
        bbaam<byte> lbcad { get; set; }
        int iwfix { get; set; }
        int? itgrv { get; set; }
        bool iztkt();
        bool vruap();
    }

    internal interface qjlqs
    {
        byte[] vblhk();
        byte[] mgngz(byte[] p0);
    }

    internal interface qkcqn
    {
        elegh kkdnq { get; }
        string zaeue { get; }
        Task umrke(CancellationToken p0);
        Task rucfm();
        ILogWriter fkgnv { get; set; }
    }

    internal interface qwaba : IDisposable
    {
        bool xrrrj(bbaam<byte> p0);
        bool daskx();
    }

    internal interface rcstx : IDisposable
    {
        bbaam<byte> qmsjt(int p0);
        uint whmez();
        uint mrvpz(uint p0);
    }


    internal interface rsfmg : wffry, gokqz, IDisposable
    {
        void linbw(jnqhp p0);
    }

    internal interface rzylb : jwrum, IDisposable
    {
        wtiic rhcaj(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1, xtbbb p2);
        wtiic zjkba(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1);
        ssvkt jlwsq(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1, xtbbb p2);
        ssvkt lgnwh(Rebex.Net.Tls13.StandardCipherSuite p0, oejbf p1);
    }

    internal interface sfcat
    {
        Task izqzj(object p0);
        Task hsymf();
    }

    internal interface sfubk : IDisposable
    {
        /// <summary>
        /// p3 defaults to null, so callers may omit it. ybhef and objap also accept a nullable
        /// xulca, and the remaining methods map one or two vfhfu values to a vfhfu.
        /// </summary>
        vfhfu kmvvm(dnxsw p0, ksuci p1, bcazg p2, mllqj p3 = null);
        vfhfu sxkbk(vfhfu p0, bcazg p1);
        vfhfu dwazo(vfhfu p0, bcazg p1);
        vfhfu ybhef(vfhfu p0, bcazg p1, vhrau<dnwvn> p2, xulca? p3, StandardCipherSuite p4);
        vfhfu objap(vfhfu p0, bcazg p1, vhrau<dnwvn> p2, xulca? p3, StandardCipherSuite p4);
        vfhfu qmimp(vfhfu p0, vfhfu p1);
        vfhfu nylpe(vfhfu p0);
        vfhfu wjxmc(vfhfu p0);
        vfhfu upoll(vfhfu p0);
        vfhfu xlyyu(vfhfu p0);
        vfhfu xpjjt(vfhfu p0);
    }

    /// <summary>
    /// Follows the same pattern as vuxvh: a Task property, a Task&lt;qedfe&gt; and a
    /// Task&lt;xltau&lt;TlsVersion&gt;&gt; obtained from an xrypk. The difference is that here the
    /// qedfe result comes from the method clnnb, while vuxvh exposes it as the property ratjd.
    /// </summary>
    internal interface swjrm : ndfqd, IDisposable  
    {
        System.Threading.Tasks.Task pqkwn { get; }
        System.Threading.Tasks.Task<qedfe> clnnb();
        System.Threading.Tasks.Task<xltau<TlsVersion>> strnw(xrypk p0);
        System.Threading.Tasks.Task gthqt(xltau<ntovm> p0, oojks p1);
        System.Threading.Tasks.Task pbcyq();
    }

    internal interface tatzc
    {
        void ywfwo(out string p0, out string p1, out string[] p2, out bool[] p3);
        vlmwy guesv();
        Task<bool> hlwcv(string[] p0);
        void pfdvn();
    }

    internal interface tfpgl : IDisposable
    {
        dnwvn sotpx(dnxsw p0, xulca p1);
        bool tjvzy(dnxsw p0, xulca p1, bbaam<byte> p2);
    }

    internal interface tjyle : IDisposable
    {
        iqrzf szvrl(int p0, wpqny p1);
        iqrzf kuyvo(int p0, wpqny p1);
        iqrzf nfslo(int p0, vbkjs p1, wpqny p2);
        iqrzf gpnpe(int p0, vbkjs p1, wpqny p2);
        iqrzf dnjkk(iqrzf p0, qedfe p1);
        iqrzf qilsy(iqrzf p0, qedfe p1, vbkjs p2);
    }

    internal interface txihy
    {
        bool hbsbt { get; }
        string[] nxudq(string p0);
        HashingAlgorithm nioaq(string p0);
        bool luzcn(int p0, out DiffieHellmanParameters p1);
        int[] jylbn();
        string[] vclqw();
        qjlqs xliri(string p0);
        string[] ustbd(string p0);
        tlwpi ueivn(string p0, bool p1);
        string[] kuuxv(string p0);
        vnaha flqyq(string p0);
        string[] peiyr();
        int? zdved(string p0);
        string[] yvpii();
    }

    internal interface uwzbw
    {
        xltau<hhvts> ssyae(bbaam<byte> p0, vhrau<ylysf> p1, vhrau<ssvkt> p2, ktbxm p3);
    }

    internal interface voijg : jwrum, IDisposable
    {
        wsqvu bgjfo(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1, xtbbb p2);
        wsqvu djqvc(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1);
        slyaf kqzvn(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1, xtbbb p2);
        slyaf fwyyw(Rebex.Net.Tls13.StandardCipherSuite p0, fqsbk p1);
    }

    internal interface vjisv : IDisposable
    {
        bool myysg(yvxbp p0, uyfov p1, bbaam<byte> p2, HashingAlgorithmId p3);
        bbaam<byte> tpcms(yvxbp p0, uyfov p1, HashingAlgorithmId p2);
    }

    internal interface vuxvh : howpk, vohvc, fzjql, IDisposable, ndfqd, lttsl, gkyol
    {
        int ikfdp { get; }
        howpk ermhp { get; }
        Task belnv { get; }
        Task<qedfe> ratjd { get; }
        Task<xltau<TlsVersion>> uthqc(xrypk p0);
        Task hfezr();
    }

    /// <summary>
    /// Exposes the ConcurrentDictionary itself rather than a read-only view, so any holder of a
    /// wbmut can add, replace or remove pgcgt entries by Guid directly.
    /// </summary>
    internal interface wbmut : pxorm, pihmq, IDisposable, xxvji
    {
        ConcurrentDictionary<Guid, pgcgt> phxox { get; }
    }

    /// <summary>
    /// kqrsv has the same five bbaam&lt;byte&gt; parameters and int result as oovxj's eyszu. yvhbp
    /// takes a jgddj, whose only member is a ulong, where oovxj's tmoxe takes a grpre.
    /// </summary>
    internal interface wffry : gokqz, IDisposable
    {
        void yvhbp(jgddj p0);
        int kqrsv(bbaam<byte> p0, bbaam<byte> p1, bbaam<byte> p2, bbaam<byte> p3, bbaam<byte> p4);
    }

    internal interface wsqvu : wffry, gokqz, IDisposable
    {
        void iiviy(hzjya p0);
    }

    internal interface wtiic : oovxj, gokqz, IDisposable
    {
        void zpeju(jnqhp p0);
    }

    internal interface wvzwq
    {
        /// <summary>
        /// kosdw and otpke take the same raw Socket, kosdw synchronously and otpke returning a
        /// Task; mgeqw takes a LogLevel, a message and an Exception.
        /// </summary>
        void kosdw(System.Net.Sockets.Socket p0);
        Task otpke(System.Net.Sockets.Socket p0);
        void mgeqw(LogLevel p0, string p1, Exception p2);
    }

    internal interface wwszm : ndfqd
    {
        string ebwwy { get; }
        int xsjar { get; }
        void ntcoy(string p0, int p1, int p2);
        int hhmcx { get; }
        Type xltdm { get; }
        Task uvvxh { get; }
        Task hlzuj { get; }
        Task wnyhl(zxhla p0, string p1);
        Task xmggw();
        Task jntxa(bbaam<byte> p0);
        Task omffz();
        Task rucfm();
    }

    /// <summary>
    /// Because ktbxm derives from grpre, the ktbxm that uwzbw's ssyae takes can also be passed to
    /// oovxj's tmoxe. ktbxm adds only yktxa, which returns a ulong.
    /// </summary>
    internal interface ktbxm : grpre
    {
        ulong yktxa();
    }

}
