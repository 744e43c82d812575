/*
 * Declares internal contracts: interfaces, enums, delegates and constant-holding static classes,
 * none with method bodies, so nothing here holds runtime state or fixes a call order by itself.
 * Several interfaces chain through their return types: qhkmx hands out idbne and mbwdy, mbwdy
 * yields spxgo and hveiu, spxgo and ootcp lead to pqdhf, and fwsiz returns arrays of ootcp.
 * Another group refers back and forth: fgwdh.zcgmb takes a rexok, while rexok methods take tiigp
 * and nyvgn, both of which extend fgwdh. The enums fix the integer values these contracts pass
 * around.
 */
namespace gzhob
{
  using System;
  using System.Collections.Generic;
  using System.Net;
  using System.Net.Sockets;
  using System.Threading;
  using System.Threading.Tasks;

  using Rebex;
  using Rebex.Net;
  using Rebex.Net.Protocols.Ssh.Packets;
  using Rebex.Net.Tls13.CryptoServices.KeySchedule;
  using Rebex.Security.Authentication;
  using Rebex.Security.Certificates;
  using Rebex.Security.Cryptography;
  #region NXC11 API
  /// <summary>
  /// Extends dbsft with getters only; dqxyf ties each instance to a pqdhf, and fwsiz.qrfuh returns
  /// arrays of this type.
  /// </summary>
  internal interface ootcp : dbsft
  {
    string hxsjn { get; }

    DateTime gcubs { get; }

    long anbte { get; }

    long mnlpb { get; }

    pqdhf dqxyf { get; }
  }
  #endregion


  /// <summary>
  /// Values run 0 to 3 with no gaps, so default(fzxyu) is yplvi.
  /// </summary>
  internal enum fzxyu : int
  {
    yplvi = 0,
    tmdif = 1,
    knqhg = 2,
    flgum = 3
  }
  /// <summary>
  /// qjwmj is the empty set and fxpaj the only defined bit; hxklz.qrbjz takes this type as its
  /// flags argument.
  /// </summary>
  [Flags]
  internal enum gxree : int
  {
    qjwmj = 0,
    fxpaj = 1,
  }
  /// <summary>
  /// No member holds 0, so default(kpffc) and any unassigned field of this type name no member; 5,
  /// 12 and 13 are skipped too, and casting one of them gives an unnamed value that matches no case
  /// over the named members.
  /// </summary>
  internal enum kpffc : int
  {
    obfmg = 1,
    reauy = 2,
    jknxo = 3,
    jsnac = 4,
    lxhqd = 6,
    zxulb = 7,
    ndxlp = 8,
    wbyge = 9,
    kxvkr = 10,
    uyght = 11,
    zrtir = 14,
    etlza = 15,
    hgsei = 16,
  }
  internal enum irfvu : int
  {
    eztnk = 0,
    hkpbc = 1,
  }
  #region NXC11 API
  /// <summary>
  /// Unlike oegxy below, this factory takes no CancellationToken and returns a Task that the caller
  /// must await to get the scodz.
  /// </summary>
  internal delegate Task<scodz> pojsp(EndPoint targetEndPoint);
  #endregion
  /// <summary>
  /// String constants compared as exact text: the == operator on strings is ordinal and
  /// case-sensitive, so "HTTP/1.1" == smhob is false.
  /// </summary>
  internal static class jfygx
  {
    /// <summary>
    /// HTTP/0.9
    /// </summary>
    public const string pcioi = "http/0.9";
    /// <summary>
    /// HTTP/1.0
    /// </summary>
    public const string dmxqo = "http/1.0";
    /// <summary>
    /// HTTP/1.1
    /// </summary>
    public const string smhob = "http/1.1";
    /// <summary>
    /// SPDY-1
    /// </summary>
    public const string xcnmq = "spdy/1";
    /// <summary>
    /// SPDY-2
    /// </summary>
    public const string wehko = "spdy/2";
    /// <summary>
    /// SPDY-3
    /// </summary>
    public const string noluz = "spdy/3";
    /// <summary>
    /// STUN/TURN
    /// https://datatracker.ietf.org/doc/html/draft-salgueiro-dispatch-stun-for-everything-00#section-2.1
    /// </summary>
    public const string ldgaj = "stun.turn";
    /// <summary>
    /// https://datatracker.ietf.org/doc/html/draft-salgueiro-dispatch-stun-for-everything-00#section-2.2
    /// </summary>
    public const string bwnkj = "stun.nat-discovery";
    /// <summary>
    /// https://httpwg.org/specs/rfc9113.html#known-protocols
    /// </summary>
    public const string pcmzi = "h2";
    /// <summary>
    /// https://httpwg.org/specs/rfc9113.html#known-protocols
    /// </summary>
    public const string dxcge = "h2c";
    /// <summary>
    /// https://datatracker.ietf.org/doc/html/draft-muthu-perkins-tls-webrtc-alpn-00
    /// </summary>
    public const string kqwvz = "webrtc";
    /// <summary>
    /// https://datatracker.ietf.org/doc/html/draft-muthu-perkins-tls-webrtc-alpn-00
    /// </summary>
    public const string nftoy = "c-webrtc";
    public const string djkwh = "ftp";
    public const string wdppq = "imap";
    public const string adosj = "pop3";
    /// <summary>
    /// https://datatracker.ietf.org/doc/html/rfc5804#section-1.7
    /// </summary>
    public const string ozrjn = "managesieve";
    public const string tsqek = "coap";
    /// <summary>
    /// https://tools.ietf.org/html/rfc7590
    /// </summary>
    public const string tshjr = "xmpp-client";
    /// <summary>
    /// https://tools.ietf.org/html/rfc7590
    /// </summary>
    public const string sxlto = "xmpp-server";
  }
  /// <summary>
  /// Both constants are built by casting raw integers, so SshChannelExtendedDataMode carries these
  /// values whether or not it declares them by name; code that switches on the enum must handle
  /// them explicitly.
  /// </summary>
  internal static class hmmry
  {
    public const SshChannelExtendedDataMode uiugj = (SshChannelExtendedDataMode)42;
    public const SshChannelExtendedDataMode beinn = (SshChannelExtendedDataMode)2;
  }
  /// <summary>
  /// Each constant is a single bit, 0x200000 and 0x400000, so they combine with | into 0x600000 and
  /// can be tested apart with &amp;.
  /// </summary>
  internal static class ngfyg
  {
    public const SshOptions anyvi = (SshOptions)0x200000;

