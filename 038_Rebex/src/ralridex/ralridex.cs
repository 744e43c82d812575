/*
 * Declares shared contracts used across the program: plain and bit-flag enumerations, interfaces,
 * generic delegates, constant holders, a struct of four arrays and one Win32 native import. Apart
 * from the GetNetworkParams import, nothing here holds state or runs logic. Interfaces fix member
 * shapes, and enums fix numeric values that callers and implementers must agree on. Enum members
 * and const fields are compiled into referencing code as numbers or literals, so renumbering a
 * member or editing a constant takes effect in dependents only after they are rebuilt. Several
 * flag enums define composite members that are unions of their single bits; the arithmetic is
 * worked out at those members.
 */
using System;

namespace ralridex;

public enum gqnwz : int
{
    audmx = 0,
    eueef = 1,
    /// <summary>
    /// error: false makes any use of wbflx a compiler warning rather than an error, so existing
    /// callers still build, and the value 2 stays valid at run time.
    /// </summary>
    [System.Obsolete("CertificateChainEngine.Native has been deprecated. Please use Rebex.Common.Native assembly instead.", error: false)]
    wbflx = 2,
    /// <summary>
    /// dfuyr is -1 and lies below every other member, so ordering comparisons such as v &lt; audmx
    /// are true only for it.
    /// </summary>
    dfuyr = -1,
}

internal interface gxhdv
{
    dskdk hcurw { get; }
    byte[] wcrss(byte[] p0);
}

internal interface hmpih : gncuq
{
    jrbom opbdp();
}

internal interface huiva
{
    void hxnju(jlwsr p0);
}

/// <summary>
/// Has the same shape as ocjzh but is a distinct delegate type. A method group converts to either
/// one, but an instance of one cannot be assigned to the other without wrapping it.
/// </summary>
internal delegate int igvxo<T0>(System.ArraySegment<T0> segment);

internal static class ivjkd
{
    /// <summary>
    /// Windows-only import, so on other platforms the first call fails with DllNotFoundException.
    /// pFixedInfo is a caller-owned unmanaged buffer and pOutBufLen is its size in bytes. If the
    /// buffer is too small, the function returns ERROR_BUFFER_OVERFLOW and writes the required size
    /// back through the ref, so callers query the size, allocate, then call again. A return of 0
    /// means success. SetLastError = true lets Marshal.GetLastWin32Error read the error code
    /// afterwards.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
    public static extern int GetNetworkParams(nint pFixedInfo, ref int pOutBufLen);
}

internal interface iwozw<T0> : kglzf<T0>
{
    /// <summary>
    /// The callback receives an ArraySegment, which is a view over an existing array rather than a
    /// copy, and returns a Task for its work. The object argument is passed separately from that
    /// callback.
    /// </summary>
    System.Threading.Tasks.Task vvkli(System.Func<System.ArraySegment<T0>, object, System.Threading.Tasks.Task> p0, object p1);
}

/// <summary>
/// Single-bit members: xjjep through itwvn occupy bits 7 down to 0, and fymwg is bit 15, which
/// leaves bits 8-14 unnamed. For example, xjjep | itwvn is 129 and prints as both names joined by a
/// comma.
/// </summary>
[System.Flags]
public enum jbidl : int
{
    xjjep = 128,
    gyfrv = 64,
    ayeeb = 32,
    etbwu = 16,
    yhquw = 8,
    pbwfi = 4,
    krhav = 2,
    itwvn = 1,
    fymwg = 32768,
}

/// <summary>
/// Compile-time constants whose values are copied into each referencing assembly, so changing them
/// requires rebuilding those assemblies.
/// </summary>
internal static class jcvkv
{
    internal const int exrab = 15;
    internal const int kbzym = 16;
}

public enum jglrs : int
{
    fvdur = 0,
    wdltx = 1,
    gabyu = 2,
    rlidc = 3,
    lvfuf = 4,
    mgqiv = 5,
    kmkhf = 6,
    pbakc = 7,
    qtfyf = 8,
    sbivm = 9,
}

/// <summary>
/// Starts at 1, so default(jjegr) or a zero-initialised field holds a value with no name, and
/// Enum.IsDefined returns false for it.
/// </summary>
public enum jjegr : int
{
    eiaub = 1,
    ifhdj = 2,
    yqmwl = 3,
    kbntq = 4,
}

/// <summary>
/// Extends xhsin, so an implementer is itself enumerable as a sequence of xhsin in addition to the
/// members declared here.
/// </summary>
internal interface jnrfd : xhsin, System.Collections.Generic.IEnumerable<xhsin>, System.Collections.IEnumerable
{
    xhsin vauki { get; }
    xhsin jhdrw();
    qbvzu hrkcl();
    qbvzu diuld();
}

