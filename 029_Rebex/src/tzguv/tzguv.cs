/*
 * Declares the namespace's shared contracts: enums with fixed numeric values, two constant
 * holders, two delegates and interfaces, with no method bodies at all. The interfaces connect only
 * through their signatures: prlkg hands out pkieb objects that trljx takes beside its vknxh
 * values, rzvwn.alwpk returns a pvuxn whose zufrs takes an rlwvk, and rzvwn and ygboy both extend
 * wjijd. The bases are small: vwxis sits under uhcgw, rswrq under qyjho and tsdli under swqac.
 * Many interfaces extend IDisposable, so implementations can sit in using statements. vjvmu and
 * vwxis offer Task-returning forms next to, or instead of, blocking calls.
 */
namespace tzguv
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using System.Net.Sockets;

    using Rebex.IO;
    

    /// <summary>
    /// Six consecutive values from 0 to 5; muxdm, at 0, is also default(pfgqe), the value an
    /// unassigned field of this type holds.
    /// </summary>
    internal enum pfgqe : int
    {
        muxdm = 0,
        ywhhn = 1,
        ebnrg = 2,
        kreqh = 3,
        hqpjh = 4,
        wymfq = 5,
    }
    
    /// <summary>
    /// Takes input through mqkvj and exposes two ttdhf results, yefsp and sxwkd, plus the
    /// HashingAlgorithmId and an snxrt. aowpm returns an object of this same interface, which is
    /// itself IDisposable.
    /// </summary>
    internal interface pkieb : IDisposable
    {
        ttdhf yefsp
        {
            get;
        }
        
        Rebex.Security.Cryptography.HashingAlgorithmId dzxlm
        {
            get;
        }
        
        snxrt vckle
        {
            get;
        }
        
        void mqkvj(fccyb<byte> data);
        
        ttdhf sxwkd
        {
            get;
        }
        
        pkieb aowpm();
    }
    
    /// <summary>
    /// Byte-backed, so values are limited to 0..255, and kpjzh sits at the top of that range with a
    /// gap after npxhh at 2. Converting an int variable holding 256 in an unchecked context wraps
    /// to 0, which is gzpnd.
    /// </summary>
    internal enum poudz : byte
    {
        gzpnd = 0,
        kkgsu = 1,
        npxhh = 2,
        kpjzh = 255,
    }
    
    /// <summary>
    /// Maps inputs to objects: onpvc yields a pkieb from a StandardCipherSuite and towcx one from a
    /// HashingAlgorithmId. vigug gives the HashingAlgorithmId for a suite, htgtf a yes/no answer
    /// for a suite, and gsujv an innwl for an algorithm.
    /// </summary>
    internal interface prlkg : IDisposable
    {
        pkieb onpvc(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        
        pkieb towcx(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        
        bool htgtf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        
        innwl gsujv(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        
        Rebex.Security.Cryptography.HashingAlgorithmId vigug(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
    }
    
    /// <summary>
    /// zufrs takes seven arguments, among them an rlwvk, an xuyjz and a tlwlh&lt;ydlcq&gt; handler.
    /// The igphw and nbucu getters expose values of those same xuyjz and rlwvk types, and rsxtn a
    /// flag.
    /// </summary>
    internal interface pvuxn
    {
        int wzhkt
        {
            get;
        }
        
        string dzbtb
        {
            get;
        }
        
        xuyjz igphw
        {
            get;
        }
        
        rlwvk nbucu
        {
            get;
        }
        
        bool rsxtn
        {
            get;
        }
        
        void egwei();
        
        void zufrs(int number, string text, rlwvk operation, bool enabled, xuyjz settings, int count, tlwlh<ydlcq> handler);
        
        int zzwnw();
        
        int ytrcp();
    }
    
    /// <summary>
    /// dwkgv takes an int length and returns a byte fccyb, nffhn returns a bare uint, and luxax
    /// returns a uint given a uint limit; the interface is disposable.
    /// </summary>
    internal interface pwijz : IDisposable
    {
        fccyb<byte> dwkgv(int length);
        
        uint nffhn();
        
        uint luxax(uint limit);
    }
    
    /// <summary>
    /// Exposes two nrbdj values, one parameterized by the public tudcy interface and one by the raw
    /// System.Net.Sockets.Socket type.
    /// </summary>
    internal interface pwvlk
    {
        nrbdj<tudcy> kaooe
        {
            get;
        }
        
        nrbdj<Socket> umxqc
        {
            get;
        }
        
    }
    
    internal enum pyhwu : int
    {
        sfidt = 0,
        yogmk = 1,
        ztlbj = 2,
        lmpen = 3,
    }
    
    /// <summary>
    /// Nineteen lowercase protocol-name strings covering HTTP and SPDY versions, h2 and h2c, STUN,
    /// WebRTC, ftp, imap, pop3, managesieve, coap and XMPP. Because each is const, callers compile
    /// the literal into their own code, so a changed value takes effect in a caller only once it is
    /// rebuilt.
    /// </summary>
    internal static class qbkuj
    {
        public const string qtdev = "http/0.9";
        public const string suqwn = "http/1.0";
        public const string wqbwm = "http/1.1";
        public const string wwqkp = "spdy/1";
        public const string xndka = "spdy/2";
        public const string kiuxb = "spdy/3";
        public const string dtmpp = "stun.turn";
        public const string ssrtt = "stun.nat-discovery";
        public const string xlpto = "h2";
        public const string ibukq = "h2c";
        public const string sgjbq = "webrtc";
        public const string icjeu = "c-webrtc";
        public const string vzajb = "ftp";
        public const string lgueb = "imap";
        public const string sczmv = "pop3";
        public const string nmyyu = "managesieve";
        public const string fxprn = "coap";
        public const string rwbke = "xmpp-client";
        public const string xjgzf = "xmpp-server";
    }
    
    internal interface qccsr
    {
        bool aajbj();
        
        tudcy ssmob
        {
            get;
        }
        
    }
    
    internal enum qgkys : int
    {
        vqvkv = 0,
        zluuv = 1,
        ardhi = 2,
    }
    
    /// <summary>
    /// The type of the mode argument of trljx.wpjet; its three values run from 0 to 2.
    /// </summary>
    internal enum qhzyh : int
    {
        naldp = 0,
        grlsu = 1,
        wcdrv = 2,
    }
    
    /// <summary>
    /// Byte-backed with no member at 0, so default(qnawx) is an unnamed value. Several names share
    /// a number: 30 and 31 each carry four names, 60 carries four and 61 two.
    /// </summary>
    internal enum qnawx : byte
    {
        wqhuy = 1,
        pjrhz = 2,
        tdjwh = 3,
        feixq = 4,
        hlehf = 5,
        taogz = 6,
        iowit = 7,
        ysqii = 20,
        zwqbb = 21,
        /// <summary>
        /// Aliased names are one value at runtime, so ubbvm == eqkol is true. A switch cannot hold
        /// case labels for two aliases, and ToString on 30 yields just one of its four names, with
        /// no rule for which.
        /// </summary>
        ubbvm = 30,
        zhoif = 31,
        unfyc = 30,
        lufah = 31,
        afoum = 32,
        fecpd = 33,
        jpzlm = 34,
        ozfio = 30,
        hzwqw = 31,
        eqkol = 30,
        bowqa = 31,
        ddbrl = 50,
        izeil = 51,
        zejki = 52,
        eahfi = 53,
        /// <summary>
        /// qvfyq, kzrop, nxlsk and lymfl all equal 60, and evnxb and qjfej both equal 61, so a test
        /// against any one of these names also matches the others that share its number.
        /// </summary>
        qvfyq = 60,
        kzrop = 60,
        nxlsk = 60,
        evnxb = 61,
        lymfl = 60,
        qjfej = 61,
        mmkim = 63,
        xjczu = 64,
        qhabh = 65,
        qgmyq = 66,
        aacpz = 80,
        gwzwu = 81,
        wiffq = 82,
        /// <summary>
        /// odfoy through rwsul run without gaps from 90 to 100; rwsul is the largest value and
        /// stays well inside the byte range.
        /// </summary>
        odfoy = 90,
        lcxub = 91,
        fqiur = 92,
        hmqwp = 93,
        rqlbb = 94,
        dsflo = 95,
        isxsi = 96,
        kwnqt = 97,
        redoa = 98,
        lsnld = 99,
        rwsul = 100,
    }
    
    /// <summary>
    /// Eight entry points that all yield viqmj results, taking either a byte fccyb or a bycbo
    /// reader, with or without an iigyz context. The generic okuez and hqkfn limit TMessage to
    /// viqmj subtypes, and xnxxa is the only one that returns viqmj directly rather than inside
    /// ufgad.
    /// </summary>
    internal interface qpjhz
    {
        ufgad<TMessage> okuez<TMessage>(fccyb<byte> data) where TMessage : viqmj;

        ufgad<viqmj> eeysp(fccyb<byte> data);
        
        ufgad<viqmj> blacm(fccyb<byte> data, iigyz context);
        
        ufgad<viqmj> zcrnx(bycbo reader, iigyz context);
        
        ufgad<TMessage> hqkfn<TMessage>(bycbo reader, iigyz context) where TMessage : viqmj;

        ufgad<viqmj> hceuu(fccyb<byte> data);
        
        ufgad<viqmj> dahmm(bycbo reader);
        
        viqmj xnxxa(bycbo reader, iigyz context);
    }
    
    /// <summary>
    /// ushort-backed with twenty-three members, all holding distinct numbers, so every value maps
    /// back to exactly one name. They are not declared in numeric order, and Enum.GetValues sorts
    /// by value, so uzyuz at 513 comes right after awcya at 0 and ahead of ocelw at 1025.
    /// </summary>
    internal enum qtdal : ushort
    {
        awcya = 0,
        ocelw = 1025,
        tmlhi = 1281,
        vkfad = 1537,
        mfmea = 1027,
        uhnim = 1283,
        uooid = 1539,
        biusu = 2052,
        kqxnb = 2053,
        llboc = 2054,
        oatqx = 2055,
        uzvhl = 2056,
        biryv = 2057,
        ennuu = 2058,
        ebxzh = 2059,
        sqggf = 2308,
        ppqmn = 2309,
        pqeld = 2310,
        uzyuz = 513,
        jhqsn = 515,
        qftmh = 2074,
        kidlc = 2075,
        diyef = 2076,
    }
    
    /// <summary>
    /// Joins caehl and mwopg with both IDisposable and IAsyncDisposable, so an instance can be
    /// released by Dispose or by await using. rjfat and svclf each take an ArraySegment&lt;byte&gt;
    /// and complete with an int, and tuugb completes with a bhtsr&lt;hovgc&gt;.
    /// </summary>
    internal interface qtosd : caehl, mwopg, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task jpnfc();
        
        System.Threading.Tasks.Task<int> rjfat(ArraySegment<byte> buffer);
        
        System.Threading.Tasks.Task<int> svclf(ArraySegment<byte> buffer);
        
        System.Threading.Tasks.Task nssmn();
        
        System.Threading.Tasks.Task<bhtsr<hovgc>> tuugb();
        
        System.Threading.Tasks.Task tcwcv();
    }
    
    /// <summary>
    /// Adds diqxk to the njhfq property inherited from rswrq; both are ulong.
    /// </summary>
    internal interface qyjho : rswrq
    {
        ulong diqxk();
    }
    
    /// <summary>
    /// eecsh returns a callback from string to Task&lt;bool?&gt; and fills properties through its
    /// out parameter. The awaited result has three states: true, false or null.
    /// </summary>
    internal interface rckqm
    {
        Func<string, System.Threading.Tasks.Task<bool?>> eecsh(out IDictionary<string, object> properties);
    }
    
    internal interface rjofg
    {
        string utkph
        {
            get;
        }
        
        string vhzpn();
        
        qdcuh vdvzt();
    }
    
    /// <summary>
    /// Exposes a Task&lt;int&gt;, a byte fccyb, a long, a CancellationToken, a vjgmn and a
    /// TimeSpan. It also offers two views of exceptions, twqnj as an IEnumerable and yhsop as an
    /// nrbdj. wjwux and rhubz each take a single Exception, and asplf takes a yesqv&lt;Exception,
    /// int&gt; handler.
    /// </summary>
    internal interface rlwvk
    {
        System.Threading.Tasks.Task<int> crrrf
        {
            get;
        }
        
        fccyb<byte> ueztr
        {
            get;
        }
        
        long ezsls
        {
            get;
        }
        
        System.Threading.CancellationToken atlbh
        {
            get;
        }
        
        bool abhxs
        {
            get;
        }
        
        int duydm
        {
            get;
        }
        
        int lfcln
        {
            get;
        }
        
        vjgmn gsayc
        {
            get;
        }
        
        System.TimeSpan bogty
        {
            get;
        }
        
        IEnumerable<Exception> twqnj
        {
            get;
        }
        
        nrbdj<Exception> yhsop
        {
            get;
        }
        
        void asplf(yesqv<Exception, int> handler);
        
        void wjwux(Exception error);
        
        void tklcj(int count);
        
        void drwzu();
        
        void rhubz(Exception error);
        
        bool lbsqq();
        
        int qyuzp(int count);
        
        int xptez();
        
        void zygng();
    }
    
    /// <summary>
    /// Matches any method or lambda of the form (EndPoint, CancellationToken) =&gt; gusfl, so a
    /// lambda such as (ep, ct) =&gt; ... converts to it without a wrapper.
    /// </summary>
    internal delegate gusfl rnxon(EndPoint remoteEndPoint, System.Threading.CancellationToken ct);
    /// <summary>
    /// ugnam and jegwz take the same rkkiu key, ttdhf hash and HashingAlgorithmId. jegwz returns a
    /// byte fccyb, the same type as ugnam's signature parameter, and ugnam answers with a bool.
    /// </summary>
    internal interface rojpl : IDisposable
    {
        bool ugnam(rkkiu key, ttdhf hash, fccyb<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        
        fccyb<byte> jegwz(rkkiu key, ttdhf hash, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
    }
    
    internal interface rswrq
    {
        ulong njhfq
        {
            get;
        }
        
    }
    
    /// <summary>
    /// Public, and its lkeem returns the public tudcy; C# requires this, since a public interface
    /// member may not expose a less accessible type.
    /// </summary>
    public interface rtnsn
    {
        tudcy lkeem();
    }
    
    internal enum rymke : int
    {
        olqsr = 0,
        niqtf = 1,
        tbrfc = 2,
    }
    
    /// <summary>
    /// Extends wjijd, so implementers must also provide xjolz(njovm). alwpk returns a pvuxn, and
    /// xteks is a pokib&lt;int&gt;.
    /// </summary>
    internal interface rzvwn : wjijd
    {
        mkejn azzux
        {
            get;
        }
        
        pokib<int> xteks
        {
            get;
        }
        
        System.Threading.Tasks.Task ohtfy();
        
        void yzgkq();
        
        pvuxn alwpk();
    }
    
    /// <summary>
    /// Seven of the nine properties are settable: dhwri, nmvxu, ioeys, qlcnq, fjbnm, voimi and
    /// bybzt. Only wtrvb and uvoap are read-only.
    /// </summary>
    internal interface sbvpr
    {
        nrbdj<cshff> dhwri
        {
            get;
            set;
        }
        
        nrbdj<kszdd> nmvxu
        {
            get;
            set;
        }
        
        sggzw<rxixc> wtrvb
        {
            get;
        }
        
        rxixc ioeys
        {
            get;
            set;
        }
        
        bool uvoap
        {
            get;
        }
        
        string qlcnq
        {
            get;
            set;
        }
        
        fccyb<byte> fjbnm
        {
            get;
            set;
        }
        
        int voimi
        {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so null is a state distinct from 0 or any other number.
        /// </summary>
        int? bybzt
        {
            get;
            set;
        }
        
        bool hhfth();
        
        bool zuyth();
    }
    
    internal interface scpjt : IDisposable
    {
        bool ikbda(fccyb<byte> data);
        
        bool bseep();
    }
    
    internal enum sdpin : int
    {
        sudif = 0,
        vpxxo = 1,
        vvrju = 2,
        tepaq = 3,
    }
    
    /// <summary>
    /// cutdk holds System.Net.DecompressionMethods, a flags enum, so one value can carry GZip and
    /// Deflate together. htpud exposes a CancellationTokenSource, which lets holders call Cancel
    /// and not just observe its token.
    /// </summary>
    internal interface sfaeu
    {
        int kzlcn
        {
            get;
            set;
        }
        
        System.Threading.CancellationTokenSource htpud
        {
            get;
        }
        
        string iznux
        {
            get;
            set;
        }
        
        System.Net.DecompressionMethods cutdk
        {
            get;
            set;
        }
        
        gaqiy mwult
        {
            get;
        }
        
        void cljpy();
        
        void ozjlo(bool value);
        
        void qcuzn(string message, Exception error);
    }
    
    /// <summary>
    /// wwnol takes a native-sized nint handle, whose width follows the process: 32 bits in a 32-bit
    /// process and 64 in a 64-bit one. gmubc reports its choice among the candidates through the
    /// out selected parameter, and vmupf and jxlnm complete with bool.
    /// </summary>
    internal interface skudc
    {
        System.Threading.Tasks.Task yswuk();
        
        bool gllqb();
        
        System.Threading.Tasks.Task<bool> vmupf(ziads credentials, string name);
        
        ahffe rtrtu();
        
        System.Threading.Tasks.Task<xbsgm> qszvl(ziads credentials, byte[] firstData, byte[] secondData, string name);
        
        System.Threading.Tasks.Task<xbsgm> meuhc(string name);
        
        System.Threading.Tasks.Task<xbsgm> wwnol(nint handle);
        
        wtwfp xqjiw();
        
        gqjpj gmubc(IEnumerable<wizuq> candidates, out wizuq selected);
        
        System.Threading.Tasks.Task<bool> jxlnm(string name, string value);
        
        IEnumerable<string> hehsx();
    }
    
    /// <summary>
    /// Flags with multi-bit members: eexxb is 48, which is 16 | 32, so it contains drbjj at 16, and
    /// bshnw is 768, which is 256 | 512, so it contains rvoaj at 256. (value &amp; drbjj) != 0 is
    /// therefore true for eexxb as well; compare with == to tell the two apart.
    /// </summary>
    [Flags]
    internal enum sqlkd : int
    {
        xejup = 1,
        qsjym = 2,
        drbjj = 16,
        eexxb = 48,
        rvoaj = 256,
        bshnw = 768,
    }
    
    /// <summary>
    /// Adds bhwda to the ulong ldjps inherited from tsdli.
    /// </summary>
    internal interface swqac : tsdli
    {
        ulong bhwda();
    }
    
    /// <summary>
    /// Runs from 1 to 15 with no zero member, so default(thvie), which is 0, matches no name, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    internal enum thvie : int
    {
        ecrnu = 1,
        jagxr = 2,
        kkdjd = 3,
        dnjnb = 4,
        nauzm = 5,
        nqplf = 6,
        flyib = 7,
        ddons = 8,
        harpu = 9,
        yicjm = 10,
        fdgvm = 11,
        bruvr = 12,
        rbntx = 13,
        nrkms = 14,
        sklae = 15,
    }
    
    /// <summary>
    /// Two zkuwz constants beyond its declared bits: 2097152 is 1 &lt;&lt; 21 and 4194304 is 1
    /// &lt;&lt; 22, just above zijqh at 1 &lt;&lt; 20. They combine with zkuwz members through |,
    /// but since no name covers those bits, ToString on a value that carries them prints a number.
    /// </summary>
    internal static class tkxdj
    {
        public const zkuwz zwoxp = (zkuwz)2097152;
        public const zkuwz bfsyg = (zkuwz)4194304;
    }
    
    /// <summary>
    /// Same shape as Func&lt;T, TResult&gt; but a distinct, invariant delegate type, so an existing
    /// Func must be wrapped, as in new tmphh&lt;int, string&gt;(f.Invoke).
    /// </summary>
    internal delegate TResult tmphh<T, TResult>(T argument);

    internal interface tmsjv
    {
        void niddy(gbrls value);
    }
    
    /// <summary>
    /// Every method returns vknxh. wpjet alone takes a jxrpm secret with a qhzyh mode, and mjgez
    /// takes two vknxh values. cegad and oowdz share one signature: a vknxh, a pkieb, an
    /// nrbdj&lt;unfom&gt;, an optional heaqm and a cipher suite.
    /// </summary>
    internal interface trljx : IDisposable
    {
        /// <summary>
        /// context defaults to null, and C# compiles that default into each call site, so changing
        /// it affects a caller only once it is rebuilt.
        /// </summary>
        vknxh wpjet(qhzyh mode, jxrpm secret, pkieb hash, lbwle context = null);
        
        vknxh cwgep(vknxh secret, pkieb hash);
        
        vknxh bvuxk(vknxh secret, pkieb hash);
        
        vknxh cegad(vknxh secret, pkieb hash, nrbdj<unfom> data, heaqm? option, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        
        vknxh oowdz(vknxh secret, pkieb hash, nrbdj<unfom> data, heaqm? option, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        
        vknxh mjgez(vknxh first, vknxh second);
        
        vknxh dlezi(vknxh secret);
        
        vknxh knvuj(vknxh secret);
        
        vknxh ikcng(vknxh secret);
        
        vknxh wiezr(vknxh secret);
        
        vknxh ydpjm(vknxh secret);
    }
    
    internal interface tsdli
    {
        ulong ldjps
        {
            get;
        }
        
    }
    
    internal interface ttesr
    {
        fccyb<byte> krbwp(viqmj message);
    }
    
    /// <summary>
    /// Public, socket-shaped contract: gokbl and xzkcf take a byte[] with offset, count and
    /// SocketFlags and return an int, whkqr takes an EndPoint, nedvb a host and port, and bzltt a
    /// SocketShutdown. Being public, it needs every type in its signatures, vxqce among them, to
    /// stay public.
    /// </summary>
    public interface tudcy
    {
        int vwpca
        {
            get;
            set;
        }
        
        bool oiuaj
        {
            get;
        }
        
        EndPoint sncyj
        {
            get;
        }
        
        EndPoint lmgrj
        {
            get;
        }
        
        bool qslhe(int microSeconds, vxqce mode);
        
        void whkqr(EndPoint remoteEndPoint);
        
        void nedvb(string host, int port);
        
        int gokbl(byte[] buffer, int offset, int count, SocketFlags socketFlags);
        
        int xzkcf(byte[] buffer, int offset, int count, SocketFlags socketFlags);
        
        void bzltt(SocketShutdown how);
        
        void ztwwh();
    }
    
    /// <summary>
    /// fvqgg is 0, so HasFlag(fvqgg) is true for every value. couyc and rpoxr share 4 and are one
    /// value at runtime, and peapn is 7, which is dyaxl | sfjbs | rpoxr, or 1 | 2 | 4.
    /// </summary>
    [Flags]
    public enum udqsl : int
    {
        fvqgg = 0,
        dyaxl = 1,
        sfjbs = 2,
        /// <summary>
        /// Obsolete with false raises only a compiler warning where couyc is used, and the two
        /// browsable attributes hide it from IntelliSense and property grids, leaving rpoxr as the
        /// visible name for 4.
        /// </summary>
        [Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        couyc = 4,
        rpoxr = 4,
        peapn = 7,
    }
    
    /// <summary>
    /// Internal, yet extends the public vwxis, which C# allows in that direction; it adds a string,
    /// a DateTime, two longs and a bevew.
    /// </summary>
    internal interface uhcgw : vwxis
    {
        string etyjq
        {
            get;
        }
        
        DateTime oqzvq
        {
            get;
        }
        
        long vsufm
        {
            get;
        }
        
        long brgyw
        {
            get;
        }
        
        bevew sqaxx
        {
            get;
        }
        
    }
    
    public enum ukejr : int
    {
        xdoav = 0,
        jxqlq = 1,
        elezj = 2,
    }
    
    /// <summary>
    /// kdpin is 0, so HasFlag(kdpin) is true for any value; to test that no bit is set, compare
    /// with == kdpin.
    /// </summary>
    [Flags]
    internal enum uwnoh : int
    {
        kdpin = 0,
        fugtz = 1,
    }
    
    /// <summary>
    /// No member holds 3, so (vdezv)3 is a legal but unnamed value; exloj at 5 follows avvsz at 4.
    /// </summary>
    public enum vdezv : int
    {
        hivkx = 0,
        memnf = 1,
        eslns = 2,
        avvsz = 4,
        exloj = 5,
    }
    
    /// <summary>
    /// Holds two gyxkm constants, 2 and 42, produced by casts from int literals.
    /// </summary>
    internal static class viena
    {
        public const gyxkm voauh = (gyxkm)2;
        public const gyxkm lpcgw = (gyxkm)42;
    }
    
    /// <summary>
    /// ogjxi takes nonce, input, output, additionalData and tag buffers, all byte fccyb, and
    /// returns an int. hpoel takes a tsdli, whose only member is the ulong ldjps.
    /// </summary>
    internal interface viumf : cncxo, IDisposable
    {
        void hpoel(tsdli counter);
        
        int ogjxi(fccyb<byte> nonce, fccyb<byte> input, fccyb<byte> output, fccyb<byte> additionalData, fccyb<byte> tag);
    }
    
    /// <summary>
    /// The type of the gsayc property of rlwvk; its four values run from 0 to 3.
    /// </summary>
    internal enum vjgmn : int
    {
        kzfvn = 0,
        ylgon = 1,
        jnewe = 2,
        zspri = 3,
    }
    
    /// <summary>
    /// Public and disposable, with synchronous path and transfer calls followed by Task-returning
    /// ones. Transfer methods return long, and every Task-returning method ends with an optional
    /// object state that defaults to null. It also declares five events.
    /// </summary>
    public interface vjvmu : IDisposable
    {
        bfpjq qhiwy
        {
            get;
        }
        
        volqe unsml
        {
            get;
            set;
        }
        
        string qkohc
        {
            get;
        }
        
        string jsdfa
        {
            get;
        }
        
        int mfhnr
        {
            get;
        }
        
        System.Text.Encoding vqhtq
        {
            get;
            set;
        }
        
        bool nnyat
        {
            get;
        }
        
        bool qujon
        {
            get;
        }
        
        int rbgjv
        {
            get;
            set;
        }
        
        int nfxto
        {
            get;
            set;
        }
        
        int tnhjn
        {
            get;
            set;
        }
        
        kqbno zyyvy
        {
            get;
            set;
        }
        
        event EventHandler<emglv> mcrzk;
        
        event EventHandler<yxohf> nahst;
        
        event EventHandler<rlvkm> ggoua;
        
        event EventHandler<ubdyh> pllzj;
        
        event EventHandler<hbwgv> llcuu;
        
        void ayyzb();
        
        void kgmpd();
        
        void sllzr(string userName, string password);
        
        void lmsrd();
        
        void axatg();
        
        string qzztt(string path);
        
        void sdmxv(string path);
        
        void zqlvp(string path);
        
        void cusfs(string path, string newPath);
        
        void qgdsp(string path, System.DateTime time);
        
        void dpcpl(string path);
        
        void xnzon(string path, amdsr mode);
        
        void ynlyt(qwhzn set);
        
        bool phcav(string path);
        
        bool njvkw(string path);
        
        string srupv();
        
        System.DateTime xbvcp(string path);
        
        long pgysx(string path);
        
        rupti aqoln(string path, bool flag);
        
        System.IO.Stream mcqlx(string path);
        
        System.IO.Stream epuet(string path, System.IO.SeekOrigin origin, long offset);
        
        System.IO.Stream jlota(string path);
        
        System.IO.Stream weyfk(string path, System.IO.SeekOrigin origin, long offset);
        
        long dsvhu(string remotePath, System.IO.Stream stream);
        
        long krghf(string remotePath, string localPath);
        
        long ruxcq(string remotePath, System.IO.Stream stream, long offset);
        
        long juslt(string remotePath, string localPath, long remoteOffset, long localOffset);
        
        long zipuq(System.IO.Stream stream, string remotePath);
        
        long tsvwc(string localPath, string remotePath);
        
        long aetrs(System.IO.Stream stream, string remotePath, long remoteOffset, long length);
        
        long ecavv(string localPath, string remotePath, long localOffset, long remoteOffset, long length);
        
        void rnsqi(string source, string target);
        
        void luxbo(string source, string target, amdsr mode);
        
        void kxrnm(string source, string target, amdsr mode, rteyi traversal, aqgba action);
        
        void ovwgq(qwhzn set, string target);
        
        void hzaeg(qwhzn set, string target, rteyi traversal, aqgba action);
        
        void yidma(string source, string target);
        
        void sxlcq(string source, string target, amdsr mode);
        
        void obhwo(string source, string target, amdsr mode, rteyi traversal, aqgba action);
        
        void znbxj(qwhzn set, string target);
        
        void rkgrp(qwhzn set, string target, rteyi traversal, aqgba action);
        
        fhoxz rdxvr();
        
        fhoxz kdzpc(string path);
        
        fhoxz ztwia(string path);
        
        fhoxz ucqbw(string path, amdsr mode);
        
        fhoxz fpbnv(qwhzn set);
        
        string[] uqphv();
        
        string[] xhrmj(string path);
        
        string[] kjnrv();
        
        string[] wvnin(string path);
        
        /// <summary>
        /// plphj and sefuf return Rebex.IO Checksum values for a ChecksumAlgorithm, and sefuf
        /// limits the range with an offset and a length.
        /// </summary>
        Checksum plphj(string path, ChecksumAlgorithm algorithm);
        
        Checksum sefuf(string path, ChecksumAlgorithm algorithm, long offset, long length);
        
        System.Threading.Tasks.Task ybqqm(object state = null);
        
        System.Threading.Tasks.Task bhfwn(string userName, string password, object state = null);
        
        System.Threading.Tasks.Task szhik(object state = null);
        
        System.Threading.Tasks.Task<string> wpawt(string path, object state = null);
        
        System.Threading.Tasks.Task whxbx(string path, object state = null);
        
        System.Threading.Tasks.Task nvgpi(string path, object state = null);
        
        System.Threading.Tasks.Task qpsnv(string path, string newPath, object state = null);
        
        System.Threading.Tasks.Task ueuwf(string path, System.DateTime time, object state = null);
        
        System.Threading.Tasks.Task vvdqv(string path, object state = null);
        
        System.Threading.Tasks.Task gsypv(string path, amdsr mode, object state = null);
        
        System.Threading.Tasks.Task rkhyx(qwhzn set, object state = null);
        
        System.Threading.Tasks.Task<bool> txqsk(string path, object state = null);
        
        System.Threading.Tasks.Task<bool> ecmfe(string path, object state = null);
        
        System.Threading.Tasks.Task<string> xoozd(object state = null);
        
        System.Threading.Tasks.Task<System.DateTime> atxgh(string path, object state = null);
        
        System.Threading.Tasks.Task<long> unpic(string path, object state = null);
        
        System.Threading.Tasks.Task<rupti> ixsmv(string path, bool flag, object state = null);
        
        /// <summary>
        /// sbkeu and chofb take the same SeekOrigin and offset arguments as epuet and weyfk, plus
        /// the trailing state.
        /// </summary>
        System.Threading.Tasks.Task<System.IO.Stream> sbkeu(string path, System.IO.SeekOrigin origin, long offset, object state = null);
        
        System.Threading.Tasks.Task<System.IO.Stream> chofb(string path, System.IO.SeekOrigin origin, long offset, object state = null);
        
        System.Threading.Tasks.Task<long> nduhw(string remotePath, System.IO.Stream stream, object state = null);
        
        System.Threading.Tasks.Task<long> txpcw(string remotePath, System.IO.Stream stream, long offset, object state = null);
        
        System.Threading.Tasks.Task<long> ulxfb(string remotePath, string localPath, object state = null);
        
        System.Threading.Tasks.Task<long> gktpw(string remotePath, string localPath, long remoteOffset, long localOffset, object state = null);
        
        System.Threading.Tasks.Task<long> zvqad(System.IO.Stream stream, string remotePath, object state = null);
        
        System.Threading.Tasks.Task<long> sjuxe(System.IO.Stream stream, string remotePath, long remoteOffset, long length, object state = null);
        
        System.Threading.Tasks.Task<long> vppuy(string localPath, string remotePath, object state = null);
        
        System.Threading.Tasks.Task<long> exojf(string localPath, string remotePath, long localOffset, long remoteOffset, long length, object state = null);
        
        System.Threading.Tasks.Task yshzc(string source, string target, amdsr mode, rteyi traversal, aqgba action, object state = null);
        
        System.Threading.Tasks.Task qmuzw(qwhzn set, string target, rteyi traversal, aqgba action, object state = null);
        
        System.Threading.Tasks.Task yqbbv(string source, string target, amdsr mode, rteyi traversal, aqgba action, object state = null);
        
        System.Threading.Tasks.Task qbusq(qwhzn set, string target, rteyi traversal, aqgba action, object state = null);
        
        System.Threading.Tasks.Task<fhoxz> fqgkf(string path, amdsr mode, object state = null);
        
        System.Threading.Tasks.Task<fhoxz> wwakr(qwhzn set, object state = null);
        
        System.Threading.Tasks.Task<fhoxz> mpcpc(object state = null);
        
        System.Threading.Tasks.Task<string[]> uggla(object state = null);
        
        System.Threading.Tasks.Task<string[]> fsjqk(object state = null);
        
        System.Threading.Tasks.Task<fhoxz> lneds(string path, object state = null);
        
        System.Threading.Tasks.Task<string[]> ypafd(string path, object state = null);
        
        System.Threading.Tasks.Task<string[]> djwds(string path, object state = null);
    }
    
    /// <summary>
    /// A single byte member at 0, which is also the type's default.
    /// </summary>
    internal enum vqhah : byte
    {
        rqnbd = 0,
    }
    
    /// <summary>
    /// Each read exists with and without a channel argument: mvkih and jdtex return Task, the other
    /// four return ValueTask, and ezanj and upsvm add a CancellationToken. A ValueTask result may
    /// be awaited or converted only once, so callers must not await one twice.
    /// </summary>
    public interface vwxis
    {
        bool njrsm
        {
            get;
        }
        
        int tzaie
        {
            get;
        }
        
        System.Threading.Tasks.Task<int> mvkih(byte[] buffer, int offset, int count);
        
        System.Threading.Tasks.Task<int> jdtex(int channel, byte[] buffer, int offset, int count);
        
        System.Threading.Tasks.ValueTask<int> qpczh(int channel, fccyb<byte> buffer);
        
        System.Threading.Tasks.ValueTask<int> ezanj(int channel, fccyb<byte> buffer, System.Threading.CancellationToken cancellationToken);
        
        System.Threading.Tasks.ValueTask<int> iqgai(fccyb<byte> buffer);
        
        System.Threading.Tasks.ValueTask<int> upsvm(fccyb<byte> buffer, System.Threading.CancellationToken cancellationToken);
        
        System.Threading.Tasks.Task cuzsw();
        
        /// <summary>
        /// timeout is int?, so null is a separate argument from any number, 0 included.
        /// </summary>
        System.Threading.Tasks.Task qqrtd(int? timeout);
        
        System.Threading.Tasks.Task fqdem();
        
        System.Threading.Tasks.Task<bool> gcxhz(uovsl options);
        
        string hdqfa
        {
            get;
        }
        
    }
    
    public enum vxeto : int
    {
        frgxp = 0,
        ramuk = 1,
        ygulp = 2,
        wpryj = 3,
    }
    
    /// <summary>
    /// Only member is 0; it is the type of the mode parameter of tudcy.qslhe.
    /// </summary>
    public enum vxqce : int
    {
        xofib = 0,
    }
    
    /// <summary>
    /// acdxh follows the Try pattern: a bool result with an out dwxuu, which C# forces implementers
    /// to assign even when they return false.
    /// </summary>
    internal interface wbhoy
    {
        bool mjtyp
        {
            get;
        }
        
        string[] tcome(string name);
        
        innwl irssy(string name);
        
        bool acdxh(int id, out dwxuu value);
        
        int[] raqcg();
        
        string[] zwsni();
        
        gokij jggzx(string name);
        
        string[] rtdsl(string name);
        
        ulrwd cugny(string name, bool flag);
        
        string[] vlwwc(string name);
        
        yxfgm ewylq(string name);
        
        string[] dmpsq();
        
        int? btxjg(string name);
        
        string[] nonao();
    }
    
    /// <summary>
    /// zzivc takes a bycbo, and uaczi builds a bycbo from a byte fccyb.
    /// </summary>
    internal interface witbm : IDisposable
    {
        void zzivc(bycbo buffer);
        
        bycbo uaczi(fccyb<byte> data);
    }
    
    internal interface wjijd
    {
        System.Threading.Tasks.Task xjolz(njovm context);
    }
    
    internal enum wqcjr : int
    {
        ohgae = 0,
        mimlx = 1,
        cdhnb = 2,
    }
    
    /// <summary>
    /// wwmvb returns all four of its values through out parameters, including two arrays. uyoms
    /// takes a string[] of responses and completes with bool.
    /// </summary>
    internal interface wtwfp
    {
        void wwmvb(out string name, out string instruction, out string[] prompts, out bool[] echo);
        
        xbsgm fmxks();
        
        System.Threading.Tasks.Task<bool> uyoms(string[] responses);
        
        void xlyil();
    }
    
    internal interface wvlgt
    {
        imhcj<byte> ylulz();
        
        bool gpgwl
        {
            get;
        }
        
        long fipea
        {
            get;
        }
        
        bool gkfge
        {
            get;
        }
        
    }
    
    /// <summary>
    /// vzavh is 15, which is 1 | 2 | 4 | 8, the union of mbhgh, immvb, makgq and vcnmw; tqddg at 0
    /// is the empty set.
    /// </summary>
    [Flags]
    public enum xgetb : int
    {
        tqddg = 0,
        mbhgh = 1,
        immvb = 2,
        makgq = 4,
        vcnmw = 8,
        vzavh = 15,
    }
    
    internal interface xjhid : bngek, IDisposable
    {
        fccyb<bffmj> bxzgn(kgrno key);
    }
    
    /// <summary>
    /// mfnnt returns an rkkiu and reports remaining through a nullable out parameter, so null is a
    /// possible outcome for callers to handle.
    /// </summary>
    internal interface xtzuq : IDisposable
    {
        rkkiu mfnnt(fccyb<byte> data, fkjmx format, out fccyb<byte>? remaining);
    }
    
    /// <summary>
    /// Byte-backed; after josys at 0, the values jump to 20 through 23.
    /// </summary>
    internal enum yephv : byte
    {
        josys = 0,
        eqkvz = 20,
        bmrtf = 21,
        shqsc = 22,
        siseq = 23,
    }
    
    public enum yfqmt : int
    {
        lzvlk = 0,
        hpzwj = 1,
        fsbfb = 2,
    }
    
    /// <summary>
    /// Extends wjijd like rzvwn, adding an unqtr and an int.
    /// </summary>
    internal interface ygboy : wjijd
    {
        unqtr fzuvo
        {
            get;
        }
        
        int vvyek
        {
            get;
        }
        
    }
    
    internal enum ylqgl : int
    {
        ibfwc = 0,
        xnydt = 1,
        lxllj = 2,
        bbtql = 3,
        kfoar = 4,
        zyxzy = 5,
        cgqqt = 6,
    }
    
    internal enum ymlbp : int
    {
        vcgwe = 0,
        nkkve = 1,
    }
    
    internal enum yngqs : byte
    {
        lgaeu = 0,
        igsjd = 1,
        ctdlu = 2,
    }
    
    internal enum yomrs : int
    {
        iguux = 0,
        jdlib = 1,
        plifi = 2,
    }

    public enum yuocf : int
    {
        ltjoh = 0,
    }
    
    /// <summary>
    /// All six methods return dtvms. cowoo, nevkz, wszbc and alkyp take a size and an xuyjz, the
    /// last two also an onghj key. gnvnl and kimwp take an existing dtvms with nbmmx data, and
    /// kimwp adds a key.
    /// </summary>
    internal interface zigil : IDisposable
    {
        dtvms cowoo(int size, xuyjz context);
        
        dtvms nevkz(int size, xuyjz context);
        
        dtvms wszbc(int size, onghj key, xuyjz context);
        
        dtvms alkyp(int size, onghj key, xuyjz context);
        
        dtvms gnvnl(dtvms state, nbmmx data);
        
        dtvms kimwp(dtvms state, nbmmx data, onghj key);
    }
    
    /// <summary>
    /// jwfyk is bit 0, and the rest cover bits 16 through 20, from 65536 (1 &lt;&lt; 16) to 1048576
    /// (1 &lt;&lt; 20), leaving bits 1 to 15 unnamed. tkxdj supplies bits 21 and 22.
    /// </summary>
    [Flags]
    public enum zkuwz : int
    {
        aoqcm = 0,
        jwfyk = 1,
        dxfwe = 65536,
        nuvzq = 131072,
        eimfv = 262144,
        fcmos = 524288,
        zijqh = 1048576,
    }
    
    internal enum znrnr : int
    {
        dhjgr = 0,
        aeaud = 1,
        wqqyl = 2,
        qelzo = 3,
    }
    
    internal interface zromh : IDisposable
    {
        ikslx wsszw(rkkiu key, fccyb<byte> data, Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
    }
    
    /// <summary>
    /// Values 0, 1, 2 and 4 are powers of two, so a sum such as 3, jcflc plus dxmht, is not itself
    /// a named member.
    /// </summary>
    internal enum ztlba : int
    {
        qnljc = 0,
        jcflc = 1,
        dxmht = 2,
        mecit = 4,
    }
    
    /// <summary>
    /// bhyik takes an xmujp, jipqf reports a flag, and okmmd exposes an ogfcz.
    /// </summary>
    internal interface zwcwq
    {
        bool jipqf
        {
            get;
        }
        
        void bhyik(xmujp value);
        
        ogfcz okmmd
        {
            get;
        }
        
    }
}