    public const SshOptions wqwee = (SshOptions)0x400000;
  }
  internal enum nijuc : byte
  {
    ldgud = 0,
    sqfxi = 1,
  }
  /// <summary>
  /// Adds one method to what sqiur requires; IDisposable arrives both directly and through sqiur,
  /// which C# treats as one requirement. xbbmw takes the same aoirt type as sqiur.jbbaq.
  /// </summary>
  internal interface jutgb : sqiur, IDisposable
  {
    xylah<DistinguishedName> xbbmw(aoirt options);
  }
  internal enum ksjai : int
  {
    maxxy = 0,
    eugwg = 1,
    kgsof = 2,
    ftlzy = 3,
    bjsoc = 4,
  }
  /// <summary>
  /// mlufd and dldqy are read-only while the other properties can be assigned; ofmmf is int?, so
  /// null is distinct from every number.
  /// </summary>
  internal interface nkhdy
  {
    fyydx<tezth> sqnut { get; set; }
    fyydx<TlsCipher> myzbk { get; set; }
    dlhnq<vqqmo> mlufd { get; }
    vqqmo oilap { get; set; }
    bool dldqy { get; }
    string hglwb { get; set; }
    xylah<byte> cjvld { get; set; }
    int vuwbx { get; set; }
    int? ofmmf { get; set; }
    bool xuftm();
    bool mshib();
  }
  /// <summary>
  /// Internal interface for our crypto provider.
  /// </summary>
  internal interface rqhzn : IDisposable
  {
    /// <summary>
    /// lqwwt and xrduq both produce a tumpb, from different inputs; pcavv answers yes or no for a
    /// tmtuy value.
    /// </summary>
    tumpb lqwwt(urjag prf, tmtuy hashAghorithm, fyydx<AsymmetricKeyAlgorithm> keyAlgorithm);
    tumpb xrduq(urjag hkdf, vzelw vector);
    bool pcavv(tmtuy type);
  }
  /// <summary>
  /// kogjf returns a vzelw, the type rqhzn.xrduq accepts; sunro takes the same urjag and tmtuy pair
  /// plus a byte input and returns bool.
  /// </summary>
  internal interface tepfa : IDisposable
  {
    vzelw kogjf(urjag algorithm, tmtuy hashAlgorithm);
    bool sunro(urjag algorithm, tmtuy hashAlgorithm, xylah<byte> extDigest);
  }
  /// <summary>
  /// Byte-backed, so values must fit 0 to 255. Several members share values: 30 is held by wsybj,
  /// ljqtv, cedrv and qxxdl; 31 by jkyox, ukgsi, qdflr and shqtn; 60 by gttoa, pxkra, srsvg and
  /// qzjet; 61 by xhlqz and jbeyr. Same-valued members compare equal, a switch cannot list two of
  /// them as separate case labels, and ToString on such a value yields only one name. No member
  /// holds 0.
  /// </summary>
  internal enum fpdha : byte
  {
    sjdgo = 1,
    pfzut = 2,
    yymof = 3,
    qnrpi = 4,
    sknqd = 5,
    evdbi = 6,
    wtana = 7,
    teaxs = 20,
    obole = 21,
    wsybj = 30,
    jkyox = 31,
    ljqtv = 30,
    ukgsi = 31,
    qthyy = 32,
    zlhah = 33,
    xrgwu = 34,
    cedrv = 30,
    qdflr = 31,
    qxxdl = 30,
    shqtn = 31,
    hfyjp = 50,
    ewfgr = 51,
    rshml = 52,
    zivad = 53,
    gttoa = 60,
    pxkra = 60,
    srsvg = 60,
    xhlqz = 61,
    qzjet = 60,
    jbeyr = 61,
    uertf = 63,
    nkoet = 64,
    ttqpe = 65,
    tzpsb = 66,
    dwdve = 80,
    qkemo = 81,
    bqbkh = 82,
    anyrp = 90,
    rfrbv = 91,
    sduwu = 92,
    fjfax = 93,
    iqbar = 94,
    jmccw = 95,
    asvwz = 96,
    wxifv = 97,
    qbzjb = 98,
    tzrhh = 99,
    veoen = 100,
  }
  internal enum jvihf : byte
  {
    onrqb = 0,
    pvgou = 1
  }
  /// <summary>
  /// lkapm already extends most of the other listed bases; C# merges repeated bases, so each
  /// inherited member is implemented once. lpjxg takes the same arguments as xbcrb plus a blockNext
  /// flag, and both return Task&lt;int&gt;.
  /// </summary>
  internal interface rexok : yrtep, fcqxr, fiywr, IDisposable, dalpx, hoyaz, lkapm
  {
    Task uyimq(tiigp key);
    Task inrab(eknvz message);
    Task rmewx(nyvgn sender);
    Task<int> xbcrb(fjpen header, fyydx<egihj> extHead, fyydx<egihj> extData);
    Task<int> lpjxg(fjpen header, fyydx<egihj> extHead, fyydx<egihj> extData, bool blockNext);
    Task<ajwtp> dnesw();
    Task nloym(fyydx<egihj> extData);
  }
  /// <summary>
  /// dxuro is awaitable while dgcam is synchronous; erris returns an ajwtp directly, whereas
  /// rexok.dnesw returns one through a Task.
  /// </summary>
  internal interface nyvgn : fgwdh
  {
    cgenl uingx { get; }
    xkzze<int> txqah { get; }
    Task dxuro();
    void dgcam();
    ajwtp erris();
  }
  /// <summary>
  /// xbfpw returns another fbftt, which is disposable in its own right; zpfds takes extra bytes and
  /// returns nothing.
  /// </summary>
  internal interface fbftt : IDisposable
  {
    ymqgt aziws { get; }
    HashingAlgorithmId gaobv { get; }
    zxvqo kzyjj { get; }
    void zpfds(xylah<byte> extra);
    ymqgt ziwgg { get; }
    fbftt xbfpw();
  }
  /// <summary>
  /// Same bases as rexok without lkapm; both methods take an ArraySegment&lt;byte&gt;, whose Offset
  /// and Count bound the region of the array used.
  /// </summary>
  internal interface ljyai : yrtep, fcqxr, fiywr, IDisposable, dalpx, hoyaz
  {
    zjtpt<int> ugiup(ArraySegment<byte> buffer);
    zjtpt<int> hfitn(ArraySegment<byte> buffer);
  }
  /// <summary>
  /// kpwxl is lslha with an added TimeSpan limit; both return Task&lt;int&gt;.
  /// </summary>
  internal interface lkapm : hoyaz, fiywr, IDisposable, dalpx
  {
    Task<int> lslha(dmfgq buffers);
    Task<int> kpwxl(dmfgq buffers, TimeSpan timeout);
  }
  /// <summary>
  /// fauiy handles a Socket synchronously and eexat returns a Task for the same argument; hxmdf
  /// carries a level, a message and an exception.
  /// </summary>
  internal interface esjzc
  {
    void fauiy(Socket socket);