internal interface jrgmw
{
    dxiwn sxnjm { get; }
    void gjoxq(dxiwn p0, string p1, string p2);
    void czmxs(dxiwn p0, string p1, string p2, byte[] p3, int p4, int p5);
}

/// <summary>
/// Flags enum whose only member is zero. HasFlag(sfhnw) is true for every value, so testing for it
/// needs == sfhnw; any other bit must be cast in from a long.
/// </summary>
[System.Flags]
public enum kdcae : long
{
    sfhnw = 0L,
}

internal interface kgltb<T0>
{
    T0 this[int index] { get; }
    int pytac { get; }
}

internal interface kglzf<T0>
{
    void qpmeq(System.Action<System.ArraySegment<T0>> p0);
}

/// <summary>
/// Public and IDisposable: whoever creates an implementation owns it and must dispose it, for
/// example with a using block.
/// </summary>
public interface kscqu : System.IDisposable
{
    int HashSize { get; }
    void ejelo(byte[] p0, int p1, int p2);
    byte[] mrnfp();
    void rnvsh();
}

public interface kytfq
{
    tmaeh oexwz { get; }
}

internal interface lckbh : lzlec, System.IDisposable
{
    int wqcsx(byte[] p0, int p1);
}

internal interface lcrgx
{
    cawar fcnxi(byte[] p0);
    byte[] hsqji(cawar p0);
}

/// <summary>
/// 64-bit flags where plexm is the empty set and the other members cover bits 0-6. For example,
/// pbadr | sajjc is 5.
/// </summary>
[System.Flags]
public enum ldywl : long
{
    plexm = 0L,
    pbadr = 1L,
    wuykd = 2L,
    sajjc = 4L,
    smpmq = 8L,
    bzdpw = 16L,
    wwdmt = 32L,
    jhduv = 64L,
}

public enum lksej : int
{
    dwrvw = 1,
    rqvhy = 2,
    pmojf = 3,
    pnfcw = 4,
}

/// <summary>
/// Composite members are unions of the single bits above: tkuht 33 = lxucd 32 | okmyr 1; wzgxo 65 =
/// jqjbi | okmyr; vcswb 97 = jqjbi | lxucd | okmyr; mlops 193 = gpyft | jqjbi | okmyr; pzjcr 1052 =
/// ufpzg 1024 | cohtl 16 | otjux 8 | hnogz 4. Because composites share bits, (v &amp; tkuht) != 0
/// is already true for okmyr alone, while (v &amp; tkuht) == tkuht needs both bits.
/// </summary>
[System.Flags]
internal enum lpjya : int
{
    okmyr = 1,
    efnci = 2,
    hnogz = 4,
    otjux = 8,
    cohtl = 16,
    lxucd = 32,
    jqjbi = 64,
    gpyft = 128,
    flybo = 256,
    hrxbs = 512,
    ufpzg = 1024,
    jpuqw = 32768,
    tkuht = 33,
    wzgxo = 65,
    vcswb = 97,
    mlops = 193,
    pzjcr = 1052,
}

/// <summary>
/// Contiguous values 0 to 15, so every member fits in four bits.
/// </summary>
internal enum lqstc : int
{
    cllkm = 0,
    gvrxw = 1,
    sgdaa = 2,
    ofzsk = 3,
    cevtw = 4,
    nspig = 5,
    firlg = 6,
    neuiq = 7,
    ehavq = 8,
    mwnzc = 9,
    bvhhe = 10,
    shqsn = 11,
    opdod = 12,
    biplc = 13,
    wooik = 14,
    qbnxw = 15,
}

/// <summary>
/// Disposable base contract extended by lckbh and rlynv. Code holding either of those can be passed
/// wherever lzlec is expected.
/// </summary>
internal interface lzlec : System.IDisposable
{
    int InputBlockSize { get; }
    void ppzey(byte[] p0);
    void yudwf(byte[] p0);
    int irvnp(byte[] p0, int p1, int p2, byte[] p3, int p4);
}

/// <summary>
/// Declaration order differs from value order: isvic (0), not ajxzi, is the default value.
/// </summary>
public enum mgslk : int
{
    ajxzi = 16,
    isvic = 0,
}

[System.Flags]
public enum mkecp : long
{
    kmzpc = 1L,
    qpilx = 2L,
    gbugx = 4L,
    zhnog = 8L,
}

public enum mlska : int
{
    obqsx = 0,
    iktmq = 1,
    bkddb = 2,
}

internal interface mmitz
{
    sisst npubl();
    sisst mrhjt(wvksf p0);
    sisst cejqe(cawar p0);
}

/// <summary>
/// bqgfb 3 and wqqvu 5 each contain ntczu (1) plus a bit with no member of its own (2 or 4). So
/// v.HasFlag(bqgfb) is false for ntczu alone, and wuwns 0 is the empty set.
/// </summary>
[System.Flags]
internal enum mnbjp : int
{
    wuwns = 0,
    ntczu = 1,
    bqgfb = 3,
    wqqvu = 5,
}

