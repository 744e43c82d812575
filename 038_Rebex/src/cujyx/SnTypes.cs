using System;

// ReSharper disable CheckNamespace
#pragma warning disable IDE1006 // Naming rule violation
namespace cujyx {
/// <summary>
/// The enum is backed by long, so bits above 0x40 up to bit 63 stay free. bjwyj is 0, and
/// HasFlag(bjwyj) is true for every value because it tests (value &amp; 0) == 0.
/// </summary>
[Flags]
public enum fsgjw : long {
    bjwyj = 0,
    fsngt = 0x1,
    tezye = 0x2,
    exbtg = 0x4,
    qkudo = 0x8,
    glrfx = 0x10,
    xuxka = 0x20,
    wsrtj = 0x40,
}

/// <summary>
/// This is a single-method contract that maps one byte array to another. Whether the input array is
/// changed or a new one is returned is left to implementations.
/// </summary>
internal interface fufrg {
    byte[] xbsnq(byte[] p0);
}

/// <summary>
/// Adds to nxiny's synchronous Action callback an awaited one. The Func's second parameter and p1
/// are both typed object.
/// </summary>
internal interface fyzzm<T0> : nxiny<T0> {
    System.Threading.Tasks.Task gfkaa(System.Func<System.ArraySegment<T0>, object, System.Threading.Tasks.Task> p0, object p1);
}

/// <summary>
/// Besides the settable Timeout, jmxtt takes a timeout argument of its own. The two int-returning
/// methods share a byte array plus two int parameters, and Close is declared explicitly rather than
/// through IDisposable.
/// </summary>
internal interface hcmat {
    int Timeout { get; set; }
    bool jmxtt(int timeout);
    int ugqwe(byte[] buffer, int offset, int count);
    int uqyyn(byte[] buffer, int offset, int size);
    void Close();
}

/// <summary>
/// Members are declared out of value order. Because mrtgm is 0, default(heybx) and an unset field
/// are mrtgm, not xtpdb.
/// </summary>
public enum heybx : int {
    xtpdb = 16,
    mrtgm = 0,
}

/// <summary>
/// This enum has no zero member, so default(hfryf) is an unnamed 0 and Enum.IsDefined returns false
/// for it.
/// </summary>
internal enum hfryf : int {
    mkkmb = 0x01,
    msczl = 0x02,
}

/// <summary>
/// This delegate has the same signature as igdpf, but C# delegate types are not interchangeable. A
/// method group converts to either, while an existing instance of one must be wrapped to become the
/// other.
/// </summary>
internal delegate int hfzkz<T0>(System.ArraySegment<T0> segment);

/// <summary>
/// This delegate has the same signature as upgep, and the same non-interchangeability applies.
/// </summary>
internal delegate System.Threading.Tasks.Task<int> hkjwk<T0>(System.ArraySegment<T0> segment);

/// <summary>
/// hnvzf uses the same seven bits, 0x1 through 0x40, as the non-zero members of fsgjw, yet it is a
/// separate type, so moving values between them needs a cast. It has no zero member.
/// </summary>
[Flags]
public enum hnvzf : long {
    xikux = 0x1,
    hgxxk = 0x2,
    llagv = 0x4,
    yezlf = 0x8,
    ovktp = 0x10,
    vyavj = 0x20,
    jbtmh = 0x40,
}

/// <summary>
/// Bits 0x00008000 and 0x01000000 have no member. A value that carries either bit formats with
/// ToString as a plain number instead of a list of names.
/// </summary>
[Flags]
internal enum hvwpy : int {
    qtkcf = 0x00000001,
    svdhx = 0x00000002,
    zuvtj = 0x00000004,
    hkfqc = 0x00000008,
    vinvo = 0x00000010,
    mmqhd = 0x00000020,
    bogvb = 0x00000040,
    uwkfr = 0x00000080,
    vhxxm = 0x00000100,
    zcckj = 0x00000200,
    llujz = 0x00000400,
    ayiqi = 0x00000800,
    xarfk = 0x00001000,
    bmqyp = 0x00002000,
    xrkyo = 0x00004000,
    cqrtk = 0x00010000,
    menjt = 0x00020000,
    blfxn = 0x00040000,
    scxgy = 0x00080000,
    dpvlh = 0x00100000,
    ufnra = 0x00200000,
    urlrs = 0x00400000,
    wvdfr = 0x00800000,
    fcwux = 0x02000000,
    mzejv = 0x04000000,
}

/// <summary>
/// Has the read shape of a string-keyed dictionary: an indexer, two collections, a string test and
/// a pair enumerator. How a missing key behaves in the indexer is up to the implementation.
/// </summary>
internal interface hykeo {
    object this[string key] { get; }
    System.Collections.Generic.ICollection<string> atvgu { get; }
    System.Collections.Generic.ICollection<object> eulzi { get; }
    bool iblxj(string p0);
    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> jwefr();
}

/// <summary>
/// Besides single bits, this enum predefines combinations. woxto 33 = fybgf 32 | kmfqy 1, lfquy 65
/// = oshjs 64 | kmfqy, fdfqw 97 = 64 | 32 | 1, dcuax 193 = ywqpa 128 | 64 | 1, and ahffc 1052 =
/// ejmat 1024 | gcyel 16 | lwumb 8 | iihdw 4. HasFlag(woxto) therefore needs both of its bits set.
/// </summary>
[Flags]
internal enum hzyax : int {
    kmfqy = 1,
    dfkiv = 2,
    iihdw = 4,
    lwumb = 8,
    gcyel = 16,
    fybgf = 32,
    oshjs = 64,
    ywqpa = 128,
    sdvtg = 256,
    gdtqr = 512,
    ejmat = 1024,
    /// <summary>
    /// 32768 is bit 15, well apart from the other single bits, which end at 1024 (bit 10).
    /// </summary>
    cbnmq = 32768,
    woxto = 33,
    lfquy = 65,
    fdfqw = 97,
    dcuax = 193,
    ahffc = 1052,
}

/// <summary>
/// All three methods take the same (string, ocqae, etqta) arguments and differ only in what they
/// return; nrhxa returns another ocqae.
/// </summary>
internal interface ifrha {
    oisvq hcysp(string p0, ocqae p1, etqta p2);
    ckpjw batdz(string p0, ocqae p1, etqta p2);
    ocqae nrhxa(string p0, ocqae p1, etqta p2);
}

/// <summary>
/// This delegate has the same signature as hfzkz; see that declaration for the conversion rule.
/// </summary>
internal delegate int igdpf<T0>(System.ArraySegment<T0> segment);

public enum ihxik : int {
    twfuk = 0,
    ndmxo = 1,
}

/// <summary>
/// Values run 0 to 2, so default(iiazq) is tijju. oioyy's ylwzf and hfmsg take this type.
/// </summary>
public enum iiazq : int {
    tijju = 0,
    rtzki = 1,
    djbnh = 2,
}

/// <summary>
/// Provides hashing functionality.
/// </summary>
public interface imwbv : System.IDisposable {
    int HashSize { get; }
    /// <summary>
    /// wqxfb takes no arguments, so the bytes it returns must come from state the implementing
    /// object kept from earlier calls.
    /// </summary>
    void vjrtd(byte[] p0, int p1, int p2);
    byte[] wqxfb();
    void nlpzl();
}

/// <summary>
/// Declared out of order, with no 0 and with gaps at 6 and 8. default(ipfyq) and casts of those
/// numbers produce unnamed values.
/// </summary>
public enum ipfyq : int {
    nmwjr = 1,
    nxczq = 3,
    afdms = 4,
    licmn = 5,
    bxsss = 7,
    svrsu = 2,
    upkqz = 9,
}

/// <summary>
/// Has the same shape as ysafn (five jbbid&lt;byte&gt; arguments, int result, disposable), but the
/// two interfaces are unrelated types.
/// </summary>
internal interface iuotz : System.IDisposable {
    int xntgb(jbbid<byte> arg0, jbbid<byte> arg1, jbbid<byte> arg2, jbbid<byte> arg3, jbbid<byte> arg4);
}

/// <summary>
/// qnkjc has the same base list, and both declare IDisposable and IAsyncDisposable, so owners can
/// release them with using or await using.
/// </summary>
internal interface izcsx : hiqne, System.IDisposable, System.IAsyncDisposable {
    System.Threading.Tasks.Task<int> pcspp(System.ArraySegment<byte> arg0);
    System.Threading.Tasks.Task xxwci();
}

/// <summary>
/// mlscq = 0x1|0x2|0x4|0x8|0x20|0x40 = 0x6F. It leaves out ktjiw (0x10), so a value equal to mlscq
/// never includes ktjiw.
/// </summary>
[Flags]
internal enum izisi : int {
    ivbsu = 0x1,
    kwmgf = 0x2,
    rvknj = 0x4,
    evhmi = 0x8,
    ktjiw = 0x10,
    hgtfv = 0x20,
    fzebd = 0x40,
    mlscq = ivbsu | kwmgf | rvknj | evhmi | hgtfv | fzebd,
}

/// <summary>
/// ykrcr is get-only while fwxva is settable, and lloiz takes a new size. The parameterless methods
/// each return one primitive, string, array or jbbid&lt;byte&gt; without a position argument, so
/// what a call returns depends on state the implementation carries from call to call.
/// </summary>
internal interface izqhd : System.IDisposable {
    int ykrcr { get; }
    int fwxva { get; set; }
    void lloiz(int newSize);
    byte qrvey();
    void kmkiz(byte[] p0, int p1, int p2);
    byte[] kjgkz(int p0);
    jbbid<byte> dfzrg(int p0);
    byte[] rutgu();
    bool mjoak();
    long xejra();
    ulong tgnxi();
    int rkdsw();
    uint onpyc();
    short xniqg();
    ushort icwyk();
    byte[] mcmvp();
    string yfekk();
    string fdhpe();
    string[] jvmun();
    byte[] hxdtr();
    string ilxpj();
    jbbid<byte> mwzqz();
    jbbid<byte> iecbw();
    jbbid<byte> icahs(jbbid<byte> arg0);
}

/// <summary>
/// The only public member is a get-only ajkjn property.
/// </summary>
public interface izrir {
    ajkjn drhqh { get; }
}

/// <summary>
/// cbubd takes a byte range plus an owigx, and dmaqo exposes a wkwji, tying this contract to both
/// enums declared here. sjrnf extends it with one bool.
/// </summary>
internal interface jdwfg {
    wkwji dmaqo { get; }
    void cbubd(byte[] p0, int p1, int p2, owigx p3);
    int tzlyy(byte[] p0, int p1, int p2);
    int obnet();
}

/// <summary>
/// The -1 member sits below zero, so a check such as value &gt;= 0 treats sirjl differently from
/// the other four; default(jecnl) is vtccv.
/// </summary>
public enum jecnl : int {
    sirjl = -1,
    vtccv = 0,
    rdyev = 1,
    ljzjf = 2,
    rhpow = 3,
}

public enum jfbud : int {
    bswde = 0,
    gpdcp = 1,
}

/// <summary>
/// These are single-bit values without [Flags]. OR-ing them still compiles, but ToString of a
/// combination prints a number, not names.
/// </summary>
public enum jhjnb : int {
    sdhbr = 0x01,
    sstxj = 0x02,
    aliql = 0x04,
    fbwpr = 0x08,
    nousv = 0x10,
    gkcug = 0x20,
    lfyxn = 0x40,
    wmtta = 0x80,
}

internal interface jloug {
    ktngt jkgxx(byte[] p0);
}

/// <summary>
/// Same shape as Func&lt;T0, T1&gt;, but it is a distinct delegate type and needs wrapping to
/// convert.
/// </summary>
internal delegate T1 jmzgp<T0, T1>(T0 ta1);

/// <summary>
/// The values skip 0, so default(joifm) matches no member.
/// </summary>
internal enum joifm : int {
    chlos = -1,
    jwbww = 1,
    nozog = 2,
}

/// <summary>
/// llrlt takes only an spmhp, while vidtr and jknsy each take data together with an spmhp.
/// </summary>
internal interface kjfjm {
    bool llrlt(spmhp keyPair);
    byte[] vidtr(byte[] data, spmhp signerKeyPair);
    byte[] jknsy(byte[] data, spmhp signerKeyPair);
}

internal interface klndx {
    byte[] jahbl();
}

internal enum kuemm : int {
    vixaw = 1,
    zayzb = 2,
    muahm = 3,
    umowu = 4,
    hjfpa = 5,
}

/// <summary>
/// axmcg = wvseg | njmko = 3, the whole defined range, so (value &amp; axmcg) == axmcg means both
/// bits are set.
/// </summary>
[Flags]
public enum kwcdo : int {
    wvseg = 0x01,
    njmko = 0x02,
    axmcg = wvseg | njmko,
}

internal interface lbafe {
    object vnzjl(string p0);
    void uwkwx(string p0, object p1);
}

internal interface lmtdq {
    bool uofmf { get; }
}

public enum lnrcm : int {
    stwfo = 0,
    diruf = 1,
}

/// <summary>
/// The values are 0, 1, 2 and then 0x4. The enum lacks [Flags], so ToString on a combination such
/// as 0x5 prints the number.
/// </summary>
public enum lrtss : int {
    fuqjj = 0,
    zyxly = 1,
    ocxim = 2,
    wxuyd = 0x4,
}

/// <summary>
/// ofzvm 0x0007 = abucz | joukd | egybj, and qblbr 0x0F00 = ygsfw | usjcb | lgerc | crrud
/// (0x100+0x200+0x400+0x800). mmhzs is 0, so HasFlag(mmhzs) is always true. The high members sit in
/// bits 27 through 30.
/// </summary>
[Flags]
public enum lxmnj : int {
    mmhzs = 0x0000,
    abucz = 0x0001,
    joukd = 0x0002,
    egybj = 0x0004,
    ofzvm = 0x0007,
    lcaok = 0x0008,
    qgfvz = 0x0010,
    zsipp = 0x0020,
    bzlme = 0x0080,
    ygsfw = 0x0100,
    usjcb = 0x0200,
    lgerc = 0x0400,
    crrud = 0x0800,
    qblbr = 0x0f00,
    iqxyj = 0x8000,
    jdpvc = 0x4000,
    fgait = 0x10000000,
    uraou = 0x20000000,
    xywjc = 0x40000000,
    hcwnx = 0x08000000,
}

public enum mfdtc : int {
    sjzon = 0,
    emnyu = 1,
    tnuel = 2,
    krrfq = 3,
    ypncu = 4,
    pyign = 5,
}

/// <summary>
/// Adds a byte-range method and IDisposable to auhyk.
/// </summary>
internal interface mfpyx : auhyk, System.IDisposable {
    void etozf(byte[] p0, int p1, int p2);
}

public enum mhvha : int {
    ubcbm = 0x0000,
    ymqbv = 0x0001,
    vznbn = 0x0002,
}

public interface mhysy {
    lmsvu lmxtr(atubb p0, tsegz p1);
}

internal interface mmceb {
    xyfcu iupny(pschp p0, string p1);
    tpthb udzbg(xyfcu p0);
}

/// <summary>
/// Provides encoding and decoding functionality.
/// </summary>
internal interface mnlut {
    cqxdo oqyza(byte[] p0);
    byte[] gzytz(cqxdo p0);
}

/// <summary>
/// tmbst = wownn | phvig = 3, yet the enum is not marked [Flags], so tmbst.ToString() prints its
/// own name rather than two names.
/// </summary>
public enum moycu : int {
    wownn = 0x0001,
    phvig = 0x0002,
    tmbst = wownn | phvig,
}

internal enum mpoya : int {
    dkvob = 1,
    jwbqj = 2,
}

/// <summary>
/// This is a value type with four array references. Copying the struct copies the references, not
/// the arrays, and default(muepb) has all four null.
/// </summary>
public struct muepb {
    public byte[] nqkap;
    public byte[] ylmhz;
    public byte[] wykik;
    public byte[] rnrss;
}

/// <summary>
/// mwtkc returns the same mjkfx type that swrkv.mchrc accepts.
/// </summary>
internal interface ndcvk : swrkv {
    mjkfx mwtkc();
}

/// <summary>
/// The enum is long-backed with four low bits and no zero member.
/// </summary>
[Flags]
public enum ngqyy : long {
    icorb = 0x01,
    cfbqv = 0x02,
    miypf = 0x04,
    ewbda = 0x08,
}

/// <summary>
/// Gaps at 2, 7 through 14 and above 6 leave those numbers unnamed.
/// </summary>
internal enum nquvd : int {
    gwlfl = 0,
    minmx = 1,
    apejk = 3,
    adkgy = 4,
    aujkg = 5,
    tunha = 6,
    elpel = 15,
}

/// <summary>
/// Its only member is 0, so any other value carries bits that have no name.
/// </summary>
[Flags]
public enum nuqyx : long {
    ixhuz = 0,
}

/// <summary>
/// fyzzm extends this interface with an async counterpart.
/// </summary>
internal interface nxiny<T0> {
    void eqwbk(System.Action<System.ArraySegment<T0>> p0);
}

/// <summary>
/// Extends zegdh while enumerating zegdh, so an ocqae is both a node and a sequence of nodes. najtr
/// yields further ocqae, which allows recursive walks. The non-generic IEnumerable in the base list
/// is already implied by IEnumerable&lt;zegdh&gt;.
/// </summary>
internal interface ocqae : zegdh, System.Collections.Generic.IEnumerable<zegdh>, System.Collections.IEnumerable {
    System.Collections.Generic.IEnumerable<ocqae> najtr();
    System.Collections.Generic.IEnumerable<ckpjw> svkif();
    zegdh lthzz(zegdh p0);
    atrvk iuoso();
}

internal enum ogksh : int {
    fzsgr = 0,
    hyhjc = 1,
    thxte = 2,
}

internal enum ohjvo : int {
    ucwmy = 0,
    xefci = 1,
    earng = 2,
}

/// <summary>
/// This is one lookup pair per key type: jefpr and ovnkr take a znbub, and ylwzf and hfmsg take an
/// iiazq. Each pair returns ussvt and bool.
/// </summary>
internal interface oioyy {
    ussvt jefpr(znbub p0);
    bool ovnkr(znbub p0);
    ussvt ylwzf(iiazq p0);
    bool hfmsg(iiazq p0);
}

/// <summary>
/// Shares ocqae's base list, so code that accepts zegdh or IEnumerable&lt;zegdh&gt; takes both.
/// </summary>
internal interface oisvq : zegdh, System.Collections.Generic.IEnumerable<zegdh>, System.Collections.IEnumerable {
    zegdh ekifg { get; }
    zegdh oznkm();
    yoyko ripho();
    yoyko gaksv();
}

/// <summary>
/// Same bit values as the public owwsz, listed from high to low. ortyv 32768 is bit 15, apart from
/// the low byte; the types differ, so converting between them needs a cast.
/// </summary>
[Flags]
internal enum oolva : int {
    hqslh = 128,
    wzsnn = 64,
    yyhvx = 32,
    bvadx = 16,
    rtmbq = 8,
    cahbv = 4,
    hxmgx = 2,
    gxuko = 1,
    ortyv = 32768,
}

/// <summary>
/// Adds a generic call to sujjz's generic get and set pair. It takes and returns zegdh along with a
/// string and a T.
/// </summary>
internal interface ooqph : sujjz {
    zegdh utxkt<T>(zegdh p0, string p1, T p2);
}

/// <summary>
/// fbusa takes a minimumCapacity and returns an sjxxe&lt;T0&gt;, and jcxjo accepts an
/// sjxxe&lt;T0&gt;. xlhqx has the same shape over qhmci&lt;T0&gt;.
/// </summary>
internal interface oqjwp<T0> {
    sjxxe<T0> fbusa(int minimumCapacity);
    void jcxjo(sjxxe<T0> p0);
}

/// <summary>
/// hodmo 0x3 and tqkqc 0x5 both include simgq 0x1, so HasFlag(simgq) is true for all three non-zero
/// members. Bits 0x2 and 0x4 have no member of their own.
/// </summary>
[Flags]
internal enum owigx : int {
    lpnej = 0x0000,
    simgq = 0x0001,
    hodmo = 0x0003,
    tqkqc = 0x0005,
}

[Flags]
public enum owwsz : int {
    wqqdv = 128,
    cbvbl = 64,
    lvgqm = 32,
    vgxly = 16,
    dlcvh = 8,
    lzqcz = 4,
    qujit = 2,
    ztyfq = 1,
    gxnfy = 32768,
}

/// <summary>
/// Four int fields, all 0 in default(oxtyx).
/// </summary>
internal struct oxtyx {
    public int kqlrp;
    public int jhhzq;
    public int srjww;
    public int cqtkn;
}

public enum oybgf : int {
    vxskj = 0,
    fvnoq = 1,
    diunc = 2,
}

internal enum phhcb : int {
    ygizr = 0,
    dtimg = 1,
    jjlxc = 2,
}

public enum pneec : int {
    uxtxo = 1,
    ryfiw = 2,
    nwpuv = 3,
    qatxo = 4,
}

/// <summary>
/// ngeux = 0x1 | 0x2 | 0x4 = 7. cowsx is 0 and so is contained in every value.
/// </summary>
[Flags]
public enum pwklv : int {
    cowsx = 0x0000,
    nrrud = 0x0001,
    dmlrl = 0x0002,
    aldye = 0x0004,
    ngeux = nrrud | dmlrl | aldye,
}

/// <summary>
/// A const of enum type made from the number 7. The cast compiles whether or not 7 is a named
/// member, and the value is copied into each use site at compile time.
/// </summary>
internal static class pxjpa {
    public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId wtltt = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
}

/// <summary>
/// Holds negative codes -4 to -1 beside positive ones with gaps, and ahoma = 12 is listed last. The
/// order of declaration does not change any value, and default(qescl) is an unnamed 0.
/// </summary>
internal enum qescl : int {
    pdvjd = -4,
    gswgt = -3,
    daixv = -2,
    pqblw = -1,
    cspjy = 1,
    wwmwi = 2,
    xcjvb = 3,
    cvazd = 4,
    nhrhv = 5,
    jkvrl = 6,
    qbawg = 10,
    ofntu = 16,
    clkbr = 17,
    dkrec = 19,
    cfiuc = 20,
    mcloc = 22,
    nyhxb = 23,
    rcfjh = 24,
    tamfj = 25,
    mfgnd = 26,
    ckrfv = 27,
    tgxxv = 28,
    ftyai = 30,
    ahoma = 12,
}

/// <summary>
/// Shares izcsx's base list and has one Task&lt;int&gt; method over a byte segment.
/// </summary>
internal interface qnkjc : hiqne, System.IDisposable, System.IAsyncDisposable {
    System.Threading.Tasks.Task<int> exqkr(System.ArraySegment<byte> p0);
}

/// <summary>
/// The values run 1 to 5, so default(qxofz) matches no member.
/// </summary>
public enum qxofz : int {
    ebtle = 1,
    yrlzq = 2,
    yrjfm = 3,
    vdarl = 4,
    idvnq = 5,
}

/// <summary>
/// The values run without gaps from 1 to 27, so a range check 1..27 is the same as Enum.IsDefined;
/// 0 is unnamed.
/// </summary>
internal enum qxtbo : int {
    cluxo = 1,
    cazgh = 2,
    mfwqq = 3,
    afvex = 4,
    xtqvx = 5,
    cjdmj = 6,
    iitim = 7,
    rdrcg = 8,
    ijzkk = 9,
    tteul = 10,
    einjm = 11,
    axuhh = 12,
    frqsy = 13,
    onfsz = 14,
    itdyt = 15,
    neasg = 16,
    iujcg = 17,
    pbwcd = 18,
    ouomy = 19,
    iolll = 20,
    tbqrx = 21,
    itfiw = 22,
    ygwwp = 23,
    xbnbt = 24,
    dxwik = 25,
    dvifp = 26,
    tyzjo = 27,
}

/// <summary>
/// A const HashingAlgorithmId cast from 9, compiled into each use site, like pxjpa's constant.
/// </summary>
internal static class rafvx {
    public const Rebex.Security.Cryptography.HashingAlgorithmId aqzka = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
}

/// <summary>
/// Converts between byte[] and xyfcu in both directions. mmceb and ugxio also produce xyfcu.
/// </summary>
internal interface rrkbj {
    xyfcu qjmbp(byte[] p0);
    byte[] qonvi(xyfcu p0);
}

public enum rwpob : int {
    ntoal = 0,
    knaer = 1,
    xxxyc = 2,
    qvvtv = 3,
}

/// <summary>
/// Pairs a get-only fjsiz with a byte[]-to-byte[] method.
/// </summary>
internal interface saofc {
    fjsiz ycgen { get; }
    byte[] ubmfa(byte[] p0);
}

/// <summary>
/// lotoq takes a long and ggkij is a long, so positions past int.MaxValue can be expressed. uztne
/// takes a Stream.
/// </summary>
internal interface sdtbp {
    byte[] ugsne();
    void uztne(System.IO.Stream p0);
    byte lotoq(long p0);
    long ggkij { get; }
}

/// <summary>
/// These are SSH-style algorithm name strings. Each full ECDSA and ECDH name is prefix + uneuq +
/// dalel + a suffix; for example, "ecdsa-" + "sha2" + "-" + "nistp256" gives rnfzw.
/// </summary>
internal static class sgfgn {
    /// <summary>
    /// Nine names here start with this prefix, so StartsWith(ugmge) matches each of them. The nine
    /// ecdh names start with draau instead.
    /// </summary>
    public const string ugmge = "ecdsa-";
    public const string rnfzw = "ecdsa-sha2-nistp256";
    public const string skhfa = "ecdsa-sha2-nistp384";
    public const string bhlrx = "ecdsa-sha2-nistp521";
    public const string irbwh = "ecdsa-sha2-brainpoolp256r1";
    public const string amsll = "ecdsa-sha2-brainpoolp384r1";
    public const string tgidn = "ecdsa-sha2-brainpoolp512r1";
    public const string oylwm = "ecdsa-sha2-secp256k1";
    /// <summary>
    /// The part after "ecdsa-sha2-" is the same dotted string as tqeah.tnugr, and lddvk below uses
    /// it in the same way.
    /// </summary>
    public const string jevep = "ecdsa-sha2-1.3.132.0.10";
    public const string dahqk = "ecdsa-sha2-curve25519";
    public const string draau = "ecdh-";
    public const string oxzid = "ecdh-sha2-nistp256";
    public const string ybfem = "ecdh-sha2-nistp384";
    public const string azrem = "ecdh-sha2-nistp521";
    public const string nkyjn = "ecdh-sha2-brainpoolp256r1";
    public const string qclxv = "ecdh-sha2-brainpoolp384r1";
    public const string evmfq = "ecdh-sha2-brainpoolp512r1";
    public const string dkklt = "ecdh-sha2-secp256k1";
    public const string lddvk = "ecdh-sha2-1.3.132.0.10";
    public const string wgsyt = "ecdh-sha2-curve25519";
    public const string jzwll = "ssh-ed25519";
    public const string jukvv = "curve25519-sha256";
    public const string rgsxs = "ssh-dss";
    public const string wbzzk = "ssh-rsa";
    public const string rqlya = "ed25519-sha512";
    public const string fymbs = "rsa";
    public const string wvzyb = "dsa";
    public const string tnlpn = "dh";
    public const string uneuq = "sha2";
    /// <summary>
    /// The separator used between uneuq and the suffix in the composed names above.
    /// </summary>
    public const string dalel = "-";
    public const string skmce = "x509v3-sign-dss";
    public const string aslfl = "x509v3-sign-rsa";
}

public enum sgpfv : int {
    ukclr = 0,
    hwmza = 1,
    tmave = 2,
    mqfbe = 3,
    uvysy = 4,
    exafq = 5,
    wbttx = 6,
    fcufl = 8,
    cbckg = 9,
    jpwur = 10,
}

/// <summary>
/// The class, zegdh constraint on TNode lets implementations use an as-cast and return null when a
/// node is of another type. nyqys and vwrqe are bool tests on the input types that kqweb and tnafu
/// convert.
/// </summary>
internal interface sicgw {
    System.Collections.Generic.IEnumerable<zegdh> kqweb(System.Collections.Generic.IEnumerable<uxpkj> p0);
    System.Collections.Generic.IEnumerable<TNode> nzxtz<TNode>(System.Collections.Generic.IEnumerable<uxpkj> p0)
        where TNode : class, zegdh;
    zegdh tnafu(uxpkj p0);
    TNode uqhip<TNode>(uxpkj p0) where TNode : class, zegdh;
    bool nyqys(uxpkj p0);
    bool vwrqe(zegdh p0);
    ocqae bohqm();
}

public enum sjcbh : int {
    afdvc = 0,
    zjafg = 1,
    zcyfc = 2,
    ffxnq = 3,
    uhrvn = 4,
    rjykk = 5,
}

internal interface sjrnf : jdwfg {
    bool crvwp { get; }
}

/// <summary>
/// mnlbx = 0x1 | 0x2 = 3, both defined bits. vfrha.fgrwm takes this type.
/// </summary>
[Flags]
internal enum sptdl : int {
    xutlf = 0x1,
    blkhx = 0x2,
    mnlbx = xutlf | blkhx,
}

internal enum stxcx : int {
    givlj = 0,
    alnqq = 1,
    lavpa = 2,
}

/// <summary>
/// Generic get and set keyed by an object and a string. T is chosen by the caller, so a mismatch
/// between the stored value and T is left to the implementation.
/// </summary>
internal interface sujjz {
    T yfuly<T>(object p0, string p1);
    void fukgg<T>(object p0, string p1, T p2);
}

/// <summary>
/// default(sulql) has a null string and false.
/// </summary>
internal struct sulql {
    public string efjrb;
    public bool suiir;
}

/// <summary>
/// gxhmt takes a vugxr and a long and returns a long. This is the only place vugxr appears in this
/// file.
/// </summary>
internal interface swpfo : swrkv {
    int pfcdk(byte[] p0, int p1, int p2);
    void ixhrl(byte[] p0, int p1, int p2);
    long gxhmt(vugxr p0, long p1);
    void hjuss();
}

/// <summary>
/// Base of both ndcvk and swpfo; mchrc accepts the mjkfx that ndcvk.mwtkc returns.
/// </summary>
internal interface swrkv {
    void gsrzg(bool p0);
    void mchrc(mjkfx p0);
}

internal enum tchvk : int {
    xvlzs = 0,
    gamvl = 1,
    sgpku = 2,
}

/// <summary>
/// Defines object identifiers used in CAdES / CMS / PKCS7 implementation.
/// </summary>
internal static class tqeah {
    /// <summary>
    /// Secret key encryption algorithm
    /// </summary>
    public const string qlukt = "1.2.840.113549.3.7";