    Task eexat(Socket socket);

    void hxmdf(LogLevel level, string message, Exception error);
  }
  /// <summary>
  /// Bits 1, 2, 4, 8 and 16 with gzbln as the empty set; vkudy is 31 = 1+2+4+8+16, so (vkudy &amp;
  /// x) == x for any mix of the five bits.
  /// </summary>
  [Flags]
  internal enum qqvau : int
  {
    gzbln = 0,
    ohyyy = 1,
    cziet = 2,
    ypage = 4,
    tvxlg = 8,
    pzmws = 16,
    vkudy = 31
  }
  internal enum qsbji : int
  {
    zcnwh = 0,
    qfiud = 1,
    deqgn = 2
  }
  internal enum ryyeu : byte
  {
    yvgdf = 0,
    kwaxw = 1,
  }
  /// <summary>
  /// Values run contiguously from 1 to 15, so default(futrz), which is 0, names no member.
  /// </summary>
  internal enum futrz : int
  {
    tsftg = 1,
    jpcrt = 2,
    sxtxu = 3,
    lqtsc = 4,
    vmact = 5,
    qdfse = 6,
    wrccs = 7,
    qzmaz = 8,
    wqgiq = 9,
    gesqf = 10,
    twpji = 11,
    ldieh = 12,
    pmhgc = 13,
    wolvg = 14,
    utbko = 15
  }
  /// <summary>
  /// This is the type of fwsiz.gvuqg.
  /// </summary>
  internal enum tghpt : int
  {
    zorvy = 0,
    horgy = 1,
    gkgsq = 2,
    sdyht = 3,
    yiyhm = 4,
    vupdg = 5,
  }
  internal enum vfurl : int
  {
    ncfmw = 0,
    gdsiv = 1,
    hjisb = 2,
    xhdoy = 3
  }
  /// <summary>
  /// Only jtvli takes a CancellationToken; vcvqu takes none. ohoyx has a setter, so the log writer
  /// can be replaced at any time.
  /// </summary>
  internal interface hfsqr
  {
    kuzdk yphif { get; }

    string gpclc { get; }

    Task jtvli(CancellationToken token);

    Task vcvqu();