internal enum moeir : int
{
    hlemn = 0,
    ezfpc = 1,
}

[System.Flags]
internal enum mypeb : int
{
    gcthc = 1,
    hinui = 2,
    ubzlb = 4,
    rwfqf = 32,
    kdaqj = 512,
    dkynm = 1024,
    /// <summary>
    /// 1575 = 1024 + 512 + 32 + 4 + 2 + 1, the union of all six single-bit members above, so v
    /// &amp; rezdk clears every other bit.
    /// </summary>
    rezdk = 1575,
}

[System.Flags]
public enum myvnj : int
{
    udbsf = 1,
    vlkff = 2,
    /// <summary>
    /// bcvsy 3 equals udbsf | vlkff, so ToString prints bcvsy for 3 rather than both names.
    /// </summary>
    bcvsy = 3,
}

/// <summary>
/// Values are not contiguous (there is no 2, and lfoqv jumps to 15). Casting an unlisted int such
/// as 2 still succeeds and simply yields a value with no name.
/// </summary>
internal enum mzbhi : int
{
    bxqgj = 0,
    wygyl = 1,
    rjfxh = 3,
    witdo = 4,
    kwmjg = 5,
    juntq = 6,
    lfoqv = 15,
}

public enum mzoal : int
{
    bpaqa = 0,
    rmgso = 1,
    iijgo = 2,
}

internal interface nvojm
{
    lckbh rkiyv(byte[] p0, ucvsd p1);
    rlynv unmqv(byte[] p0, ucvsd p1);
    zpywx bvyfe(byte[] p0, ucvsd p1);
    ghczg gjuki(byte[] p0, ucvsd p1);
}

internal interface nwuon
{
    qttvu yndak { get; }
}

internal enum nxlxe : int
{
    ezupb = 0,
    xppri = 1,
    lsqlq = 2,
}

public enum ocgoy : int
{
    indmv = 0,
    ppihw = 1,
}

/// <summary>
/// Same signature as igvxo, yet the two delegate types are not interchangeable without wrapping.
/// </summary>
internal delegate int ocjzh<T0>(System.ArraySegment<T0> segment);

internal enum oegtc : int
{
    cpecs = 0,
    kwdvg = 1,
    ecpsv = 2,
    owdmw = 4,
    xkhdl = 6,
    yyqqk = 7,
}

internal interface ojiqo : xhsin, System.Collections.Generic.IEnumerable<xhsin>, System.Collections.IEnumerable
{
    System.Collections.Generic.IEnumerable<ojiqo> iddyz();
    System.Collections.Generic.IEnumerable<rkara> tpnbn();
    xhsin drfnj(xhsin p0);
    xrfuq ookam();
}

/// <summary>
/// Power-of-two values without [Flags]. Combining them works numerically, but ToString shows the
/// number, for example 6, instead of names.
/// </summary>
public enum olkga : int
{
    nxqjv = 0,
    dcflc = 1,
    yshrl = 2,
    jssww = 4,
}

internal static class osxyc
{
    /// <summary>
    /// A const cast from an integer literal compiles whether or not HashingAlgorithmId names that
    /// value, and the value is embedded into callers at compile time.
    /// </summary>
    public const Rebex.Security.Cryptography.HashingAlgorithmId vjtpr = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
}

/// <summary>
/// 64-bit flags covering bits 0-6 with no zero member, so the empty set has no name.
/// </summary>
[System.Flags]
public enum otars : long
{
    exthw = 1L,
    xnwqe = 2L,
    bcwip = 4L,
    xpztc = 8L,
    wqpel = 16L,
    jjurz = 32L,
    whrqd = 64L,
}

internal interface oupuw
{
    wvksf chokv(byte[] p0);
    byte[] dnwhd(wvksf p0);
}

internal enum oxfpp : int
{
    zxkff = 1,
    brsoy = 2,
    jexvx = 3,
    gownf = 4,
    xgloh = 5,
    hmbbl = 6,
    llyge = 7,
    jruhv = 8,
    smcbg = 9,
    kmjjw = 10,
    dtzjs = 11,
    csvts = 12,
    rjmpe = 13,
    asdsb = 14,
    yrwwx = 15,
    pdojv = 16,
    dqyqm = 17,
    codgp = 18,
    phhly = 19,
    gzskk = 20,
}

public enum pconc : int
{
    /// <summary>
    /// vxfvj is -1, below the default vexzp 0.
    /// </summary>
    vxfvj = -1,
    vexzp = 0,
    avgwa = 1,
    qghvc = 2,
    kjglt = 3,
}

