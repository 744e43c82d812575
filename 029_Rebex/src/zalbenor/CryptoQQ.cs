/*
 * Declares the shared enums, interfaces, delegates and one constants class for the zalbenor
 * namespace. It holds no logic. Its rules are the enum values, flag bits, constant strings and
 * method signatures that implementers and callers must agree on. The contracts fall into a few
 * groups: socket-style transports with synchronous, IAsyncResult and Task calls (somxt, syglz,
 * yylcj); factories keyed by Rebex.Net.Tls13.StandardCipherSuite; paired produce-and-check methods
 * taking a HashingAlgorithmId; and chains of erchm transformations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace zalbenor
{
    /// <summary>
    /// The values 0, 1, 2 and 4 step by powers of two, but the type has no [Flags] attribute, so
    /// ToString on a combined value such as 3 prints "3" rather than member names.
    /// </summary>
    internal enum pnpws : int
    {
        rlxhm = 0,
        obarx = 1,
        kdvce = 2,
        ipwgy = 4
    }
    /// <summary>
    /// Under [Flags], kgsox is 0, meaning no bits set. HasFlag(kgsox) is true for every value, so
    /// test for this member by equality instead.
    /// </summary>
    [Flags]
    internal enum pqfuv : int
    {
        kgsox = 0,
        reuhs = 1,
        taili = 2,
        jcldx = 4
    }
    /// <summary>
    /// The values skip 1 and 3, so casting an int such as 1 gives an unnamed value. Enum.IsDefined
    /// tells such values apart from the named ones.
    /// </summary>
    internal enum pubga : int
    {
        lbnjz = 0,
        qmaqt = 2,
        ckdab = 4
    }
    internal enum pulaa : byte
    {
        dcomg = 0
    }
    /// <summary>
    /// A single method maps an lnvns to an acgsh&lt;byte&gt;.
    /// </summary>
    internal interface pysjw
    {
        acgsh<byte> rjxnc(lnvns p0);
    }
    public enum qcwpf : int
    {
        jwsei = 0,
        ysixf = 1,
        kswuy = 2,
        /// <summary>
        /// dxhvd and vqpjn share the value 4, so they compare equal and either name parses to the
        /// same value. ToString on 4 may return either name. The attributes hide dxhvd from
        /// designers and IntelliSense and make the compiler warn wherever it is used.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("TlsBulkCipherMode.GCM has been superseded by TlsBulkCipherMode.AEAD.")]
        dxhvd = 4,
        vqpjn = 4
    }
    /// <summary>
    /// Two pairs of methods keyed by cipher suite and yvyvf: xoyib and qsdhz return wifww, while
    /// agtul and znckc return ergpc. In each pair, the first method also takes an okiop.
    /// </summary>
    internal interface qdqth : jdexg, IDisposable
    {
        wifww xoyib(Rebex.Net.Tls13.StandardCipherSuite p0, yvyvf p1, okiop p2);
        wifww qsdhz(Rebex.Net.Tls13.StandardCipherSuite p0, yvyvf p1);
        ergpc agtul(Rebex.Net.Tls13.StandardCipherSuite p0, yvyvf p1, okiop p2);
        ergpc znckc(Rebex.Net.Tls13.StandardCipherSuite p0, yvyvf p1);
    }
    public enum qfpqm : int
    {
        hgtwm = 0,
        sqbxz = 1,
        yybsu = 2
    }
    internal enum qljtc : int
    {
        qdret = 0,
        ctjnr = 1,
        fpnpj = 2,
        rahra = 3,
        vavyo = 4
    }
    internal enum qtvqt : int
    {
        nzkja = 0,
        icjvu = 1,
        mdfyv = 2
    }
    /// <summary>
    /// Byte-backed with sparse values from 0 to 112. Casting any byte not listed gives an unnamed
    /// value, so a switch over this type needs a default branch.
    /// </summary>
    internal enum rjpuh : byte
    {
        ooxnc = 0,
        lbfsx = 10,
        wrpob = 20,
        bexzn = 21,
        yewpw = 22,
        acshh = 30,
        ussuw = 40,
        kyznq = 41,
        krfxn = 42,
        stqhm = 43,
        lpsbs = 44,
        ualse = 45,
        ydwpg = 46,
        sytzq = 47,
        ecqip = 48,
        ikegj = 49,
        pvbqx = 50,
        cpjeh = 51,
        saowl = 60,
        mswcf = 70,
        rxphz = 71,
        wiogs = 80,
        aqycq = 90,
        cqzyp = 100,
        riffv = 112
    }
    /// <summary>
    /// There is no member for 0, yet default(rmcgq) and uninitialized fields of this type are 0,
    /// which has no name here.
    /// </summary>
    internal enum rmcgq : byte
    {
        zfcvn = 1,
        pqwuh = 2,
        dlczf = 3
    }
    [Flags]
    public enum rmduc : int
    {
        dyojp = 0,
        znnwu = 1,
        owace = 2,
        jlfvj = 4,
        jzbqp = 8,
        clxux = 16,
        /// <summary>
        /// mldtj is 24, the union of jzbqp (8) and clxux (16). HasFlag(mldtj) is true only when
        /// both bits are set: 8 alone fails, while 24 or 31 pass.
        /// </summary>
        mldtj = 24
    }
    internal interface rmrbt
    {
        /// <summary>
        /// Returns an async string predicate whose result may be null, and through p0 also hands
        /// back a dictionary. C# requires every implementation to assign p0 before returning.
        /// </summary>
        Func<string, Task<bool?>> rhmnj(out IDictionary<string, object> p0);
    }
    internal enum rtanx : int
    {
        mlhmt = 0,
        dwrmz = 1,
        cspct = 2,
        eqobo = 3
    }
    /// <summary>
    /// The members start at 1, so the default value 0 is unnamed.
    /// </summary>
    internal enum rxutj : byte
    {
        qaoji = 1,
        egcmn = 2
    }
    /// <summary>
    /// Adds sslql, which returns a ulong, to the ulong property gbsgb inherited from xqhse.
    /// </summary>
    internal interface shybc : xqhse
    {
        ulong sslql();
    }
    /// <summary>
    /// The Exception argument is nullable under the nullable annotations, so handlers must accept a
    /// null error.
    /// </summary>
    internal delegate bool sntcc(azfce log, int sessionObjectId, Exception? error);
    /// <summary>
    /// A socket-like public contract. Its Send and Receive work on a slice of a byte array (offset
    /// and count) with SocketFlags and return an int.
    /// </summary>
    public interface somxt
    {
        int Timeout { get; set; }

        bool Connected { get; }

        EndPoint? LocalEndPoint { get; }

        EndPoint? RemoteEndPoint { get; }

        /// <summary>
        /// zexnl has only the member jhldn (0), so any other mode value passed here is an unnamed
        /// cast.
        /// </summary>
        bool Poll(int microSeconds, zexnl mode);

        void Connect(EndPoint remoteEP);
        void Connect(string serverName, int serverPort);

        int Send(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags socketFlags);

        int Receive(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags socketFlags);

        void Shutdown(System.Net.Sockets.SocketShutdown how);

        void Close();
    }
    public enum soszc : int
    {
        ejsiv = 0,
        nphso = 1,
        llaga = 2
    }
    /// <summary>
    /// Extends the somxt-style members with the underlying Socket, several buffer overloads,
    /// IAsyncResult operations and TLS-related properties.
    /// </summary>
    internal interface syglz : chhyo, IDisposable, IAsyncDisposable
    {
        System.Net.Sockets.Socket nbrko { get; }
        int Timeout { get; set; }
        int kdlfu { get; set; }
        int lokkw { get; set; }

        EndPoint? RemoteEndPoint { get; }

        EndPoint? LocalEndPoint { get; }

        vehgo smboz { get; }
        bool Connected { get; }
        int hdnsm { get; }

        string feqwp { get; }

        rjvqv kveja { get; }
        cxsoo uycfk { get; }
        byte[] rlxhs();
        string vaszz { get; }
        skrli<rmduc> egxvv();
        zmfez wdshn { get; }
        zmfez svebl { get; }
        bool iixcf { get; }
        Rebex.Net.TlsConnectionEnd lkwzu { get; }
        ejupc kypbf { get; }
        qdhzg? wugin { get; set; }
        ipgnl? cypfv { get; set; }
        heoyw atgvm();

        bool Poll(int microSeconds, zexnl mode);

        /// <summary>
        /// These five methods take the buffer shapes whole array, array with flags, array with
        /// offset and flags, array with offset and size, and ArraySegment. The ljxpj through iwbvd
        /// group repeats the same five shapes.
        /// </summary>
        int pzaug(byte[] buffer);
        int vduab(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);

        int aukhq(byte[] buffer, int offset, System.Net.Sockets.SocketFlags socketFlags);

        int vjggu(byte[] buffer, int offset, int size);
        int qcsyv(ArraySegment<byte> buffer);
        int ljxpj(byte[] buffer);
        int noawn(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);

        int vthdi(byte[] buffer, int offset, System.Net.Sockets.SocketFlags socketFlags);
        int wegrw(byte[] buffer, int offset, int size);
        int iwbvd(ArraySegment<byte> buffer);
        void avsux();
        void jzgwc();
        void yrqhy();
        void Connect(EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        /// <summary>
        /// tpamh and hkary mirror the two Connect overloads in IAsyncResult form, each with an
        /// optional callback and state. wxwoa takes an IAsyncResult and returns nothing.
        /// </summary>
        IAsyncResult tpamh(EndPoint p0, AsyncCallback? p1, object? p2);
        IAsyncResult hkary(string p0, int p1, AsyncCallback? p2, object? p3);
        void wxwoa(IAsyncResult p0);
        int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        /// <summary>
        /// Takes the same arguments as Send plus a callback and state. vtgtx takes an IAsyncResult
        /// and returns the int result.
        /// </summary>
        IAsyncResult gydov(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, AsyncCallback? p4, object? p5);
        int vtgtx(IAsyncResult p0);
        int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        /// <summary>
        /// Takes the same arguments as Receive plus a callback and state. urptm takes an
        /// IAsyncResult and returns the int result.
        /// </summary>
        IAsyncResult anvdd(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, AsyncCallback? p4, object? p5);
        int urptm(IAsyncResult p0);
        /// <summary>
        /// Takes only a callback and state. hramp accepts the resulting IAsyncResult.
        /// </summary>
        IAsyncResult ppjpz(AsyncCallback? p0, object? p1);
        void hramp(IAsyncResult p0);
        void Shutdown(System.Net.Sockets.SocketShutdown how);
        void Close();
        string? mrahx { get; set; }
    }
    internal enum tcvcl : int
    {
        vutkt = 0,
        upmsl = 1,
        fvtue = 2,
        uozrd = 3,
        otjmd = 4,
        sdwks = 5,
        jjllo = 6
    }
    /// <summary>
    /// tgebk, wifww, vfxhe and zvtbg form a two-by-two grid. Each combines gjnnd or gpdis with
    /// oldvx and IDisposable, and adds one void method that takes either a ybvfz or a uoadu.
    /// </summary>
    internal interface tgebk : gjnnd, oldvx, IDisposable
    {
        void uuhrd(ybvfz p0);
    }
    internal interface tnfpx
    {
        Task phzgn(object? p0);
        /// <summary>
        /// A ValueTask should be awaited only once and not awaited concurrently, so callers must
        /// not keep and reuse the result of sdqlm.
        /// </summary>
        ValueTask sdqlm();
    }
    /// <summary>
    /// bxdmy on wbshu has the same shape: the bool method takes an acgsh&lt;byte&gt; of the kind
    /// the other method returns, along with the same rnlvx, ygthx and hashing algorithm.
    /// </summary>
    internal interface tqvno : IDisposable
    {
        bool cadsv(rnlvx p0, ygthx p1, acgsh<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
        acgsh<byte> aykmk(rnlvx p0, ygthx p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }
    internal interface ttvih
    {
        bool tdhys { get; }
        string[] kkcjr(string p0);
        jhzze yfxfj(string p0);
        /// <summary>
        /// The Try-style shape: the bool result says whether p1 was filled.
        /// </summary>
        bool jbhbz(int p0, out jeohb p1);
        int[] hznos();
        string[] vrhsc();
        dbobr aopdf(string p0);
        string[] ldzin(string p0);
        mjlrd bdkbh(string p0, bool p1);
        string[] zmkkv(string p0);
        spcfl rmqxg(string p0);
        string[] vxkcd();

        /// <summary>
        /// Returns a nullable int, so callers must handle null separately from any number.
        /// </summary>
        int? wibgc(string p0);
        string[] qmehc();
    }
    internal interface txeyc
    {
        object gqokj();
        bxgcw jkvhk(string p0, string p1, out string p2);
        bool qkrbg(string p0, int p1);
        bool talfg(System.Net.Sockets.Socket p0, out int p1);
        void zrbvg(System.Net.EndPoint p0, int p1);
        isusr ozdwl(System.Net.Sockets.Socket p0, int p1);
        /// <summary>
        /// The task result pairs an SSH_OPEN_RESULT with a bxgcw through the generic hbktv.
        /// </summary>
        Task<hbktv<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, bxgcw>> hghzt(string p0, int p1);
    }
    internal interface tyvkb : IDisposable
    {
        ypkue uncuq(rnlvx p0, acgsh<byte> p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }
    internal interface ufwco
    {
        int qcevg { get; set; }
        CancellationTokenSource? rgvzz { get; }
        string yuedt { get; set; }
        /// <summary>
        /// DecompressionMethods is a System.Net flags type, so several methods can be combined with
        /// |.
        /// </summary>
        DecompressionMethods lgetf { get; set; }
        ojzpi? ozxco { get; }
        void pfesx();
        void jzful(bool p0);
        void xfgle(string p0, Exception? p1);
    }
    internal enum ugwqn : int
    {
        dlejm = 0,
        cakqy = 1,
        xmwke = 2,
        tubsc = 3
    }
    public enum ujusv : int
    {
        bwjrg = 0,
        hkxvm = 1,
        gsafg = 2,
        nhftp = 3,
        qzgsk = 4,
        mfetz = 5,
        iqbok = 6,
        dblcg = 7,
        cuexc = 8,
        dxpqb = 9
    }
    internal interface uknon
    {
        skrli<quyzg> jxptw(acgsh<byte> p0, wvsrv p1, basvu<ergpc> p2, shybc p3);
        /// <summary>
        /// Same as jxptw except that it takes an extra htkig before the basvu&lt;ergpc&gt;
        /// argument.
        /// </summary>
        skrli<quyzg> djycg(acgsh<byte> p0, wvsrv p1, htkig p2, basvu<ergpc> p3, shybc p4);
    }
    internal interface uxyan
    {
        /// <summary>
        /// All four outputs are nullable, including both arrays and the string entries within p2,
        /// so callers must check each one.
        /// </summary>
        void fijsb(out string? p0, out string? p1, out string?[]? p2, out bool[]? p3);
        zihdr yscmx();
        Task<bool> comkw(string?[]? p0);
        void gegtj();
    }
    internal enum veqrr : byte
    {
        xacnj = 0,
        hprla = 1,
        piicu = 2
    }
    internal interface vfxhe : gpdis, oldvx, IDisposable
    {
        void pydgb(uoadu p0);
    }
    /// <summary>
    /// The members start at 1, so the default value 0 is unnamed.
    /// </summary>
    public enum vhari : int
    {
        kndyc = 1,
        wjnok = 2
    }
    internal enum vkmqs : ushort
    {
        jgsbc = 0,
        uhjcd = 1025,
        dxplh = 1281,
        hqmvg = 1537,
        lhypa = 1027,
        dmuzr = 1283,
        bssev = 1539,
        ohirw = 2055,
        fefiz = 2056,
        forvy = 2308,
        mqadn = 2309,
        wyoju = 2310,
        orhbg = 513,
        nceol = 515,
        /// <summary>
        /// 514 has no matching member in yjqoa, so casting vkmqs.zlhls to yjqoa gives an unnamed
        /// value. Most other values here appear in yjqoa too.
        /// </summary>
        zlhls = 514
    }
    internal interface vljkp : oyenm, cnoat, teaxq, IDisposable, IAsyncDisposable, cxjmn
    {
        /// <summary>
        /// Both methods take an ArraySegment and return iulwc&lt;int&gt;, not a Task.
        /// </summary>
        iulwc<int> iowpj(ArraySegment<byte> p0);
        iulwc<int> tibii(ArraySegment<byte> p0);
    }
    public enum voaza : int
    {
        qmlqt = 0,
        aqvjm = 1,
        bpitf = 2
    }
    internal interface vvlkx
    {
        bool cannf { get; }
        void gjlsw(lrazt p0);
        njlie orkde { get; }
    }
    public enum vwara : int
    {
        zkqar = 0,
        qcgom = 1,
        zjzup = 2,
        gzxxl = 3,
        xjcbb = 4,
        iyxto = 5,
        eymew = 6,
        kyxmy = 7,
        xjdqb = 8,
        xyzss = 9,
        oaysn = 10
    }
    internal enum vwdhc : int
    {
        zispb = 0,
        onqcc = 1,
        hlbhk = 2,
        bfmor = 3
    }
    internal interface vxduz
    {
        void pauwi(kvjky p0);
    }
    internal interface vzanp : IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// A Task property, so callers can await or observe it without calling a method.
        /// </summary>
        Task nkrbv { get; }

        Task<wuaas> fihln();

        Task<skrli<rmduc>> diosg(vfqli p0);

        Task clwbd(skrli<azufo>? p0, yqypy? p1);

        Task vghfm();
    }
    internal interface wbshu : IDisposable
    {
        bool bxdmy(rnlvx p0, ygthx p1, acgsh<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
        acgsh<byte> bjjyt(rnlvx p0, ygthx p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
    }
    internal interface wifww : gjnnd, oldvx, IDisposable
    {
        void rndbh(uoadu p0);
    }
    /// <summary>
    /// Only IAsyncDisposable is implemented, so a synchronous using statement will not compile;
    /// callers dispose with await using or DisposeAsync.
    /// </summary>
    internal interface wqjeu : IAsyncDisposable
    {
        ldony swzjd(oyenm p0, int p1, azfce p2, szykf p3);
    }
    internal enum wrmkv : int
    {
        xcjml = 0,
        fhzym = 1,
        amitn = 2,
        eaacz = 3
    }
    /// <summary>
    /// No names are given for bit values 2 through 32768, so a value such as 2 prints as a number.
    /// </summary>
    [Flags]
    public enum wsews : int
    {
        lujke = 0,
        ioiac = 1,
        pyduo = 65536,
        gcwjg = 131072,
        ahpej = 262144,
        xmgcr = 524288,
        vdcra = 1048576
    }
    internal enum wuaas : int
    {
        mgfhe = 0,
        tddux = 1,
        jzvof = 2,
        wlacp = 3,
        jcvee = 4,
        yjpog = 5,
        hhjfv = 6,
        ixphr = 7,
        jwcmq = 8,
        xrlef = 9,
        ajrvm = 10,
        gdhps = 11,
        tqdlj = 12,
        csoeh = 13,
        rpkep = 14,
        vyprr = 15,
        zpjch = 16,
        ydsnr = 17,
        lthps = 18,
        rgcqf = 19
    }
    /// <summary>
    /// Byte-backed with the values 0 and 20 to 23. Any other byte cast here is unnamed.
    /// </summary>
    internal enum wvsrv : byte
    {
        pkaoj = 0,
        umdqh = 20,
        ixuna = 21,
        oizye = 22,
        lneiy = 23
    }
    internal delegate Task<bool> wxdtr(string username, string password);
    internal interface xabvq : ymaoy, IDisposable
    {
        acgsh<sckdh> akndi(wnolo p0);
    }
    internal interface xelcy : IDisposable
    {
        /// <summary>
        /// Because p2 is System.Nullable&lt;acgsh&lt;byte&gt;&gt;, acgsh&lt;T&gt; must be a value
        /// type, and the caller checks HasValue before reading p2.
        /// </summary>
        rnlvx sodko(acgsh<byte> p0, cjgye p1, out System.Nullable<acgsh<byte>> p2);
    }
    internal interface xgnhb
    {
        gtxsq<byte> coceh();
        bool aguhv { get; }
        long eqyoq { get; }
        bool qqkgm { get; }
    }
    public enum xhzsb : int
    {
        vtxiw = 0,
        kquwv = 1,
        uxtee = 2,
        wrmga = 3,
        wgxvh = 4
    }
    public enum xmasc : int
    {
        aubfj = 0,
        abpxm = 1,
        vgobw = 2,
        rojbq = 3,
        uwmix = 4,
        ntwfr = 5,
        xellj = 6,
        mvyyu = 7,
        hlxfq = 8
    }
    internal interface xqhse
    {
        ulong gbsgb { get; }
    }
    public enum xsngh : int
    {
        vjdyv = 0,
        nprru = -1,
        xkqdg = -2,
        jqxoa = -3,
        cmpgv = -4,
        vnplb = -5,
        rxuvq = 42,
        pcgec = 43,
        bslsu = 44,
        fppjo = 45,
        wmwvi = 48,
        kdauq = 112,
        /// <summary>
        /// jlgpz is declared last but its value is 46. Enum.GetValues orders members by unsigned
        /// magnitude, so 46 falls between 45 and 48, and the negative values sort after 112.
        /// </summary>
        jlgpz = 46
    }
    internal interface xubof
    {
        skrli<oeogy> ybpuh(acgsh<byte> p0, basvu<btycv> p1, basvu<bdnsl> p2, jthiv p3);
    }
    internal enum xvbmm : int
    {
        dihcx = 0,
        fqxqd = 1,
        crrkj = 2
    }
    internal interface xyuei : hkbwz
    {
        adumr hmufp { get; }

        int rceoo { get; }
    }
    /// <summary>
    /// Bits for 4 through 128 and for 16384 have no names, so values with those bits set print
    /// partly as numbers.
    /// </summary>
    [Flags]
    public enum yjesh : int
    {
        oxtph = 0,
        wpofz = 1,
        esmpr = 2,
        pdimo = 256,
        cvatk = 512,
        yjqxu = 1024,
        vaevp = 2048,
        kfudl = 4096,
        hwhfz = 8192,
        acjms = 32768,
        ofxhv = 65536,
        jcytw = 131072,
        buvjj = 262144,
        dqbdp = 524288,
        wseak = 1048576,
        bqwub = 2097152,
        joekt = 4194304,
        uudvf = 8388608,
        jfkia = 16777216
    }
    internal enum yjqoa : ushort
    {
        qazca = 0,
        dukow = 1025,
        mhyxp = 1281,
        hipis = 1537,
        lpttv = 1027,
        oshxl = 1283,
        bsdjc = 1539,
        jbuzv = 2052,
        cnzjj = 2053,
        geevl = 2054,
        zmhok = 2055,
        rjzqu = 2056,
        zttzy = 2057,
        miovo = 2058,
        cqcws = 2059,
        gqzkz = 2308,
        uqnuy = 2309,
        lbjou = 2310,
        /// <summary>
        /// Of the listed values, only 0 and 513 are below 1024. The values 2052 to 2059 and 2074 to
        /// 2076 have no counterpart in vkmqs.
        /// </summary>
        bvtae = 513,
        ouhhi = 515,
        cnsxb = 2074,
        bsrhn = 2075,
        advhj = 2076
    }
    internal interface ymaoy : IDisposable
    {
        /// <summary>
        /// swkel and wugnk differ only by the wrmkv argument.
        /// </summary>
        acgsh<hcgey> swkel(zmfez p0, wrmkv p1);
        acgsh<hcgey> wugnk(zmfez p0);
        lpvmk dnqfo(rneoa p0, IEnumerable<yjqoa> p1, acgsh<byte> p2, glczi p3);
        basvu<zmfez> dukmh(acgsh<hcgey> p0);
        bool jdbos(rneoa p0, acgsh<byte> p1, yjqoa p2, acgsh<byte> p3, glczi p4);
        basvu<zmfez> paepr(acgsh<sckdh> p0);
        basvu<zmfez> bhyhd(acgsh<zmfez> p0, acgsh<yjqoa> p1, acgsh<yjqoa> p2);
        xsngh cwydm(zmfez p0, wnolo p1);
        bool mljlb(yjqoa p0);
        bool csyeg(zmfez p0, yjqoa p1);
    }
    internal interface yoaaq : gxptc, njxik, IDisposable, isovt
    {
        /// <summary>
        /// Several threads can add or remove entries without an outer lock. A check followed by an
        /// add should use TryAdd or GetOrAdd to stay atomic.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<Guid, onmar> ektxz { get; }
    }
    public interface yosxn
    {
        zmfez bvuho(kzjtw p0, sckdh[] p1);
    }
    internal enum ypkfm : int
    {
        olxap = 0,
        dfywt = 1,
        gifqe = 2,
        biicf = 3
    }
    internal interface yqypy
    {
        int tizkc { get; }
        string jhcsw { get; }
        azfce vdogp { get; }
        lfduf roweh { get; }
        bool uukpc { get; }
        void kphfs();
        void wgkmo(int p0, string p1, lfduf p2, bool p3, azfce p4, int p5, lrjvn<brbiz> p6);
        int rruvs();
        int ncwwy();
    }
    public enum yrmgm : int
    {
        puhfn = 0,
        aiilu = 1,
        osxns = 2,
        xbyyr = 3,
        onmej = 4
    }
    internal interface ysbpp : IDisposable
    {
        bool cmgdi(acgsh<byte> p0);
        bool ubmkk();
    }
    internal interface yvein : jdexg, IDisposable
    {
        tgebk xuaqd(Rebex.Net.Tls13.StandardCipherSuite p0, xttqk p1, okiop p2);
        tgebk qlail(Rebex.Net.Tls13.StandardCipherSuite p0, xttqk p1);
        ergpc nzkbs(Rebex.Net.Tls13.StandardCipherSuite p0, xttqk p1, okiop p2);
        ergpc cnkns(Rebex.Net.Tls13.StandardCipherSuite p0, xttqk p1);
    }
    internal static class yxlmx
    {
        /// <summary>
        /// As const fields, these strings are copied into each calling assembly at compile time, so
        /// changing one needs those callers rebuilt.
        /// </summary>
        public const string vylxq = "http/0.9";
        public const string uikkp = "http/1.0";
        public const string ljkai = "http/1.1";
        public const string sewsw = "spdy/1";
        public const string hdpcm = "spdy/2";
        public const string ockrj = "spdy/3";
        public const string fnnxl = "stun.turn";
        public const string pfqfc = "stun.nat-discovery";
        public const string ktcyz = "h2";
        public const string drnsp = "h2c";
        public const string vdnzi = "webrtc";
        public const string ztfms = "c-webrtc";
        public const string njiny = "ftp";
        public const string yvpyw = "imap";
        public const string dryev = "pop3";
        public const string yikbi = "managesieve";
        public const string npazi = "coap";
        public const string fiwre = "xmpp-client";
        public const string whjnm = "xmpp-server";
    }
    internal interface yxykj : IDisposable
    {
        likzw hrvxp(glczi p0, omrhd p1);
        bool ztjpp(glczi p0, omrhd p1, acgsh<byte> p2);
    }
    /// <summary>
    /// Adds Task-based counterparts to the synchronous and IAsyncResult members of syglz.
    /// </summary>
    internal interface yylcj : syglz, chhyo, IDisposable, IAsyncDisposable
    {
        Task mrgle();
        Task<int> axgwd(ArraySegment<byte> p0);
        Task<int> jptzu(ArraySegment<byte> p0);
        Task qjmux();
        Task<skrli<rmduc>> hrkjb();
        Task yxymm();
    }
    public enum yzkor : int
    {
        aoyhl = 0,
        iejrh = 1,
        wyrgx = 2
    }
    public enum zaggq : int
    {
        /// <summary>
        /// The Description texts can be read through reflection or TypeDescriptor. There is no
        /// member for 0, so default(zaggq) is unnamed.
        /// </summary>
        [Description("FTP")]
        qjzlf = 1,
        [Description("FTP/SSL implicit")]
        dezml = 2,
        [Description("FTP/SSL explicit")]
        svkgd = 3,
        [Description("SFTP")]
        nwjho = 4
    }
    public enum zexnl : int
    {
        jhldn = 0
    }
    internal enum zfetw : int
    {
        dwqln = 0,
        hkgnr = 1,
        bvraq = 2
    }
    internal interface zjmfq : IDisposable
    {
        /// <summary>
        /// p3 defaults to null, so callers may omit it.
        /// </summary>
        erchm mwimx(glczi p0, ktcio p1, ktbgs p2, bkfex? p3 = null);
        erchm rmock(erchm p0, ktbgs p1);
        erchm fmvco(erchm p0, ktbgs p1);
        /// <summary>
        /// Most methods take an erchm and return an erchm, so results can feed later calls. ucszt
        /// takes two erchm values.
        /// </summary>
        erchm yogfq(erchm p0, ktbgs? p1, basvu<likzw> p2, System.Nullable<omrhd> p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        erchm cextu(erchm p0, ktbgs p1, basvu<likzw> p2, System.Nullable<omrhd> p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        erchm ucszt(erchm p0, erchm p1);
        erchm mrfez(erchm p0);
        erchm idndi(erchm p0);
        erchm hhcdw(erchm p0);
        erchm uzlne(erchm p0);
        erchm vhzss(erchm p0);
    }
    [Flags]
    internal enum zjrhs : int
    {
        zfuku = 0,
        qdqws = 1
    }
    public enum zqhfv : int
    {
        znrjr = 0,
        gsckn = 1,
        angfy = 2,
        bdznk = 3,
        dqxkg = 4,
        uqcbe = 5,
        azvut = 6,
        bojcc = 7,
        bqpva = 8,
        iyjnw = 9,
        yueai = 10,
        vfzqd = 11,
        xfrts = 12
    }
    [Flags]
    public enum zvszo : long
    {
        hgphp = 0L,
        dqtjr = 1L,
        manwk = 2L,
        dpytf = 4L,
        hbrus = 8L,
        gbsoj = 16L,
        iyfdt = 32L,
        pdyjt = 64L,
        /// <summary>
        /// rytbk is 549755813887, which is 2^39 − 1 with the low 39 bits all set. It covers every
        /// named flag from dqtjr (1) to pdyjt (64) plus 32 unnamed higher bits. HasFlag(rytbk) is
        /// true only when all 39 bits are set, so 127, which has every named flag, fails.
        /// </summary>
        rytbk = 549755813887L
    }
    internal interface zvtbg : gpdis, oldvx, IDisposable
    {
        /// <summary>
        /// Takes a ybvfz, matching uuhrd on tgebk, while vfxhe and wifww take a uoadu.
        /// </summary>
        void zzcsg(ybvfz p0);
    }
}