    /// <summary>
    /// Secret key encryption algorithm
    /// </summary>
    public const string yrxzb = "1.3.14.3.2.7";

    /// <summary>
    /// Secret key encryption algorithm
    /// </summary>
    public const string bafmd = "1.2.840.113549.3.2";

    /// <summary>
    /// Secret key encryption algorithm
    /// </summary>
    public const string cnnop = "1.2.840.113549.3.4";

    /// <summary>
    /// DSA algorithm. Part of X9.57.
    /// </summary>
    public const string ndnwy = "1.2.840.10040.4.1";

    /// <summary>
    /// dsaWithSha1
    /// </summary>
    public const string cqbmf = "1.2.840.10040.4.3";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string izifz = "1.2.840.113549.2.4";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string rgvhg = "1.2.840.113549.2.5";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string fvarm = "1.3.14.3.2.26";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string eescs = "1.2.840.113549.2.7";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string clime = "1.2.840.113549.2.8";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string qtwbi = "1.2.840.113549.2.9";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string qhkho = "1.2.840.113549.2.10";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string ugmhm = "1.2.840.113549.2.11";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string ykopw = "2.16.840.1.101.3.4.2.4";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string opxvc = "2.16.840.1.101.3.4.2.1";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string eotoe = "2.16.840.1.101.3.4.2.2";

