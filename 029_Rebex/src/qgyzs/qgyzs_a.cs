/*
 * Declares contracts, constants and enumerations and contains no executable code. The interfaces
 * cover a socket-like transport, Task-based connection members, and factory interfaces keyed by
 * StandardCipherSuite that build on Rebex TLS and cryptography types. The interfaces form
 * families: ivked is the common base for four factory interfaces, each of which adds paired
 * methods with and without a trailing telxv argument. wmxjd is a blocking socket contract, and
 * oieck extends it with Begin/End style asynchronous calls. Adding a member to any interface
 * breaks every implementation, and changing an explicit enum number changes what every cast or
 * numeric comparison sees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace qgyzs;

/// <summary>
/// veuvc names only kkriq (0) and vcdhe (1), so both constants hold values outside its named
/// members. C# allows such casts, Enum.IsDefined returns false for them, and ToString prints the
/// bare number, 2 or 42. Because they are const fields, their values are copied into each use at
/// compile time.
/// </summary>
internal static class hwyja
{
    public const veuvc zvuqf = (veuvc)2;

    public const veuvc jmjom = (veuvc)42;
}

/// <summary>
/// Settable options that must also be cloneable. ICloneable.Clone returns object, so callers cast
/// the copy back. Whether the copy is deep or shallow is left to each implementation.
/// </summary>
public interface hzbgz : ICloneable
{
    bool xzjxw { get; set; }

    dsxvl mwxtj { get; set; }

    upngh scmwh { get; set; }

    slrzg hpdir { get; set; }

    ramfp tdzak { get; set; }

    bool mdbml { get; set; }

    bool jdfao { get; set; }

    bool ebpma { get; set; }

    bool sklrx { get; set; }

    bool uurll { get; set; }

    bool zjuoo { get; set; }

    ChecksumAlgorithm kaaql { get; set; }
}

/// <summary>
/// Called with the remote endpoint and a cancellation token to produce a winfk, so the step that
/// creates one can be supplied as any method with this signature.
/// </summary>
internal delegate winfk ialdv(EndPoint remoteEndPoint, CancellationToken ct);

public enum icfwr
{
    xzqye = 1,

    clkti = 2
}

/// <summary>
/// ttdrt already extends eurpy and IDisposable, so listing them again adds no members; idrvk adds
/// only nrvsj.
/// </summary>
internal interface idrvk : ttdrt, eurpy, IDisposable
{
    void nrvsj(udfuq p0);
}

internal enum idxee
{
    xphny,

    wduhw,

    zmkpy,

    siiuq
}

/// <summary>
/// Has the same shape as Func&lt;T0, T1&gt; but is a distinct delegate type, so a Func cannot be
/// passed where ifclj is expected without wrapping it.
/// </summary>
internal delegate T1 ifclj<T0, T1>(T0 ta1);

/// <summary>
/// Values are neither consecutive nor in declaration order, so each member depends on its explicit
/// number; reordering the lines changes nothing, but editing a number does.
/// </summary>
internal enum ikmhm
{
    wfkli = 10,

    htlfb = 11,

    llzfy = 13,

    bcugc = 65281,

    ssvjg = 16,

    bywhm = 23,

    rzxzp = 0,

    hgmix = 5,

    jtyme = 43
}

internal interface isbvs
{
    Task<int> hwmti();

    string ixrlv { get; }
}

/// <summary>
/// Every member takes a StandardCipherSuite: jilqc gives a yes/no answer for a suite, irtxx returns
/// a yrlvp of suites, and the other methods return a per-suite object. jcsmd, jpgft, plfbw and
/// urhsb all extend this interface.
/// </summary>
internal interface ivked : IDisposable
{
    wtrps pxmen(StandardCipherSuite p0);

    bool jilqc(StandardCipherSuite p0);

    gowor pqlaa(StandardCipherSuite p0);

    bakls gyfcc(StandardCipherSuite p0);

    emmfi zpbbb(StandardCipherSuite p0);

    yrlvp<StandardCipherSuite> irtxx();
}

/// <summary>
/// Several names share a value, and an implicit member continues from whatever the previous
/// explicit value was. For example, kvfgh = 30 makes nadyb 31, euhfd = 30 makes rnvup 31 again, and
/// cgqnt and ougfp restart at 30 the same way. ToString on a shared value returns only one of the
/// names, and which one is not specified.
/// </summary>
internal enum ixdsf : byte
{
    pbvtm = 1,

    vjyhq,

    sqqwi,

    bjafg,

    nfkql,

    oilmj,

    vflir,

    jyzgk = 20,

    rzjfl,

    kvfgh = 30,

    nadyb,

    euhfd = 30,

    rnvup,

    ecnsx = 32,

    fpdky = 33,

    ksbic = 34,

    cgqnt = 30,

    hchoa,

    ougfp = 30,

    monet,

    qicvc = 50,

    ftnaj,

    bdkat,

    cinmg,

    dkttu = 60,

    pzynb = 60,

    airdw = 60,

    dgfic = 61,

    sxzej = 60,

    lzsfg,

    fwwxl = 63,

    lowhq,

    gxttn,

    arvkq,

    rjkdn = 80,

    jbuwm,

    fxhip,

    rwhbw = 90,

    fckhi,

    ujksl,

    xmzfs,

    vwtos,

    dwncm,

    airix,

    pdyzg,

    kgolb,

    fbjuf,

    jqocl
}

/// <summary>
/// Adds hymdk alongside the ulong qduuv inherited from prjav, so an implementer supplies both
/// values.
/// </summary>
internal interface izetb : prjav
{
    ulong hymdk();
}

/// <summary>
/// The two pmfzm methods and the two noopf methods differ only by the trailing telxv argument. Each
/// implementation must support both the overload with it and the overload without it.
/// </summary>
internal interface jcsmd : ivked, IDisposable
{
    pmfzm szqjb(StandardCipherSuite p0, tuxed p1, telxv p2);

    pmfzm wanzr(StandardCipherSuite p0, tuxed p1);

    noopf zlbkv(StandardCipherSuite p0, tuxed p1, telxv p2);

    noopf igcbe(StandardCipherSuite p0, tuxed p1);
}

internal interface jiypu
{
    bcvuv vjguj { get; }

    string adkpo { get; }

    Task httcu(CancellationToken p0);

    Task ejwxi();

    qavyn tkibi { get; set; }
}

internal enum jjnls
{
    oersw,

    yacbu,

    wilrc
}

internal interface jowad
{
    Task sotey();

    bool llbfl();

    Task<bool> ivovw(rbwxu p0, string p1);

    hidpk jmlon();

    Task<kwfbd> jgggp(rbwxu p0, byte[] p1, byte[] p2, string p3);

    Task<kwfbd> hspey(string p0);

    Task<kwfbd> rdwor(nint p0);

    zdawn dmygy();

    /// <summary>
    /// C# requires the out argument to be assigned on every return path, so callers receive some
    /// omxdn even in the cases where they may not use it.
    /// </summary>
    iazbk zanpp(IEnumerable<omxdn> p0, out omxdn p1);

    Task<bool> jvpbx(string p0, string p1);

    IEnumerable<string> eiwxm();
}

/// <summary>
/// Same shape as jcsmd, but it takes a bihpe instead of a tuxed and returns idrvk instead of pmfzm.
/// </summary>
internal interface jpgft : ivked, IDisposable
{
    idrvk fcynf(StandardCipherSuite p0, bihpe p1, telxv p2);

    idrvk qbjzk(StandardCipherSuite p0, bihpe p1);

    noopf pkjkq(StandardCipherSuite p0, bihpe p1, telxv p2);

    noopf nblvq(StandardCipherSuite p0, bihpe p1);
}

internal enum jremq
{
    kmsiv,

    rjjct,

    guxbw
}

internal interface jtfag : IDisposable
{
    yrlvp<byte> cnpvp(int p0);

    uint gzcym();

    uint zqdns(uint p0);
}

internal interface jtxql : IDisposable
{
    void grsld(tglnu p0, int p1);

    void mmggg();

    int adskd(yrlvp<byte> p0);

    int jpwti(yrlvp<byte> p0);
}

/// <summary>
/// The values are distinct powers of two, so several outcomes combine with bitwise OR in one value.
/// djdrt is zero, the empty combination: test it with equality, because HasFlag(0) returns true for
/// every value.
/// </summary>
[Flags]
public enum jucpy
{
    /// <summary>
    ///     No result set by the certificate validation callback.
    ///     result.OverallResult is CertificateStatus.Unknown
    /// </summary>
    djdrt = 0,

    /// <summary>
    ///     The certificate validation callback has passed this certificate or sent silent acceptance.
    /// </summary>
    ftcwm = 1,

    /// <summary>
    ///     The certificate validation callback has blocked this certificate.
    /// </summary>
    dixgy = 2,

    /// <summary>
    ///     The certificate validation callback has asked for the certificate chain to be rebuilt
    ///     under fewer restrictions. Will only ever be set if the callback returned retry chain
    ///     or requested certificate download and then got a certificate back.
    ///     Will have a corresponding entry in the chain building notes.
    /// </summary>
    vbbqr = 256,

    sbmrk = 512,

    /// <summary>
    ///     The remote TLS peer did not send any certificates.
    ///     result.OverallResult will be set to CertificateStatus.None.
    /// </summary>
    sovdz = 1024,

    /// <summary>
    ///     The default chain builder attempted to download one or more CA certificates from
    ///     a location specified by an authority information access extension.
    /// </summary>
    euvog = 2048,

    /// <summary>
    ///     The certificate validation callback has asked for the application to download a
    ///     certificate. Certificate download has succeeded, validation continues as if
    ///     this certificate was the one originally sent by the other party.
    ///     Will only ever be set if the callback requested it and got valid certificate back.
    /// </summary>
    xaoiz = 4096,

    jatwu = 8192,

    bajgp = 32768,

    /// <summary>
    ///     The named hostname does not match any of the values in the DNS-ID or Uniform
    ///     Resource Identifier fields of the certificate's subject alternative name
    ///     fields it any exist, or the Common Name field of the certificate's subject
    ///     field if it does not contain any subject alternative name information. The
    ///     matching rules depend on whether the names being compared are DNS or Uniform
    ///     Resource Identifier values.
    ///     Names from certificates are compared using a case-insensitive comparison method.
    /// </summary>
    tantu = 65536,

    bgbvq = 131072,

    lyfws = 262144,

    ofrta = 524288,

    xnluy = 1048576,

    ahboh = 2097152,

    wmxrl = 4194304,

    dttnb = 8388608,

    tbtxe = 16777216
}

public enum jupfq
{
    iecsb = 0,

    tqdlr = 1,

    mmehs = 2,

    hddxk = 3,

    utyoz = 4,

    qgayz = 5,

    ubxho = 6,

    suftn = 7,

    qowfk = 8,

    glcjk = 9,

    bzzkn = 10
}

internal enum kdomi
{
    auptn,

    rylse,

    bmuzw
}

internal interface kqcrh
{
    void tjpos(Socket p0);

    ValueTask cgowt(Socket p0);

    void mbqsx(ceule p0, string p1, Exception p2);
}

/// <summary>
/// Implements both IDisposable and IAsyncDisposable, so an owner may release it either way. The two
/// Task&lt;int&gt; methods take ArraySegment&lt;byte&gt;, which refers to a slice of an existing
/// array rather than copying it.
/// </summary>
internal interface kthmg : zrqzw, qxlhj, IDisposable, IAsyncDisposable
{
    Task buolv();

    Task<int> gtebe(ArraySegment<byte> p0);

    Task<int> sysdk(ArraySegment<byte> p0);

    Task idjwt();

    Task<uezmy<gmnvo>> sqgzl();

    Task bwlbc();
}

/// <summary>
/// Byte-backed with two members, 0 and 1.
/// </summary>
internal enum lduxb : byte
{
    qsxby,

    zwfeb
}

internal enum lmaen
{
    jxgsh,

    ibkib,

    uiwzc,

    grmwc,

    oramv,

    zfiwd
}

public enum lolxw
{
    rimmz = 0,

    tpjna = 1,

    ddivx = 2,

    vboqs = 3,

    cqmfa = 4,

    lazyv = 5,

    wxxld = 6,

    mcjii = 7,

    hyhzc = 8,

    rsnid = 9
}

/// <summary>
/// Extends ozjmm, so every implementer also supplies gdowx, as pmiic does.
/// </summary>
internal interface lsggy : ozjmm
{
    uzqqu bwdpc { get; }

    mlyuh xqxxn { get; }

    gkqhl rypvh { get; }

    bool qoorg { get; }

    yrlvp<byte> fmtai { get; }

    List<kircr> jqnxn { get; }
}

/// <summary>
/// Shares its whole base list with sppsw and adds xtyjt. Its Task&lt;pupwx&gt; and tveqi-taking
/// members mirror those on nbggo.
/// </summary>
internal interface lwlmq : mcrcx, kjxmi, pnuga, IDisposable, IAsyncDisposable, dpibn, xtyjt
{
    int yfcvj { get; }

    mcrcx tdzsj { get; }

    Task cymkf { get; }

    Task<pupwx> pnbcz { get; }

    Task<uezmy<gmnvo>> icwgu(tveqi p0);

    Task ggeuh();
}

/// <summary>
/// Values 0, 2 and 4 look like bits, but the enum has no [Flags] attribute, so ToString of a
/// combined value such as 6 prints the bare number.
/// </summary>
internal enum macig
{
    nhrjz,

    saayn = 2,

    zrnff = 4
}

internal interface mcnjp : IDisposable
{
    bool sagfd(tppmj p0, hakjm p1, yrlvp<byte> p2, HashingAlgorithmId p3);

    yrlvp<byte> gkxvq(tppmj p0, hakjm p1, HashingAlgorithmId p2);
}

public enum mcpwb
{
    puonl,

    enmjj,

    wlvji,

    wafkw,

    rexpq,

    pgalb,

    hmyza,

    oyxqf,

    qxwal,

    uetip,

    qgjwr,

    ygonw,

    utddo
}

internal enum mhcpm
{
    buoxy,

    xopmi,

    dxvca,

    jbhia,

    egimc,

    ivjgu,

    moypy
}

/// <summary>
/// muhle is 0, xvkvt is set to 20, and the implicit members then continue, so gspkp is 21, neste is
/// 22 and cgenl is 23.
/// </summary>
internal enum mlyuh : byte
{
    muhle,

    xvkvt = 20,

    gspkp,

    neste,

    cgenl
}

internal interface mmfst : IDisposable
{
    nbwxn yxpgn(kdomi p0, aellh p1);

    bool accjp(kdomi p0, aellh p1, yrlvp<byte> p2);
}

internal enum mvoyx
{
    ghdej,

    zghxq,

    spapk
}

public enum mwwct
{
    zrgcc,

    lzenu
}

internal interface nbggo : IAsyncDisposable, IDisposable
{
    Task oesin { get; }

    Task<pupwx> zrujr();

    Task<uezmy<gmnvo>> bbewz(tveqi p0);

    Task irvcz(uezmy<lsggy> p0, tqlmr p1);

    Task rtfug();
}

internal interface ncvmh
{
    Task<nqdee> vwytj(rfodx p0, bool p1);

    trgmc bwioa();

    jowad tbrid(rfodx p0, EndPoint p1, string p2, string p3);
}

/// <summary>
/// Marked [Flags], with fdzob as the zero, empty combination.
/// </summary>
[Flags]
internal enum ngabi
{
    fdzob = 0,

    ytfjm = 1,

    guavq = 2,

    cvyce = 4
}

/// <summary>
/// Declaration order does not set the values: mlujn (254) sits between entries with smaller
/// numbers, and nyccw through kvlcp are 111 to 118. All of them fit the byte underlying type.
/// </summary>
internal enum nkbrm : byte
{
    yslfc = 0,

    mddit = 1,

    ilzdg = 2,

    hxulz = 4,

    xuqdc = 5,

    rbsnr = 8,

    zhuvv = 11,

    zhqxu = 13,

    pkuki = 15,

    gceep = 20,

    rdhkr = 24,

    mlujn = 254,

    nyccw = 111,

    lwnmh = 112,

    xvjkh = 113,

    ftzjj = 114,

    yovah = 115,

    nryya = 116,

    qrsed = 117,

    kvlcp = 118
}

/// <summary>
/// jukrz and dxhgk are both 4, so equality cannot tell them apart, and ToString of 4 may return
/// either name.
/// </summary>
public enum nptoc
{
    axvlv = 0,

    jilgl = 1,

    sgfeh = 2,

    [Obsolete(
        "TlsBulkCipherMode.GCM has been superseded by TlsBulkCipherMode.AEAD.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    jukrz = 4,

    dxhgk = 4
}

internal interface nrees : xnwap, eurpy, IDisposable
{
    void xmjav(qogxc p0);
}

/// <summary>
/// The two attributes hide this interface from IntelliSense and designers without restricting use.
/// It follows the Begin/End pattern: methods taking an AsyncCallback and a state object return
/// IAsyncResult, and the methods that take an IAsyncResult collect the outcome.
/// </summary>
[Browsable(false)]
[EditorBrowsable(EditorBrowsableState.Never)]
public interface oieck : wmxjd
{
    palel utsld { get; }

    palzw nintz { get; }

    int sgdli { get; }

    gffrd syukl();

    IAsyncResult ovgnz(EndPoint p0, AsyncCallback p1, object p2);

    IAsyncResult fpjhz(string p0, int p1, AsyncCallback p2, object p3);

    void kireq(IAsyncResult p0);

    EndPoint mspey(wmxjd p0);

    wmxjd nltux();

    IAsyncResult rkpiw(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5);

    int tyhac(IAsyncResult p0);

    IAsyncResult tzthf(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5);

    int aylxd(IAsyncResult p0);

    IAsyncResult xlvzv(wmxjd p0, AsyncCallback p1, object p2);

    EndPoint cblxl(IAsyncResult p0);

    IAsyncResult klhup(AsyncCallback p0, object p1);

    wmxjd lmgtz(IAsyncResult p0);
}

/// <summary>
/// rkgyu is 0xF, the OR of all four single bits (1 | 2 | 4 | 8 = 15).
/// </summary>
[Flags]
public enum oivpp
{
    dcebz = 0,

    gltsu = 1,

    cwwtp = 2,

    alsqq = 4,

    hpeyf = 8,

    rkgyu = 0xF
}

internal interface orxdf : IDisposable
{
    dlkdr koulf(paedf p0, gtcvq p1, elypt p2);

    uhzqp<uyrbc> crrcd(uhzqp<dlkdr> p0, yrlvp<byte> p1, qozeq p2);
}

public enum oxpbh
{
    jisej = 0,

    nrsmt = 1,

    atqgs = 2
}

internal interface ozjmm
{
    Task gdowx(dtqbf p0);
}

public interface palel
{
    wmxjd huand();
}

internal interface pcegu : IDisposable
{
    bool bssqv(yrlvp<byte> p0);

    bool cobko();
}

public interface pcuih : IAsyncDisposable
{
    string kytxc { get; }

    int xibig { get; }

    void rlaos(string p0, int p1, int p2);

    int rqrsy { get; }

    Type ktbsb { get; }

    Task wvjaf { get; }

    Task ceujx { get; }

    Task zyhxe(cjvmc p0, string p1);

    Task lighm();

    ValueTask ksvkp(yrlvp<byte> p0);

    Task ggojd();

    Task ejwxi();
}

internal interface phuqx
{
    byte[] cetjp(byte[] p0, string p1, bool p2);

    byte[] zwegs();

    SshHostKeyAlgorithm feypi { get; }

    string mkbur { get; }

    int saqxf { get; }

    imkop oirzn { get; }

    pseze owomp { get; }

    byte[] pbrlk(string p0);

    bool hypka { get; }
}

/// <summary>
/// Mixes zero, negative and positive values. After engvs = 42 the implicit members become batav 43,
/// whzbj 44 and oekjz 45, while lhvht is explicitly 46, xlhtp is 48 and orqih is 112.
/// </summary>
public enum pjjqi
{
    grnyx = 0,

    grduh = -1,

    ydpwa = -2,

    mevlc = -3,

    vahcj = -4,

    uraal = -5,

    engvs = 42,

    batav,

    whzbj,

    oekjz,

    xlhtp = 48,

    orqih = 112,

    lhvht = 46
}

internal interface plfbw : ivked, IDisposable
{
    haqzq pbscy(StandardCipherSuite p0, bihpe p1, telxv p2);

    haqzq uogxs(StandardCipherSuite p0, bihpe p1);

    zuwvt urqwk(StandardCipherSuite p0, bihpe p1, telxv p2);

    zuwvt ipnlh(StandardCipherSuite p0, bihpe p1);
}

public enum plqjm
{
    oncqy = 0,

    xjovd = 1,

    hillf = 2,

    vplki = 4,

    rhqfi = 5
}

internal interface pmfzm : ttdrt, eurpy, IDisposable
{
    void xtbgu(qogxc p0);
}

internal interface pmiic : ozjmm
{
    ahpui brjlh { get; }

    int fjtuy { get; }
}

/// <summary>
/// Only punoj is explicit (23), so the implicit members that follow run from 24 through 29.
/// </summary>
internal enum poqxp
{
    punoj = 23,

    nfkkn,

    ezxby,

    lojsn,

    macwd,

    hbjaw,

    sbrjd
}

internal interface prjav
{
    ulong qduuv { get; }
}

internal enum prsmu
{
    xppej,

    wnvdt,

    lyavj,

    abfis
}

internal interface pssrk
{
    void khjlg(byte[] p0, pahrq p1);

    pahrq ewspz(byte[] p0);
}

internal enum pupwx
{
    lenob,

    aeror,

    spmjy,

    mvpbu,

    dtddi,

    vqfgd,

    xuypm,

    lebah,

    baavs,

    dfahf,

    zegvw,

    nmnqd,

    tszye,

    cdowa,

    bzopl,

    dpdjn,

    suvvi,

    foljp,

    wzfiz,

    fetkh
}

internal interface qdpis
{
    string cvqcf { get; }

    string eoyyk();

    wpeci azltk();
}

internal enum qnvqk : byte
{
    xjacs
}

internal interface rdein
{
    ulong jwmdx { get; }
}

/// <summary>
/// hxnau (0x30) contains noezy (0x10) plus a 0x20 bit with no name of its own, and faqxs (0x300)
/// contains rotpm (0x100) plus 0x200. HasFlag(hxnau) needs both bits, so a value holding only noezy
/// fails that test.
/// </summary>
[Flags]
internal enum rfkrk
{
    sireq = 1,

    jbwzf = 2,

    noezy = 0x10,

    hxnau = 0x30,

    rotpm = 0x100,

    faqxs = 0x300
}

/// <summary>
/// Implements IAsyncDisposable but not IDisposable, so it can only be released through
/// DisposeAsync.
/// </summary>
internal interface rfodx : IAsyncDisposable
{
    int uanmk { get; }

    object txequ { get; set; }

    object pcizn { get; }

    EndPoint mqgvg { get; }

    string egjji { get; }

    EndPoint uwcjh { get; }

    qavyn odcls { get; set; }

    ehupz[] mfgsf();

    Task hpwwa();

    Task zxhcj();

    event EventHandler<jdkmg<Exception>> dlzuc;

    eredb nbblj { get; }

    DateTime cjckk { get; }

    DateTime pcsnm { get; }

    Task okefr { get; }

    Exception lseip { get; }
}

public enum rmjkf
{
    cliyb = 0,

    ysmom = 1,

    dyfbx = 2
}

public enum rmlns
{
    iszoq = 0,

    zmyuz = 1,

    wlfbp = 2,

    mehpr = 3
}

/// <summary>
/// Backed by ushort. Apart from xzljc at 0, the values are the consecutive numbers 769 to 772.
/// </summary>
internal enum rspzr : ushort
{
    xzljc = 0,

    wjajg = 769,

    ptbjv = 770,

    qrrvg = 771,

    jmdtr = 772
}

internal enum rzlol
{
    evnyh,

    rohwh,

    izkxp,

    dsdww
}

public enum saeyg
{
    oizax = 0
}

public enum sdzvk
{
    tkeuz = 0,

    iesun = 1,

    eoosf = 2
}

/// <summary>
/// lprys is 0x1F, the OR of the five single bits 1, 2, 4, 8 and 0x10, which equals 31.
/// </summary>
[Flags]
internal enum sfary
{
    rmqfv = 0,

    pjcbk = 1,

    vkaoo = 2,

    biaeg = 4,

    sjnqp = 8,

    xwljz = 0x10,

    lprys = 0x1F
}

internal enum sfglk : byte
{
    jzdak,

    rydie,

    sqgpu
}

/// <summary>
/// Combines three interfaces and exposes a ConcurrentDictionary keyed by Guid that holds dlkdr
/// values, the type orxdf.koulf returns. The concurrent collection allows reads and writes from
/// several threads without external locking.
/// </summary>
internal interface sfwcu : cvttf, orxdf, IDisposable, pssrk
{
    System.Collections.Concurrent.ConcurrentDictionary<Guid, dlkdr> uccdj { get; }
}

internal interface shhra : IDisposable
{
    yrlvp<lszbk> dcmmm(trkuv p0, prsmu p1);

    yrlvp<lszbk> jircv(trkuv p0);

    agatl kbdlt(imkop p0, IEnumerable<sjffr> p1, yrlvp<byte> p2, kdomi p3);

    mqvpa<trkuv> wdiok(yrlvp<lszbk> p0);

    bool qzvjv(imkop p0, yrlvp<byte> p1, sjffr p2, yrlvp<byte> p3, kdomi p4);

    mqvpa<trkuv> bsfyp(yrlvp<eocqb> p0);

    mqvpa<trkuv> hpphr(yrlvp<trkuv> p0, yrlvp<sjffr> p1, yrlvp<sjffr> p2);

    pjjqi rvaix(trkuv p0, jrdqa p1);

    bool ikakg(sjffr p0);

    bool yfijo(trkuv p0, sjffr p1);
}

/// <summary>
/// Backed by ushort, with explicit values that are not in numeric order. Each member depends on its
/// own number, not on its position.
/// </summary>
internal enum sjffr : ushort
{
    jpivz = 0,

    qpwum = 1025,

    gygfd = 1281,

    ooshn = 1537,

    huhnw = 1027,

    ielkn = 1283,

    kpolx = 1539,

    mjofu = 2052,

    aazfo = 2053,

    kvixa = 2054,

    bzivk = 2055,

    mhqcs = 2056,

    jgdfz = 2057,

    sxrzr = 2058,

    tzoml = 2059,

    ituim = 2308,

    kgtqi = 2309,

    xxkdv = 2310,

    exlqp = 513,

    qxwkt = 515,

    cruzz = 2074,

    flywr = 2075,

    knjgk = 2076
}

/// <summary>
/// Shares its base list with lwlmq. Both of its methods take an ArraySegment&lt;byte&gt; and return
/// wnnnr&lt;int&gt;.
/// </summary>
internal interface sppsw : mcrcx, kjxmi, pnuga, IDisposable, IAsyncDisposable, dpibn
{
    wnnnr<int> hxpwe(ArraySegment<byte> p0);

    wnnnr<int> lgzld(ArraySegment<byte> p0);
}

internal interface sqtfa : IAsyncDisposable
{
    fpbfr nwpfw(mcrcx p0, int p1, ywqsj p2, woaqo p3);
}

public interface ssowi
{
    pjjqi chbgg(fnqcw p0, string p1, trkuv p2);
}

internal enum taktc : byte
{
    rpjjw,

    lxqri,

    jdciy
}

internal enum tdmge
{
    ifgch,

    eqzoc,

    tjllc
}

public enum tglnu
{
    hxqyt = 0,

    nrsuo = 1,

    upuds = 2,

    sfmqd = 3
}

/// <summary>
/// awksw is 7, the OR of pphnd, ypajt and cxhke (1 | 2 | 4). fvhjb shares the value 4 with cxhke,
/// so setting either one sets the same bit.
/// </summary>
[Flags]
public enum tmvpm
{
    eqhyi = 0,

    pphnd = 1,

    ypajt = 2,

    [Obsolete(
        "SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    fvhjb = 4,

    cxhke = 4,

    awksw = 7,
}

internal interface tqlmr
{
    int xbbph { get; }

    string ebbsc { get; }

    ywqsj csavy { get; }

    vgftt wfkrl { get; }

    bool aicdu { get; }

    void wujib();

    void sgxdy(int p0, string p1, vgftt p2, bool p3, ywqsj p4, int p5, kqges<vdxyw> p6);

    int gfcyg();

    int loufb();
}

/// <summary>
/// mhver returns int?, so callers must handle null as a possible result.
/// </summary>
internal interface trgmc
{
    bool vdenk { get; }

    string[] vcllj(string p0);

    jdcsu ameur(string p0);

    /// <summary>
    /// Uses the try pattern: the bool result comes back with the out value, which C# requires to be
    /// assigned even when the method returns false.
    /// </summary>
    bool cwzio(int p0, out xvxev p1);

    int[] ozxit();

    string[] grjtq();

    djcps wvjef(string p0);

    string[] dajwv(string p0);

    izbjd toxca(string p0, bool p1);

    string[] pmxfr(string p0);

    kyzvh jvnqe(string p0);

    string[] ezxjq();

    int? mhver(string p0);

    string[] jykrt();
}

internal interface ttdrt : eurpy, IDisposable
{
    int vfwoy(yrlvp<byte> p0, yrlvp<byte> p1, yrlvp<byte> p2, yrlvp<byte> p3, yrlvp<byte> p4);

    void lebss(rdein p0);
}

/// <summary>
/// Starting from cbgig = 1, the values run 1 to 4, then jvqnv = 6 through bcqoc = 11, then auddu =
/// 14 through ueesr = 16. The numbers 5, 12 and 13 have no name.
/// </summary>
internal enum tvzqd
{
    cbgig = 1,

    rzhqm,

    hxabu,

    fehkm,

    jvqnv = 6,

    kiuzg,

    inixk,

    pjxry,

    zuwok,

    bcqoc,

    auddu = 14,

    sfhvx,

    ueesr
}

/// <summary>
/// Implicit members continue from the last explicit value: inesb = 40 makes ociax through lsbxf 41
/// to 51, and pepvg = 70 makes swwrj 71. ossod is 0x70, which is 112.
/// </summary>
internal enum tyloo : byte
{
    yrdhs,

    rkcav = 10,

    kxttx = 20,

    twgwx,

    rlwpw,

    ojvhe = 30,

    inesb = 40,

    ociax,

    dkrpy,

    hhrhf,

    oxqlq,

    dhaph,

    bngvo,

    tchca,

    xmqhv,

    ljjgl,

    ybhwz,

    lsbxf,

    ygyeb = 60,

    pepvg = 70,

    swwrj,

    pylsh = 80,

    zjfgr = 90,

    pmezg = 100,

    ossod = 0x70
}

public enum tzjto
{
    hgrpj = 0,

    jkayj = 1,

    qqism = 2,

    seuga = 4,

    cbrot = 5
}

/// <summary>
/// Backed by ushort with explicit, non-contiguous values, so missing numbers such as 2 to 4 have no
/// name.
/// </summary>
internal enum uiecw : ushort
{
    bhkdk = 0,

    myumz = 1,

    tkmze = 5,

    dckqt = 10,

    zmbbp = 13,

    oukow = 14,

    mskad = 15,

    qlldc = 16,

    iciam = 18,

    ctamu = 19,

    mxmbq = 20,

    oggmx = 21,

    tffiw = 41,

    uhkwo = 42,

    duyvc = 43,

    wwyhg = 44,

    hqhdh = 45,

    isvir = 47,

    qfxpl = 48,

    rreme = 49,

    friny = 50,

    mcovs = 51
}

internal interface uppqe
{
    uezmy<wzcjc> fnohc(yrlvp<byte> p0, mlyuh p1, mqvpa<zuwvt> p2, izetb p3);

    uezmy<wzcjc> umzku(yrlvp<byte> p0, mlyuh p1, rspzr p2, mqvpa<zuwvt> p3, izetb p4);
}

internal interface urhsb : ivked, IDisposable
{
    nrees ftfnh(StandardCipherSuite p0, tuxed p1, telxv p2);

    nrees ltivz(StandardCipherSuite p0, tuxed p1);

    zuwvt lrbir(StandardCipherSuite p0, tuxed p1, telxv p2);

    zuwvt vmzik(StandardCipherSuite p0, tuxed p1);
}

/// <summary>
/// qryeb follows tcjva = 3 and so is 4; the value 2 has no name.
/// </summary>
internal enum vannq : byte
{
    nvihg = 1,

    tcjva = 3,

    qryeb
}

internal enum vcljc
{
    xfzlw,

    sxwlq,

    xnmae,

    eiqxt,

    ratlp
}

internal enum veiyd : byte
{
    vyyzm = 1,

    dibwz
}

public enum veuvc
{
    kkriq,

    vcdhe
}

internal interface vgftt
{
    Task<int> zxafs { get; }

    yrlvp<byte> mstxx { get; }

    long mlafi { get; }

    CancellationToken uxeqd { get; }

    bool twwkx { get; }

    int srwsb { get; }

    int myqep { get; }

    dechz cwxay { get; }

    TimeSpan mpygv { get; }

    IEnumerable<Exception> hkspm { get; }

    mqvpa<Exception> rvzah { get; }

    void lrmsp(dwqjk<Exception, int> p0);

    void kjnuh(Exception p0);

    void jzreh(int p0);

    void eftim();

    void lghyx(Exception p0);

    bool iafmk();

    int dphig(int p0);

    int vtkyp();

    void pzqjn();
}

internal interface vwbft
{
    mqvpa<wmxjd> zbwiz { get; }

    mqvpa<Socket> tyjqy { get; }
}

/// <summary>
/// A blocking socket-like contract whose Send, Receive, Shutdown and Connect signatures match
/// System.Net.Sockets.Socket. Its Poll method takes saeyg, which names only 0.
/// </summary>
public interface wmxjd
{
    int Timeout { get; set; }

    bool Connected { get; }

    EndPoint LocalEndPoint { get; }

    EndPoint RemoteEndPoint { get; }

    bool Poll(int microSeconds, saeyg mode);

    void Connect(EndPoint remoteEP);

    void Connect(string serverName, int serverPort);

    int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags);

    int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags);

    void Shutdown(SocketShutdown how);

    void Close();
}

internal interface wnhpm
{
    Task tyeop(object p0);

    ValueTask tewig();
}

/// <summary>
/// Values repeat in the same way as in ixdsf. rvsap = 30 makes jqbar 31, rjhrg and ilbwg restart at
/// 30, and xsaed, xyekx, olqgi and ffopk all equal 60. For any shared number, ToString returns just
/// one of its names.
/// </summary>
internal enum wnrww
{
    zifjv = 1,

    hpkxo = 2,

    quidx,

    pdaxf,

    dquan,

    fepgw,

    unbom,

    eryia = 20,

    rqfwf = 21,

    rvsap = 30,

    jqbar,

    vsvsy = 30,

    njtev = 31,

    rstae = 32,

    fdvgm = 33,

    doexa = 34,

    rjhrg = 30,

    jgxzq = 31,

    ilbwg = 30,

    fbcyr = 31,

    fxtwh = 32,

    izfux = 33,

    vsfui = 34,

    ewiye = 40,

    rzbwk = 41,

    dsdth = 50,

    kpywu = 51,

    jaipx = 52,

    ddwwq = 53,

    xsaed = 60,

    xyekx = 60,

    olqgi = 60,

    maesy = 61,

    ffopk = 60,

    gsnpe = 61,

    femns = 63,

    vfsdi = 64,

    ktksf = 65,

    jouwu = 66,

    bplty = 80,

    gwlzf = 81,

    wixoa = 82,

    oyvag = 90,

    wyvdz = 91,

    ukkxq = 92,

    vlokr = 93,

    qxuky = 94,

    ismwj = 95,

    veugd = 96,

    dnjxa = 97,

    hgrkg = 98,

    lpzxg = 99,

    gzshg = 100
}

internal enum xaimh
{
    nsqsg,

    nnvpd,

    ymwjy
}