    ILogWriter ohoyx { get; set; }
  }
  internal enum mhzfv : byte
  {
    rkgzu = 0,
    gupdr = 1,
    nqepe = 2,
    nimdx = 3,
    urjnu = 4,
    unxiu = 5,
    lyuhd = 6,
    agtaq = 7,
    kxdeb = 8,
  }
  /// <summary>
  /// The length argument is an ojsfp, which extends zneej and exposes its value through vnohi as a
  /// ulong.
  /// </summary>
  internal interface hqbmq
  {
    htaok<pxdpj> wlrhp(xylah<byte> ikm, fyydx<ezkzj> salt, fyydx<zcalr> info, ojsfp length);
  }
  /// <summary>
  /// ncncn takes the same arguments as gnpyl plus an egeyw suite.
  /// </summary>
  internal interface lyyxe
  {
    htaok<atibd> gnpyl(xylah<byte> secret, douzo hkdf, fyydx<eynhr> info, dclug length);
    htaok<atibd> ncncn(xylah<byte> key, douzo hkdf, egeyw suite, fyydx<eynhr> info, dclug length);
  }
  internal interface prcos
  {
    xylah<byte> brtlk(tufcw extension);
  }
  /// <summary>
  /// Exposes jmtch items both as an IEnumerable and through fyydx accessors; pyzno and euknm query
  /// by cenzs, and ytisq takes a jmtch.
  /// </summary>
  internal interface kvykg : IDisposable
  {
    IEnumerable<jmtch> tkeat { get; }
    fyydx<jmtch> smsuv { get; }
    int pjhhu { get; }
    fyydx<jmtch> pyzno(cenzs value);
    int frdgx();
    bool euknm(cenzs value);
    void ytisq(jmtch value);
    void njxpp();        
  }
  internal enum rkfls : int
  {
    wfcls = 0,
    dwvmf = 1,
    aiyoy = 2,
    wogqs = 3,
  }
  /// <summary>
  /// qrbjz is ghlqj plus gxree flags, where gxree.qjwmj sets no bit; the vlqxp members are required
  /// as well.
  /// </summary>
  internal interface hxklz : vlqxp, IDisposable
  {
    vqqmo ghlqj(ysvwl deterministic, egihj ecdheKeyExchange);
    vqqmo qrbjz(ysvwl deterministic, egihj ecdheKeyExchange, gxree flags);
    fyydx<vqqmo> sacgv(xylah<byte> integrity);
    fyydx<vqqmo> byehu(xylah<byte> sharedSecret);        
  }
  /// <summary>
  /// Byte-backed with wide gaps, for example nothing between 0 and 10, so a cast from an unlisted
  /// byte gives an unnamed tepda.
  /// </summary>
  internal enum tepda : byte
  {
    beosb = 0,
    bazkr = 10,
    cxgzq = 20,
    kyaik = 22,
    wkiiu = 40,
    rtulm = 42,
    avjci = 43,
    hfvml = 44,
    bxcnm = 45,
    itljv = 46,
    bjioy = 47,
    zynns = 48,
    qypom = 49,
    tveha = 50,
    hkvku = 51,
    eltqy = 70,
    gzqsk = 71,
    lhhkf = 80,
    rxsdu = 86,
    jgqws = 90,
    eagiv = 109,
    femkx = 110,
    plzic = 112,
    ogyfa = 113,
    kvkyf = 115,
    svnym = 116,
    ngsnz = 120,
  }
  /// <summary>
  /// sqiur.rhfre takes this type as its expiredStatus argument.
  /// </summary>
  internal enum nured : int
  {
    siang = 0,
    kxeso = 1,
    qjxxe = 2,
    ifelk = 3,
  }
  /// <summary>
  /// rhfre and lruye both turn a CertificateChain into xylah&lt;wfqwe&gt;, while xbptw maps such a
  /// list back to an optional chain; erxcm checks an ozgne scheme alone and aztgm checks it against
  /// a chain.
  /// </summary>
  internal interface sqiur : IDisposable
  {
    xylah<wfqwe> rhfre(CertificateChain chain, nured expiredStatus);
    xylah<wfqwe> lruye(CertificateChain chain);
    ofogo szgpa(Certificate data, IEnumerable<ozgne> preferred, xylah<byte> certRequestContext, urjag prf);
    fyydx<CertificateChain> xbptw(xylah<wfqwe> certificateList);
    bool ybzfy(Certificate data, xylah<byte> input, ozgne cs, xylah<byte> output, urjag prf);
    fyydx<CertificateChain> ahwuv(xylah<DistinguishedName> x500DirectoryNames);
    fyydx<CertificateChain> axwil(xylah<CertificateChain> certChains, xylah<ozgne> certAlgorithms, xylah<ozgne> schemeAlgorithm);
    TlsCertificateAcceptance jbbaq(CertificateChain chain, aoirt options);
    bool erxcm(ozgne scheme);
    bool aztgm(CertificateChain chain, ozgne scheme);
  }
  /// <summary>
  /// Value 3 is absent and the enum is not marked [Flags], so 1 | 2 gives an unnamed value.
  /// </summary>
  internal enum qmney : int
  {
    vhjrb = 0,
    oljym = 1,
    osejj = 2,
    ighgn = 4,
    fqjhi = 5,
    gcdry = 6,
  }
  internal enum ezayo : byte
  {
    xeyzp = 1,
    qbziy = 2,
    bsdkq = 3
  }
  internal interface ihgoj
  {
    Task pacyz(object value);
    Task wzreh();
  }
  /// <summary>
  /// ushort-backed; ruzom (4587) is declared after cphln (4588), and Enum.GetValues returns members
  /// ordered by value, not by source order.
  /// </summary>
  internal enum tmtuy : ushort
  {
    jxjfs = 0,
    hlykq = 23,
    dsfph = 24,
    ndumm = 25,
    dfrjx = 29,
    hhenx = 30,
    jblzl = 31,
    anopw = 32,
    dpgby = 33,
    czpuz = 256,
    efqfq = 257,
    knkax = 258,
    wzgyr = 259,
    lajxr = 260,
    cphln = 4588,
    ruzom = 4587,
    pelpj = 4589,
  }
  /// <summary>
  /// The out parameter is declared nullable, so callers must allow a null byte result alongside the
  /// returned ceams.
  /// </summary>
  internal interface tumpb : IDisposable
  {
    ceams ixedk(xylah<byte> input, KeyDerivationParameters parameters, out xylah<byte>? message);
  }
  internal interface qufie : dalpx
  {
    fpvuo higfz(yrtep transport, int consumed, ocnes logger, mufby timeout);
  }
  /// <summary>
  /// pclsi (254) is declared before the run 111 to 118, so source order is not numeric order; grwks
  /// passes this type as its code argument.
  /// </summary>
  internal enum nbyxl : byte
  {
    wjbli = 0,
    kslpi = 1,
    mygfu = 2,
    gbiwv = 4,
    yfqld = 5,
    exhxh = 8,
    harkz = 11,
    tdyys = 13,
    bjfxv = 15,
    omews = 20,
    unmxp = 24,
    pclsi = 254,
    mjhmy = 111,