    /// <summary>
    /// Hash algorithm
    /// </summary>
    public const string jltqs = "2.16.840.1.101.3.4.2.3";

    public const string ooxwp = "1.3.6.1.4.1.51682.42.1";

    public const string dkuri = "1.3.6.1.4.1.51682.84.1";

    public const string hyjmt = "1.3.6.1.4.1.51682.84.2";

    /// <summary>
    /// PKCS#1 RSA Encryption 
    /// </summary>
    public const string cjyyh = "1.2.840.113549.1.1.1";

    /// <summary>
    /// PKCS#1 md2WithRsaEncryption 
    /// </summary>
    public const string psmfj = "1.2.840.113549.1.1.2";

    /// <summary>
    /// PKCS#1 md4WithRsaEncryption 
    /// </summary>
    public const string tpwjg = "1.2.840.113549.1.1.3";

    /// <summary>
    /// PKCS#1 md5WithRSAEncryption 
    /// </summary>
    public const string mmngq = "1.2.840.113549.1.1.4";

    /// <summary>
    /// PKCS#1 sha1-with-rsa-signature 
    /// </summary>
    public const string zxrms = "1.2.840.113549.1.1.5";

    /// <summary>
    /// PKCS#1 RSASSA-PSS 
    /// </summary>
    public const string bhlwz = "1.2.840.113549.1.1.10";

