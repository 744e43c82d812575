/*
 * Declares internal interfaces, enums and delegates used across the namespace; it holds signatures
 * and constant values only, with no executable logic. Several interfaces build on one another:
 * swmng combines saewm and kgjcx, joioh and kfqwd both rest on thzae and oooxf, and szvzz extends
 * the socket-like lvzts with Task-returning members. In the enums, a cast or comparison sees only
 * the number, not the name or the declaration order. A few enums are marked [Flags] and have
 * composite members that are unions of single-bit members.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace njybm {
    /// <summary>
    /// A caller holding a suite can get a HashingAlgorithmId from dcrch and pass it to pocnv or
    /// yrcuc. Callers must dispose implementations, since the interface extends IDisposable.
    /// </summary>
    internal interface sndxc : IDisposable {
        uxxvj mojiu(StandardCipherSuite suite);
        uxxvj pocnv(HashingAlgorithmId hash);

        bool yhwvi(StandardCipherSuite suite);
        HashingAlgorithm yrcuc(HashingAlgorithmId curve);

        HashingAlgorithmId dcrch(StandardCipherSuite curve);
    }

    /// <summary>
    /// bxdqj and nebry take a length and an afihp. oijst and payyj also take a zhjay, and their
    /// afihp is passed as originHistory. tnmlp and shxlb start from an existing ddeaa (earlySecret
    /// or salt) plus an oibwy kind, and they return a ddeaa too, so their outputs can be passed
    /// back in.
    /// </summary>
    internal interface htwpv : IDisposable {
        ddeaa bxdqj(int len, afihp history);

        ddeaa nebry(int len, afihp history);

        ddeaa oijst(int len, zhjay history, afihp originHistory);

        ddeaa payyj(int len, zhjay history, afihp originHistory);

        ddeaa tnmlp(ddeaa earlySecret, oibwy kind);

        ddeaa shxlb(ddeaa salt, oibwy kind, zhjay preKeyHistory);
    }

    /// <summary>
    /// Marked [Flags], with jlrhd as 1 and fcgpi as 2. Each composite member also contains the bits
    /// of its single-bit partner.
    /// </summary>
    [Flags]
    internal enum fusxt {
        jlrhd = 1 << 0,
        fcgpi = 1 << 1,

        aiogk = 1 << 4,
        /// <summary>
        /// 16 | 32 = 48, so jmylm includes aiogk (16). The test (v &amp; aiogk) != 0 is therefore
        /// also true for jmylm. Use (v &amp; jmylm) == jmylm to require both bits.
        /// </summary>
        jmylm = 1 << 4 | 1 << 5,

        ucmmp = 1 << 8,
        /// <summary>
        /// 256 | 512 = 768, so kokkw includes ucmmp (256). The same containment rule as for jmylm
        /// applies.
        /// </summary>
        kokkw = 1 << 8 | 1 << 9,
    }

    internal interface jrfho {
        byte[] cyoff();

        byte[] pswph(byte[] hash);
    }

    internal interface eukjc {
        uvyyl<byte> xzixg(sozgl message);
    }

    /// <summary>
    /// kbjtn compares two oibwy values. ibksu and nksgg compare two ddeaa values and differ only in
    /// the context they receive: an ikchj code or the whole sozgl message.
    /// </summary>
    internal interface tnaja {
        bool kbjtn(
            oibwy expected,
            oibwy actual,
            ikchj messageType
        );

        bool ibksu(
            ddeaa verifyData,
            ddeaa actualData,
            ikchj messageType
        );

        bool nksgg(
            ddeaa verifyData,
            ddeaa actualData,
            sozgl originatingMessage
        );
    }

    internal interface gumad {
        zmsvz<zhnjl> ekheh { get; set; }

        zmsvz<Rebex.Net.TlsCipher> scspq { get; set; }

        /// <summary>
        /// hatxc is get-only, so callers cannot replace the collection through this interface,
        /// while ulwgm can be reassigned.
        /// </summary>
        gbund<ikdzp> hatxc { get; }

        ikdzp ulwgm { get; set; }

        bool rihso { get; }


        string ifsui { get; set; }

        uvyyl<byte> pcoir { get; set; }

        int ytciq { get; set; }

        /// <summary>
        /// Nullable int, so null is a separate state from 0.
        /// </summary>
        int? xqhdu { get; set; }


        bool ufryu();

        bool ruury();
    }

    internal interface kgjcx : IDisposable {
        ikdzp bntqg(uujbq cs, fevac secret, mnlif context);
        blbud<fkdiz> acjdw(blbud<ikdzp> keys, uvyyl<byte> data, yalvd ct);
    }

    /// <summary>
    /// saewm already inherits kgjcx and IDisposable, so listing them again changes nothing. An
    /// implementation still provides each member once.
    /// </summary>
    internal interface swmng : saewm, kgjcx, akuxp, IDisposable {
        /// <summary>
        /// ConcurrentDictionary allows several threads to add, read and remove entries keyed by
        /// Guid without outside locks. There is no setter, so every caller works on the one
        /// dictionary this property returns.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<Guid, ikdzp> abbud { get; }
    }

    internal interface saewm : kgjcx, IDisposable {
        ikdzp azbiv(mnlif context, fevac secret);

        /// <summary>
        /// Takes the same context and secret as azbiv plus a kdyaq. Passing kdyaq.pfkog (0) sets no
        /// flag bits.
        /// </summary>
        ikdzp zbqke(mnlif context, fevac secret, kdyaq toBeTerminated);

        zmsvz<ikdzp> vpxqv(uvyyl<byte> id);

        zmsvz<ikdzp> ingfl(uvyyl<byte> id);
    }

    /// <summary>
    /// pfkog is 0, which is both the empty flag set and default(kdyaq). dfusu is bit 0. Test it
    /// with (v &amp; kdyaq.dfusu) != 0, because HasFlag(pfkog) is true for every value.
    /// </summary>
    [Flags]
    internal enum kdyaq {
        pfkog = 0,
        dfusu = 1 << 0,
    }

    /// <summary>
    /// Members come in pairs over two kinds of input, a uvyyl&lt;byte&gt; inner or an hfcaq outer,
    /// and some also take a wzjly expected. The generic forms require TMessage to be sozgl or
    /// derived from it, and the compiler rejects any other type argument. phvbl alone returns a
    /// bare sozgl instead of an irfqg.
    /// </summary>
    internal interface otlla {
        irfqg<TMessage> tdvdm<TMessage>(uvyyl<byte> inner) where TMessage : sozgl;
        irfqg<sozgl> zrbqu(uvyyl<byte> inner);
        irfqg<sozgl> bvgnl(uvyyl<byte> inner, wzjly expected);
        irfqg<sozgl> gadoz(hfcaq outer, wzjly expected);
        irfqg<TMessage> jlivj<TMessage>(hfcaq outer, wzjly expected) where TMessage : sozgl;
        irfqg<sozgl> jngeg(uvyyl<byte> inner);
        irfqg<sozgl> rkhyz(hfcaq outer);
        sozgl phvbl(hfcaq outer, wzjly expected);
    }

    /// <summary>
    /// pjvtw builds an hfcaq from an innerPlaintext span, and xaupq accepts an hfcaq named
    /// decrypted. These two are the only members besides Dispose.
    /// </summary>
    internal interface tjrgz : IDisposable {
        void xaupq(hfcaq decrypted);

        hfcaq pjvtw(uvyyl<byte> innerPlaintext);
    }

    internal interface rrwup : IDisposable {
        /// <summary>
        /// evugv and eilpx both take an oqwpm mode. evugv also takes an nlphy and a
        /// zmsvz&lt;AsymmetricKeyAlgorithm&gt;, while eilpx takes a jpqpj instead.
        /// </summary>
        wfoom evugv(oqwpm mode, nlphy group, zmsvz<AsymmetricKeyAlgorithm> key);

        wfoom eilpx(oqwpm mode, jpqpj protocolVersion);

        bool fhmdt(nlphy namedGroup);
    }

    internal interface hrgag : IDisposable {
        /// <summary>
        /// mbeka and vvnzm share comboType, peers and prf. Only mbeka receives preMasterSecret, and
        /// it returns a bool, while vvnzm returns bytes.
        /// </summary>
        bool mbeka(nzqmz comboType, comav peers, uvyyl<byte> preMasterSecret, HashingAlgorithmId prf);

        uvyyl<byte> vvnzm(nzqmz comboType, comav peers, HashingAlgorithmId prf);
    }

    internal enum eafoz {
        rtfxl = 0,
        proms = 1,
    }

    internal interface eajcj {
        int bbrja { get; set; }

        /// <summary>
        /// Get-only, so callers can cancel this source or read its token but cannot swap it for
        /// another.
        /// </summary>
        CancellationTokenSource erboc { get; }

        string aqxew { get; set; }

        /// <summary>
        /// DecompressionMethods is a flags enum, so this property can hold several methods at once,
        /// for example GZip | Deflate.
        /// </summary>
        System.Net.DecompressionMethods ufjpq { get; set; }

        szoum themi { get; }

        void sciki();

        void chxvp(bool value);

        void gepnv(string message, Exception error);
    }

    /// <summary>
    /// Each pair differs only by the kxuzf options argument. ccwqo and xwrls return joioh, bajgc
    /// and favga return mgktp, and all four take a suite and a cdijs key.
    /// </summary>
    internal interface embpb : afvpb, IDisposable {
        joioh ccwqo(StandardCipherSuite suite, cdijs key, kxuzf options);
        joioh xwrls(StandardCipherSuite suite, cdijs key);
        mgktp bajgc(StandardCipherSuite suite, cdijs key, kxuzf options);
        mgktp favga(StandardCipherSuite suite, cdijs key);
    }

    internal interface fetit {
        Task hnvvu(object state);
        ValueTask lwbje();
    }

    /// <summary>
    /// Byte-backed with the values 0, 1, 2 and 255 (the largest byte); no member lies between 3 and
    /// 254.
    /// </summary>
    internal enum fpkzw : byte {
        secrb = 0,
        kiare = 1,
        asdpl = 2,
        oqgsj = 255,
    }

    /// <summary>
    /// buual and aoobi take an ArraySegment, a view over part of an array given by its Array,
    /// Offset and Count.
    /// </summary>
    internal interface ftfhv : mwuky, udxcm, bfkae, IDisposable, IAsyncDisposable, oceaz {
        yvtlq<int> buual(ArraySegment<byte> buffer);
        yvtlq<int> aoobi(ArraySegment<byte> buffer);
    }

    /// <summary>
    /// No member has the value 0 or 2. default(gojfm) is therefore an unnamed value, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    internal enum gojfm : byte {
        gwtbg = 1,
        ngrjc = 3,
        pgqks = 4,
    }

    /// <summary>
    /// Each constant is one bit cast into Rebex.Net.SshOptions: 2097152 is 1 &lt;&lt; 21 and
    /// 4194304 is 1 &lt;&lt; 22, so the two do not overlap.
    /// </summary>
    internal static class gqgdl {
        public const Rebex.Net.SshOptions wlruv = (Rebex.Net.SshOptions)2097152;
        public const Rebex.Net.SshOptions rangl = (Rebex.Net.SshOptions)4194304;
    }

    internal interface grmad : IDisposable {
        /// <summary>
        /// ct defaults to null, so callers may leave it out.
        /// </summary>
        fevac vbfqv(oqwpm mode, wosxc source, uxxvj hash, yalvd ct = null);
        fevac mcsiz(fevac secret, uxxvj hash);
        fevac myhty(fevac secret, uxxvj hash);
        /// <summary>
        /// vptzo and eqset take identical parameters. group is a nullable nlphy, so null is a legal
        /// argument.
        /// </summary>
        fevac vptzo(fevac secret, uxxvj hash, zmsvz<jpqpj> version, nlphy? group, StandardCipherSuite suite);
        fevac eqset(fevac secret, uxxvj hash, zmsvz<jpqpj> version, nlphy? group, StandardCipherSuite suite);
        /// <summary>
        /// Only member that takes two fevac inputs; every other member maps a single fevac.
        /// </summary>
        fevac fozuq(fevac first, fevac second);
        fevac vmild(fevac secret);
        fevac hdyra(fevac secret);
        fevac dqego(fevac secret);
        fevac mbxyf(fevac secret);
        fevac qbasf(fevac secret);
    }

    /// <summary>
    /// Starts at 1, so default(haxgq) is the unnamed value 0.
    /// </summary>
    internal enum haxgq : byte {
        dcuec = 1,
        egeve = 2,
    }

    internal delegate bool hgiub(afihp log, int sessionObjectId, Exception error);

    internal interface hjcko {
        bool zulko { get; }

        int uuozy { get; }

        /// <summary>
        /// Reads and writes come in variants with or without a channel number and with or without a
        /// CancellationToken. wzacb and znvqp use an array with offset and count, while the others
        /// take a uvyyl&lt;byte&gt;.
        /// </summary>
        Task<int> wzacb(byte[] buffer, int offset, int count);
        Task<int> znvqp(int channel, byte[] buffer, int offset, int count);
        ValueTask<int> kikba(int channel, uvyyl<byte> data);
        ValueTask<int> qskfp(int channel, uvyyl<byte> data, CancellationToken ct);
        ValueTask<int> wsodc(uvyyl<byte> data);
        ValueTask<int> thahc(uvyyl<byte> data, CancellationToken ct);
        Task akspy();
        /// <summary>
        /// code is nullable, so null is distinct from every number, including 0.
        /// </summary>
        Task cddkc(int? code);
        Task gdjbm();

        string rpqyh { get; }
    }

    internal interface hsfxw {
        Task aexjw();
        bool lauuv();
        Task<bool> cjxpg(Rebex.Net.SshPublicKey key, string algorithm);
        koift vptxi();
        Task<ffdgm> gwjvm(Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string algorithm);
        Task<ffdgm> ndnxn(string name);
        Task<ffdgm> mudqu(IntPtr handle);
        yuqng jvlpp();
        /// <summary>
        /// Returns the SspiAuthentication and also sets selected through out, giving the caller two
        /// results from one call.
        /// </summary>
        Rebex.Security.Authentication.SspiAuthentication nehcu(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selected);
        Task<bool> phcem(string userName, string password);
        IEnumerable<string> zsxcm();
    }

    /// <summary>
    /// Uses 20 to 23; ismdz has the same four numbers plus 0.
    /// </summary>
    internal enum htydg : byte {
        qlilf = 20,
        lllyl = 21,
        zwqbw = 22,
        onfqu = 23,
    }

    /// <summary>
    /// jaitt already inherits oceaz, bfkae, IDisposable and IAsyncDisposable, so naming them again
    /// here adds nothing.
    /// </summary>
    internal interface ibukr : mwuky, udxcm, bfkae, IDisposable, IAsyncDisposable, oceaz, jaitt {
        Task geutg(xjjio value);
        Task zoejd(vmuim value);
        Task piccf(yzviz value);
        Task<int> qjsqr(byvyp data, zmsvz<fevac> first, zmsvz<fevac> second);
        /// <summary>
        /// Same first three parameters as qjsqr, plus a bool flag.
        /// </summary>
        Task<int> jjtzt(byvyp data, zmsvz<fevac> first, zmsvz<fevac> second, bool flag);
        Task<tpzjo> tavgk();
        Task uhaiq(zmsvz<fevac> data);
    }

    /// <summary>
    /// Consecutive values 1 to 15, with no member for 0.
    /// </summary>
    internal enum ictma {
        phvno = 1,
        ybjtw = 2,
        eqqam = 3,
        ztgkk = 4,
        sctnw = 5,
        tyhkp = 6,
        vshjd = 7,
        qwlmt = 8,
        fsavv = 9,
        zzybz = 10,
        txhwu = 11,
        wajgp = 12,
        jhyzz = 13,
        npzmi = 14,
        sswda = 15,
    }

    internal interface iende : IDisposable {
        void fcift(Rebex.Net.SshAuthenticationAgentType type, int id);
        void undoo();
        int uakmn(uvyyl<byte> data);
        int cmofq(uvyyl<byte> data);
    }

    /// <summary>
    /// Byte-backed. sgsxl (254) is declared before the run 111 to 118, so declaration order does
    /// not follow value, and Enum.GetValues returns the members sorted by value.
    /// </summary>
    internal enum ikchj : byte {
        acqor = 0,
        vrpej = 1,
        khgxx = 2,
        dfxig = 4,
        wykwb = 5,
        lcuml = 8,
        kgjvo = 11,
        vftvo = 13,
        rlzxq = 15,
        fxwcv = 20,
        ozbhz = 24,
        sgsxl = 254,
        fvhcg = 111,
        jdfmm = 112,
        iobkt = 113,
        fbjzr = 114,
        eebak = 115,
        cpdbf = 116,
        frlde = 117,
        vdqpc = 118,
    }

    internal enum ipamk {
        ybygp = 0,
        lcqei = 1,
        knuyp = 2,
    }

    /// <summary>
    /// grqqh is 0 and therefore the default.
    /// </summary>
    internal enum ismdz : byte {
        grqqh = 0,
        kloqz = 20,
        wawzq = 21,
        ggqmt = 22,
        gijph = 23,
    }

    internal delegate xbwwv isznr(System.Net.EndPoint remoteEndPoint, CancellationToken ct);

    internal interface jaitt : oceaz, bfkae, IDisposable, IAsyncDisposable {
        Task<int> zqbbt(zrpko request);
        /// <summary>
        /// Same request as zqbbt plus a TimeSpan timeout.
        /// </summary>
        Task<int> egdhc(zrpko request, TimeSpan timeout);
    }

    internal enum jkuvv {
        hkqiz = 0,
        wycin = 1,
        htcmq = 2,
        jwijm = 3,
    }

    /// <summary>
    /// thzae already extends oooxf, so naming oooxf again is redundant. kfqwd below has the same
    /// bases, and each of the two adds one void method taking a single value.
    /// </summary>
    internal interface joioh : thzae, oooxf, IDisposable {
        void wudwd(qvycy value);
    }

    internal interface kfqwd : thzae, oooxf, IDisposable {
        void vxnnq(hmdoc value);
    }

    internal enum kiqfc {
        miara = 0,
        hslth = 1,
        zktok = 2,
        atyml = 3,
    }

    /// <summary>
    /// lxgyd and xnaxv return a second result through out parameters (error and port). denig
    /// returns ixytb, which is generic over SSH_OPEN_RESULT and dewqa.
    /// </summary>
    internal interface koift {
        object imtqv();
        dewqa lxgyd(string host, string path, out string error);
        bool ajkbi(string host, int port);
        bool xnaxv(System.Net.Sockets.Socket socket, out int port);
        void lyoir(System.Net.EndPoint endPoint, int port);
        kplkc cyyge(System.Net.Sockets.Socket socket, int port);
        Task<ixytb<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, dewqa>> denig(string host, int port);
    }

    internal enum kxzhk {
        dxpga = 0,
        uwjua = 1,
        qpgjw = 2,
        zqgje = 3,
        apyca = 4,
    }

    /// <summary>
    /// Values 0, 1, 2 and 4, with no member for 3. The type has no [Flags] attribute, so ToString
    /// on a combined value such as 3 prints the number.
    /// </summary>
    internal enum kzfvw {
        fueju = 0,
        icuxr = 1,
        tbxam = 2,
        zsrzr = 4,
    }

    /// <summary>
    /// Byte-backed, with values from 0 to 113 separated by gaps of varying size.
    /// </summary>
    internal enum lcwwv : byte {
        giwgs = 0,
        dbryn = 10,
        wzdnh = 20,
        mdwtp = 21,
        suuwu = 22,
        sxmmg = 30,
        stglc = 40,
        ncabu = 41,
        ekhit = 42,
        hybdg = 43,
        vwpoi = 44,
        hmdnn = 45,
        mlwkm = 46,
        alify = 47,
        eaehh = 48,
        tcqur = 49,
        yvgdb = 50,
        hoymv = 51,
        xvdqz = 60,
        vquuz = 70,
        vffdg = 71,
        mcmit = 80,
        xqncu = 90,
        yoqjw = 100,
        zplqt = 113,
    }

    internal enum lemlc : byte {
        kvogk = 0,
        fbtsp = 1,
    }

    internal interface lpwag {
        byte[] iedjo(byte[] data, string algorithm, bool flag);
        byte[] afavp();

        Rebex.Net.SshHostKeyAlgorithm osbcw { get; }

        string KeyAlgorithmId { get; }

        int ocqgt { get; }

        Rebex.Security.Certificates.Certificate jutei { get; }

        Rebex.Net.SshFingerprint cjmwk { get; }

        byte[] uegur(string algorithm);

        bool uqlxm { get; }
    }

    /// <summary>
    /// Items are swkqh values queried by ojgem: nttrk returns a zmsvz for a type and ymwme a bool.
    /// umxwm is an int property, while zzybc is a method that also returns an int.
    /// </summary>
    internal interface lsyyu : IDisposable {
        IEnumerable<swkqh> lgeow { get; }

        zmsvz<swkqh> nwifg { get; }

        int umxwm { get; }

        zmsvz<swkqh> nttrk(ojgem type);
        int zzybc();
        bool ymwme(ojgem type);
        void uvnxg(swkqh item);
        void kpmpp();
    }

    /// <summary>
    /// Members follow the names of System.Net.Sockets.Socket: blocking Send and Receive overloads,
    /// Begin/End pairs of the older asynchronous pattern, Poll, Shutdown and Close. The
    /// IAsyncResult from each Begin call must be passed to its matching End call, which waits for
    /// the operation and returns its result or throws its error.
    /// </summary>
    internal interface lvzts : ypakl, IDisposable, IAsyncDisposable {
        System.Net.Sockets.Socket fuyvf { get; }

        int Timeout { get; set; }

        int rllba { get; set; }

        int uksfa { get; set; }

        System.Net.EndPoint RemoteEndPoint { get; }

        System.Net.EndPoint LocalEndPoint { get; }

        Rebex.Net.SocketInformation Information { get; }

        bool Connected { get; }

        int Available { get; }

        string ymtwk { get; }

        Rebex.Net.TlsSession oljmw { get; }

        Rebex.Net.TlsCipher jsbuq { get; }

        byte[] bohmt();

        string prvek { get; }

        bwdft<Rebex.Net.TlsVersion> fzkzu();

        Rebex.Security.Certificates.CertificateChain btcrf { get; }

        Rebex.Security.Certificates.CertificateChain mswww { get; }

        bool lhbkh { get; }

        Rebex.Net.TlsConnectionEnd ttegt { get; }

        Rebex.Net.TlsCompressionMethod ncriv { get; }

        Rebex.Net.TlsParameters okyyx { get; set; }

        Rebex.ILogWriter fbkqh { get; set; }

        Rebex.Net.SocketState GetConnectionState();
        bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);
        int pdeuj(byte[] buffer);
        int gigne(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int uvhod(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        /// <summary>
        /// Send and Receive are each declared with and without SocketFlags; the shorter overloads
        /// omit the flags from the signature.
        /// </summary>
        int Send(byte[] buffer, int offset, int size);
        int ztxtw(ArraySegment<byte> buffer);
        int fyoit(byte[] buffer);
        int btzfz(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int nveyj(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int size);
        int nxiki(ArraySegment<byte> buffer);
        void zfmrf();
        void dmwaw();
        void okzgg();
        void Connect(System.Net.EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, AsyncCallback callback, object state);
        IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
        void EndConnect(IAsyncResult asyncResult);
        int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndSend(IAsyncResult asyncResult);
        int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state);
        int EndReceive(IAsyncResult asyncResult);
        /// <summary>
        /// tnotn and utbbn have the Begin/End shape: the IAsyncResult returned by tnotn is what
        /// utbbn takes.
        /// </summary>
        IAsyncResult tnotn(AsyncCallback callback, object state);
        void utbbn(IAsyncResult asyncResult);
        void Shutdown(System.Net.Sockets.SocketShutdown how);
        void Close();

        string cncww { get; set; }
    }

    internal interface lzuyd : IDisposable {
        /// <summary>
        /// Takes a count and returns a uvyyl&lt;byte&gt;. gamci maps one uint to another, and zhkio
        /// returns a uint with no input.
        /// </summary>
        uvyyl<byte> tcfon(int count);
        uint zhkio();
        uint gamci(uint value);
    }

    internal interface mqgyf {
        /// <summary>
        /// The returned callback maps a string to Task&lt;bool?&gt;, so the awaited answer has
        /// three states: true, false or null. properties is filled through out alongside it.
        /// </summary>
        Func<string, Task<bool?>> oamxk(out IDictionary<string, object> properties);
    }

    /// <summary>
    /// Starts at 1 and skips 5, 12 and 13.
    /// </summary>
    internal enum mqjov {
        hyglp = 1,
        etpxw = 2,
        sxlcz = 3,
        iqsqc = 4,
        ycawy = 6,
        cgprn = 7,
        mmyfn = 8,
        xqarj = 9,
        lowlx = 10,
        fvuat = 11,
        unbvp = 14,
        ddjvk = 15,
        crmme = 16,
    }

    /// <summary>
    /// Several names share a number. 30 is hludx, cbftq, mlvpv and ueamr; 31 is jonmz, qifur, lvjty
    /// and srkok; 60 is voxcn, zibmc, nbbsd and pzqyd. At run time these names are the same value,
    /// so a switch cannot hold two of them as cases, and ToString may print any name for that
    /// number.
    /// </summary>
    internal enum mwmnf : byte {
        ijwfm = 1,
        ceitd = 2,
        uccjs = 3,
        ttcwo = 4,
        hfjpe = 5,
        mftpw = 6,
        biyol = 7,
        xvqjb = 20,
        lstbf = 21,
        hludx = 30,
        jonmz = 31,
        cbftq = 30,
        qifur = 31,
        kdywf = 32,
        iaeos = 33,
        umpxb = 34,
        mlvpv = 30,
        lvjty = 31,
        ueamr = 30,
        srkok = 31,
        ryiuc = 50,
        hyjqa = 51,
        eceap = 52,
        aojjj = 53,
        voxcn = 60,
        zibmc = 60,
        nbbsd = 60,
        knrqf = 61,
        pzqyd = 60,
        mphds = 61,
        xjlah = 63,
        ezoxo = 64,
        lvgdk = 65,
        ztggq = 66,
        clncx = 80,
        yozxu = 81,
        yytzv = 82,
        wyuun = 90,
        qyqlt = 91,
        gevne = 92,
        pzxin = 93,
        ddoqt = 94,
        mljku = 95,
        nilnh = 96,
        vxkep = 97,
        tzrhs = 98,
        pdmee = 99,
        nulyt = 100,
    }

    /// <summary>
    /// Backed by ushort, like ovszj. The two share 0, 1025, 1281, 1537, 1027, 1283, 1539, 2055,
    /// 2056, 2308 to 2310, 513 and 515. Only mxsod has 2052 to 2054, 2057 to 2059 and 2074 to 2076,
    /// and only ovszj has 514. A cast between them keeps the number, so it lands on a named member
    /// only for shared values.
    /// </summary>
    internal enum mxsod : ushort {
        kjvqm = 0,
        xjltr = 1025,
        rwfit = 1281,
        rxzxf = 1537,
        ijihr = 1027,
        lncio = 1283,
        udxfm = 1539,
        fugze = 2052,
        yiiif = 2053,
        gthmc = 2054,
        novoy = 2055,
        esdir = 2056,
        deltj = 2057,
        mamlj = 2058,
        gaxvj = 2059,
        itnii = 2308,
        dsimd = 2309,
        yhwlv = 2310,
        dezoj = 513,
        prhyo = 515,
        jwawh = 2074,
        zjogx = 2075,
        twwma = 2076,
    }

    /// <summary>
    /// Same four-method shape as embpb, but keyed by omwzn instead of cdijs and returning kfqwd and
    /// mgktp.
    /// </summary>
    internal interface ndnai : afvpb, IDisposable {
        kfqwd jqvje(StandardCipherSuite suite, omwzn key, kxuzf options);
        kfqwd htoah(StandardCipherSuite suite, omwzn key);
        mgktp ifxqz(StandardCipherSuite suite, omwzn key, kxuzf options);
        mgktp lggis(StandardCipherSuite suite, omwzn key);
    }

    /// <summary>
    /// Single member equal to 0, which is also default(nkmgf).
    /// </summary>
    internal enum nkmgf : byte {
        iofnd = 0,
    }

    /// <summary>
    /// Consecutive 23 to 29; 0 has no name.
    /// </summary>
    internal enum nkypl {
        vgtuw = 23,
        gspke = 24,
        bxjpa = 25,
        fawwf = 26,
        cfcum = 27,
        uqpuu = 28,
        efhcs = 29,
    }

    /// <summary>
    /// ushort-backed, with tedit (0) as the default. pfdaa (4587) is declared after zlckn (4588),
    /// so declaration order is not numeric order.
    /// </summary>
    internal enum nlphy : ushort {
        tedit = 0,
        erzhg = 23,
        btodb = 24,
        anivg = 25,
        maqkv = 29,
        dwaxe = 30,
        dnprp = 31,
        jkwbt = 32,
        puxhg = 33,
        qddoi = 256,
        pwari = 257,
        myuth = 258,
        yqwfy = 259,
        jvsmp = 260,
        zlckn = 4588,
        pfdaa = 4587,
        vggmp = 4589,
    }

    internal interface nplyq : IDisposable {
        bool dhfrx(uvyyl<byte> data);
        bool rcfdd();
    }

    internal interface ntegm {
        zmsvz<Rebex.Net.ISocket> amdqf { get; }

        zmsvz<System.Net.Sockets.Socket> rcrqc { get; }
    }

    internal enum nyney : byte {
        wvura = 0,
        expxu = 1,
        drvks = 2,
        ctyqz = 3,
        xukzz = 4,
        hmdpi = 5,
        pstgg = 6,
        vaqvp = 7,
        tbmox = 8,
    }

    internal enum obdac : byte {
        gkjux = 0,
        tnnpr = 1,
        uhfdj = 2,
    }

    internal enum obmjo {
        qygmr = 0,
        pumql = 1,
        xkbvs = 2,
        ttmoe = 3,
    }

    /// <summary>
    /// Consecutive 0 to 19; moisv is the default.
    /// </summary>
    internal enum oibwy {
        moisv = 0,
        xnluq = 1,
        gnyfs = 2,
        drbds = 3,
        rgnpj = 4,
        ejcga = 5,
        dxpdc = 6,
        vbnum = 7,
        gbtps = 8,
        skksx = 9,
        wxpln = 10,
        inkaf = 11,
        hrxri = 12,
        ipovf = 13,
        whiev = 14,
        jrqys = 15,
        exvsh = 16,
        lvyjh = 17,
        qtkis = 18,
        plbhf = 19,
    }

    /// <summary>
    /// ushort-backed, with gaps: no member exists for 2 to 4, 6 to 9, 11, 12, 17, 22 to 40 or 46.
    /// </summary>
    internal enum ojgem : ushort {
        balmx = 0,
        fnhkn = 1,
        iqppd = 5,
        yncja = 10,
        fmpnc = 13,
        dwvvq = 14,
        rycqb = 15,
        iphbw = 16,
        cfxkv = 18,
        oiuqu = 19,
        rhmbf = 20,
        crklp = 21,
        kqfwz = 41,
        zxbao = 42,
        naqdz = 43,
        hccuq = 44,
        eritu = 45,
        eydwq = 47,
        brcmn = 48,
        cblew = 49,
        ykqvo = 50,
        pkxlo = 51,
    }

    /// <summary>
    /// ztxnp has the same five-span signature as thzae.oajin, but olprj derives only from oooxf,
    /// not from thzae.
    /// </summary>
    internal interface olprj : oooxf, IDisposable {
        int ztxnp(uvyyl<byte> first, uvyyl<byte> second, uvyyl<byte> third, uvyyl<byte> fourth, uvyyl<byte> fifth);
        void kuniz(cpsil value);
    }

    /// <summary>
    /// eyimi, zsvmq and gdjty are get-only, while cypqn is a method returning bwzki.
    /// </summary>
    internal interface oooxf : IDisposable {
        bcoed eyimi { get; }

        bwzki cypqn();

        uvyyl<byte> zsvmq { get; }

        uvyyl<byte> gdjty { get; }
    }

    internal enum opiam {
        ihtfn = 0,
        sggak = 1,
        octmg = 2,
    }

    internal interface oqjvt {
        bool aiqkb();

        Rebex.Net.ISocket Socket { get; }
    }

    internal enum oqwpm {
        auqax = 0,
        twgqj = 1,
        cfmlz = 2,
    }

    internal enum orayp {
        xwynt = 0,
        oqair = 1,
        bwzle = 2,
    }

    internal enum ovszj : ushort {
        uxubh = 0,
        dusdv = 1025,
        sqyhc = 1281,
        kdllr = 1537,
        vfxck = 1027,
        kdlkr = 1283,
        xotpc = 1539,
        vnuku = 2055,
        uwccu = 2056,
        myhcq = 2308,
        xfrim = 2309,
        grmpj = 2310,
        arpld = 513,
        uuteo = 515,
        dyaaa = 514,
    }

    /// <summary>
    /// Callers await the returned Task&lt;pjsac&gt; for a given target EndPoint.
    /// </summary>
    internal delegate Task<pjsac> oyssg(System.Net.EndPoint targetEndPoint);

    internal interface pbeci {
        void ecpwu(ohpls value);
    }

    internal enum pbhyc {
        enrgf = 0,
        janio = 1,
        udeyg = 2,
    }

    internal interface pddld {
        Task<int> yybtw();

        string uicdz { get; }
    }

    /// <summary>
    /// pietd accepts a CancellationToken, while pdgkt takes none. mdhlp has a setter, so the log
    /// writer can be replaced.
    /// </summary>
    internal interface pffan {
        tyrvn zduzf { get; }

        string frnqc { get; }

        Task pietd(CancellationToken ct);
        Task pdgkt();

        Rebex.ILogWriter mdhlp { get; set; }
    }

    /// <summary>
    /// fwilm is asynchronous, while qpewo and iwtrr return directly. iwtrr returns an hsfxw, the
    /// interface declared above.
    /// </summary>
    internal interface pgwzr {
        Task<tljos> fwilm(avjlk settings, bool flag);
        bgbfb qpewo();
        hsfxw iwtrr(avjlk settings, System.Net.EndPoint endPoint, string userName, string serverName);
    }

    internal enum proct {
        gpqol = 0,
        gmvlk = 1,
        yogiq = 2,
        rgdzt = 3,
        gnmws = 4,
        njbxy = 5,
    }

    internal delegate Task<bool> qdghz(string username, string password);

    /// <summary>
    /// Same four-method shape as ndnai, taking omwzn keys but returning vidck and jlwtc.
    /// </summary>
    internal interface qmtns : afvpb, IDisposable {
        vidck jttlu(StandardCipherSuite suite, omwzn key, kxuzf options);
        vidck fvqls(StandardCipherSuite suite, omwzn key);
        jlwtc jxnun(StandardCipherSuite suite, omwzn key, kxuzf options);
        jlwtc iaenn(StandardCipherSuite suite, omwzn key);
    }

    /// <summary>
    /// Reuses numbers like mwmnf. 30 and 31 each have four names, and 32 to 34 and 61 each have
    /// two. Unlike the byte-backed mwmnf, it is int-backed and includes 40 and 41, which mwmnf
    /// lacks.
    /// </summary>
    internal enum qysej {
        uxdwj = 1,
        zfpxl = 2,
        whbmc = 3,
        jnwjj = 4,
        kstco = 5,
        twqgf = 6,
        njtht = 7,
        ozcej = 20,
        ekytf = 21,
        ybshr = 30,
        gdayl = 31,
        bmozj = 30,
        kgoeb = 31,
        uqafi = 32,
        kmqtu = 33,
        tqmnu = 34,
        lwapu = 30,
        wccpe = 31,
        gbgbi = 30,
        jbllb = 31,
        vqecu = 32,
        khjaa = 33,
        woiuq = 34,
        oxian = 40,
        vitzo = 41,
        wrbhx = 50,
        syxer = 51,
        gsohg = 52,
        zcyaj = 53,
        cjzll = 60,
        higxe = 60,
        hdjvv = 60,
        esgqm = 61,
        bsggf = 60,
        unete = 61,
        fwrdx = 63,
        jefmh = 64,
        sxikv = 65,
        ehiyj = 66,
        cqtov = 80,
        gjjxi = 81,
        sjmww = 82,
        mhjaf = 90,
        avwoo = 91,
        owhlw = 92,
        udydh = 93,
        vnnxq = 94,
        lgfdk = 95,
        grbav = 96,
        shuie = 97,
        uulzl = 98,
        grmfr = 99,
        zemtl = 100,
    }

    /// <summary>
    /// Same shape as Func&lt;TInput, TResult&gt;, but a distinct delegate type. A Func instance
    /// cannot be assigned to it directly; wrap it instead, for example new rdvbo&lt;int,
    /// string&gt;(f.Invoke).
    /// </summary>
    internal delegate TResult rdvbo<TInput, TResult>(TInput arg);

    internal enum rscez {
        plerr = 0,
        ielul = 1,
        eowcv = 2,
        zvjbc = 3,
        zxcew = 4,
        amuio = 5,
        piqkb = 6,
    }

    /// <summary>
    /// Values 0, 2 and 4, with no member for 1 or 3.
    /// </summary>
    internal enum shufn {
        ipjta = 0,
        qxkee = 2,
        ouwzh = 4,
    }

    /// <summary>
    /// Declares only asynchronous disposal, so callers release it with await using or DisposeAsync;
    /// a plain using statement does not compile.
    /// </summary>
    internal interface snobm : IAsyncDisposable {
        ktiud zbcro(mwuky channel, int id, afihp log, gfjio options);
    }

    /// <summary>
    /// kmfce is 0, the empty set.
    /// </summary>
    [Flags]
    internal enum stdkp {
        kmfce = 0,
        gwozb = 1 << 0,
        qvzxk = 1 << 1,
        rsdnf = 1 << 2,
        yfgyi = 1 << 3,
        ecxcr = 1 << 4,
        /// <summary>
        /// Union of all five single bits: 1 | 2 | 4 | 8 | 16 = 31.
        /// </summary>
        vnhsj = gwozb | qvzxk | rsdnf | yfgyi | ecxcr,
    }

    /// <summary>
    /// Adds Task-returning receive, send and shutdown to lvzts. Repeating ypakl, IDisposable and
    /// IAsyncDisposable adds nothing, since lvzts already has them.
    /// </summary>
    internal interface szvzz : lvzts, ypakl, IDisposable, IAsyncDisposable {
        Task ytgnz();
        Task<int> ReceiveAsync(ArraySegment<byte> buffer);
        Task<int> SendAsync(ArraySegment<byte> buffer);
        Task ShutdownAsync();
        Task<bwdft<Rebex.Net.TlsVersion>> yxrih();
        Task igdkl();
    }

    internal interface thzae : oooxf, IDisposable {
        void zwtws(vwxzr value);
        int oajin(uvyyl<byte> first, uvyyl<byte> second, uvyyl<byte> third, uvyyl<byte> fourth, uvyyl<byte> fifth);
    }

    internal interface tpzjo {
        int xznve { get; }

        string cfwfa { get; }

        afihp vhsrb { get; }

        vebua wyqwe { get; }

        bool tlumm { get; }

        void wvfbh();
        /// <summary>
        /// Takes seven arguments, among them a vebua, an afihp log and an id, which are the same
        /// types as the wyqwe and vhsrb properties above.
        /// </summary>
        void hshrr(int code, string message, vebua value, bool flag, afihp log, int id, tjklm<hhvas> items);
        int mspoi();
        int lprgf();
    }
}