internal interface pdgbf
{
    hmpih brlin(string p0, string p1);
    ydpqt vkfil(string p0, xotcm p1, slywc p2);
    void jtxpo(string p0);
    void lbnrx(string p0);
    void evgkw(string p0);
    jrbom peyre(string p0);
    void cskue(string p0, jrbom p1);
    void vksde(string p0, string p1);
    void orqyf(string p0, string p1);
    lttyc uaqfe();
}

/// <summary>
/// Generic disposable contract over T0. qvpmd is the only member that takes a CancellationToken, so
/// it is the only one a caller can cancel through this contract.
/// </summary>
internal interface pdwjq<T0> : System.IDisposable
{
    void mwupc(T0 p0);
    System.Threading.Tasks.Task ymxhf(T0 p0);
    System.Threading.Tasks.Task<T0> qvpmd(System.Threading.CancellationToken p0);
    T0[] nddaq();
}

internal enum pkoji : int
{
    kojzg = 0,
    gyvde = 1,
    ywzmd = 2,
}

internal interface poucc
{
    jnrfd ngrcg(string p0, ojiqo p1, abtnx p2);
    rkara wcakj(string p0, ojiqo p1, abtnx p2);
    ojiqo gagbw(string p0, ojiqo p1, abtnx p2);
}

/// <summary>
/// Signed values with no zero member, so default(priov) is unnamed. The negatives -4 to -1 stand
/// apart from the positives, and kdpxr 12 is declared last even though it falls between nflzq 10
/// and egcyh 16.
/// </summary>
internal enum priov : int
{
    abcdn = -4,
    ikguk = -3,
    xiyip = -2,
    bcwfw = -1,
    ufxis = 1,
    cummv = 2,
    mkjer = 3,
    vcitl = 4,
    fzgjj = 5,
    ojlto = 6,
    nflzq = 10,
    egcyh = 16,
    yecjr = 17,
    ciaqj = 19,
    nigiz = 20,
    gponi = 22,
    ndljk = 23,
    cfjrr = 24,
    yevax = 25,
    zgxoe = 26,
    pnjgy = 27,
    fvyjn = 28,
    cnbqb = 30,
    kdpxr = 12,
}

internal interface psiqz : fkury
{
    bool rhydv { get; }
}

public enum puetq : int
{
    tuduq = 0,
    kbhsk = 1,
}

/// <summary>
/// Each ICryptoTransform returned here is IDisposable and is owned by the caller, who must dispose
/// it. Each KeySizes entry gives allowed sizes as a minimum, a maximum and a skip step.
/// </summary>
internal interface pybwq
{
    byte[] typqq { get; set; }
    byte[] cjvgc { get; set; }
    int xphnz { get; set; }
    System.Security.Cryptography.KeySizes[] vosxr { get; }
    System.Security.Cryptography.ICryptoTransform qmfob();
    System.Security.Cryptography.ICryptoTransform zyoay(byte[] p0, byte[] p1);
    System.Security.Cryptography.ICryptoTransform qcroa();
    System.Security.Cryptography.ICryptoTransform ymlhv(byte[] p0, byte[] p1);
    void owdda();
    void mzuug();
}

public enum qdmfz : int
{
    amnni = 1,
    kkfoi = 2,
}

internal enum qicbd : int
{
    cbjpg = 0,
    xywfe = 1,
    soxsd = 2,
}

/// <summary>
/// Single bits 0, 1, 4, 11 and 16. With no zero member, the empty set prints as 0.
/// </summary>
[System.Flags]
public enum qkrwo : int
{
    yxcst = 1,
    tgmof = 2,
    xjdhm = 16,
    kcnyq = 2048,
    nlzjf = 65536,
}

/// <summary>
/// Dictionary-shaped read-only contract: an indexer by string key, key and value collections, a key
/// test and a key/value enumerator. No member changes the contents.
/// </summary>
internal interface qttvu
{
    object this[string key] { get; }
    System.Collections.Generic.ICollection<string> usypo { get; }
    System.Collections.Generic.ICollection<object> kezfg { get; }
    bool knkrv(string p0);
    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> iazok();
}

public enum qzahi : int
{
    swihy = 0,
    gsrqr = 1,
}

internal enum raull : int
{
    moxxt = 0,
    utoai = 1,
    fzwbl = 2,
}

internal interface rlynv : lzlec, System.IDisposable
{
    void wsovj(byte[] p0, int p1, int p2);
}

/// <summary>
/// Inherits both IDisposable and IAsyncDisposable, so an implementer provides Dispose and
/// DisposeAsync, and await using calls DisposeAsync.
/// </summary>
internal interface rqjof : xkrtj, System.IDisposable, System.IAsyncDisposable
{
    System.Threading.Tasks.Task<int> bgddf(System.ArraySegment<byte> p0);
}

internal enum rvnnp : int
{
    zkdua = 0,
    lyzre = 1,
    ydenb = 2,
}