    /// <summary>
    /// PKCS#1 RSA with oaep 
    /// </summary>
    public const string xqdul = "1.2.840.113549.1.1.7";

    /// <summary>
    /// PKCS#1 sha256WithRSAEncryption 
    /// </summary>
    public const string usqfc = "1.2.840.113549.1.1.11";

    /// <summary>
    /// PKCS#1 sha384WithRSAEncryption 
    /// </summary>
    public const string kypqb = "1.2.840.113549.1.1.12";

    /// <summary>
    /// PKCS#1 sha512WithRSAEncryption 
    /// </summary>
    public const string xezwm = "1.2.840.113549.1.1.13";

    /// <summary>
    /// PKCS#1 sha224WithRSAEncryption 
    /// </summary>
    public const string kgbgc = "1.2.840.113549.1.1.14";

    public const string kcgtg = "1.3.6.1.4.1.11591.15.1";

    /// <summary>
    /// X25519
    /// </summary>
    public const string fwnzx = "1.3.101.110";

    /// <summary>
    /// Ed25519
    /// </summary>
    public const string pdcdt = "1.3.101.112";

    /// <summary>
    /// ECC, Signature With ANSI X9.62 ECDSA
    /// </summary>
    public const string gihnm = "1.2.840.10045.4.1";

    /// <summary>
    /// ECDSA with SHA224
    /// </summary>
    public const string xxkwq = "1.2.840.10045.4.3.1";