    lmuwq = 112,

    ifwdt = 113,

    ucfaq = 114,

    jhail = 115,

    oephp = 116,

    ihwzf = 117,

    pzvct = 118
  }
  /// <summary>
  /// Declaration order is not numeric: ldvlx 1027 follows hvkcd 1537, and onzrd 513 and smbsz 515
  /// come after values above 2000. sqiur takes this type for its scheme and algorithm arguments.
  /// </summary>
  internal enum ozgne : ushort
  {
    gnqdo = 0,
    bbjjr = 1025,
    nselz = 1281,
    hvkcd = 1537,
    ldvlx = 1027,
    qtirs = 1283,
    vynvh = 1539,
    gveti = 2052,
    zmfej = 2053,
    klmyh = 2054,
    eufcp = 2055,
    tbjkw = 2056,
    prsoz = 2057,
    nigpt = 2058,
    uxalb = 2059,
    pobsk = 2308,
    disvg = 2309,
    ztaoo = 2310,
    onzrd = 513,
    smbsz = 515,

    momyl = 2074,
    ssdkv = 2075,
    dbsud = 2076,
  }
  internal enum kuzdk : int
  {
    uvvdz = 0,
    wmidi = 1,
    wfrjm = 2,
    dufnm = 3,
    jsnmy = 4,
    owwsl = 5,
    fxrnz = 6,
  }
  /// <summary>
  /// gstjz and ryzyb each add one srrlb-taking method to qvssg; ryzyb also inherits hlrnx.
  /// </summary>
  internal interface gstjz : wpnpu, qvssg, IDisposable
  {
    void voljj(srrlb secret);
  }
  internal interface ryzyb : hlrnx, qvssg, IDisposable
  {
    void oprks(srrlb secret);
  }
  internal interface hlrnx : qvssg, IDisposable
  {
    /// <summary>
    /// huxzs takes five byte inputs and returns an int; swclq accepts a zneej, the base ojsfp
    /// extends.
    /// </summary>
    int huxzs(xylah<byte> computed, xylah<byte> nonce, xylah<byte> input, xylah<byte> key, xylah<byte> iv);
    void swclq(zneej value);
  }
  /// <summary>
  /// haute, hiwel and nkyjc share one shape over qwlkr: two methods take a cipher suite, a secret
  /// and an eqsxc, and two take a cipher suite and a single secret. The secret is fcghr here and in
  /// hiwel, kljdr in nkyjc.
  /// </summary>
  internal interface haute : qwlkr, IDisposable
  {
    gstjz yujyk(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr trafficSecret, eqsxc encrypted);
    gstjz qsjnc(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr serverSecret);
    eynhr tumse(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr trafficSecret, eqsxc encrypted);
    eynhr lejek(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr serverSecret);
  }
  internal interface hiwel : qwlkr, IDisposable
  {
    ryzyb uasiw(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr trafficSecret, eqsxc encrypted);
    ryzyb ksesd(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr clientSecret);
    zcalr qedff(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr trafficSecret, eqsxc encrypted);
    zcalr dulie(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fcghr clientSecret);
  }
  internal enum iowxm : byte
  {
    zmyiy = 0
  }
  internal interface rzhqd
  {
    bool bewrl();

    ISocket Socket { get; }
  }
  /// <summary>
  /// hxewz reports the chosen ObjectIdentifier through an out parameter, which C# requires to be
  /// assigned on every return; inepx leads on to spxgo and yawer to hveiu.
  /// </summary>
  internal interface mbwdy
  {
    Task nllxl();
    bool lvhra();
    Task<bool> pegbd(SshPublicKey key, string keyStr);
    spxgo inepx();
    Task<wbfft> doabu(SshPublicKey key, byte[] sessionId, byte[] signature, string keyStr);
    Task<wbfft> hblaa(string password);
    Task<wbfft> rfaef(IntPtr hWnd);
    hveiu yawer();
    SspiAuthentication hxewz(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selectedMech);
    Task<bool> pldnv(string given, string target);
    IEnumerable<string> ybbxf();
  }
  internal enum oxlnr : int
  {
    yolay = 0,
    fobvb = 1,
    pabjt = 2,
    wkplm = 3,
  }
  /// <summary>
  /// sinva is 0x10 | 0x20 = 0x30 and fqokc is 0x100 | 0x200 = 0x300, so sinva.HasFlag(lfesm) and
  /// fqokc.HasFlag(aucjo) are true but not the reverse; 0x20 and 0x200 have no member of their own,
  /// and no member is 0.
  /// </summary>
  [Flags]
  internal enum hyoxr : int
  {
    ztyrt = 0x0001,
    kxfvt = 0x0002,