[System.Flags]
public enum rxnfo : int
{
    obcmx = 1,
    uexxp = 2,
}

internal interface sisst
{
    string pgwsx { get; }
    Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId aosfx { get; }
    int KeySize { get; }
}

internal enum sisvz : int
{
    juirz = 0,
    pbleb = 1,
    xvevo = 2,
}

/// <summary>
/// hoeuz 3 = mtwqf | iehux, the union of both bits.
/// </summary>
[System.Flags]
internal enum slywc : int
{
    mtwqf = 1,
    iehux = 2,
    hoeuz = 3,
}

internal interface sndbg
{
    iforh dwria(byte[] p0);
}

internal interface speoz
{
    System.Collections.Generic.IEnumerable<xhsin> zwhgh(System.Collections.Generic.IEnumerable<umqog> p0);
    /// <summary>
    /// TNode must be a reference type implementing xhsin. kkjre and mnkmd are the typed
    /// counterparts of zwhgh and smoln over the same umqog inputs.
    /// </summary>
    System.Collections.Generic.IEnumerable<TNode> kkjre<TNode>(System.Collections.Generic.IEnumerable<umqog> p0) where TNode : class, xhsin;
    xhsin smoln(umqog p0);
    TNode mnkmd<TNode>(umqog p0) where TNode : class, xhsin;
    bool bxixl(umqog p0);
    bool ymhmb(xhsin p0);
    ojiqo gdisn();
}

internal interface srayc
{
    oqtmn pvyyy(ahibf p0);
    bool dbjmc(ahibf p0);
    oqtmn kumbe(mzoal p0);
    bool cyfre(mzoal p0);
}

internal interface sstdn
{
    byte[] puqon(byte[] p0, Rebex.Security.Cryptography.HashingAlgorithmId p1);
    bool mgdxt(byte[] p0, Rebex.Security.Cryptography.HashingAlgorithmId p1, byte[] p2);
}

public enum tehxd : int
{
    qvqxj = 0,
    ijkom = 1,
}

public enum tejoh : int
{
    zndsb = 0,
    pcssa = 1,
    cjzlu = 2,
}

public enum tfczk : int
{
    pijgt = 1,
    akceq = 3,
    zrrhm = 4,
    ljsrn = 5,
    mlxtv = 7,
    xnmzb = 2,
    vwsci = 9,
}

internal enum tjhyn : int
{
    ylefy = 1,
    kejhq = 2,
}

/// <summary>
/// gqiyn 0 is the empty set. HasFlag(gqiyn) is always true, so test for emptiness with == gqiyn.
/// </summary>
[System.Flags]
internal enum tlmhc : int
{
    gqiyn = 0,
    cewyz = 1,
    aijdo = 2,
    pxdok = 4,
}

public interface tmaeh
{
    dxiwn sxnjm { get; set; }
    void voqlm(dxiwn p0, System.Type p1, int p2, string p3, string p4);
    void yccps(dxiwn p0, System.Type p1, int p2, string p3, string p4, byte[] p5, int p6, int p7);
}

internal interface tvljh
{
    T xgeqe<T>(object p0, string p1);
    void tpycc<T>(object p0, string p1, T p2);
}

/// <summary>
/// Every constant here is embedded in callers at compile time. All nine names from xjueu to iwkde
/// begin with lowaf, and all nine from knmjn to tcvsf begin with ynvep, so a prefix test on either
/// constant selects one whole group.
/// </summary>
internal static class tznkv
{
    public const string lowaf = "ecdsa-";
    public const string xjueu = "ecdsa-sha2-nistp256";
    public const string lmazz = "ecdsa-sha2-nistp384";
    public const string lbigt = "ecdsa-sha2-nistp521";
    public const string xvzxx = "ecdsa-sha2-brainpoolp256r1";
    public const string fppzp = "ecdsa-sha2-brainpoolp384r1";
    public const string rliiv = "ecdsa-sha2-brainpoolp512r1";
    public const string ovfbp = "ecdsa-sha2-secp256k1";
    public const string bdkke = "ecdsa-sha2-1.3.132.0.10";
    public const string iwkde = "ecdsa-sha2-curve25519";
    public const string ynvep = "ecdh-";
    public const string knmjn = "ecdh-sha2-nistp256";
    public const string dwzhc = "ecdh-sha2-nistp384";
    public const string towwj = "ecdh-sha2-nistp521";
    public const string mhikf = "ecdh-sha2-brainpoolp256r1";
    public const string afaas = "ecdh-sha2-brainpoolp384r1";
    public const string hjaod = "ecdh-sha2-brainpoolp512r1";
    public const string ywgjt = "ecdh-sha2-secp256k1";
    public const string ksjny = "ecdh-sha2-1.3.132.0.10";
    public const string tcvsf = "ecdh-sha2-curve25519";
    public const string zuwwd = "ssh-ed25519";
    public const string mjhtf = "curve25519-sha256";
    public const string cbfqo = "ssh-dss";
    public const string zcwgi = "ssh-rsa";
    public const string ljzbe = "ed25519-sha512";
    public const string qeoft = "rsa";
    public const string ejnlr = "dsa";
    public const string riabr = "dh";
    public const string dqhzg = "sha2";
    /// <summary>
    /// A single hyphen, the same separator that appears inside the names above.
    /// </summary>
    public const string dhlxx = "-";
    public const string dlhvc = "x509v3-sign-dss";
    public const string ibpqc = "x509v3-sign-rsa";
}