    /// <summary>
    /// ECDSA with SHA256
    /// </summary>
    public const string pfngv = "1.2.840.10045.4.3.2";

    /// <summary>
    /// ECDSA with SHA384
    /// </summary>
    public const string rkgdb = "1.2.840.10045.4.3.3";

    /// <summary>
    /// ECDSA with SHA512
    /// </summary>
    public const string hyxso = "1.2.840.10045.4.3.4";

    /// <summary>
    /// ecPublicKey
    /// </summary>
    public const string tznnp = "1.2.840.10045.2.1";

    /// <summary>
    /// AES-128-CBC
    /// </summary>
    public const string laamb = "2.16.840.1.101.3.4.1.2";

    /// <summary>
    /// AES-192-CBC
    /// </summary>
    public const string ykjku = "2.16.840.1.101.3.4.1.22";

    /// <summary>
    /// AES-256-CBC
    /// </summary>
    public const string jyhwd = "2.16.840.1.101.3.4.1.42";

    /// <summary>
    /// AES-128-GCM
    /// </summary>
    public const string nbsie = "2.16.840.1.101.3.4.1.6";

    /// <summary>
    /// AES-192-GCM
    /// </summary>
    public const string pshbp = "2.16.840.1.101.3.4.1.26";

    /// <summary>
    /// AES-256-GCM
    /// </summary>
    public const string ogtyn = "2.16.840.1.101.3.4.1.46";