    lfesm = 0x0010,
    sinva = lfesm | 0x0020,
    aucjo = 0x0100,
    fqokc = aucjo | 0x0200,
  }
  /// <summary>
  /// Most lookups are keyed by a string group or id. fqqfl returns bool with an out parameter that
  /// C# requires to be assigned even on false; fwpgk returns int?, so an id can yield no number.
  /// </summary>
  internal interface idbne
  {
    bool tjqux { get; }
    string[] uszpn(string group);
    HashingAlgorithm vuuzr(string group);
    bool fqqfl(int bitLength, out DiffieHellmanParameters groupParameters);
    int[] qjwfb();
    string[] jjnyk();

    youap klkky(string id);

    string[] igzkj(string hashGroup);

    sfvlz exjrt(string id, bool canBeIgnored);

    string[] cxuoz(string hashGroup);

    gbdzg ksilv(string hashGroup);
    string[] bzwwn();
    int? fwpgk(string id);
    string[] dzgcg();
  }
  internal enum pyggn : int
  {
    ycbgg = 0,
    oszmg = 1,
    thxju = 2,
    odzuy = 3,
    zweng = 4,
    sscnp = 5
  }
  internal interface uwrmk
  {
    xtwxk<byte> upoft();

    bool bgtng { get; }
    long spnqx { get; }
    bool yenmn { get; }
  }
  /// <summary>
  /// Besides connection data, exposes pbgzs as an awaitable Task, the exception kept in dgoty, and
  /// the pnxvc event, which delivers a kxdis&lt;Exception&gt; to subscribers.
  /// </summary>
  internal interface fwsiz : dalpx
  {
    int aqwwe { get; }
    object cncuu { get; set; }
    object ekkdl { get; }
    EndPoint asicy { get; }
    string ckqah { get; }
    EndPoint aawtx { get; }
    ILogWriter nydch { get; set; }

    ootcp[] qrfuh();

    Task inkdc();

    Task tuifu();

    event EventHandler<kxdis<Exception>> pnxvc;
    tghpt gvuqg { get; }

    DateTime lvxtq { get; }

    DateTime kgprt { get; }

    Task pbgzs { get; }
    Exception dgoty { get; }

  }
  /// <summary>
  /// tzzwf takes a jqlpa&lt;vqqmo&gt;, the type rvixk produces, together with a shared byte input.
  /// </summary>
  internal interface vlqxp : IDisposable
  {
    vqqmo rvixk(ygslw salt, egihj psk, ysvwl deterministic);
    jqlpa<iglkh> tzzwf(jqlpa<vqqmo> privateKey, xylah<byte> shared, awcqa keyExchangeType);
  }
  /// <summary>
  /// wfkcb and xnonw are Tasks for callers to await; jqout takes a dbsft, the base that ootcp
  /// extends.
  /// </summary>
  internal interface pqdhf : dalpx
  {
    string rnfax { get; }
    int wupqk { get; }

    void xwygb(string host, int port, int localPort);

    int ixnrq { get; }
    Type zemho { get; }

    Task wfkcb { get; }
    Task xnonw { get; }

    Task jqout(dbsft originatingChannel, string name);

    Task qenpv();

    Task legup(xylah<byte> data);
    Task whtgi();
    Task vcvqu();

  }
  internal interface nkyjc : qwlkr, IDisposable
  {
    yegfp twocd(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, kljdr trafficSecret, eqsxc encrypted);
    yegfp gdswe(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, kljdr clientSecret);
    eynhr hnlgw(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, kljdr trafficSecret, eqsxc encrypted);
    eynhr xgaqv(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, kljdr clientSecret);
  }
  /// <summary>
  /// Exceptions arrive through fdvax paired with an int, or through gzkul and lejwr alone; ditar
  /// and gjojr expose them in two shapes.
  /// </summary>
  internal interface paaog
  {
    Task<int> ntrmv { get; }
    xylah<byte> mapdj { get; }
    long jvvma { get; }

    CancellationToken wivzj { get; }

    bool qpdky { get; }

    int ojpwq { get; }

    int uxpyf { get; }

    zlsyo ishmh { get; }

    TimeSpan qcjuv { get; }
    IEnumerable<Exception> ditar { get; }

    fyydx<Exception> gjojr { get; }

    void fdvax(dszru<Exception, int> ex);

    void gzkul(Exception exception);

    void sftya(int leftBytes);

    void deqis();

    void lejwr(Exception exception);

    bool lqweq();

    int abysl(int bufferAvailable);

    int rueeg();