/// <summary>
/// Mutable value type whose four fields are array references. Copying a ucpil copies only the
/// references, so both copies share the same arrays, and default(ucpil) has all four fields null.
/// </summary>
public struct ucpil
{
    public byte[] nnzke;
    public byte[] kzprp;
    public byte[] ugtta;
    public byte[] bcvsk;
}

/// <summary>
/// Not marked [Flags], although members jmgym to wtrgm are single bits 0-17. So a combination such
/// as jmgym | vhtcm prints as 3 rather than as names.
/// </summary>
internal enum ugymi : int
{
    jmgym = 1,
    vhtcm = 2,
    vwvcz = 4,
    panmk = 8,
    horbv = 16,
    clpli = 32,
    hfjjb = 64,
    ftmhm = 128,
    gysjj = 256,
    ydmcd = 512,
    rltuw = 1024,
    pizzl = 2048,
    wcgtt = 4096,
    oinwu = 8192,
    hfwcb = 16384,
    bviwn = 32768,
    kivte = 65536,
    wtrgm = 131072,
    /// <summary>
    /// 15728816 is 0xF000B0: ftmhm, clpli and horbv plus bits 20-23, none of which has a member of
    /// its own.
    /// </summary>
    qgffv = 15728816,
    /// <summary>
    /// 251658296 is 0xF000038: clpli, horbv and panmk plus bits 24-27, which have no members of
    /// their own.
    /// </summary>
    dcxly = 251658296,
    /// <summary>
    /// int.MaxValue: all 31 non-sign bits are set, so v &amp; ntzjm keeps every bit except the sign
    /// bit.
    /// </summary>
    ntzjm = 2147483647,
}

internal interface unpzv
{
    void ddjjq(priov p0, bool p1, int p2);
    unpzv nakuh(priov p0, bool p1, int p2);
    void nohoi(byte[] p0, int p1, int p2);
    void bsryb();
    void kyylo(cguaf p0);
}

internal enum uslca : int
{
    suzzh = 1,
    gmugu = 2,
    uvoph = 3,
}

public enum vanas : int
{
    gllxz = 1,
    cbknj = 2,
    blzoe = 3,
}

public enum vbxkb : int
{
    hkwcm = 0,
    qskzn = 1,
    nxhmp = 2,
    yaivf = 3,
    eoghe = 4,
    mslks = 5,
}

[System.Flags]
internal enum vfiab : int
{
    sjvud = 1,
    mmdzu = 2,
    rubuz = 4,
    fayip = 8,
    teaak = 16,
    gibhw = 32,
    ygldh = 64,
    /// <summary>
    /// 111 = 64 + 32 + 8 + 4 + 2 + 1, every single-bit member except teaak (16), so dzmte &amp;
    /// teaak is 0.
    /// </summary>
    dzmte = 111,
}

internal enum vgrmg : int
{
    jdphw = 0,
    ddhtm = 1162040064,
    jgdoh = 1162038016,
    lgviv = 1162036304,
    eadab = 1162036310,
    mcobk = 1162038096,
    azpnp = 1162038102,
    lwzxv = 1162036224,
    hxjgn = 4539211,
}

internal enum vmpbd : int
{
    wbgss = 1,
    zzbgq = 2,
}

/// <summary>
/// Backed by a byte, so each value takes one byte and members must stay within 0-255.
/// </summary>
internal enum vosrv : byte
{
    dzdfw = 0,
    bptwc = 1,
    exgfi = 2,
}

internal interface vugkk
{
    byte[] jdnpb();
}

internal interface vupvi
{
    bool syspd { get; }
}

internal interface vvrfj
{
    /// <summary>
    /// The caller picks TInterface, and the class constraint restricts it to reference types, so
    /// the return type can represent null.
    /// </summary>
    TInterface ldiay<TInterface>() where TInterface : class;
}

internal enum vwpxm : int
{
    vynqy = -1,
    wqtxj = 1,
    ucnpq = 2,
}

public enum wkuot : int
{
    isyjn = 0,
    hdfgm = 1,
    fwsoe = 2,
    lcctm = 3,
    hgcvy = 4,
    weswv = 5,
}