    public const string darby = "1.2.840.113549.1.9.16.3.18";

    public const string fqzmc = "1.3.6.1.4.1.25258.3.3";

    public const string tdrwh = "1.3.6.1.4.1.25258.3.2.5";

    public const string nsydu = "1.3.6.1.4.1.25258.3.102";

    public const string gxobp = "1.3.6.1.4.1.3029.1.1.1";

    public const string vcins = "1.3.6.1.4.1.3029.1.1.2";

    public const string wrexk = "1.3.6.1.4.1.3029.1.1.3";

    public const string xxiud = "1.3.6.1.4.1.3029.1.1.4";

    /// <summary>
    /// Curve Secp256r1
    /// </summary>
    public const string bvhpr = "1.2.840.10045.3.1.7";

    /// <summary>
    /// Curve Secp384r1
    /// </summary>
    public const string tzzig = "1.3.132.0.34";

    /// <summary>
    /// Curve Secp521r1
    /// </summary>
    public const string guzor = "1.3.132.0.35";

    /// <summary>
    /// BrainpoolP256r1
    /// </summary>
    public const string fifvt = "1.3.36.3.3.2.8.1.1.7";

    /// <summary>
    /// BrainpoolP384r1
    /// </summary>
    public const string drgnx = "1.3.36.3.3.2.8.1.1.11";

    /// <summary>
    /// BrainpoolP512r1
    /// </summary>
    public const string gsbxk = "1.3.36.3.3.2.8.1.1.13";

    /// <summary>
    /// Secp256k1
    /// </summary>
    public const string tnugr = "1.3.132.0.10";

    /// <summary>
    /// Curve Secp256r1
    /// </summary>
    public const string okttm = "1.2.840.10045.3.1.7";

    /// <summary>
    /// Curve Secp384r1
    /// </summary>
    public const string qntre = "1.3.132.0.34";

    /// <summary>
    /// Curve Secp521r1
    /// </summary>
    public const string unmpn = "1.3.132.0.35";

