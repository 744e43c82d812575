/*
 * Abstract base for one SSH session that holds its connection state, counters, keys and settings
 * for either the server or the client side, as picked by the kind passed to the constructor. Many
 * mutable fields are read and written only under the lock object qyijs, so the accessors can be
 * called from several threads while derived classes supply the members left abstract. The logging
 * helpers filter each message by the logger's level and, for some of them, by session kind before
 * one method formats and writes it. isuwg turns an error category into a logged svfwb. vbifo
 * handles the result of each received packet, and hvvrc parses the peer's identification line and
 * sets a flag for some peers.
 */
namespace tvxml;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// SSH base class.
/// </summary>
internal abstract partial class bnfny : gmxay, IAsyncDisposable
{
    private const int ypzaq = 20000;
    private const int gcajx = 30;
    private const int zywxs = 120;
    private const int ymtwg = 0x2000;
    private const int wpeps = 50;

    #region EVENTS
    public event EventHandler ojqsc;
    public event EventHandler wvmqy;
    [Obsolete("The event is deprecated, and it is not raised.", true)]
    public event EventHandler<qupdf<Exception>> ciabe;
    #endregion

    #region FIELDS
    /// <summary>
    /// Single lock object that guards the shared mutable fields and the locked property accessors.
    /// </summary>
    private readonly object qyijs;

    private readonly sfvgb fbwmx;

    private readonly Type jioxi;
    private readonly int kbpzf;

    private readonly xyqsx vbizk;
    private readonly string zchvl;
    private readonly fqkvi cpfrv;
    private Task mtfgx;

    private readonly int vdnny;

    private qkawy ssvuc;

    private readonly int xrohm;
    /// <summary>
    /// bjodk (UTC wall clock) and xrohm (tick count) are taken together in the constructor, so
    /// later tick values can be turned into wall-clock times by adding their offset from xrohm to
    /// bjodk.
    /// </summary>
    private readonly DateTime bjodk;
    private readonly EndPoint vefbp;
    private readonly EndPoint loswo;

    private int akvnv;

    private readonly hkhsh qojzk;
    private afjnx kyyla;
    private readonly wajsf xziou;
    private readonly pqfso kbqgq;

    private readonly hkhsh enqgh;
    private byte[] htdzs;
    private afjnx xufly;

    private bnfny.qjyre bhgyq;
    private wfyxi ymhoz;
    private string azlhf;

    private readonly string gqiwc;

    private int qonjv;
    private bool fgnoy;
    private byte[] ymtym;
    private byte[] xhxzs;
    private byte[] nhguv;
    private dkzbl acngk;
    private dkzbl lzocu;
    private midyu otwak;
    private jvjyw hztxw;
    private dkzbl oyqhb;
    private gogax hmagm;
    private fopdo uokou;
    private wsieb ocuxf;

    private int tsgvx;
    private int lfgxz;
    private int lqrdl;
    private long booky;

    private bool glwof;
    private bool uvoaw;
    private bool zphfy;
    private bool mcetv;
    private nqhzu nudci;

    private bool cmhxg;

    private int gfewu;
    private int jfqbk;
    private int tzswm;
    private int ebmpb;
    private long zwmml;
    private Task azfvt;
    private readonly zxsju lgour;
    private object gutge;

    private CancellationTokenSource vnepq;
    private bool fldlf;
    private readonly fnucl hwjbi;

    private readonly CancellationTokenSource pkuxi;

    private readonly CancellationTokenSource giwfj;
    private readonly npdjd<bnfny.yvuti> gtghs;
    private Task hivdw;
    #endregion

    #region ABSTRACT
    internal abstract bool dthee { get; }

    internal abstract gogax cejyi(string p0, bool p1);

    internal abstract hlsps nkxki(string p0, string p1);

    internal abstract fopdo rrzgd();
    #endregion

    #region PROPERTIES
    public midyu kqhaz()
    {
        return otwak;
    }

    public int ztdcf => vdnny;

    public qkawy yxany
    {
        get
        {
            qkawy value;
            lock (qyijs) { value = ssvuc; }
            // When no value has been stored yet, callers get qkawy.xfyug rather than null.
            return value ?? qkawy.xfyug;
        }
    }

    public object vhrko
    {
        get { lock (qyijs) return gutge; }
        set { lock (qyijs) gutge = value; }
    }

    public string vhwtw => azlhf;
    public byte[] qtlwn { get { lock (qyijs) return nhguv; } }
    internal dkzbl wigft { get { lock (qyijs) return lzocu; } }

    internal jvjyw vywwc { get { lock (qyijs) return hztxw; } }

    public EndPoint wzxcr => vefbp;
    public EndPoint lfkoj => loswo;

    protected internal CancellationTokenSource ephiw { get { lock (qyijs) return vnepq; } private set { lock (qyijs) vnepq = value; } }
    #endregion