internal interface wormf
{
    byte[] fxklr(byte[] p0);
}

public enum wvros : int
{
    yyhqf = 0,
    dkeaa = 1,
    zmnnu = 2,
    tytye = 5,
}

internal enum wvypg : int
{
    cgkqq = 1,
    yelmo = 2,
    ylrki = 3,
    hbldj = 4,
    zbjaq = 5,
    yuiae = 6,
    zdrdo = 7,
    yhrvp = 8,
    svkwj = 9,
    acrps = 10,
    kqons = 11,
    ccyaw = 12,
    udzhr = 13,
    ssqvk = 14,
    pglxo = 15,
    xpcwi = 16,
    ptavs = 17,
    tayzx = 18,
    lfumx = 19,
    lkcko = 20,
    dgxyk = 21,
    nrcpa = 22,
    uryzs = 23,
    kjlgj = 24,
    dbgzm = 25,
    loqlg = 26,
    plyww = 27,
}

[System.Flags]
public enum wzqsq : int
{
    pzgol = 0,
    bagjb = 1,
    gviob = 2,
    ihqnk = 4,
    /// <summary>
    /// ukerb 7 = bagjb | gviob | ihqnk.
    /// </summary>
    ukerb = 7,
    jupew = 8,
    narlz = 16,
    jirfp = 32,
    dgswd = 128,
    iruro = 256,
    mqoyo = 512,
    isszo = 1024,
    cgppn = 2048,
    /// <summary>
    /// 3840 = 256 + 512 + 1024 + 2048, which is iruro | mqoyo | isszo | cgppn.
    /// </summary>
    rwvxh = 3840,
    ftztk = 32768,
    xabqq = 16384,
    /// <summary>
    /// lzpae and nucrf share 268435456, so they compare equal, and ToString or Enum.GetName may
    /// report either name.
    /// </summary>
    lzpae = 268435456,
    htfxb = 536870912,
    ztdad = 1073741824,
    yllys = 134217728,
    nucrf = 268435456,
}

internal interface xdfsa : System.IDisposable
{
    int tgvjs { get; }
    /// <summary>
    /// ijyzp is the only settable property here. Most other members are parameterless methods that
    /// each return a single typed value, and kmmjp&lt;byte&gt; is the return type of four of them
    /// and the argument of lxhwu.
    /// </summary>
    int ijyzp { get; set; }
    void kcjaa(int p0);
    byte dkvta();
    void zzqwn(byte[] p0, int p1, int p2);
    byte[] qupqd(int p0);
    kmmjp<byte> ztdgn(int p0);
    byte[] hmbcw();
    bool ucxmo();
    long hihvt();
    ulong aqsjp();
    int nvosg();
    uint cbcce();
    short uosek();
    ushort wjfjp();
    byte[] isyqx();
    string nmqhv();
    string xmqbk();
    string[] neqam();
    byte[] uuwnk();
    string cyaif();
    kmmjp<byte> lrdkh();
    kmmjp<byte> lsrpy();
    kmmjp<byte> lxhwu(kmmjp<byte> p0);
}

public enum xfmjd : int
{
    rzpid = 0,
    yywug = 1,
    lbtbr = 2,
    jqvku = 4,
}

internal interface xfuxk
{
    pdgbf psylm { get; }
}

/// <summary>
/// Inherits both the generic and the non-generic IEnumerable, so implementers must supply both
/// GetEnumerator methods. nhbzd is the only settable property.
/// </summary>
internal interface xhsin : System.Collections.Generic.IEnumerable<xhsin>, System.Collections.IEnumerable
{
    xrfuq goykk { get; }
    string wwshb { get; }
    string jlhnz { get; }
    string ikcnj { get; }
    umqog sgbme { get; }
    cowiv bnzgx { get; }
    xhsin dmkgf { get; }
    bool ttrry { get; }
    bool rzdox { get; }
    bool pqlce { get; }
    bool bphin { get; }
    long jyhdc { get; }
    otcvt rzusx { get; }
    nirai notfz { get; }
    bool mxxaf { get; }
    object nhbzd { get; set; }
    abtnx wswsk { get; }
    System.Collections.Generic.IEnumerable<xhsin> edjtl();
    System.Collections.Generic.IEnumerable<xhsin> nxtnh(cowiv p0);
    xejmx atfnd(ifzdy p0);
    xhsin ucuua();
    xhsin mvzsg();
    xhsin plcmu(string p0);
    xhsin fuygk(xhsin p0);
    xhsin xohsj(xhsin p0);
    xhsin shuql(xejmx p0);
    xhsin zxfjh(otcvt p0);
    xhsin ibbmc(nirai p0);
    bool bybwu();
    xhsin vxqxq(ojiqo p0);
    bool qjfrb(System.Func<xhsin, bool> p0);
}

