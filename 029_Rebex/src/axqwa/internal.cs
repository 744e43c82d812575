/*
 * Declares internal interfaces, enums and delegates with no method bodies. They tie together
 * sockets, TLS 1.3 cipher suites, certificate chains, hashing algorithms and SSH key types from
 * the Rebex namespaces. Several contracts build on each other: klubn combines pxbwv and oyxok,
 * mpaok and qihhv both extend ololb, and vognw extends otykf. The enums serve as argument and
 * property types for these contracts, for example wotqy in otykf, muvps, xdhjz and yehpm, svrrs in
 * pdtwh and wqcdh in lxzhi. Behaviour, state and any required call order come from the
 * implementing classes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace axqwa;

/// <summary>
/// Extends efdfy, so an implementer also supplies every efdfy member; lfuar reports one of the
/// three mrshv values declared below.
/// </summary>
internal interface kcidf : efdfy
{
    mrshv lfuar { get; }
    idjnp<int> ftyku { get; }
    Task kvdff();
    void tdhne();
    zzinr bcsyp();
}

/// <summary>
/// pxbwv already extends oyxok, so listing oyxok again adds no members; C# merges the repeated
/// base, and an implementer supplies dkpuk, cbsrl, jtanh and gknyv once.
/// </summary>
internal interface klubn : pxbwv, oyxok, IDisposable
{
    void guzhf( ltbic p0 );
}

/// <summary>
/// otykf.znijv takes a kofuu as its second argument; ykfep = 0 is what a default or unassigned
/// kofuu holds.
/// </summary>
internal enum kofuu
{
    ykfep = 0,
    gdrre = 1,
    dmvyr = 2,
    lncyq = 3
}

/// <summary>
/// Members are not declared in value order, and kwhrs = 0 sits in the middle; Enum.GetValues
/// returns them sorted by unsigned magnitude, so kwhrs comes first and lxmym, at 65281, comes last.
/// </summary>
internal enum krzwq
{
    ppqts = 10,
    bcpbm = 11,
    bjmhp = 13,
    lxmym = 65281,
    plver = 16,
    qwwyd = 23,
    kwhrs = 0,
    fwijt = 5,
    jejbs = 43
}

/// <summary>
/// The Socket property uses the Rebex.Net.ISocket abstraction, unlike ofizt, which works on
/// System.Net.Sockets.Socket.
/// </summary>
internal interface laimw
{
    bool ypaet();
    Rebex.Net.ISocket Socket { get; }
}

internal enum lojos
{
    bphdd = 0,
    djrrq = 1,
    swrth = 2,
    hrapg = 3,
    mjezh = 4,
    vzqmm = 5,
    sagns = 6
}

/// <summary>
/// Both methods return xyeyp&lt;gaxkj&gt; from the same kind of byte input; nlvcp differs from
/// eviyc by an extra wqcdh argument placed between the hdsed and the ugmod&lt;iraqm&gt;.
/// </summary>
internal interface lxzhi
{
    xyeyp<gaxkj> eviyc( cvgth<byte> p0, hdsed p1, ugmod<iraqm> p2, bvaxf p3 );
    xyeyp<gaxkj> nlvcp( cvgth<byte> p0, hdsed p1, wqcdh p2, ugmod<iraqm> p3, bvaxf p4 );
}

internal enum lylbw
{
    gxyzt = 0,
    yrank = 1,
    xzoxx = 2,
    mpmit = 3,
    qebrs = 4
}

/// <summary>
/// Every member is a getter, but bswui returns a List&lt;jugcv&gt;, which is itself writable, so
/// callers can change its contents unless the implementer hands out a copy.
/// </summary>
internal interface mnxal : efdfy
{
    iivyn chtvb { get; }

    hdsed gmlep { get; }

    wcfsy clbij { get; }

    bool kgwdd { get; }

    cvgth<byte> ospvh { get; }

    List<jugcv> bswui { get; }
}

/// <summary>
/// The methods come in pairs that differ only by a trailing klqfg argument: xyywt and pkguj return
/// byzen, and flnxy and gpihi return ulfla; all four take a TLS 1.3 cipher suite and a vqqar.
/// </summary>
internal interface mpaok : ololb,
    IDisposable
{
    byzen xyywt( Rebex.Net.Tls13.StandardCipherSuite p0, vqqar p1, klqfg p2 );
    byzen pkguj( Rebex.Net.Tls13.StandardCipherSuite p0, vqqar p1 );
    ulfla flnxy( Rebex.Net.Tls13.StandardCipherSuite p0, vqqar p1, klqfg p2 );
    ulfla gpihi( Rebex.Net.Tls13.StandardCipherSuite p0, vqqar p1 );
}

/// <summary>
/// kcidf.lfuar returns this enum; exztn = 0 is the default value.
/// </summary>
internal enum mrshv
{
    exztn = 0,
    omndq = 1,
    qcpco = 2
}

/// <summary>
/// stcbj's optional hwisp defaults to null, and that default is compiled into each call site, so
/// changing it only affects callers once they are rebuilt. The other members take and return nyoey,
/// so one result can be passed as the next call's first argument. czgyc and iztfc share a single
/// signature, as do vddwl and wggcb.
/// </summary>
internal interface muvps : IDisposable
{
    nyoey stcbj( wotqy p0, dsngo p1, cvxgi p2, hwisp p3 = null );
    nyoey vddwl( nyoey p0, cvxgi p1 );
    nyoey wggcb( nyoey p0, cvxgi p1 );
    nyoey czgyc( nyoey p0, cvxgi p1, ugmod <tnktn> p2, fsmnz? p3, Rebex.Net.Tls13.StandardCipherSuite p4 );
    nyoey iztfc( nyoey p0, cvxgi p1, ugmod <tnktn> p2, fsmnz? p3, Rebex.Net.Tls13.StandardCipherSuite p4 );
    nyoey iknhd( nyoey p0, nyoey p1 );
    nyoey vqcss( nyoey p0 );
    nyoey wttsp( nyoey p0 );
    nyoey nqzxb( nyoey p0 );
    nyoey ogbtx( nyoey p0 );
    nyoey cjpnf( nyoey p0 );
}

/// <summary>
/// tvmbu returns a ValueTask, which should be awaited only once, unlike the Task from iqxhm.
/// </summary>
internal interface mygga
{
    Task iqxhm( object p0 );
    ValueTask tvmbu();
}

internal enum nacqq
{
    kfqae = 0,
    nlovb = 1,
    cjsfw = 2
}

/// <summary>
/// tprll is asynchronous, while nhgoz and xdqsk are synchronous; xdqsk returns a vqvby, the
/// interface declared further down, given an ideil, an endpoint and two strings.
/// </summary>
internal interface nfxlf
{
    Task<yalgk> tprll( ideil p0, bool p1 );
    dawtn nhgoz();
    vqvby xdqsk( ideil p0, System.Net.EndPoint p1, string p2, string p3 );
}

/// <summary>
/// uaxhl maps an int to a cvgth&lt;byte&gt;; unuhk and uyepa work in unsigned 32-bit values, so
/// their results can exceed int.MaxValue.
/// </summary>
internal interface nilin : IDisposable
{
    cvgth<byte> uaxhl( int p0 );
    uint unuhk();
    uint uyepa( uint p0 );
}

/// <summary>
/// Exposes key material both as raw byte arrays (gvrwi, zqxxd, gpawm) and as Rebex types
/// (SshHostKeyAlgorithm, SshFingerprint, Certificate), so a single implementer supplies the data in
/// several forms.
/// </summary>
internal interface nonqr
{
    byte[] gvrwi( byte[] p0, string p1, bool p2 );
    byte[] zqxxd();
    Rebex.Net.SshHostKeyAlgorithm qdmvb { get; }
    string KeyAlgorithmId { get; }
    int qwiyh { get; }
    Rebex.Security.Certificates.Certificate adqjb { get; }
    Rebex.Net.SshFingerprint ltddk { get; }
    byte[] gpawm( string p0 );
    bool mtdrn { get; }
}

/// <summary>
/// edpdp and lhhkd take the same System.Net.Sockets.Socket, one synchronously and one returning a
/// ValueTask; lvhjn takes a Rebex.LogLevel, a string and an Exception.
/// </summary>
internal interface ofizt
{
    void edpdp( Socket p0 );
    ValueTask lhhkd( Socket p0 );
    void lvhjn( Rebex.LogLevel p0, string p1, Exception p2 );
}

internal enum ogtlj
{
    wuvoj = 0,
    wjrwv = 1,
    hzyxj = 2
}

/// <summary>
/// cggcy turns a cipher suite into a HashingAlgorithmId, which can then be passed to qqrwx or
/// terez; pqyck maps a suite straight to a cvxgi, and qoopg returns a bool for each suite.
/// </summary>
internal interface ohmfr : IDisposable
{
    cvxgi pqyck( Rebex.Net.Tls13.StandardCipherSuite p0 );
    cvxgi qqrwx( Rebex.Security.Cryptography.HashingAlgorithmId p0 );
    bool qoopg( Rebex.Net.Tls13.StandardCipherSuite p0 );
    Rebex.Security.Cryptography.HashingAlgorithm terez( Rebex.Security.Cryptography.HashingAlgorithmId p0 );
    Rebex.Security.Cryptography.HashingAlgorithmId cggcy( Rebex.Net.Tls13.StandardCipherSuite p0 );
}

/// <summary>
/// Extends yihyh, adding a string, a DateTime, two long values and a scyyl, the interface declared
/// below.
/// </summary>
internal interface ohxru : yihyh
{
    string ynvkb { get; }
    DateTime xacmp { get; }
    long kinuq { get; }
    long hklnf { get; }
    scyyl pwkoi { get; }
}

/// <summary>
/// Combines a Task&lt;int&gt; result, a CancellationToken, a TimeSpan and exception collections;
/// ggtei is typed by wnshu, and ygnqt takes a jkjjr that pairs an Exception with an int.
/// </summary>
internal interface ojduh
{
    Task<int> cbyyl { get; }
    cvgth<byte> icdjd { get; }
    long ddlol { get; }
    CancellationToken xygms { get; }
    bool whovr { get; }
    int kkzcd { get; }
    int xdgvo { get; }
    wnshu ggtei { get; }
    TimeSpan fqjgn { get; }
    IEnumerable<Exception> xojxj { get; }
    ugmod<Exception> qhxvj { get; }
    void ygnqt( jkjjr<Exception, int> p0 );
    void hpwmb( Exception p0 );
    void ounyb( int p0 );
    void vqamw();
    void kmyji( Exception p0 );
    bool zzjzn();
    int opudo( int p0 );
    int eqcom();
    void uiqwi();
}

/// <summary>
/// Any method or lambda that takes an EndPoint and returns Task&lt;jgluf&gt; converts to this
/// delegate.
/// </summary>
internal delegate Task<jgluf> ojqmx( System.Net.EndPoint targetEndPoint );

/// <summary>
/// Every method is keyed by a TLS 1.3 cipher suite; arxcs returns a cvgth of suites whose entries
/// can be fed back into the other members.
/// </summary>
internal interface ololb : IDisposable
{
    cpzca hmqdh( Rebex.Net.Tls13.StandardCipherSuite p0 );
    bool bffer( Rebex.Net.Tls13.StandardCipherSuite p0 );
    kbzij enmgv( Rebex.Net.Tls13.StandardCipherSuite p0 );
    qtjab bzjjm( Rebex.Net.Tls13.StandardCipherSuite p0 );
    coslf rrziq( Rebex.Net.Tls13.StandardCipherSuite p0 );
    cvgth<Rebex.Net.Tls13.StandardCipherSuite> arxcs();
}

/// <summary>
/// agvvs and lpjox are get-only, and every other property is read-write; zjozj is an int?, so
/// callers must handle null.
/// </summary>
internal interface olylt
{
    ugmod<woffs> dsuze { get; set; }
    ugmod<Rebex.Net.TlsCipher> tagdg { get; set; }
    fpchq<gjumy> agvvs { get; }
    gjumy arfis { get; set; }
    bool lpjox { get; }
    string nxssa { get; set; }
    cvgth<byte> obgij { get; set; }
    int vbpyg { get; set; }
    int? zjozj { get; set; }
    bool asxya();
    bool hqcxr();
}

/// <summary>
/// znijv and otdks turn a CertificateChain into a cvgth&lt;pcizn&gt;, and jvkku goes the other way;
/// esbnw, edjlt and pilcc return bool results for algat values, and kbbkj returns a Rebex
/// TlsCertificateAcceptance for a chain.
/// </summary>
internal interface otykf : IDisposable
{
    cvgth<pcizn> znijv( Rebex.Security.Certificates.CertificateChain p0, kofuu p1 );
    cvgth<pcizn> otdks( Rebex.Security.Certificates.CertificateChain p0 );
    ppvxt dyjhq( Rebex.Security.Certificates.Certificate p0, IEnumerable<algat> p1, cvgth<byte> p2, wotqy p3 );
    ugmod<Rebex.Security.Certificates.CertificateChain> jvkku( cvgth<pcizn> p0 );
    bool esbnw( Rebex.Security.Certificates.Certificate p0, cvgth<byte> p1, algat p2, cvgth<byte> p3, wotqy p4 );
    ugmod<Rebex.Security.Certificates.CertificateChain> wjmqy( cvgth<Rebex.Security.Certificates.DistinguishedName> p0 );
    ugmod<Rebex.Security.Certificates.CertificateChain> oqfks( cvgth<Rebex.Security.Certificates.CertificateChain> p0, cvgth<algat> p1, cvgth<algat> p2 );
    Rebex.Net.TlsCertificateAcceptance kbbkj( Rebex.Security.Certificates.CertificateChain p0, xnmmd p1 );
    bool edjlt( algat p0 );
    bool pilcc( Rebex.Security.Certificates.CertificateChain p0, algat p1 );
}

/// <summary>
/// Base of pxbwv and klubn; offers read-only access to a coslf and two cvgth&lt;byte&gt; values,
/// plus cbsrl, which returns an ahifc.
/// </summary>
internal interface oyxok : IDisposable
{
    coslf dkpuk { get; }
    ahifc cbsrl();
    cvgth<byte> jtanh { get; }
    cvgth<byte> gknyv { get; }
}

/// <summary>
/// udhca and mvamc both take an svrrs, the ushort-backed enum declared below; kseko enumerates
/// hiapg items, and sjqru accepts one.
/// </summary>
internal interface pdtwh : IDisposable
{
    IEnumerable<hiapg> kseko { get; }
    ugmod<hiapg> gwuyq { get; }
    int ghvme { get; }
    ugmod<hiapg> udhca( svrrs p0 );
    int lygtn();
    bool mvamc( svrrs p0 );
    void sjqru( hiapg p0 );
    void ctkcr();
}

/// <summary>
/// Combines IDisposable and IAsyncDisposable, so implementers provide both Dispose and
/// DisposeAsync, and callers may use either using or await using.
/// </summary>
internal interface pfdkv : jdfmx,
    aaump,
    IDisposable,
    IAsyncDisposable
{
    Task deuuz();
    Task<int> ReceiveAsync( ArraySegment<byte> buffer );
    Task<int> SendAsync( ArraySegment<byte> buffer );
    Task ShutdownAsync();
    Task<xyeyp<Rebex.Net.TlsVersion>> oobtu();
    Task fblbm();
}

/// <summary>
/// The Guid-keyed ConcurrentDictionary supports reads and writes from several threads without
/// outside locking; the TlsSession lookup by byte[] comes from uctcp.
/// </summary>
internal interface pgojp : jkefm,
    ztboo,
    IDisposable,
    uctcp
{
    System.Collections.Concurrent.ConcurrentDictionary<Guid, gjumy> jepny { get; }
}

internal enum phawi
{
    jkvrk = 0,
    ryygy = 1,
    svotj = 2,
    vgewj = 3,
    xmycj = 4,
    rkqvs = 5,
    fwyfb = 6
}

/// <summary>
/// Numbering starts at 1, so the default value 0 of a ptffa has no name, and an uninitialized field
/// holds that unnamed value.
/// </summary>
internal enum ptffa
{
    gyagp = 1,
    ubhlo = 2,
    dydli = 3,
    ygphf = 4,
    pjipu = 5,
    gzzsg = 6,
    gylxn = 7,
    zdpwk = 8,
    ytujr = 9,
    gfqid = 10,
    wfodm = 11,
    ljppa = 12,
    altpo = 13,
    peysx = 14,
    pwwdi = 15
}

/// <summary>
/// nqjfq = 0 is the empty set, and HasFlag(nqjfq) returns true for every value, so test for it by
/// equality instead.
/// </summary>
[Flags]
internal enum pthgj
{
    nqjfq = 0,
    rolyy = 1
}

internal interface pxbwv : oyxok,
    IDisposable
{
    void wvfbu( axucq p0 );
    int ckivc( cvgth<byte> p0, cvgth<byte> p1, cvgth<byte> p2, cvgth<byte> p3, cvgth<byte> p4 );
}

/// <summary>
/// Has the same shape as Func&lt;T0, T1&gt; but is a separate type; a Func instance converts only
/// through its method group, for example new pzrrm&lt;int, string&gt;(f.Invoke).
/// </summary>
internal delegate T1 pzrrm<T0, T1>( T0 ta1 );

/// <summary>
/// Byte-backed with values 1, 3 and 4, so 0 and 2 have no name.
/// </summary>
internal enum qbuuu : byte
{
    tsiqw = 1,
    nxaqf = 3,
    cbwjf = 4
}

/// <summary>
/// Mirrors mpaok: zcitf and phlzb return klubn, ubowv and lffyr return iraqm, each pair differs
/// only by a trailing klqfg argument, and all four take a tebig.
/// </summary>
internal interface qihhv : ololb,
    IDisposable
{
    klubn zcitf( Rebex.Net.Tls13.StandardCipherSuite p0, tebig p1, klqfg p2 );
    klubn phlzb( Rebex.Net.Tls13.StandardCipherSuite p0, tebig p1 );
    iraqm ubowv( Rebex.Net.Tls13.StandardCipherSuite p0, tebig p1, klqfg p2 );
    iraqm lffyr( Rebex.Net.Tls13.StandardCipherSuite p0, tebig p1 );
}

/// <summary>
/// The out parameter is annotated nullable, so callers check p2 for null after tpxuq returns.
/// </summary>
internal interface qllcl : IDisposable
{
    jxzdd tpxuq( cvgth<byte> p0, Rebex.Security.Cryptography.KeyDerivationParameters p1, out cvgth<byte>? p2 );
}

internal interface qqdhy : IDisposable
{
    void wclbr( ydnkw p0 );
    ydnkw qrweu( cvgth<byte> p0 );
}

internal interface qrufd : fppcp
{
    ulong aglxj();
}

/// <summary>
/// Four factories take an int first and return jdtbc; vowuq and uhjcx take an existing jdtbc plus a
/// dkrhg, and uhjcx also a yaust, so results can be chained.
/// </summary>
internal interface qupkv : IDisposable
{
    jdtbc hnnqz( int p0, rsjzl p1 );
    jdtbc mcfdp( int p0, rsjzl p1 );
    jdtbc ysddf( int p0, yaust p1, rsjzl p2 );
    jdtbc crfcv( int p0, yaust p1, rsjzl p2 );
    jdtbc vowuq( jdtbc p0, dkrhg p1 );
    jdtbc uhjcx( jdtbc p0, dkrhg p1, yaust p2 );
}

/// <summary>
/// mxmou takes a qrufd, the interface above, as its last argument.
/// </summary>
internal interface qycwu
{
    xyeyp<noeyl> mxmou( cvgth<byte> p0, ugmod<djdpz> p1, ugmod<ulfla> p2, qrufd p3 );
}

/// <summary>
/// Values run contiguously from 23 to 29; any other int cast to qzwrk compiles but is unnamed,
/// which Enum.IsDefined reports as false.
/// </summary>
internal enum qzwrk
{
    hbhna = 23,
    jcwtz = 24,
    msekw = 25,
    vcgbj = 26,
    xkeqf = 27,
    sneom = 28,
    fpxkk = 29
}

internal interface reiwi
{
    ugmod<Rebex.Net.ISocket> mrtby { get; }
    ugmod<Socket> tdjrw { get; }
}

/// <summary>
/// The out dictionary is definitely assigned before qjzlx returns, so callers can read it before
/// invoking the returned function.
/// </summary>
internal interface rltnr
{
    System.Func<string, Task<bool?>> qjzlx( out IDictionary<string, object> p0 );
}

/// <summary>
/// plbig pairs an SSH_OPEN_RESULT with a scyyl through jkjjr; thulm also yields a scyyl, and
/// returns an extra string through its out parameter.
/// </summary>
internal interface rrkux
{
    object stohy();
    scyyl thulm( string p0, string p1, out string p2 );
    bool xlmdc( string p0, int p1 );
    bool hrgaf( Socket p0, out int p1 );
    void zjbta( System.Net.EndPoint p0, int p1 );
    upmwj predl( Socket p0, int p1 );
    Task<jkjjr<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, scyyl>> plbig( string p0, int p1 );
}

internal enum satti
{
    jouna = 0,
    tivom = 1,
    lvcno = 2
}

/// <summary>
/// Values 0, 2 and 4 without [Flags], so a combined value such as 6 prints as a plain number rather
/// than as a list of names.
/// </summary>
internal enum sbgpy
{
    htche = 0,
    hokro = 2,
    trhtj = 4
}

/// <summary>
/// Extends IAsyncDisposable only, so callers must use await using; a plain using statement does not
/// compile.
/// </summary>
internal interface scyyl : IAsyncDisposable
{
    string quudy { get; }
    int ijbga { get; }
    void feihq( string p0, int p1, int p2 );
    int czadk { get; }
    Type rormn { get; }
    Task dbpai { get; }
    Task tspbn { get; }
    Task ihjqf( yihyh p0, string p1 );
    Task ophvf();
    ValueTask bgpxw( cvgth<byte> p0 );
    Task vijqp();
    Task tiiyl();
}

/// <summary>
/// Combines seven bases, including both disposal interfaces; mchzq returns an ldqbu even though
/// sfsbn is itself an ldqbu.
/// </summary>
internal interface sfsbn : ldqbu,
    wuchm,
    bbfvr,
    IDisposable,
    IAsyncDisposable,
    lxlvj,
    gxjjz
{
    int jhbnh { get; }
    ldqbu mchzq { get; }
    Task pkmvq { get; }
    Task<dkrhg> yjdmz { get; }
    Task<xyeyp<Rebex.Net.TlsVersion>> wywzn( xgfgk p0 );
    Task tarzz();
}

/// <summary>
/// Value 3 is skipped, between aajzh = 2 and xbhib = 4.
/// </summary>
internal enum siyvz
{
    rqdcd = 0,
    nfdmv = 1,
    aajzh = 2,
    xbhib = 4,
    gsvsk = 5,
    yqyrp = 6
}

internal interface sjocy : IDisposable
{
    bool rpejf( jxzdd p0, ygovx p1, cvgth<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3 );
    cvgth<byte> njyxe( jxzdd p0, ygovx p1, Rebex.Security.Cryptography.HashingAlgorithmId p2 );
}

internal enum snmck
{
    zhesr = 0,
    maaab = 1,
    qclst = 2
}

/// <summary>
/// ushort-backed with gaps, for example 2 to 4 and 6 to 9 have no name; pdtwh.udhca and pdtwh.mvamc
/// take this type.
/// </summary>
internal enum svrrs : ushort
{
    dsgck = 0,
    keeud = 1,
    uepfu = 5,
    wcqxe = 10,
    iipaq = 13,
    ocihu = 14,
    gqopw = 15,
    gohyi = 16,
    oglzz = 18,
    vgaxb = 19,
    qkhdx = 20,
    wiwhy = 21,
    kczzu = 41,
    opnsi = 42,
    kqiyk = 43,
    qmked = 44,
    ufxxy = 45,
    trfko = 47,
    xcazy = 48,
    tbtja = 49,
    osqvu = 50,
    tlbvi = 51
}

internal delegate Task<bool> sysub( string username, string password );

internal interface trvpc : efdfy
{
    dfpzg jqtxt { get; }
    int uuuey { get; }
}

/// <summary>
/// Both constants are casts from int, so they compile whether or not SshChannelExtendedDataMode
/// names 2 or 42; being const, they are copied into each referencing assembly at build time.
/// </summary>
internal static class twrhj
{
    public const Rebex.Net.SshChannelExtendedDataMode yoduv = (Rebex.Net.SshChannelExtendedDataMode)2;
    public const Rebex.Net.SshChannelExtendedDataMode bzjqo = (Rebex.Net.SshChannelExtendedDataMode)42;
}

internal enum txhkp
{
    bwtrv = 0,
    uviqd = 1,
    cqbal = 2,
    vamfe = 3
}

/// <summary>
/// pgojp inherits both methods: hdbce takes a byte[] together with a TlsSession, and qorxy returns
/// a TlsSession for a byte[].
/// </summary>
internal interface uctcp
{
    void hdbce( byte[] p0, Rebex.Net.TlsSession p1 );
    Rebex.Net.TlsSession qorxy( byte[] p0 );
}

internal enum udgmx
{
    ldfhn = 0,
    mytzx = 1,
    dlufa = 2
}

internal enum uvmza
{
    ezowz = 0,
    ztyou = 1,
    vrsxi = 2,
    innxs = 3
}

internal interface uvttw : IDisposable
{
    hnfle qkeyc( jxzdd p0, cvgth<byte> p1, Rebex.Security.Cryptography.HashingAlgorithmId p2 );
}

internal interface uxslm
{
    ckjee cxyfa { get; }
    string wccuy { get; }
    Task utxqm( CancellationToken p0 );
    Task tiiyl();
    Rebex.ILogWriter itddx { get; set; }
}

internal interface uxwsw
{
    bool ohkmu( dkrhg p0, dkrhg p1, bcrsz p2 );
    bool vuekg( jdtbc p0, jdtbc p1, bcrsz p2 );
    bool ulheh( jdtbc p0, jdtbc p1, xfdmg p2 );
}

/// <summary>
/// Adds txepv, which returns distinguished names for an xnmmd, the same type otykf.kbbkj takes.
/// </summary>
internal interface vognw : otykf,
    IDisposable
{
    cvgth<Rebex.Security.Certificates.DistinguishedName> txepv( xnmmd p0 );
}

/// <summary>
/// Returned by nfxlf.xdqsk. gnzbi takes an nint, whose width is 32 or 64 bits depending on the
/// process, and kcqri also returns an ObjectIdentifier through its out parameter.
/// </summary>
internal interface vqvby
{
    Task jechn();
    bool bxsvv();
    Task<bool> ywmnr( Rebex.Net.SshPublicKey p0, string p1 );
    rrkux ywfax();
    Task<gstdl> pvxpi( Rebex.Net.SshPublicKey p0, byte[] p1, byte[] p2, string p3 );
    Task<gstdl> qovgf( string p0 );
    Task<gstdl> gnzbi( nint p0 );
    jxmxu mhspj();
    Rebex.Security.Authentication.SspiAuthentication kcqri( IEnumerable<Rebex.Security.Cryptography.ObjectIdentifier> p0, out Rebex.Security.Cryptography.ObjectIdentifier p1 );
    Task<bool> qglcg( string p0, string p1 );
    IEnumerable<string> lkjyt();
}

internal enum vzcmt
{
    wwlgw = 0,
    qabxl = 1,
    wjuhi = 2
}

internal enum whbdq : byte
{
    cvcsn = 0,
    icbvr = 1,
    ptzrg = 2
}

internal enum wiuzj
{
    gcrww = 0,
    kiyjg = 1,
    xszvu = 2,
    nxpsy = 3
}

internal enum wnshu
{
    kzisc = 0,
    mqgvd = 1,
    soogm = 2,
    eteoe = 3
}

internal enum wotqy
{
    uehvy = 0,
    eumdn = 1,
    iutna = 2
}

/// <summary>
/// lmbzw = 0 is the empty set, and 1, 2 and 4 combine; for example, ybbco | uaexe is 5.
/// </summary>
[Flags]
internal enum wpmle
{
    lmbzw = 0,
    ybbco = 1,
    aaafd = 2,
    uaexe = 4
}

/// <summary>
/// ushort-backed; lxzhi.nlvcp takes this type as its third argument.
/// </summary>
internal enum wqcdh : ushort
{
    nkwxj = 0,
    ugxdh = 769,
    cvquc = 770,
    miqko = 771,
    muqxz = 772
}

internal interface wqusd
{
    int lagkw { get; set; }
    CancellationTokenSource oihsl { get; }
    string akozc { get; set; }
    System.Net.DecompressionMethods sqyuw { get; set; }
    tzfbb nxkqo { get; }
    void lcbfq();
    void przrm( bool p0 );
    void eogot( string p0, Exception p1 );
}

internal enum wudjp : byte
{
    eqkvv = 0,
    dosyk = 1,
    aegjn = 2,
    tmdiz = 3,
    zzsnq = 4,
    wlvhd = 5,
    axniz = 6,
    lyric = 7,
    ocaux = 8
}

/// <summary>
/// ctvvb = 31 equals 1 | 2 | 4 | 8 | 16, so a value holding ctvvb reports HasFlag as true for every
/// single flag.
/// </summary>
[Flags]
internal enum wxloz
{
    aachq = 0,
    lolcl = 1,
    fufly = 2,
    gqgjc = 4,
    nzlub = 8,
    mzpzt = 16,
    ctvvb = 31
}

/// <summary>
/// owooh and jwnkc both return qllcl, the interface declared above; kejsv returns a bool for an
/// fsmnz.
/// </summary>
internal interface xdhjz : IDisposable
{
    qllcl owooh( wotqy p0, fsmnz p1, ugmod<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2 );
    qllcl jwnkc( wotqy p0, tnktn p1 );
    bool kejsv( fsmnz p0 );
}

internal interface xjpsk
{
    cvgth<byte> segtt( xfdmg p0 );
}

internal delegate bool xqlkj( rsjzl log, int sessionObjectId, Exception error );

/// <summary>
/// Byte-backed with sparse values between 0 and 120; casting any other byte yields an unnamed
/// value, which Enum.IsDefined reports as false.
/// </summary>
internal enum xsxdj : byte
{
    cyyfe = 0,
    aapeh = 10,
    fhhcv = 20,
    rvbzc = 22,
    luugi = 40,
    fgfec = 42,
    fishr = 43,
    zwsai = 44,
    ullrq = 45,
    nkbjt = 46,
    iejwa = 47,
    jnraq = 48,
    xhwhr = 49,
    ioshj = 50,
    mpzmy = 51,
    wqrgb = 70,
    upcof = 71,
    uotri = 80,
    dnsay = 86,
    rcgjt = 90,
    bfkmt = 109,
    fsxes = 110,
    lzogj = 112,
    bomes = 113,
    pthqx = 115,
    hwpik = 116,
    pmumz = 120
}

/// <summary>
/// bgfpp returns a tnktn for the same wotqy and fsmnz pair that lvxdg checks against a byte
/// sequence.
/// </summary>
internal interface yehpm : IDisposable
{
    tnktn bgfpp( wotqy p0, fsmnz p1 );
    bool lvxdg( wotqy p0, fsmnz p1, cvgth<byte> p2 );
}

internal interface yiaxc : IAsyncDisposable,
    IDisposable
{
    Task hvufm { get; }
    Task<dkrhg> ozqcl();
    Task<xyeyp<Rebex.Net.TlsVersion>> gpfya( xgfgk p0 );
    Task fqyzq( xyeyp<mnxal> p0, zzinr p1 );
    Task npnlg();
}

/// <summary>
/// The read methods come as overloads: hawot and howdy take a byte[] with two ints, rytcl, acfxo,
/// stezf and yykwi take a cvgth&lt;byte&gt;, and acfxo and yykwi add a CancellationToken; ohxru
/// extends this interface, and scyyl.ihjqf takes one.
/// </summary>
internal interface yihyh
{
    bool ptpev { get; }
    int majwd { get; }
    Task<int> hawot( byte[] p0, int p1, int p2 );
    Task<int> howdy( int p0, byte[] p1, int p2, int p3 );
    ValueTask<int> rytcl( int p0, cvgth<byte> p1 );
    ValueTask<int> acfxo( int p0, cvgth<byte> p1, CancellationToken p2 );
    ValueTask<int> stezf( cvgth<byte> p0 );
    ValueTask<int> yykwi( cvgth<byte> p0, CancellationToken p1 );
    Task zsqqn();
    Task pjzqw( int? p0 );
    Task sfoby();
    string jqfro { get; }
}

internal interface yyhco
{
    void vpqsq( vhqmg p0 );
}

internal enum zcvms : byte
{
    oawnx = 1,
    brhmi = 2,
    sauhp = 3
}

internal interface zewid
{
    byte[] aiyvp();
    byte[] bsigf( byte[] p0 );
}

/// <summary>
/// Several names share a value: 30, 31, 60 and 61 each have more than one member, for example
/// hyjfe, mmfkq, qocoh and ohynv are all 30. ToString on such a value returns one of those names
/// with no guaranteed choice, and a switch cannot hold two case labels with the same value.
/// </summary>
internal enum zjvdx : byte
{
    rhalv = 1,
    gsqsh = 2,
    hpjvr = 3,
    stlrp = 4,
    exbng = 5,
    nfcnv = 6,
    jqwho = 7,
    mwdoj = 20,
    qjozg = 21,
    hyjfe = 30,
    qgcpv = 31,
    mmfkq = 30,
    zdoio = 31,
    dtsip = 32,
    scjua = 33,
    etmvj = 34,
    qocoh = 30,
    ciyke = 31,
    ohynv = 30,
    ajfhs = 31,
    pptuo = 50,
    tejsd = 51,
    rdacw = 52,
    kfwmq = 53,
    vpawj = 60,
    qahae = 60,
    vaptr = 60,
    svpid = 61,
    icvey = 60,
    hsite = 61,
    rjlbi = 63,
    hezwn = 64,
    vizlu = 65,
    xefal = 66,
    slyaa = 80,
    yguvd = 81,
    qfbsi = 82,
    qdykj = 90,
    kpgrv = 91,
    ltocq = 92,
    udifa = 93,
    eamkc = 94,
    meldw = 95,
    pgyud = 96,
    edhio = 97,
    iaatl = 98,
    qjfyh = 99,
    bxwcn = 100
}

internal interface ztboo : IDisposable
{
    gjumy ppobr( ivkiv p0, nyoey p1, wixbc p2 );
    agoon<uqmwq> ebvmn( agoon<gjumy> p0, cvgth<byte> p1, hwisp p2 );
}

/// <summary>
/// qjisi is byte.MaxValue, 255, the top of the byte range.
/// </summary>
internal enum zutjt : byte
{
    abvix = 0,
    nrrja = 1,
    twkdz = 2,
    qjisi = byte.MaxValue
}

internal enum zvdqa : byte
{
    zfxxx = 20,
    ztdwq = 21,
    acgxo = 22,
    lzdjv = 23
}

internal enum zxdxi
{
    vuxds = 0,
    zopnz = 1,
    yqond = 2,
    uvdtr = 3,
    qaelk = 4,
    hgnrf = 5
}

/// <summary>
/// selcx takes seven arguments, including an ojduh of the type molit returns; kcidf.bcsyp returns a
/// zzinr, and yiaxc.fqyzq takes one.
/// </summary>
internal interface zzinr
{
    int tvjbf { get; }
    string szxcm { get; }
    rsjzl malez { get; }
    ojduh molit { get; }
    bool cqegl { get; }
    void izwoo();
    void selcx( int p0, string p1, ojduh p2, bool p3, rsjzl p4, int p5, oydkk<wkmxj> p6 );
    int yktvz();
    int zzpsv();
}