    #region CALLBACKS
    funyk[] gmxay.ntafz()
    {
        wsieb current;
        lock (qyijs) { current = ocuxf; }
        if (current != null) return ocuxf.atnwb();
        // With no ocuxf set, the fallback wsieb.qeyis is returned.
        return wsieb.qeyis;
    }

    object gmxay.vcjrl
    {
        get
        {
            // Only an ocuxf that is an xojvz yields a value; any other type, or none, gives null.
            xojvz agent;
            lock (qyijs) { agent = ocuxf as xojvz; }
            if (agent != null) return agent.zympi();
            return null;
        }
    }

    wfyxi gmxay.ygjpl => ymhoz;
    DateTime gmxay.jczbd => bjodk;

    DateTime gmxay.nfany
    {
        get
        {
            int v;
            lock (qyijs) { v = lfgxz; }
            // Adds the tick offset of lfgxz from construction to the start time; for example, if
            // lfgxz is 1500 ticks past xrohm, the result is bjodk plus 1.5 seconds. Right after
            // construction both are equal, so this returns bjodk.
            return bjodk.AddMilliseconds(v - xrohm);
        }
    }
    #endregion

    #region PROPERTIES
    public Task zlerr => lgour.emfur;

    public System.Exception mpyan => lgour.ovgaw.isiry((Exception)null);

    public nqhzu kniuw
    {
        get { return nudci; }
        set { nudci = value; }
    }

    public int hczcw { get { lock (qyijs) { return gfewu; } } set { lock (qyijs) { gfewu = value; } } }
    public bool kycbc { get { lock (qyijs) { return cmhxg; } } set { lock (qyijs) { cmhxg = value; } } }
    public int rwcbq { get { lock (qyijs) { return jfqbk; } } set { lock (qyijs) { jfqbk = value; } } }
    public int gfhmb { get { lock (qyijs) { return tzswm; } } set { lock (qyijs) { tzswm = value; } } }
    public int gylqz { get { lock (qyijs) { return ebmpb; } } set { lock (qyijs) { ebmpb = value; } } }
    public long eadsw { get { lock (qyijs) { return zwmml; } } set { lock (qyijs) { zwmml = value; } } }
    public int mswvj { get { lock (qyijs) { return qonjv; } } set { lock (qyijs) { qonjv = value; } } }
    public bool dbxqq { get { lock (qyijs) { return fldlf; } } set { lock (qyijs) { fldlf = value; } } }
    #endregion

    private void ssdvj(fqkvi p0, string p1)
    {
        string message = p1;
        // For the mngmy kind, each message gets the session number vdnny as a prefix, so messages
        // from different sessions can be told apart.
        if (vbizk == xyqsx.mngmy) message = shyef.ycwsu("Session {0}: {1}", vdnny, p1);
        nudci.fooxs(p0, jioxi, kbpzf, "SSH", message);
    }