internal interface xjcdz
{
    object wtvyf(string p0);
    void ekekt(string p0, object p1);
}

internal enum xotcm : int
{
    hfozr = 1,
    gkqwz = 2,
    nezyw = 3,
    uwwez = 4,
    nfidx = 5,
}

/// <summary>
/// Combines four contracts, so one implementer must supply tvljh, poucc and speoz together with
/// disposal.
/// </summary>
internal interface xrfuq : tvljh, poucc, System.IDisposable, speoz
{
    string mdbxg { get; }
    ouhkx hqohs { get; }
    object tuvdj { get; set; }
    xhsin iazep(xhsin p0, xhsin p1);
    xhsin cjrqc(umqog p0, xhsin p1);
    xhsin yxjcr(xhsin p0, string p1);
    xhsin xtldv(umqog p0, string p1);
    xhsin skqjv(xhsin p0, xhsin p1);
    xhsin npsxn(xhsin p0, umqog p1);
    xhsin vlktd(umqog p0, xhsin p1);
    xhsin rpqtw(xhsin p0, xhsin p1);
    xhsin crmaq(umqog p0, umqog p1);
    xhsin ndsfz(umqog p0, xhsin p1);
    xhsin ayezm(xhsin p0, umqog p1);
    xhsin vkkhw(xhsin p0);
    xhsin fhhjq(umqog p0);
    xejmx tkdtt(umqog p0, ifzdy p1);
    xejmx hmhyx(xhsin p0, ifzdy p1);
    xhsin mdwru(umqog p0, xejmx p1);
    xhsin hgpgr(xhsin p0, xejmx p1);
    xhsin vqhht(xhsin p0, otcvt p1);
    xhsin wzgiy(umqog p0, otcvt p1);
    long kjbqd(xhsin p0);
    long yjdgw(umqog p0);
    otcvt omykd(xhsin p0);
    otcvt lrupu(umqog p0);
    nirai tpmel(xhsin p0);
    nirai lgaag(umqog p0);
    xhsin elyim(xhsin p0, nirai p1);
    xhsin kpzqv(umqog p0, nirai p1);
    /// <summary>
    /// The default cowiv.ltpsv is compiled into every call site that omits the argument, so
    /// changing it here affects those callers only after they are rebuilt.
    /// </summary>
    System.Collections.Generic.IEnumerable<TNode> jsmot<TNode>(xhsin p0, cowiv p1 = cowiv.ltpsv) where TNode : class, xhsin;
    System.Collections.Generic.IEnumerable<TNode> zuiyw<TNode>(umqog p0, cowiv p1 = cowiv.ltpsv) where TNode : class, xhsin;
    umqog lhljx(xhsin p0);
}

internal enum xtkbz : int
{
    itdxz = 0,
    qrcvc = 1,
}

[System.Flags]
internal enum ybnbv : int
{
    /// <summary>
    /// ufzrq 0 is the empty set, so HasFlag(ufzrq) is always true.
    /// </summary>
    ufzrq = 0,
    kvmvp = 1,
}

/// <summary>
/// Power-of-two members without [Flags]: combinations are legal values, but ToString prints them as
/// numbers; for example, blive | zdley shows 3.
/// </summary>
public enum ychzg : int
{
    blive = 1,
    zdley = 2,
    hkxog = 4,
    kcrzc = 8,
    bxdwf = 16,
    vrzjm = 32,
    vrzbl = 64,
    tyhrr = 128,
}

internal interface ydpqt : gncuq
{
    int scegh(byte[] p0, int p1, int p2);
    void jyvsn(byte[] p0, int p1, int p2);
    long bivdp(eksst p0, long p1);
    void lxqwk();
}

internal interface yloyu
{
    byte[] ljlkz();
    void xqldw(System.IO.Stream p0);
    byte tsyfd(long p0);
    long wyqew { get; }
}

/// <summary>
/// Same shape as Func&lt;T0, T1&gt; but a distinct type, so an existing Func must be wrapped before
/// it can be passed as ylpwu.
/// </summary>
internal delegate T1 ylpwu<T0, T1>(T0 ta1);

/// <summary>
/// Task-returning counterpart of the igvxo and ocjzh signature: it takes the same ArraySegment and
/// yields the int through a Task&lt;int&gt;.
/// </summary>
internal delegate System.Threading.Tasks.Task<int> ylwuh<T0>(System.ArraySegment<T0> segment);

public enum ymdpy : int
{
    xptfe = 0,
    hbmiy = 1,
}

/// <summary>
/// vnaej produces a vuent&lt;T0&gt; from an int, and wscjw accepts a value of that same type.
/// </summary>
internal interface yoqva<T0>
{
    vuent<T0> vnaej(int p0);
    void wscjw(vuent<T0> p0);
}
