/*
 * Declares only contracts (internal interfaces, enums, delegates) and two static classes of
 * constants, with no method bodies anywhere, so every behavior is supplied by the types that
 * implement these interfaces. Many of the interfaces extend System.IDisposable or
 * System.IAsyncDisposable, so an implementer must release what it holds in Dispose or DisposeAsync
 * and callers own that call. Several interfaces build on others, such as hvxej on czifn and gwort,
 * so one implementer carries the whole combined member set. Many enums fix their underlying type
 * (byte, ushort or int), which bounds every value they can hold, and several mix explicit and
 * implicit member values.
 */
namespace jmfbx
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Security.Authentication;
    using System.Diagnostics.CodeAnalysis;

    using System.Runtime.CompilerServices;


    using System.Security.Cryptography;

    using System.Collections;


    using Rebex.Security.Certificates;

    using System.Runtime.InteropServices;

    using Rebex.Security.Cryptography;



    using System.IO.MemoryMappedFiles;

    using Rebex;

    /// <summary>
    /// Contract with one method returning results only through out parameters, one returning a
    /// jbqqn, one asynchronous check over a string array and one parameterless void call.
    /// </summary>
    internal interface clobf
    {

        /// <summary>
        /// C# requires an implementer to assign all four out parameters on every normal return
        /// path, so callers can read p0 to p3 without initializing them first; the two arrays may
        /// have any length, since nothing here ties their sizes together.
        /// </summary>
        void trqkt(out string p0, out string p1, out string[] p2, out bool[] p3);

        jbqqn vkbnv();

        System.Threading.Tasks.Task<bool> fckny(string[] p0);

        void ksphb();
    }

    /// <summary>
    /// Asynchronous factory delegate: given an EndPoint it yields a Task that completes with a
    /// szzui, so a caller must await or otherwise observe the task to get the result or its
    /// exception.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<szzui> corxp(System.Net.EndPoint targetEndPoint);

    /// <summary>
    /// Combines gwort and IDisposable with two more members; an implementer must supply gwort's
    /// properties and vqwic as well as qhysw and ltmba.
    /// </summary>
    internal interface czifn : gwort, System.IDisposable
    {

        /// <summary>
        /// Takes five byte views and returns an int; how the int relates to the inputs is left to
        /// the implementer.
        /// </summary>
        int qhysw(ueuia<byte> p0, ueuia<byte> p1, ueuia<byte> p2, ueuia<byte> p3, ueuia<byte> p4);

        void ltmba(nehmr p0);
    }

    internal interface ddpjp
    {

        void fujwv(lgrou p0);
    }

    /// <summary>
    /// Read-only view made of get-only properties plus void and int-returning methods; it carries a
    /// pending Task&lt;int&gt;, a CancellationToken and exception collections in two shapes
    /// (IEnumerable and afrvy).
    /// </summary>
    internal interface ditcl
    {

        System.Threading.Tasks.Task<int> ztkay
        {
            get;
        }

        ueuia<byte> akjob
        {
            get;
        }

        long dbmhp
        {
            get;
        }

        System.Threading.CancellationToken xpkmt
        {
            get;
        }

        bool sktlb
        {
            get;
        }

        int whieb
        {
            get;
        }

        int pzzft
        {
            get;
        }

        usrbi eoltd
        {
            get;
        }

        System.TimeSpan dlisf
        {
            get;
        }

        IEnumerable<System.Exception> afakf
        {
            get;
        }

        afrvy<System.Exception> yyikz
        {
            get;
        }

        void afchp(ilrkp<Exception, int> p0);

        void sefxm(System.Exception p0);

        void iztvv(int p0);

        void jwwlu();

        void jupco(System.Exception p0);

        bool qfhot();

        int czicd(int p0);

        int evxbz();

        void kbhdo();
    }

    internal enum dkiml : int
    {

        naygg,

        lzxzv,

        kpgnu
    }

    /// <summary>
    /// Backed by ushort, so values range from 0 to 65535. Implicit members count up from the
    /// previous explicit one: rpmwj is 0, rdacf 1, then zldoh 14, bkizw 15 and hqvib 16 after tukwv
    /// 13, and qbjmj 19, tovlm 20, sdhmu 21 after gwdbv 18.
    /// </summary>
    internal enum dxapr : ushort
    {

        rpmwj,

        rdacf,

        euakb = 5,

        phrsg = 10,

        tukwv = 13,

        zldoh,

        bkizw,

        hqvib,

        gwdbv = 18,

        qbjmj,

        tovlm,

        sdhmu,

        yuhlz = 41,

        /// <summary>
        /// edvrt to txtyd run 42 to 45 after yuhlz 41; tdibj resets to 47, leaving 46 unnamed, and
        /// ueqyb to kuzqb follow as 48 to 51.
        /// </summary>
        edvrt,

        cfqoz,

        kvetv,

        txtyd,

        tdibj = 47,

        ueqyb,

        isbgl,

        jpgsa,

        kuzqb
    }

    internal interface ebdfi : fiksm, System.IDisposable
    {

        ueuia<DistinguishedName> zijbn(ktxjb p0);
    }

    /// <summary>
    /// Byte-backed with three implicit members, valued 0, 1 and 2 in declaration order.
    /// </summary>
    internal enum eiyzl : byte
    {

        nzgtq,

        uvpkf,

        iaghc
    }

    /// <summary>
    /// ushort values given in hex; sncru is 0 and the rest are listed out of numeric order (sipwr
    /// 0x0201 follows mxmzd 0x0906), which does not matter because every member has an explicit
    /// value.
    /// </summary>
    internal enum ejyhd : ushort
    {

        sncru,

        uxodc = 0x0401,

        qmoov = 0x0501,

        tmaoy = 0x0601,

        cyhvb = 0x0403,

        nzbkg = 0x0503,

        atahh = 0x0603,

        eefhz = 0x0807,

        lknxu = 0x0808,

        hnois = 0x0904,

        hozbq = 0x0905,

        mxmzd = 0x0906,

        sipwr = 0x0201,

        dpxzd = 0x0203,

        kmhyv = 0x0202
    }

    internal enum ekuvy : int
    {

        fqrjv,

        zgyuw,

        ldcbq
    }

    /// <summary>
    /// Six factory methods that each return a zqiii; four build one from an int plus a
    /// logging-typed ercir (two also take a pndqh), while zsqeg and ezrxl derive a new one from an
    /// existing zqiii and a jzqqx.
    /// </summary>
    internal interface eyvqu : System.IDisposable
    {

        zqiii qitee(int p0, ercir p1);

        zqiii incwl(int p0, ercir p1);

        zqiii qezvp(int p0, pndqh p1, ercir p2);

        zqiii dftur(int p0, pndqh p1, ercir p2);

        zqiii zsqeg(zqiii p0, jzqqx p1);

        zqiii ezrxl(zqiii p0, jzqqx p1, pndqh p2);
    }

    /// <summary>
    /// Byte-backed with gaps: gwnvr and zpgxs become 21 and 22 after cnxci 20, obfaw to fbwut run
    /// 41 to 51 after luppi 40, and huryd becomes 71 after eoqae 70; the largest value, rxolo 113,
    /// fits comfortably in a byte.
    /// </summary>
    internal enum fehur : byte
    {

        lznuv,

        nrtnq = 10,

        cnxci = 20,

        gwnvr,

        zpgxs,

        kxhvt = 30,

        luppi = 40,

        obfaw,

        cqdzy,

        zmldu,

        pyajc,

        vvkbr,

        ytumu,

        budox,

        pyvuq,

        vztsi,

        eyiif,

        fbwut,

        senaz = 60,

        eoqae = 70,

        huryd,

        girdv = 80,

        yooav = 90,

        cqyqf = 100,

        rxolo = 113
    }

    /// <summary>
    /// Works with Rebex certificate types (Certificate, CertificateChain, DistinguishedName) and
    /// TlsSignatureScheme; results come back as byte views, afrvy wrappers, bools or a
    /// TlsCertificateAcceptance value.
    /// </summary>
    internal interface fiksm : System.IDisposable
    {

        ueuia<rtkmq> smfxq(CertificateChain p0, vlyyy p1);

        ueuia<rtkmq> uzhnz(CertificateChain p0);

        nugaf cpkxc(Certificate p0, IEnumerable<TlsSignatureScheme> p1, ueuia<byte> p2, tkyye p3);

        afrvy<CertificateChain> ndxqj(ueuia<rtkmq> p0);

        bool jebzv(Certificate p0, ueuia<byte> p1, TlsSignatureScheme p2, ueuia<byte> p3, tkyye p4);

        afrvy<CertificateChain> wcdtz(ueuia<DistinguishedName> p0);

        afrvy<CertificateChain> rfqkh(ueuia<CertificateChain> p0, ueuia<TlsSignatureScheme> p1, ueuia<TlsSignatureScheme> p2);

        Rebex.Net.TlsCertificateAcceptance syzfy(CertificateChain p0, ktxjb p1);

        bool exbap(TlsSignatureScheme p0);

        bool wfson(CertificateChain p0, TlsSignatureScheme p1);
    }

    /// <summary>
    /// Byte-backed; gyxcb is 20, so mmqjc, ijteo and dcagr take 21, 22 and 23.
    /// </summary>
    internal enum fmkzj : byte
    {

        gyxcb = 20,

        mmqjc,

        ijteo,

        dcagr
    }

    internal interface fzdhi
    {

        System.Threading.Tasks.Task olcno(wzkwn p0);
    }

    /// <summary>
    /// Offers reads and writes in both Task and ValueTask forms, with and without a
    /// CancellationToken.
    /// </summary>
    internal interface gbvmj
    {

        bool rgcpa
        {
            get;
        }

        int uygtv
        {
            get;
        }

        System.Threading.Tasks.Task<int> gyopy(byte[] p0, int p1, int p2);

        System.Threading.Tasks.Task<int> kqysl(int p0, byte[] p1, int p2, int p3);

        /// <summary>
        /// A ValueTask may be awaited only once and must not be awaited after completion has been
        /// read, so callers of avpjo, qcbrr, vczqq and cpmyb should await each result directly
        /// rather than store and reuse it.
        /// </summary>
        System.Threading.Tasks.ValueTask<int> avpjo(int p0, ueuia<byte> p1);

        System.Threading.Tasks.ValueTask<int> qcbrr(int p0, ueuia<byte> p1, CancellationToken p2);

        System.Threading.Tasks.ValueTask<int> vczqq(ueuia<byte> p0);

        System.Threading.Tasks.ValueTask<int> cpmyb(ueuia<byte> p0, CancellationToken p1);

        System.Threading.Tasks.Task vklyk();

        System.Threading.Tasks.Task vflpo(int? p0);

        System.Threading.Tasks.Task ejhem();

        System.String jtiqc
        {
            get;
        }
    }

    /// <summary>
    /// Pairs a byte array with a TlsSession: jwsvx takes both, and ckbae returns a TlsSession for a
    /// byte array.
    /// </summary>
    internal interface gidta
    {

        void jwsvx(byte[] p0, Rebex.Net.TlsSession p1);

        Rebex.Net.TlsSession ckbae(byte[] p0);
    }

    internal enum gjcud : int
    {

        wcidq,

        hamha,

        lwmmd,

        lsjdt
    }

    internal interface gpdiz
    {

        bool cmgxj
        {
            get;
        }

        void oymej(Rebex.Net.SslCertificateValidationEventArgs p0);

        Rebex.Net.SslSettings wxayj
        {
            get;
        }
    }

    /// <summary>
    /// Members are listed out of order and uxmif is 0xFF01 (65281), far above the others (0 to 43);
    /// explicit values make the declaration order irrelevant.
    /// </summary>
    internal enum gpklh : int
    {

        giifj = 10,

        vovnj = 11,

        hqnmc = 13,

        uxmif = 0xFF01,

        rqnsn = 16,

        kbjbh = 23,

        pqhsy = 0,

        anrxb = 5,

        xeyyf = 43
    }

    internal interface gpzog : System.IDisposable
    {

        edexr ssfuf(Rebex.Net.Tls13.StandardCipherSuite p0);

        bool cihyf(Rebex.Net.Tls13.StandardCipherSuite p0);

        vpuze stzwu(Rebex.Net.Tls13.StandardCipherSuite p0);

        knekv rqske(Rebex.Net.Tls13.StandardCipherSuite p0);

        gwaho zsqxt(Rebex.Net.Tls13.StandardCipherSuite p0);

        ueuia<Rebex.Net.Tls13.StandardCipherSuite> ogswo();
    }

    internal interface gqdpc : System.IAsyncDisposable
    {

        donna sgado(jzlzy p0, int p1, ercir p2, kbgxy p3);
    }

    /// <summary>
    /// Beyond its four base interfaces it exposes a ConcurrentDictionary keyed by Guid; single
    /// operations on it are thread-safe, but check-then-act sequences need its atomic helpers such
    /// as TryAdd or GetOrAdd to stay consistent under concurrency.
    /// </summary>
    internal interface gvsmv : lsymc, buqjg, System.IDisposable, gidta
    {
        ConcurrentDictionary<Guid, dimhd> lhqyy
        {
            get;
        }
    }

    internal interface gwort : System.IDisposable
    {

        gwaho dayja
        {
            get;
        }

        jefvk vqwic();

        ueuia<byte> glbvs
        {
            get;
        }

        ueuia<byte> ovnjy
        {
            get;
        }
    }

    /// <summary>
    /// Extends gpzog with four factories keyed by StandardCipherSuite and bpevy; each pair has an
    /// overload with an extra wdwaw and one without.
    /// </summary>
    internal interface gxuws : gpzog, System.IDisposable
    {

        hvxej qlrhf(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1, wdwaw p2);

        hvxej nfxhy(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1);

        ybngo wsdpu(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1, wdwaw p2);

        ybngo zuifv(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1);
    }

    internal interface hgmuh : System.IDisposable
    {

        ggzbz qqlzg(syjoi p0, ueuia<byte> p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }

    internal interface hkknw
    {

        Task<pehea> dgaku(aozxc p0, bool p1);

        lbmie wwmyo();

        wngwt bjusu(aozxc p0, EndPoint p1, string p2, string p3);
    }

    internal interface hpobo : System.IDisposable
    {

        void mnhfh(vvcau p0);

        vvcau yhudb(ueuia<byte> p0);
    }

    internal interface hvxej : czifn, gwort, System.IDisposable
    {

        void hvyrj(emcpm p0);
    }

    internal interface hwhfa
    {

        ueuia<byte> ribxb(ajmso p0);
    }

    /// <summary>
    /// Six int-backed members valued 0 through 5.
    /// </summary>
    internal enum ikfyu : int
    {

        ebvtt,

        xhgmo,

        ykneu,

        patzx,

        zjwfj,

        tmbmt
    }

    /// <summary>
    /// Byte-backed; tkkyg is set to 254 and srvxa then drops back to 111, so the implicit members
    /// after it count from 111 (ujfzp 112 up to hcohm 118) and not from 255; none of them collides
    /// with an earlier value.
    /// </summary>
    internal enum ilmdk : byte
    {

        cohcb,

        kovke,

        wxtrc,

        amdtc = 4,

        cjfdi,

        fwydf = 8,

        ivhhj = 11,

        eslqq = 13,

        yxesx = 15,

        skxyd = 20,

        umztw = 24,

        tkkyg = 254,

        srvxa = 111,

        ujfzp,

        ddukx,

        wixln,

        susfx,

        doshz,

        jrpjn,

        hcohm
    }

    internal interface infzt
    {

        byte[] sjmxg(byte[] p0, string p1, bool p2);

        byte[] hispy();

        Rebex.Net.SshHostKeyAlgorithm tmemi
        {
            get;
        }

        string KeyAlgorithmId
        {
            get;
        }

        int xttsf
        {
            get;
        }

        Certificate eugbp
        {
            get;
        }

        Rebex.Net.SshFingerprint kzpns
        {
            get;
        }

        byte[] ajhsy(string p0);

        bool neysz
        {
            get;
        }
    }

    /// <summary>
    /// bhmio returns a bool and also reports an int through an out parameter that implementations
    /// must always assign; fvdrs completes with an ilrkp pairing an SSH_OPEN_RESULT with an mbryq.
    /// </summary>
    internal interface inpxt
    {

        object hsqiw();

        mbryq rfrhz(string p0, string p1, out string p2);

        bool guqzu(string p0, int p1);

        bool bhmio(Socket p0, out int p1);

        void kkygx(EndPoint p0, int p1);

        ywfmg csegd(Socket p0, int p1);

        Task<ilrkp<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, mbryq>> fvdrs(string p0, int p1);
    }

    internal enum ipxcz : int
    {

        aveic,

        bqvfu,

        nnxgb
    }

    internal interface iwkfg : System.IDisposable
    {

        azgnk rsvnb(Rebex.Net.Tls13.StandardCipherSuite p0);

        azgnk nkjwz(Rebex.Security.Cryptography.HashingAlgorithmId p0);

        bool zpztw(Rebex.Net.Tls13.StandardCipherSuite p0);

        Rebex.Security.Cryptography.HashingAlgorithm lxkqr(Rebex.Security.Cryptography.HashingAlgorithmId p0);

        Rebex.Security.Cryptography.HashingAlgorithmId oziyg(Rebex.Net.Tls13.StandardCipherSuite p0);
    }

    internal interface jdahr : nehmr
    {

        ulong kfslm();
    }

    internal interface jnmdw
    {

        afrvy<Rebex.Net.ISocket> xjwvl
        {
            get;
        }

        afrvy<Socket> oxcve
        {
            get;
        }
    }

    /// <summary>
    /// Twenty int-backed members with implicit values, orhub 0 through oerpj 19.
    /// </summary>
    internal enum jzqqx : int
    {

        orhub,

        gttfk,

        fjgsn,

        bnaat,

        yaauw,

        cjxix,

        gcynd,

        gqenw,

        dtdlx,

        hthmz,

        btqcq,

        hogna,

        scaqe,

        sazfa,

        lfvxu,

        gmukk,

        rgbhk,

        opqua,

        sofaj,

        oerpj
    }

    /// <summary>
    /// Same shape as gxuws over gpzog, but its factories return pgevb and nqhnk.
    /// </summary>
    internal interface kcwyq : gpzog, System.IDisposable
    {

        pgevb qxkac(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1, wdwaw p2);

        pgevb wsodq(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1);

        nqhnk pfstc(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1, wdwaw p2);

        nqhnk bvano(Rebex.Net.Tls13.StandardCipherSuite p0, bpevy p1);
    }

    internal interface kgfun : fzdhi
    {

        rsuad kpcfk
        {
            get;
        }

        qgoij ghizf
        {
            get;
        }

        slvro sfflq
        {
            get;
        }

        bool ttecg
        {
            get;
        }

        ueuia<byte> csleo
        {
            get;
        }

        System.Collections.Generic.List<hvbqn> uwtxe
        {
            get;
        }
    }

    internal enum kjwef : int
    {

        seevo,

        mwcbb
    }

    internal interface lbmie
    {

        bool xoefd
        {
            get;
        }

        string[] uhhlw(string p0);

        Rebex.Security.Cryptography.HashingAlgorithm tiwab(string p0);

        bool hfaur(int p0, out Rebex.Security.Cryptography.DiffieHellmanParameters p1);

        System.Int32[] iegoa();

        string[] vwzed();

        loaez kurya(string p0);

        string[] nsurv(string p0);

        qhrmv tugol(string p0, bool p1);

        string[] onuem(string p0);

        ssgnm jsfqh(string p0);

        string[] gibqp();

        System.Nullable<int> qbaiy(string p0);

        string[] suxeu();
    }

    internal interface ldttw
    {

        ulong jujqc
        {
            get;
        }
    }

    /// <summary>
    /// Socket-like contract that mirrors System.Net.Sockets.Socket members (Connect, Send, Receive,
    /// Poll, Shutdown, Close, endpoints, Available) and adds Rebex TLS state such as session,
    /// cipher, certificate chains, parameters and a log writer; it is both IDisposable and
    /// IAsyncDisposable.
    /// </summary>
    internal interface lgrqn : krnyt, System.IDisposable, System.IAsyncDisposable
    {

        Socket qtmqb
        {
            get;
        }

        /// <summary>
        /// Timeout, feuct and sbgdf are the only settable ints, so any value a caller assigns must
        /// fit whatever ranges the implementer enforces.
        /// </summary>
        int Timeout
        {
            get;
            set;
        }

        int feuct
        {
            get;
            set;
        }

        int sbgdf
        {
            get;
            set;
        }

        EndPoint RemoteEndPoint
        {
            get;
        }

        EndPoint LocalEndPoint
        {
            get;
        }

        Rebex.Net.SocketInformation Information
        {
            get;
        }

        bool Connected
        {
            get;
        }

        int Available
        {
            get;
        }

        string hinld
        {
            get;
        }

        Rebex.Net.TlsSession urtzy
        {
            get;
        }

        Rebex.Net.TlsCipher xzcfk
        {
            get;
        }

        byte[] quqdg();

        string aelbx
        {
            get;
        }

        vxhiw<Rebex.Net.TlsVersion> zxyeg();

        CertificateChain mypge
        {
            get;
        }

        CertificateChain xzvnu
        {
            get;
        }

        bool wdrei
        {
            get;
        }

        Rebex.Net.TlsConnectionEnd qrxqz
        {
            get;
        }

        Rebex.Net.TlsCompressionMethod lvalv
        {
            get;
        }

        Rebex.Net.TlsParameters wwuvc
        {
            get;
            set;
        }

        Rebex.ILogWriter ukyrq
        {
            get;
            set;
        }

        Rebex.Net.SocketState GetConnectionState();

        bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);

        int hutja(byte[] p0);

        int llqvy(byte[] p0, SocketFlags p1);

        int hekiq(byte[] p0, int p1, SocketFlags p2);

        int Send(byte[] buffer, int offset, int size);

        int iejmf(System.ArraySegment<byte> p0);

        int ltoxr(byte[] p0);

        int objdq(byte[] p0, SocketFlags p1);

        int wmcbc(byte[] p0, int p1, SocketFlags p2);

        int Receive(byte[] buffer, int offset, int size);

        int nfmyu(System.ArraySegment<byte> p0);

        void wtzpx();

        void dwbzd();

        void ylmle();

        void Connect(EndPoint remoteEP);

        void Connect(string serverName, int serverPort);

        /// <summary>
        /// The Begin/End members follow the APM pattern: each IAsyncResult returned by a Begin call
        /// must be passed to the matching End call, which returns the result or rethrows the
        /// failure of the operation.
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
        /// ypcxg takes a callback and state and returns an IAsyncResult, and fqhez accepts one,
        /// matching the shape of a Begin/End pair.
        /// </summary>
        IAsyncResult ypcxg(System.AsyncCallback p0, object p1);

        void fqhez(System.IAsyncResult p0);

        void Shutdown(SocketShutdown how);

        void Close();

        System.String dudrn
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Values 0, 2 and 4 with no Flags attribute, so they are distinct cases rather than combinable
    /// bits; 1 and 3 have no name.
    /// </summary>
    internal enum ljpqy : int
    {

        eyoiz = 0,

        gpuzx = 2,

        rcvzj = 4
    }

    internal interface loaez
    {

        byte[] chzem();

        byte[] vqgqa(byte[] p0);
    }

    internal interface lrorv
    {

        void bxpnq(Socket p0);

        System.Threading.Tasks.ValueTask vechc(Socket p0);

        void xuhqe(Rebex.LogLevel p0, string p1, System.Exception p2);
    }

    internal interface lsymc : buqjg, System.IDisposable
    {

        dimhd miyjg(lqxwn p0, vgwkp p1);

        dimhd emscz(lqxwn p0, vgwkp p1, mrxqr p2);

        afrvy<dimhd> kfmff(ueuia<byte> p0);

        afrvy<dimhd> ciqir(ueuia<byte> p0);
    }

    internal interface lxwjt
    {

        System.Threading.Tasks.Task fiwsq(object p0);

        System.Threading.Tasks.ValueTask xltoe();
    }

    /// <summary>
    /// Asynchronously disposable; besides its methods it exposes two Task properties a caller can
    /// await, and zndea returns a ValueTask that must be awaited only once.
    /// </summary>
    internal interface mbryq : System.IAsyncDisposable
    {

        string qufwv
        {
            get;
        }

        int ehiev
        {
            get;
        }

        void ivpwy(string p0, int p1, int p2);

        int swhak
        {
            get;
        }

        System.Type aivaj
        {
            get;
        }

        System.Threading.Tasks.Task qgwyr
        {
            get;
        }

        System.Threading.Tasks.Task qmaty
        {
            get;
        }

        System.Threading.Tasks.Task hesgu(gbvmj p0, string p1);

        System.Threading.Tasks.Task dfsvj();

        System.Threading.Tasks.ValueTask zndea(ueuia<byte> p0);

        System.Threading.Tasks.Task uoafn();

        System.Threading.Tasks.Task gdlee();
    }

    internal interface mgnta : gpzog, System.IDisposable
    {

        onypz cdrym(Rebex.Net.Tls13.StandardCipherSuite p0, qdrzf p1, wdwaw p2);

        onypz pxrhk(Rebex.Net.Tls13.StandardCipherSuite p0, qdrzf p1);

        nqhnk kbtnu(Rebex.Net.Tls13.StandardCipherSuite p0, qdrzf p1, wdwaw p2);

        nqhnk kpqaf(Rebex.Net.Tls13.StandardCipherSuite p0, qdrzf p1);
    }

    internal enum mksbx : int
    {

        yyxyi,

        geyzy,

        pgmgq
    }

    /// <summary>
    /// Aggregates seven interfaces, so an implementer also satisfies jzlzy, ircaj, zziun, venik and
    /// vgkms; gpbfb returns another jzlzy, and cxwrb completes with a jzqqx value.
    /// </summary>
    internal interface mllut : jzlzy, ircaj, zziun, System.IDisposable, System.IAsyncDisposable, venik, vgkms
    {

        int xemoa
        {
            get;
        }

        jzlzy gpbfb
        {
            get;
        }

        Task snzej
        {
            get;
        }

        Task<jzqqx> cxwrb
        {
            get;
        }

        Task<vxhiw<Rebex.Net.TlsVersion>> bwymq(wqtcv p0);

        Task lrmou();
    }

    internal enum mlmnw : byte
    {

        mmefk,

        ykbmt
    }

    /// <summary>
    /// With Flags, ijmpt is 0, so HasFlag(ijmpt) is true for every value; only nczrl (1) marks a
    /// set bit.
    /// </summary>
    [Flags]
    internal enum mrxqr : int
    {

        ijmpt,

        nczrl
    }

    /// <summary>
    /// Shares most of mllut's base list but not vgkms, and adds two calls that take an ArraySegment
    /// and return xazxl&lt;int&gt;.
    /// </summary>
    internal interface mulhu : jzlzy, ircaj, zziun, System.IDisposable, System.IAsyncDisposable, venik
    {

        xazxl<int> lxzxd(ArraySegment<byte> p0);

        xazxl<int> qswpe(ArraySegment<byte> p0);
    }

    internal interface nehmr
    {

        ulong isvzp
        {
            get;
        }
    }

    internal interface nerzr : gbvmj
    {

        System.String skijw
        {
            get;
        }

        System.DateTime vekza
        {
            get;
        }

        long ghuzu
        {
            get;
        }

        long qouju
        {
            get;
        }

        mbryq ymhdc
        {
            get;
        }
    }

    /// <summary>
    /// Holds a collection of hslyl; vywki and oxgdz take a dxapr key, so lookups go by that
    /// ushort-backed enum.
    /// </summary>
    internal interface nfykg : System.IDisposable
    {

        IEnumerable<hslyl> tgwog
        {
            get;
        }

        afrvy<hslyl> gvpli
        {
            get;
        }

        int ixhoh
        {
            get;
        }

        afrvy<hslyl> vywki(dxapr p0);

        int kkwos();

        bool oxgdz(dxapr p0);

        void yavfs(hslyl p0);

        void cprhu();
    }

    internal enum nghus : byte
    {

        zkkca
    }

    internal interface nocht
    {

        Task<int> yxvyc();

        string dzvdp
        {
            get;
        }
    }

    /// <summary>
    /// Compile-time string constants for protocol identifiers such as "http/1.1", "h2" and "imap";
    /// const values are copied into callers at compile time, so changing one needs the code that
    /// uses it rebuilt.
    /// </summary>
    internal static class nosxc
    {

        public const string dgpng = "http/0.9";

        public const string egcxn = "http/1.0";

        public const string gbrdm = "http/1.1";

        public const string swsme = "spdy/1";

        public const string zupwo = "spdy/2";

        public const string woskq = "spdy/3";

        public const string qrzpx = "stun.turn";

        public const string ghgmn = "stun.nat-discovery";

        public const string dyccw = "h2";

        public const string fxqtp = "h2c";

        public const string frxpg = "webrtc";

        public const string udeeg = "c-webrtc";

        public const string bmycm = "ftp";

        public const string czmhv = "imap";

        public const string ubypp = "pop3";

        public const string xidos = "managesieve";

        public const string asxup = "coap";

        public const string tnjfg = "xmpp-client";

        public const string zmcds = "xmpp-server";
    }

    internal interface ochxu
    {

        int tskxx
        {
            get;
        }

        string unzrg
        {
            get;
        }

        ercir zmzzm
        {
            get;
        }

        ditcl sqrtp
        {
            get;
        }

        bool owozb
        {
            get;
        }

        void xmtqi();

        void lxqlf(int p0, string p1, ditcl p2, bool p3, ercir p4, int p5, ntvms<vbbcm> p6);

        int bkssb();

        int ztsrs();
    }

    /// <summary>
    /// Asynchronous credential callback: receives a user name and a password and completes with a
    /// bool.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<bool> oegfo(System.String username, System.String password);

    internal interface okscx : System.IDisposable
    {

        bwjai urkfi(tkyye p0, qynyj p1, afrvy<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2);

        bwjai paeek(tkyye p0, tlwsl p1);

        bool ogkzi(qynyj p0);
    }

    internal enum okyab : byte
    {

        opzis = 1,

        oddgx = 3,

        rkyse = 4
    }

    internal interface onaai
    {

        bool ivkam();

        Rebex.Net.ISocket Socket
        {
            get;
        }
    }

    internal interface onypz : wxrfx, gwort, System.IDisposable
    {

        void twwpg(opdoi p0);
    }

    internal interface pandp : ldttw
    {

        ulong zmshx();
    }

    internal interface pgevb : wxrfx, gwort, System.IDisposable
    {

        void cdsng(emcpm p0);
    }

    /// <summary>
    /// ydzdl is 0 and the rest run 769 through 772, which in hex is 0x0301 through 0x0304.
    /// </summary>
    internal enum pjyxn : ushort
    {

        ydzdl,

        efayq = 769,

        oczni = 770,

        kvrvk = 771,

        hugte = 772
    }

    /// <summary>
    /// Names two SshOptions values made from raw integers, 2097152 (1 &lt;&lt; 21) and 4194304 (1
    /// &lt;&lt; 22), each a single bit.
    /// </summary>
    internal static class psxvi
    {

        public const Rebex.Net.SshOptions zluyb = ((Rebex.Net.SshOptions)(2097152));

        public const Rebex.Net.SshOptions osdyt = ((Rebex.Net.SshOptions)(4194304));
    }

    /// <summary>
    /// Flags enum with boxvc 0, gugcc 1, lunhu 2 and hliuz 4; gugcc and lunhu combine to 3, and
    /// boxvc as the zero member matches every value under HasFlag.
    /// </summary>
    [Flags]
    internal enum pzjmo : int
    {

        boxvc,

        gugcc,

        lunhu,

        hliuz = 4
    }

    internal enum qbpvg : int
    {

        xtpik,

        jivut,

        ntesx,

        froxs,

        wumlm,

        cpjmx,

        osmoc
    }

    internal interface qfsiq
    {

        bool btdby(jzqqx p0, jzqqx p1, ilmdk p2);

        bool mniwq(zqiii p0, zqiii p1, ilmdk p2);

        bool syhel(zqiii p0, zqiii p1, ajmso p2);
    }

    /// <summary>
    /// Given a remote EndPoint and a CancellationToken it returns a focxv synchronously; the token
    /// lets a caller cancel whatever the returned object starts.
    /// </summary>
    internal delegate focxv qfvto(System.Net.EndPoint remoteEndPoint, System.Threading.CancellationToken ct);

    internal enum qgoij : byte
    {

        dnwvo,

        ysvcy = 20,

        ebmud,

        cllke,

        zrsuq
    }

    /// <summary>
    /// Receives a log, an int session object id and an exception and returns a bool.
    /// </summary>
    internal delegate bool qipwk(ercir log, int sessionObjectId, System.Exception error);

    /// <summary>
    /// ushort values in three bands: vdknj to zmjjt are 23 to 25, yuujr to gdbbs 29 to 33, and
    /// pwetb to seuzz 256 to 260. The last three are set out of order, lfeoo 0x11EB (4587), nhhfc
    /// 0x11EC (4588) and vrtvn 0x11ED (4589).
    /// </summary>
    internal enum qynyj : ushort
    {

        njwrs,

        vdknj = 23,

        zfdog,

        zmjjt,

        yuujr = 29,

        xgbzo,

        mcwpd,

        duigc,

        gdbbs,

        pwetb = 256,

        ybsui,

        dnygh,

        gujhs,

        seuzz,

        nhhfc = 0x11EC,

        lfeoo = 0x11EB,

        vrtvn = 0x11ED
    }

    internal enum rcddm : int
    {

        trqqy,

        akqlk,

        mdfhs,

        tmssn
    }

    /// <summary>
    /// Mostly settable properties, so several parties can read and replace this state; symcm is
    /// get-only, exposing a dggqe of dimhd alongside the single settable strpt.
    /// </summary>
    internal interface rowid
    {
        afrvy<arrnb> ojyjt
        {
            get;
            set;
        }

        afrvy<Rebex.Net.TlsCipher> lwhws
        {
            get;
            set;
        }

        dggqe<dimhd> symcm
        {
            get;
        }

        dimhd strpt
        {
            get;
            set;
        }

        bool qblsv
        {
            get;
        }

        System.String wgzgo
        {
            get;
            set;
        }

        ueuia<byte> krlmu
        {
            get;
            set;
        }

        int eikwu
        {
            get;
            set;
        }

        System.Nullable<int> uposh
        {
            get;
            set;
        }

        bool xaqkv();

        bool gjayq();
    }

    internal interface rwjus : System.IDisposable
    {

        /// <summary>
        /// p3 defaults to null, so callers may omit it and implementations must accept a null
        /// dtpov.
        /// </summary>
        vgwkp cggsn(tkyye p0, wufnj p1, azgnk p2, dtpov p3 = null);

        vgwkp uivaj(vgwkp p0, azgnk p1);

        vgwkp udzmo(vgwkp p0, azgnk p1);

        /// <summary>
        /// iyvac and misyp take the same parameters, including an optional qynyj that may be absent
        /// (null) and a cipher suite.
        /// </summary>
        vgwkp iyvac(vgwkp p0, azgnk p1, afrvy<tlwsl> p2, System.Nullable<qynyj> p3, Rebex.Net.Tls13.StandardCipherSuite p4);

        vgwkp misyp(vgwkp p0, azgnk p1, afrvy<tlwsl> p2, System.Nullable<qynyj> p3, Rebex.Net.Tls13.StandardCipherSuite p4);

        vgwkp xuubv(vgwkp p0, vgwkp p1);

        vgwkp hnhfg(vgwkp p0);

        vgwkp jgsbd(vgwkp p0);

        vgwkp fohbe(vgwkp p0);

        vgwkp vqjzn(vgwkp p0);

        vgwkp ptrgb(vgwkp p0);
    }

    internal enum rxlhg : int
    {

        vcizm,

        gmsmt,

        falqe
    }

    internal enum rzduw : byte
    {

        pcfwh,

        rncvb,

        rmyxt,

        /// <summary>
        /// Byte-backed; pcfwh to rmyxt are 0 to 2 and gxfee takes 255, the largest value a byte can
        /// hold.
        /// </summary>
        gxfee = 255
    }

    /// <summary>
    /// kpaol is 23, so the six implicit members that follow take 24 through 29.
    /// </summary>
    internal enum sayih : int
    {

        kpaol = 23,

        dsyoo,

        zlyht,

        hpsxi,

        jaskv,

        woxgy,

        uxwgc
    }

    internal interface sdllx
    {

        uokcl ikchu
        {
            get;
        }

        string gzooj
        {
            get;
        }

        Task wjhod(CancellationToken p0);

        Task gdlee();

        Rebex.ILogWriter dfebe
        {
            get;
            set;
        }
    }

    internal enum sebtm : int
    {

        vboxw,

        djtxf = 1,

        lhzep = 2,

        ujwpe = 3,

        uezel = 4
    }

    internal interface snjqa
    {

        Func<string, Task<bool?>> jwavr(out IDictionary<string, object> p0);
    }

    /// <summary>
    /// Flags with single bits 1, 2, 4, 8 and 16; njrwm is 31, the OR of all five, and bbawg (0)
    /// means none set.
    /// </summary>
    [Flags]
    internal enum sqokk : int
    {

        bbawg = 0,

        qmrzi = 1,

        vqmgx = 2,

        enbdw = 4,

        rgzvd = 8,

        aaupj = 16,

        njrwm = 31
    }

    /// <summary>
    /// Exposes a CancellationTokenSource and a DecompressionMethods setting; a holder of the source
    /// can cancel any token taken from it.
    /// </summary>
    internal interface ssogt
    {
        int mkbzw
        {
            get;
            set;
        }

        CancellationTokenSource gmnpx
        {
            get;
        }

        string mtsnw
        {
            get;
            set;
        }

        DecompressionMethods rgihe
        {
            get;
            set;
        }

        bzwxm mlksy
        {
            get;
        }

        /// <summary>
        /// The public modifier on interface members is allowed in C# 8 and later and changes
        /// nothing, since interface members are public by default.
        /// </summary>
        public void gyxds();

        public void jqugb(bool p0);
        public void hbweq(string p0, System.Exception p1);
    }

    /// <summary>
    /// Three int-backed members valued 0, 1 and 2.
    /// </summary>
    internal enum tkyye : int
    {

        uawkl,

        qdjam,

        ccngc
    }

    internal enum tmdbu : int
    {

        xnyex,

        pgdfl,

        diyyf
    }

    /// <summary>
    /// Values 0, 1, 2 and 4 with no Flags attribute, leaving 3 unnamed.
    /// </summary>
    internal enum tpfaa : int
    {

        waxgy,

        xnvkk,

        hxynd,

        ggrcm = 4
    }

    internal interface tpxix : System.IDisposable
    {

        bool wmubu(ueuia<byte> p0);

        bool dfmsq();
    }

    internal enum tzcae : byte
    {

        lhflk,

        uoirr
    }

    internal enum uokcl : int
    {

        wkrkv,

        rbepy,

        szruf,

        gpboz,

        kpplv,

        jlguc,

        qfqgo
    }

    /// <summary>
    /// The generic methods constrain TMessage to ajmso, so only ajmso or a type derived from it can
    /// be requested; the other overloads return betyg&lt;ajmso&gt;.
    /// </summary>
    internal interface uqagg
    {

        betyg<TMessage> cujbg<TMessage>(ueuia<byte> p0) where TMessage : ajmso;

        betyg<ajmso> zqxsu(ueuia<byte> p0);

        betyg<ajmso> andtt(ueuia<byte> p0, cciff p1);

        betyg<ajmso> kikws(vvcau p0, cciff p1);

        betyg<TMessage> hvcze<TMessage>(vvcau p0, cciff p1)  where TMessage : ajmso;

        betyg<ajmso> bokhx(ueuia<byte> p0);

        betyg<ajmso> ofjxv(vvcau p0);

        ajmso lnhor(vvcau p0, cciff p1);
    }

    internal enum usrbi : int
    {

        hxhqk,

        hvhlc,

        pcenm,

        kjdid
    }

    /// <summary>
    /// Derived values: bwdxp 1, ubdot 2, jiwai 16, ouygt 48 (bits 16 and 32), kjypf 256 and dsmdi
    /// 768 (bits 256 and 512). Because ouygt contains jiwai's bit and dsmdi contains kjypf's,
    /// HasFlag(jiwai) is true for ouygt and HasFlag(kjypf) is true for dsmdi.
    /// </summary>
    [Flags]
    internal enum vduhv : int
    {

        bwdxp = 1,

        ubdot = bwdxp * 2,

        jiwai = bwdxp * 16,

        ouygt = jiwai * 3,

        kjypf = bwdxp * 256,

        dsmdi = kjypf * 3
    }
}