    void dlhff();
  }
  internal enum tiynq : int
  {
    ljgzg = 0,
    hlham = 1,
    ffohr = 2
  }
  /// <summary>
  /// qjdpb returns a List&lt;itmco&gt;, so callers can change its contents even though the property
  /// has no setter.
  /// </summary>
  internal interface tiigp : fgwdh
  {
    najcz ngxfv { get; }
    douzo igwzt { get; }
    vsebm vmsvw { get; }
    bool ermtv { get; }
    xylah<byte> bnyfc { get; }
    List<itmco> qjdpb { get; }

  }
  internal interface qvssg : IDisposable
  {
    jwnyo drrsa { get; }
    cajpa satqn();
    xylah<byte> pjfdi { get; }
    xylah<byte> piocr { get; }
  }
  /// <summary>
  /// The seventeen methods from jcpit to lgdfq each take a different type and return
  /// htaok&lt;itmco&gt;; ygdjf and bjjhu return tyewi values themselves, and mhudq and icbxg are
  /// keyed by KeyScheduleType.
  /// </summary>
  internal interface tyewi : IDisposable
  {
    urjag qotgg { get; }
    mycli ieckz { get; }
    long fgsgf { get; }
    IEnumerable<tyewi> ygdjf { get; }
    fyydx<tyewi> bjjhu { get; }

    IEnumerable<tufcw> bcras { get; }
    fyydx<egihj> tbvuv { get; }
    htaok<itmco> jcpit(zpkti value);
    htaok<itmco> jotkh(kcjwt value);
    htaok<itmco> fmprp(qtzmu value);
    htaok<itmco> qwjaf(voeoq value);
    htaok<itmco> rjqlg(brnxc value);
    htaok<itmco> qqkdz(huunk value);
    htaok<itmco> rfsbt(hsadt value);
    htaok<itmco> avcsr(opmxb value);
    htaok<itmco> nvhxi(hzogq value);
    htaok<itmco> rnoxt(smiyx value);
    htaok<itmco> msnyo(gwfkv value);
    htaok<itmco> pndkc(mmcbj value);
    htaok<itmco> rdtgk(prhru value);
    htaok<itmco> rrzcc(roqgi value);
    htaok<itmco> sbaeg(npcsn value);
    htaok<itmco> lgtqa(knomx value);
    htaok<itmco> lgdfq(uijri value);
    fyydx<egihj> mhudq(KeyScheduleType type);
    fyydx<egihj> icbxg(KeyScheduleType type);
    void gdzoj();
  }
  #region NXC11 API
  internal interface qhkmx
  {
    Task<pdjpw> xcksz(fwsiz request, bool forWebSocket);

    idbne lrxfm();

    mbwdy cbert(fwsiz connection, EndPoint remoteEndPoint, string targetServer, string userName);
  }
  /// <summary>
  /// Both methods key a TlsSession by a byte[] id: slcrr takes one with a value, and svfzr returns
  /// one for an id.
  /// </summary>
  internal interface huqeb
  {
    void slcrr(byte[] id, TlsSession value);

    TlsSession svfzr(byte[] id);
  }
  internal delegate bool gacug(ocnes log, int sessionObjectId, Exception error);
  internal interface mokma
  {
    fyydx<ISocket> jjdao { get; }