    /// <summary>
    /// okttm, qntre and unmpn just above repeat the strings of bvhpr, tzzig and guzor. A switch
    /// using these constants as case labels cannot list both members of a pair, because duplicate
    /// case values do not compile.
    /// </summary>
    public const string pkhkx = "1.2.840.113549.1.1.8";

    public const string jywxr = "1.2.840.113549.1.1.9";

    public const string sdunp = "1.2.840.113549.1.9.3";

    public const string uaexi = "1.2.840.113549.1.9.16.1.4";

    /// <summary>
    /// Password To Key Derivation Function cipher for PKCS#12 and PKCS#8 envelope.
    /// </summary>
    public const string zlfgz = "1.2.840.113549.1.5.3";

    /// <summary>
    /// Password To Key Derivation Function cipher for PKCS#12 and PKCS#8 envelope.
    /// </summary>
    public const string fpecg = "1.2.840.113549.1.5.6";

    /// <summary>
    /// Password To Key Derivation Function cipher for PKCS#12 and PKCS#8 envelope.
    /// </summary>
    public const string xoiwl = "1.2.840.113549.1.5.10";

    /// <summary>
    /// Password To Key Derivation Function cipher for PKCS#12 and PKCS#8 envelope.
    /// </summary>
    public const string zsiwk = "1.2.840.113549.1.5.11";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string fsttv = "1.2.840.113549.1.12.1.1";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string ldexz = "1.2.840.113549.1.12.1.2";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string qkrah = "1.2.840.113549.1.12.1.5";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string kkdoy = "1.2.840.113549.1.12.1.6";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string dubnl = "1.2.840.113549.1.12.1.3";

    /// <summary>
    /// Ciphers for PKCS#12 envelope.
    /// </summary>
    public const string bcrqv = "1.2.840.113549.1.12.1.4";

    public const string jfgiw = "2.5.29.37";
}

/// <summary>
/// ygvgs is 0, and the five single bits are 0x01 through 0x10 in a long.
/// </summary>
[Flags]
public enum txwkq : long {
    ygvgs = 0x00,
    nvrie = 0x01,
    bxlct = 0x02,
    xxluj = 0x04,
    xuoxa = 0x08,
    dhdtx = 0x10,
}

/// <summary>
/// ognqo and fwdzb share a cxjyr and two strings; fwdzb adds a byte array with two ints. pepvw
/// exposes a cxjyr.
/// </summary>
internal interface tyapw {
    cxjyr pepvw { get; }
    void ognqo(cxjyr p0, string p1, string p2);
    void fwdzb(cxjyr p0, string p1, string p2, byte[] p3, int p4, int p5);
}

/// <summary>
/// dhkwr returns System.Security.Cryptography.CspParameters, while yciuo and wsbzm return cqxdo and
/// xyfcu from this namespace.
/// </summary>
internal interface ugxio {
    System.Security.Cryptography.CspParameters dhkwr();
    cqxdo yciuo();
    xyfcu wsbzm(bool p0);
}

/// <summary>
/// The values run 0 to 15 without gaps, sixteen members, so each fits in four bits.
/// </summary>
internal enum ujtjj : int {
    sicyg = 0,
    fbtto = 1,
    lcefs = 2,
    ujrxy = 3,
    duoud = 4,
    asscm = 5,
    sjwye = 6,
    bioxf = 7,
    habtx = 8,
    zjpkj = 9,
    ygrds = 10,
    kruip = 11,
    dzpbu = 12,
    xxedm = 13,
    ddxdi = 14,
    bsbxr = 15,
}

internal enum ulsti : int {
    djhno = 0,
    xkjfw = 1,
}

internal enum ulwpm : int {
    kkreb = 0,
    nrzto = 1,
    bxwmq = 2,
}

internal delegate System.Threading.Tasks.Task<int> upgep<T0>(System.ArraySegment<T0> segment);

/// <summary>
/// These are internal const ints, so their values are compiled into each use site; sayew is etfve +
/// 1.
/// </summary>
internal static class uqgtn {
    internal const int etfve = 15;
    internal const int sayew = 16;
}

/// <summary>
/// Every operation is keyed by a string. jxzyb returns an ndcvk and fgrwm returns an swpfo built
/// from a kuemm and an sptdl. uqvwe and xbfuc read and write an mjkfx for a key.
/// </summary>
internal interface vfrha {
    ndcvk jxzyb(string p0, string p1);
    swpfo fgrwm(string p0, kuemm p1, sptdl p2);
    void zwqmi(string p0);
    void enmxt(string p0);
    void enjen(string p0);
    mjkfx uqvwe(string p0);
    void xbfuc(string p0, mjkfx p1);
    void eddff(string p0, string p1);
    void ruktv(string p0, string p1);
    poken ecfky();
}

/// <summary>
/// The values are sparse, from 2 to 267, so a contiguous range check does not work; default(vjvec)
/// is an unnamed 0.
/// </summary>
internal enum vjvec : int {
    fevpf = 2,
    hlnvi = 3,
    gcoss = 5,