    /// <summary>
    /// The helpers below share one pattern: they do nothing when no logger is set or the level is
    /// below the logger's ssjdm threshold, and they format only after that check, so messages that
    /// are filtered out cost no formatting.
    /// </summary>
    public void bjmsy(fqkvi p0, string p1) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, p1); }

    public void dsluj(fqkvi p0, string p1, params object[] p2) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.azqkz(p1, p2)); }

    public void ybwed(fqkvi p0, string p1, object p2) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.sbrqz(p1, p2)); }

    [Conditional("SSH_CHECKED_BUILD")]
    private void jemoh<TA1>(fqkvi p0, string p1, TA1 p2) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.sbrqz(p1, p2)); }

    [Conditional("SSH_CHECKED_BUILD")]
    private void cfltp(fqkvi p0, string p1) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, p1); }

    public void tqaas(fqkvi p0, string p1, object p2, object p3) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.ycwsu(p1, p2, p3)); }

    public void yvguk(fqkvi p0, string p1, object p2, object p3, object p4) { if (nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.yfswk(p1, p2, p3, p4)); }

    /// <summary>
    /// This group logs only for sessions of the mngmy kind.
    /// </summary>
    public void mlmxo(fqkvi p0, string p1) { if (vbizk == xyqsx.mngmy && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, p1); }

    public void mdwsp(fqkvi p0, string p1, object p2) { if (vbizk == xyqsx.mngmy && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.sbrqz(p1, p2)); }

    public void shlke(fqkvi p0, string p1, object p2, object p3) { if (vbizk == xyqsx.mngmy && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.ycwsu(p1, p2, p3)); }

    public void diraz(fqkvi p0, string p1, object p2, object p3, object p4) { if (vbizk == xyqsx.mngmy && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.yfswk(p1, p2, p3, p4)); }

    public void pimzn(fqkvi p0, string p1, params object[] p2) { if (vbizk == xyqsx.mngmy && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.azqkz(p1, p2)); }

    /// <summary>
    /// This group logs only for kind 0, the kind the constructor labels "server".
    /// </summary>
    public void qijrx(fqkvi p0, string p1) { if ((int)vbizk == 0 && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, p1); }

    public void oilmh(fqkvi p0, string p1, object p2) { if ((int)vbizk == 0 && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.sbrqz(p1, p2)); }

    public void mriiy(fqkvi p0, string p1, object p2, object p3) { if ((int)vbizk == 0 && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.ycwsu(p1, p2, p3)); }

    public void jyrbw(fqkvi p0, string p1, object p2, object p3, object p4) { if ((int)vbizk == 0 && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.yfswk(p1, p2, p3, p4)); }

    public void wmscc(fqkvi p0, string p1, params object[] p2) { if ((int)vbizk == 0 && nudci != null && p0 >= nudci.ssjdm) ssdvj(p0, shyef.azqkz(p1, p2)); }

    /// <summary>
    /// Unlike the other helpers, this one takes the source type, id and area from the caller, and
    /// it never adds the session prefix.
    /// </summary>
    internal void dumpo(fqkvi p0, Type p1, int p2, string p3, string p4, params object[] p5) { if (nudci != null && p0 >= nudci.ssjdm) nudci.fooxs(p0, p1, p2, p3, shyef.azqkz(p4, p5)); }

    /// <summary>
    /// Picks a message template by error category: unknown categories fall back to the "Unexpected
    /// error" template, and four categories pass p1 through unchanged. It logs the message at the
    /// gcajx level, builds the svfwb with p2 as its first argument, calls slabn on it and returns
    /// it to the caller.
    /// </summary>
    internal svfwb isuwg(mewtz p0, string p1, bool p2 = true)
    {
        string message;

        switch (p0)
        {
            case mewtz.tccty:
                message = "Protocol error. {0}";
                break;
            case mewtz.jisck:
                message = "Key exchange failed. {0}";
                break;
            case mewtz.zmnuv:
                message = "Disconnecting. {0}";
                break;
            case mewtz.dqdaw:
            case mewtz.jcfxu:
            case mewtz.oramg:
            case mewtz.bynwr:
                message = "{0}";
                break;
            default:
                message = "Unexpected error. {0}";
                break;
        }

        ybwed((fqkvi)gcajx, message, p1);
        var result = new svfwb(p2, p0, p1);
        result.slabn();
        return result;
    }

    /// <summary>
    /// p0 must not be null and p6 must be 0, 1 or 2; the uint cast makes negative values fail the
    /// range check as well.
    /// </summary>
    internal bnfny(sfvgb p0, EndPoint p1, EndPoint p2, Type p3, int p4, int p5, xyqsx p6, sswwp p7)
    {
        if (p0 is null)
            throw new ArgumentNullException("rawChannel");
        if ((uint)p6 > 2u)
            throw new ArgumentOutOfRangeException("kind");

        qyijs = new object();
        bjodk = DateTime.UtcNow;
        // All four tick fields start at the same value, so any difference between them later
        // measures time since construction.
        xrohm = lfgxz = lqrdl = tsgvx = Environment.TickCount;
        fbwmx = p0;
        jioxi = p3;
        kbpzf = p4;
        vbizk = p6;
        // Kind 0 is labelled "server" and gets one log level. Every other kind is labelled
        // "client" and gets the other.
        zchvl = (int)p6 == 0 ? "server" : "client";
        cpfrv = (int)p6 == 0 ? (fqkvi)20 : (fqkvi)10;
        gqiwc = p7.oeswn();
        vefbp = p1;
        loswo = p2;
        vdnny = p5;
        qojzk = new hkhsh();
        kyyla = new bwrbx { jvzly = true };
        xziou = new wajsf();
        enqgh = new hkhsh();
        htdzs = new byte[0];
        xufly = new bwrbx { jvzly = true };
        kbqgq = new pqfso(new byte[4]);
        mtfgx = hcrrp.osqqq;
        ymhoz = wfyxi.rxcou;
        qonjv = 131072;
        vnepq = new CancellationTokenSource();
        giwfj = new CancellationTokenSource();
        pkuxi = new CancellationTokenSource();
        azfvt = gapqc;
        hivdw = hcrrp.osqqq;
        lgour = new zxsju();
        // lgour gets ikfsq called only for the uenva kind.
        if (vbizk == xyqsx.uenva)
        {
            lgour.ikfsq();
        }
        hwjbi = new fnucl(mepqk<byte>.vgorb);
        gtghs = new npdjd<bnfny.yvuti>();
    }

    /// <summary>
    /// The old afjnx gets tinxt called before it is replaced; a null old value is skipped.
    /// </summary>
    internal void zsmvj(afjnx p0)
    {
        afjnx previous = xufly;
        if (previous != null)
        {
            previous.tinxt();
        }
        xufly = p0;
    }

    internal afjnx xsjlo => xufly;

    /// <summary>
    /// Same replace pattern as zsmvj, for kyyla.
    /// </summary>
    internal void xkpwa(afjnx p0)
    {
        if (kyyla != null)
        {
            kyyla.tinxt();
        }
        kyyla = p0;
    }

    internal afjnx zowoa => kyyla;

    internal ValueTask soaig(pqpph p0)
    {
        return xxmia(p0, null);
    }

    /// <summary>
    /// Three outcomes: when ipyeq is true, it returns dfqpj's result. A zero-length vswoj completes
    /// through zgvvi(null). Otherwise it counts the bytes and stores ibany's length in qojzk before
    /// continuing with wcfjb.
    /// </summary>
    private ValueTask<int> vbifo(bnfny.vhnsx p0)
    {
        try
        {
            if (p0.ipyeq())
            {
                return dfqpj(p0.wxewi);
            }
            if (p0.vswoj.nmlyf == 0)
            {
                return zgvvi(null);
            }
            // booky grows only while the state is ukrca, and it is read and updated under the
            // lock.
            lock (qyijs)
            {
                if (bhgyq == bnfny.qjyre.ukrca)
                {
                    booky += p0.vswoj.nmlyf;
                }
            }
            qojzk.pgqpk = p0.ibany.nmlyf;
        }
        catch (Exception ex)
        {
            ybwed((fqkvi)40, "Error while receiving packet: {0}", ex);
            return zgvvi(ex);
        }
        return wcfjb();
    }

    private bnfny.qjyre cxldq()
    {
        lock (qyijs)
        {
            return bhgyq;
        }
    }

    private void hvvrc(string p0)
    {
        // The search for '-' starts at index 4, so the text after the second dash is kept. For
        // "SSH-2.0-Abc_1.0", the dash at index 7 gives start 8 and the result "Abc_1.0". With no
        // such dash, IndexOf returns -1, start becomes 0 and the check below throws.
        int start = p0.IndexOf('-', 4) + 1;
        if (start < 4 || start >= p0.Length)
        {
            throw new svfwb(true, mewtz.tccty, "Invalid welcome message.");
        }
        azlhf = p0.Substring(start);
        if (azlhf.Length == 0)
        {
            throw new svfwb(true, mewtz.tccty, "Invalid welcome message.");
        }
        // Unless the identifier has the first prefix, a match on any of the next four prefixes
        // sets fgnoy under the lock. Any other identifier leaves fgnoy unchanged.
        if (!azlhf.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal))
        {
            if (azlhf.StartsWith("OpenSSH_4.", StringComparison.Ordinal) || azlhf.StartsWith("OpenSSH_5.", StringComparison.Ordinal) || azlhf.StartsWith("Sun_SSH_1.", StringComparison.Ordinal) || azlhf.StartsWith("JSCH-0.1.", StringComparison.Ordinal))
            {
                lock (qyijs)
                {
                    fgnoy = true;
                }
            }
        }
    }

    /// <summary>
    /// The default returns a task that has already completed, with vemrk(true). Derived classes may
    /// override it.
    /// </summary>
    protected virtual Task<vemrk> xpozp(bool p0)
    {
        return hcrrp.lcbsf<vemrk>(new vemrk(true));
    }

    private void tcocw(wfyxi p0)
    {
        lock (qyijs)
        {
            this.ymhoz = p0;
        }
    }

    protected virtual void evlrd()
    {
        try
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // cannot make it null between the check and the call. Exceptions from handlers are
            // logged and not passed on.
            EventHandler wvmqy = this.wvmqy;
            if (wvmqy != null)
            {
                wvmqy(this, EventArgs.Empty);
            }
        }
        catch (Exception ex)
        {
            this.ybwed((fqkvi)40, "Error while raising 'Authenticated' event: {0}", ex);
        }
    }

    /// <summary>
    /// The list is created only on the first add, with room for four tasks, so callers that add
    /// nothing allocate nothing.
    /// </summary>
    private static void usels(ref List<Task> p0, Task p1)
    {
        if (p0 == null)
        {
            p0 = new List<Task>(4);
        }
        p0.Add(p1);
    }

    [Conditional("DEBUG")]
    protected void yzvwj()
    {
        lgour.dxxtf<bnfny>();
    }

    /// <summary>
    /// True only when the logger is an ljuog whose sxflt is set; null or any other logger type
    /// gives false.
    /// </summary>
    private static bool ycikn(nqhzu p0)
    {
        ljuog logger = p0 as ljuog;
        return logger != null && logger.sxflt;
    }
}