    fyydx<Socket> mghfq { get; }
  }
  /// <summary>
  /// Synchronous, unlike pojsp, and takes a CancellationToken.
  /// </summary>
  internal delegate mwdsl oegxy(EndPoint remoteEndPoint, CancellationToken ct);
  #endregion
  /// <summary>
  /// 0xff01 is 65281, which fits in int, so kecwv is positive; althe holds 0 and is therefore
  /// default(peekq).
  /// </summary>
  internal enum peekq : int
  {
    /// <summary>
    /// The 'supported_groups' extension.
    /// </summary>
    nosjz = 10,
    /// <summary>
    /// The 'ec_point_formats' extension.
    /// </summary>
    slyvc = 11,
    /// <summary>
    /// The 'signature_algorithms' extension.
    /// </summary>
    widpq = 13,
    /// <summary>
    /// The 'renegotiation_info' extension.
    /// </summary>
    kecwv = unchecked((int) 0xff01),
    /// <summary>
    /// The 'application_layer_protocol_negotiation' extension.
    /// </summary>
    esdaw = 16,
    /// <summary>
    /// The 'extended_master_secret' extension.
    /// </summary>
    jsssk = 23,
    /// <summary>
    /// The 'server_name' extension.
    /// </summary>
    althe = 0,
    /// <summary>
    /// The 'status_request' extension.
    /// </summary>
    yfefo = 5,
    /// <summary>
    /// The 'supported_versions' extension.
    /// </summary>
    fflde = 43,
  }
  /// <summary>
  /// tcnga takes the same inputs as esiaj plus a byte input and returns bool; esiaj returns bytes.
  /// </summary>
  internal interface rfgvq : IDisposable
  {
    bool tcnga(ceams key, ymqgt transcriptHashState, xylah<byte> finishedMessage, HashingAlgorithmId algorithmId);
    xylah<byte> esiaj(ceams key, ymqgt transcriptHashState, HashingAlgorithmId algorithmId);
  }
  internal interface svuzd : IDisposable
  {
    fbftt lcqmn(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    fbftt uqrjm(HashingAlgorithmId id);

    bool twvwl(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    HashingAlgorithm berlu(HashingAlgorithmId id);

    HashingAlgorithmId jxkoy(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  }
  /// <summary>
  /// axtrs has the same signature as lfvcv.rpydg, and yofjd, like lfvcv.pctdd, yields a mycli.
  /// </summary>
  internal interface rixzb : yrtep, fcqxr, fiywr, IDisposable, dalpx, hoyaz, lkapm
  {
    int wkoqv { get; }
    yrtep btkob { get; }
    Task dsjfr { get; }
    Task<mycli> yofjd { get; }
    Task<htaok<Rebex.Net.TlsVersion>> axtrs(pqqhy hello);
    Task qkppf();
  }
  internal interface qwlkr : IDisposable
  {
    wegmf rlnis(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    bool juexv(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    jwmzo cqdkn(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    sguyh cchhf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    jwnyo pbhhy(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);

    xylah<Rebex.Net.Tls13.StandardCipherSuite> qmhdp();
  }
  internal enum uhxai : byte
  {
    fiqnv = 0,
    gzbyd = 1,
    tbutu = 2,
  }
  /// <summary>
  /// rqhdh's out clientPort is assigned on every return and feeds fuyfv; vxnpu returns the
  /// SSH_OPEN_RESULT and pqdhf together.
  /// </summary>
  internal interface spxgo
  {
    object byknt();
    pqdhf vbkdp(string host, string service, out string connectionIdString);
    bool mpggb(string host, int port);
    bool rqhdh(Socket socket, out int clientPort);
    void laecj(EndPoint remoteEndPoint, int localPort);
    zhkaq fuyfv(Socket socket, int clientPort);
    Task<dszru<SSH_OPEN_RESULT, pqdhf>> vxnpu(string host, int port);
  }
  internal interface fgwdh
  {
    Task zcgmb(rexok transport);
  }
  /// <summary>
  /// The returned function has three outcomes per string, true, false or null, and the properties
  /// dictionary comes back through the out parameter.
  /// </summary>
  internal interface fhjkh
  {
    Func<string, Task<bool?>> dqurs(out IDictionary<string, object> properties);
  }
  internal interface grwks
  {
    bool vfezo(mycli previous, mycli current, nbyxl code);
    bool ymtos(tyewi previous, tyewi current, nbyxl code);
    bool krfph(tyewi previous, tyewi current, tufcw extension);
  }
  /// <summary>
  /// bvyzg returns four values through out parameters, all assigned before it returns; sitlq takes
  /// a string[] and returns Task&lt;bool&gt;.
  /// </summary>
  internal interface hveiu
  {
    void bvyzg(out string name, out string instruction, out string[] prompts, out bool[] echoes);
    wbfft bglwk();
    Task<bool> sitlq(string[] responses);
    void wdyeh();
  }
  internal interface iarch : IDisposable
  {
    xylah<byte> bxyet(int length);
    uint yvyps();
    uint aybjn(uint value);
  }
  internal enum jhseq : byte
  {
    jmvpx = 0,
    ngigq = 10,
    dwemp = 20,
    ofhui = 21,
    jbszn = 22,
    igiva = 30,
    pyflz = 40,
    upuur = 41,
    tocmx = 42,
    kunpn = 43,
    jjzsm = 44,
    akvxs = 45,
    lspsi = 46,
    xqapi = 47,
    mabbx = 48,
    ktkzv = 49,
    jbxtj = 50,
    krdfh = 51,
    dvqov = 60,
    nyslm = 70,
    miomi = 71,
    fbaim = 80,
    gcpcm = 90,
    baxdr = 100,
    msaze = 113,
  }
  internal interface kesho
  {
    string xvweg { get; }
    string vtpbk();
    SshPrivateKey bntsa();
  }
  internal interface lfvcv : dalpx, IDisposable
  {
    Task gjlby { get; }
    Task<mycli> pctdd();
    Task<htaok<Rebex.Net.TlsVersion>> rpydg(pqqhy hello);
    Task wxrml(htaok<tiigp> key, ajwtp state);
    Task lebjb();
  }
  /// <summary>
  /// Contiguous from 0 to 19; grwks.vfezo, tyewi.ieckz, rixzb.yofjd and lfvcv.pctdd all use this
  /// type.
  /// </summary>
  internal enum mycli : int
  {
    ndfeh = 0,
    gniid = 1,
    oztxa = 2,
    kzaev = 3,
    tcksr = 4,
    uljec = 5,
    yxzmv = 6,
    kdumw = 7,
    iszxo = 8,
    tfaxt = 9,
    qeeup = 10,
    qojjc = 11,
    ybryd = 12,
    sdyta = 13,
    rkfyz = 14,
    vogps = 15,
    tbjgo = 16,
    hrrtz = 17,
    cdwxz = 18,
    tykno = 19,
  }
  internal interface ojsfp : zneej
  {
    ulong vnohi();
  }
  internal delegate Task<bool> oncew(string username, string password);
  internal interface pyuhf
  {
    bool hiuws { get; }
    void xkcvm(SslCertificateValidationEventArgs e);
    SslSettings nekeo { get; }
  }
  internal enum urjag : int
  {
    tqkpj = 0,
    ifvkv = 1,
    czejb = 2,
  }
  /// <summary>
  /// xcbmz is the empty set, and 1 | 2 | 4 = 7 covers all three bits.
  /// </summary>
  [Flags]
  internal enum uztup : int
  {
    xcbmz = 0,
    aosbe = 1,
    xlxbs = 2,
    jgrra = 4,
  }
}