    igglc = 6,
    ezdeu = 18,
    frntw = 25,
    ioqxn = 29,
    dzyzr = 30,
    oxbzq = 32,
    letel = 39,
    arqfb = 80,
    soawu = 87,
    vvibg = 110,
    kupzx = 112,
    utxgh = 123,
    zgyop = 145,
    kkjms = 183,
    vighh = 206,
    fykdf = 267,
}

/// <summary>
/// Exposes a string, a Rebex AsymmetricKeyAlgorithmId and an int KeySize together.
/// </summary>
internal interface vocnv {
    string sokzk { get; }
    Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId nufsu { get; }
    int KeySize { get; }
}

/// <summary>
/// dcytk = 1 + 2 + 4 + 32 + 512 + 1024 = 1575, the OR of every single-bit member.
/// </summary>
[Flags]
internal enum vpqot : int {
    weixn = 1,
    evtpu = 2,
    ooirq = 4,
    aguov = 32,
    hogcg = 512,
    tzger = 1024,
    dcytk = weixn | evtpu | ooirq | aguov | hogcg | tzger,
}

internal enum vugxr : int {
    zuetu = 0,
    jqusa = 1,
    hakoq = 2,
}

/// <summary>
/// fytpz, hgqjd and mceso all take a czyeo. mceso compares against a second byte array and returns
/// bool.
/// </summary>
internal interface wcibz {
    bool fytpz(czyeo p0);
    byte[] hgqjd(byte[] p0, czyeo p1);
    bool mceso(byte[] p0, byte[] p1, czyeo p2);
}

/// <summary>
/// viptw (-1) is below zero, and 4 is skipped, so casting 4 yields an unnamed value.
/// </summary>
public enum wggac : int {
    viptw = -1,
    hpgbn = 0,
    ebmxr = 1,
    zpnza = 2,
    stkqg = 3,
    vuoxw = 5,
    igixe = 6,
}

public enum wjtpm : int {
    iwzza = 0,
    byiwb = 1,
    chjzd = 2,
    nznac = 5,
}

internal enum wkwji : int {
    lmiwo = 1,
    nxqmw = 2,
    tlpbq = 3,
}

/// <summary>
/// Holds one string and three array references. Copying the struct shares the arrays, and default
/// leaves all four null.
/// </summary>
internal struct wpcip {
    public string blzmd;
    public byte[] ejtwg;
    public byte[] wimal;
    public byte[] aupib;
}

/// <summary>
/// These are single bits 0x1 through 0x2000 plus masks, without [Flags].
/// </summary>
internal enum wvezr : int {
    wnxew = 0x00000001,
    ayrvd = 0x00000002,
    towcw = 0x00000004,
    dqjny = 0x00000008,
    jwnfh = 0x00000010,
    fdnkz = 0x00000020,
    isuda = 0x00000040,
    dojdg = 0x00000080,
    hzsnv = 0x00000100,
    bxqxq = 0x00000200,
    qtjqv = 0x00000400,
    nclxy = 0x00000800,
    izcds = 0x00001000,
    ydevr = 0x00002000,
    /// <summary>
    /// Low part 0xB0 = dojdg 0x80 | fdnkz 0x20 | jwnfh 0x10. Bits 0x00F00000 have no single-bit
    /// member.
    /// </summary>
    wybdb = 0x00F000B0,
    /// <summary>
    /// Low part 0x38 = fdnkz 0x20 | jwnfh 0x10 | dqjny 0x08. Bits 0x0F000000 have no single-bit
    /// member.
    /// </summary>
    lrwbd = 0x0F000038,
    /// <summary>
    /// int.MaxValue: every bit except the sign bit, so it covers every positive member above.
    /// </summary>
    nldeq = 0x7FFFFFFF,
}

/// <summary>
/// naitu and rphjp both take a Rebex HashingAlgorithmId; rphjp also takes a second byte array and
/// returns bool.
/// </summary>
internal interface wwcan {
    byte[] naitu(byte[] p0, Rebex.Security.Cryptography.HashingAlgorithmId p1);
    bool rphjp(byte[] p0, Rebex.Security.Cryptography.HashingAlgorithmId p1, byte[] p2);
}

internal static class wyrfw {
    /// <summary>
    /// Win32 GetNetworkParams from iphlpapi.dll. pFixedInfo points to a buffer the caller
    /// allocates, and pOutBufLen gives its size and receives the size needed when the buffer is too
    /// small. SetLastError = true makes Marshal.GetLastWin32Error valid right after the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = System.Runtime.InteropServices.CharSet.Unicode,
        SetLastError = true)]
    public static extern int GetNetworkParams(nint pFixedInfo, ref int pOutBufLen);
}

internal enum xhjtr : int {
    pwenm = 0,
    duixu = 1,
    vxcia = 2,
}

public enum xhkbu : int {
    scfqd = 1,
    btopj = 2,
    hftgl = 3,
    ybmhr = 4,
}

/// <summary>
/// Same take-and-return shape as oqjwp, over qhmci&lt;T0&gt;.
/// </summary>
internal interface xlhqx<T0> {
    qhmci<T0> nqkhh(int p0);
    void xeyvv(qhmci<T0> p0);
}

/// <summary>
/// rwfmp is -1, meaning all 32 bits set, so HasFlag(x) on rwfmp is true for every x. ogxub is 0.
/// </summary>
[Flags]
public enum xqjwp : int {
    ogxub = 0,
    bgnwb = 0x2,
    uiciu = 0x4,
    pjsip = 0x8,
    rwfmp = -0x1,
}

/// <summary>
/// The class constraint on TInterface lets implementations return null for a type they do not
/// provide.
/// </summary>
internal interface xrzri {
    TInterface sfmzx<TInterface>() where TInterface : class;
}

/// <summary>
/// Has the shape of a read-only list: an int indexer plus one int property.
/// </summary>
internal interface xtysh<T0> {
    T0 this[int index] { get; }
    int cvexm { get; }
}

/// <summary>
/// The underlying type is byte, so a value takes one byte in a struct and casts from values above
/// 255 truncate.
/// </summary>
internal enum xtzji : byte {
    szsty = 0,
    mrzqg = 1,
    tszgs = 2,
}

/// <summary>
/// Exposes a single vfrha.
/// </summary>
internal interface xvhsa {
    vfrha vvxwl { get; }
}

/// <summary>
/// Each TaskCompletionSource outcome gets a bool-returning and a void method: a value, an exception
/// sequence, a single exception, and no argument.
/// </summary>
internal interface xwzfh<T0> {
    bool csueh(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    void qkfrc(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    bool catqn(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    bool oglyc(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    void xorug(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    void vmlfu(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1);
    bool llwyv(System.Threading.Tasks.TaskCompletionSource<T0> p0);
    void mxzbf(System.Threading.Tasks.TaskCompletionSource<T0> p0);
}

/// <summary>
/// khoyi is 0 and xxfnl is the only bit.
/// </summary>
[Flags]
internal enum ygffz : int {
    khoyi = 0,
    xxfnl = 0x1,
}

internal interface ysafn : System.IDisposable {
    int krijp(jbbid<byte> arg0, jbbid<byte> arg1, jbbid<byte> arg2, jbbid<byte> arg3, jbbid<byte> arg4);
}

/// <summary>
/// hhljs is 0, followed by three single bits 0x1, 0x2 and 0x4 that OR up to 7.
/// </summary>
[Flags]
internal enum yvwuv : int {
    hhljs = 0,

    xjwvl = 0x1,

    wnenl = 0x2,

    xurgf = 0x4,
}

/// <summary>
/// Both methods take a source array and offset and a target array and offset with no count, so how
/// many bytes a call covers is set by the implementation. doqcf is the only int the interface
/// exposes.
/// </summary>
internal interface zadlk {
    int doqcf { get; }
    void fcpyi(byte[] p0, int p1, byte[] p2, int p3);
    void dyiik(byte[] p0, int p1, byte[] p2, int p3);
}
} // namespace
#pragma warning restore IDE1006 // Naming rule violation
