/*
 * Wraps an inner socket in a TLS layer that forwards most calls to one engine held in bsfre. The
 * engine is chosen once at negotiation time: a classic core (xesdk), a TLS 1.2 core (lgvnk) or a
 * TLS 1.3 core built by rllvb. Negotiation validates the parameters, picks the engine, runs the
 * handshake and, when the TLS 1.3 engine requests a downgrade, swaps to the TLS 1.2 engine and
 * runs the handshake again. Each engine switch copies timeouts, parameters and the logger to the
 * new engine. Most members first check for disposal, and sends and receives each pass through a
 * one-at-a-time guard; a TaskCanceledException from the engine is rethrown wrapped as
 * TlsException.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.Compatibility;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace ntcst
{
  public class abelj : iohti, bumgg, hlnwk, kbhjd, yygpu, kdind, IDisposable, IAsyncDisposable, xrnax, drdac
  {
    /// <summary>
    /// Counter shared by all instances; each constructor takes the next value atomically, so the
    /// first instance gets id 1.
    /// </summary>
    static int bbwit;
    /// <summary>
    /// Instance id taken from bbwit; it is also the hash code and part of the ToString text.
    /// </summary>
    readonly int qpqjw;
    /// <summary>
    /// Built once from the runtime type, so the third instance gives "abelj(3)" and a subclass
    /// shows its own type name.
    /// </summary>
    readonly string zfqjz;
    public object ntoee { get; set; }
    /// <summary>
    /// Version name used as the "requested" text in the downgrade log line written by vxesd.
    /// </summary>
    readonly string tpjkw = mgbny.vxgfh(njazk.qviys);
    const string cvgsf = "Negotiate method must be called only once.";
    const string ijumy = "Cannot convert ISocket/ProxySocket to the IChannel, because instance of the system .NET socket is not available.";
    /// <summary>
    /// Guard given to the classic engine through jreew; idsrw holds it while it starts an async
    /// negotiation, then restores its earlier state.
    /// </summary>
    readonly impqd zvwev;
    /// <summary>
    /// Classic engine; set to null once another engine is chosen and this one is disposed.
    /// </summary>
    xesdk xjdwm;
    /// <summary>
    /// TLS 1.2 engine; kept next to the TLS 1.3 engine so that vxesd can switch to it on a
    /// downgrade.
    /// </summary>
    lgvnk frpaw;
    /// <summary>
    /// Transport channel produced by wtepj and handed to every engine that is created.
    /// </summary>
    readonly kbhjd nenbl;
    /// <summary>
    /// Flag passed to the transport factory in wtepj; it is taken in the constructor and released
    /// and retaken around closing the engine.
    /// </summary>
    readonly impqd iuunr;
    /// <summary>
    /// One-shot guard taken by rtrqf, so a second engine selection throws with the cvgsf message.
    /// </summary>
    readonly impqd tfdpy;
    readonly itbke nzais;
    readonly vxeqi jleoh;
    readonly iohti tingn;
    /// <summary>
    /// Chooses the non-1.3 engine: true gives lgvnk, false gives xesdk; it is used both at
    /// construction and in rtrqf.
    /// </summary>
    readonly bool whnfq;
    /// <summary>
    /// Engine currently in use; spcsp replaces it and copies settings when it does.
    /// </summary>
    otdte bsfre;
    /// <summary>
    /// Receive guard: pnfek returns false while another receive holds it, and muelp frees it.
    /// </summary>
    readonly impqd fvfil;
    /// <summary>
    /// Send guard, used the same way as fvfil.
    /// </summary>
    readonly impqd uenob;
    /// <summary>
    /// Disposed flag; it is set only after cleanup finishes, and uqfzd throws once it is true.
    /// </summary>
    bool lwgfm;
    /// <summary>
    /// Shared factory returned by wkxjy; each mswbf call builds a new socket through kjsrt.
    /// </summary>
    static readonly ckwco wvtpo = new jmopl();
    class jmopl : ckwco
    {
      public iohti mswbf() => kjsrt();
    }
    public abelj(iohti p0) : this(p0, vkepd.gwfyb, zyfgr.fcrbr)
    {
      // Runs after the chained constructor, so this Version replaces the one in the engine's
      // initial parameters.
      syuhb.Version = yihfx.onzry;
    }
    internal abelj(iohti p0, bool p1, itbke p2)
    {
      bcvww.rupsj(p0, "socket");
      bcvww.rupsj(p2, "tls13EntryNodesFactory");
      // Atomic increment keeps ids unique when instances are created on several threads.
      qpqjw = Interlocked.Increment(ref bbwit);
      zfqjz = iifix.vktme("{0}({1})", GetType().Name, qpqjw);
      tingn = p0;
      whnfq = p1;
      nzais = p2;
      lwgfm = false;
      iuunr = new impqd();
      // iuunr is taken before wtepj captures it, which fixes the state the transport factory first
      // sees.
      iuunr.pnfek();
      tfdpy = new impqd();
      zvwev = new impqd();
      nenbl = wtepj(p0, iuunr);
      // Initial engine only; rtrqf may replace it during negotiation. Only the classic engine
      // receives zvwev.
      if (p1)
      {
        frpaw = new lgvnk(p0){ qxdha = this};
        frpaw.vjcfv(nenbl);
        bsfre = frpaw;
        jleoh = new vxeqi(GetType(), qpqjw, null);
      }
      else
      {
        xjdwm = new xesdk(p0){ garqu = this};
        xjdwm.vflwf(nenbl);
        bsfre = xjdwm;
        jleoh = new vxeqi(GetType(), qpqjw, null);
        xjdwm.jreew(zvwev);
      }
      // Both branches share the same logger with the engine.
      bsfre.apygx = jleoh;
      fvfil = new impqd();
      uenob = new impqd();
    }
    public inbgd apniz()
    {
      uqfzd();
      try
      {
        return bsfre.apniz();
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    public bool vglht(int p0, qnrvu p1)
    {
      uqfzd();
      try
      {
        return bsfre.vglht(p0, p1);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// Pattern shared by every synchronous send: disposal check, argument check, take uenob or
    /// throw if a send is already running, forward the call, then always release the guard.
    /// </summary>
    public int rjolv(byte[] p0)
    {
      uqfzd();
      bcvww.rupsj(p0, "buffer");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.cdbyp(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    public int rpdfr(byte[] p0, SocketFlags p1)
    {
      uqfzd();
      bcvww.rupsj(p0, "buffer");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.ccxhg(p0, p1);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    public int dqops(byte[] p0, int p1, SocketFlags p2)
    {
      uqfzd();
      // Offset is fixed at 0; p1 is the byte count checked against the buffer length.
      bcvww.ouktd(p0, "buffer", 0, "offset", p1, "size");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.yuyaw(p0, p1, p2);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    public int refjx(byte[] p0, int p1, int p2)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.refjx(p0, p1, p2);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    public int veuia(ArraySegment<byte> p0)
    {
      uqfzd();
      bcvww.fzwon(p0, "buffer");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.oymvc(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    /// <summary>
    /// Pattern shared by every synchronous receive: the same steps as the sends, but guarded by
    /// fvfil.
    /// </summary>
    public int wqogs(byte[] p0)
    {
      uqfzd();
      bcvww.rupsj(p0, "buffer");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.lwddn(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    public int jpyah(byte[] p0, SocketFlags p1)
    {
      uqfzd();
      bcvww.rupsj(p0, "buffer");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.bcmfj(p0, p1);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    public int ebjbt(byte[] p0, int p1, SocketFlags p2)
    {
      uqfzd();
      // Offset is fixed at 0; p1 is the byte count.
      bcvww.ouktd(p0, "buffer", 0, "offset", p1, "size");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.lomkv(p0, p1, p2);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    /// <summary>
    /// Explicit interface form of vglht that always uses the qnrvu.rjzta mode.
    /// </summary>
    bool bumgg.affvm(int p0)
    {
      uqfzd();
      try
      {
        return bsfre.vglht(p0, qnrvu.rjzta);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    public int ucqhs(byte[] p0, int p1, int p2)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.ucqhs(p0, p1, p2);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    public int uuofu(ArraySegment<byte> p0)
    {
      uqfzd();
      bcvww.fzwon(p0, "buffer");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.qwffs(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    /// <summary>
    /// Order matters: xhejt validates the parameters before rtrqf fixes the engine, and pjutw then
    /// drives the handshake on that engine. A second call fails in rtrqf because tfdpy is already
    /// taken.
    /// </summary>
    public void bgisx()
    {
      uqfzd();
      try
      {
        xhejt(false);
        rtrqf();
        pjutw();
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// Unlike bgisx, this does not pick an engine. It drops any ClientHello and replay data that
    /// vxesd stored on the parameters, then calls eqwtv on the current engine.
    /// </summary>
    public void rrzcj()
    {
      uqfzd();
      try
      {
        xhejt(true);
        bsfre.locto.Tls13Data = null;
        bsfre.eqwtv();
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// The key check comes first, and its KeyCheckException becomes a TlsException with the same
    /// message. Version is a bit set, so a value that includes the SSL 3.0 bit or the TLS 1.3 bit
    /// is refused unless the matching allow setting is on.
    /// </summary>
    internal virtual void xhejt(bool p0)
    {
      try
      {
        zppsc.sqtep(ukyln());
      }
      catch (KeyCheckException ex)
      {
        throw new TlsException(ex.Message);
      }
      var param = bsfre.locto;
      if ((param.Version & yihfx.nywiz) != 0 && !param.AllowDeprecatedVersions)
        throw new TlsException("SSL 3.0 has been deprecated by RFC 7568 and is prohibited by default. Use SslAllowDeprecatedVersions setting to override this.");
      if ((param.Version & yihfx.zogtj) != 0 && !param.AllowTls13ProtocolForComponents)
        throw new TlsException("TlsSocket does not support TLS 1.3. Use TlsClientSocket or TlsServerSocket instead.");
    }
    /// <summary>
    /// Overridable source of the key passed to the check in xhejt.
    /// </summary>
    internal virtual mzmol ukyln()
    {
      return dpzwf.yvkpz();
    }
    public void iluvj()
    {
      uqfzd();
      try
      {
        bsfre.bhbku();
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    public void nzooj(EndPoint p0)
    {
      uqfzd();
      try
      {
        mnxbo(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// Overridable connect step; the public nzooj only adds the cancellation wrapping.
    /// </summary>
    internal virtual void mnxbo(EndPoint p0)
    {
      uqfzd();
      bcvww.rupsj(p0, "remoteEP");
      bsfre.nzooj(p0);
    }
    /// <summary>
    /// There is no disposal check here; mvsrc performs it.
    /// </summary>
    public void oreps(string p0, int p1)
    {
      try
      {
        mvsrc(p0, p1);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    internal virtual void mvsrc(string p0, int p1)
    {
      uqfzd();
      try
      {
        // The name and port are validated before anything reaches the engine.
        bcvww.rtumd(p0, "serverName");
        bcvww.mlinq(p1, "serverPort");
        bsfre.oreps(p0, p1);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    public int ymwag(byte[] p0, int p1, int p2, SocketFlags p3)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return bsfre.ymwag(p0, p1, p2, p3);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        uenob.muelp();
      }
    }
    public int pkevc(byte[] p0, int p1, int p2, SocketFlags p3)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return bsfre.pkevc(p0, p1, p2, p3);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is no longer supported and will be removed.", true)]
    public object bbsyh(object p0)
    {
      return null;
    }
    public void xxdms(SocketShutdown p0)
    {
      uqfzd();
      try
      {
        bsfre.xxdms(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    public void glthn()
    {
      try
      {
        Dispose();
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// Logs, cleans up, then marks the object disposed; a second call returns early in nvsfg
    /// because lwgfm is already true.
    /// </summary>
    public void Dispose()
    {
      try
      {
        ceyni.clcjn(wktdp.yczzu, "TLS", "Closing TLS socket.");
        nvsfg(true);
        lwgfm = true;
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// iuunr is released before the current engine is closed and taken again afterwards. Engines
    /// that are not current are closed too; for example, while the TLS 1.3 engine is current, frpaw
    /// still exists and is closed here. Any exception is logged at mdvgl level and not rethrown.
    /// </summary>
    protected virtual void nvsfg(bool p0)
    {
      if (!p0 || lwgfm)
        return;
      try
      {
        iuunr.muelp();
        bsfre.glthn();
        iuunr.pnfek();
        if (xjdwm != null && bsfre != xjdwm)
          xjdwm.glthn();
        if (frpaw != null && bsfre != frpaw)
          frpaw.glthn();
      }
      catch (Exception ex)
      {
        jleoh.clcjn(wktdp.mdvgl, "Info", ex.ToString());
      }
    }
    /// <summary>
    /// Passing another abelj yields its inner socket, so inner operations receive the raw socket
    /// and not a TLS wrapper; any other socket is returned unchanged.
    /// </summary>
    static iohti wjwux(iohti p0)
    {
      if (!(p0 is abelj socket)) return p0;
      p0 = socket.tingn;
      if (p0 == null)
        throw new InvalidOperationException("Control socket is not connected.");
      return p0;
    }
    /// <summary>
    /// Listen and accept go straight to the inner socket. This works only while the classic engine
    /// is current and the inner socket implements hlnwk; otherwise it throws NotSupportedException.
    /// </summary>
    hlnwk mfuxz()
    {
      if (!(tingn is hlnwk socket) || !(bsfre is xesdk))
        throw new NotSupportedException("This functionality is not supported by this socket type.");
      return socket;
    }
    public int qymsc
    {
      get
      {
        uqfzd();
        return bsfre.qymsc;
      }
      set
      {
        uqfzd();
        bsfre.qymsc = value;
      }
    }
    /// <summary>
    /// Maps to the engine's ccvoc; zgiqo carries it over only when it differs from qymsc.
    /// </summary>
    internal int zamay
    {
      get
      {
        uqfzd();
        return bsfre.ccvoc;
      }
      set
      {
        uqfzd();
        bsfre.ccvoc = value;
      }
    }
    /// <summary>
    /// Maps to the engine's ztqux, with the same copy rule as zamay.
    /// </summary>
    internal int grnaw
    {
      get
      {
        uqfzd();
        return bsfre.ztqux;
      }
      set
      {
        uqfzd();
        bsfre.ztqux = value;
      }
    }
    public EndPoint ikpyl
    {
      get
      {
        uqfzd();
        return bsfre.ikpyl;
      }
    }
    public EndPoint slhqq
    {
      get
      {
        uqfzd();
        return bsfre.slhqq;
      }
    }
    public qlcbt lcmmh
    {
      get
      {
        uqfzd();
        return bsfre.lcmmh;
      }
    }
    public bool btpab
    {
      get
      {
        uqfzd();
        return bsfre.btpab;
      }
    }
    public uantb leogk
    {
      get
      {
        uqfzd();
        return bsfre.vfriz;
      }
    }
    public mgbny qijgp
    {
      get
      {
        uqfzd();
        return bsfre.upisn;
      }
    }
    public string lzggn
    {
      get
      {
        uqfzd();
        return bsfre.sciwo;
      }
    }
    public rdvpu riehi
    {
      get
      {
        uqfzd();
        return bsfre.bsqgg;
      }
    }
    public rdvpu uqjoc
    {
      get
      {
        uqfzd();
        return bsfre.dtzhp;
      }
    }
    public bool arsar
    {
      get
      {
        uqfzd();
        return bsfre.gizep;
      }
    }
    public TlsConnectionEnd psrbp
    {
      get
      {
        uqfzd();
        return bsfre.dsxdr;
      }
    }
    public dltgf wlkmn
    {
      get
      {
        uqfzd();
        return bsfre.yowio;
      }
    }
    /// <summary>
    /// Goes through overridable hooks, so a subclass can redirect where the parameters are stored.
    /// </summary>
    public TlsParameters syuhb
    {
      get
      {
        uqfzd();
        return gosmk();
      }
      set
      {
        uqfzd();
        pkmei(value);
      }
    }
    internal virtual void pkmei(TlsParameters p0)
    {
      bsfre.locto = p0;
    }
    internal virtual TlsParameters gosmk()
    {
      return bsfre.locto;
    }
    public zisac iteto
    {
      get
      {
        uqfzd();
        return jleoh.wercb;
      }
      set
      {
        uqfzd();
        jleoh.wercb = value;
      }
    }
    public ckwco wkxjy
    {
      get
      {
        uqfzd();
        return wvtpo;
      }
    }
    /// <summary>
    /// Settings are copied only when the engine actually changes, so passing the current engine
    /// again is a no-op.
    /// </summary>
    void spcsp(otdte p0)
    {
      if (!ReferenceEquals(p0, bsfre))
        zgiqo(p0);
      bsfre = p0;
    }
    /// <summary>
    /// qymsc is always copied, while ccvoc and ztqux are copied only when they differ from it. For
    /// example, with 60000, 60000 and 30000, the target gets qymsc 60000 and ztqux 30000, and its
    /// ccvoc keeps whatever its own qymsc assignment left. Parameters, logger and gfcjw are then
    /// shared with the target.
    /// </summary>
    void zgiqo(qkatq p0)
    {
      var i0 = bsfre.qymsc;
      p0.qymsc = i0;
      var i1 = bsfre.ccvoc;
      if (i1 != i0)
        p0.ccvoc = i1;
      var i2 = bsfre.ztqux;
      if (i2 != i0)
        p0.ztqux = i2;
      p0.locto = bsfre.locto;
      p0.apygx = bsfre.apygx;
      p0.gfcjw = bsfre.gfcjw;
    }
    /// <summary>
    /// Builds the TLS 1.3 engine on the shared transport channel, the inner socket, this wrapper
    /// and the entry-node factory.
    /// </summary>
    fdqyp rllvb()
    {
      var client = new hhzul(nenbl, tingn, this, nzais);
      return new fdqyp(client, jleoh);
    }
    internal virtual bool zzynp(TlsParameters p0)
    {
      return p0.IsTls13Possible();
    }
    /// <summary>
    /// True when the current engine itself implements kbhjd.
    /// </summary>
    internal bool todui => bsfre is kbhjd;
    public abelj() : this(new slfzs())
    {
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public abelj(AddressFamily p0) : this() { }
    /// <summary>
    /// These checks run after the wrapper has already been built around the socket.
    /// </summary>
    public abelj(Socket p0) : this(new slfzs(p0))
    {
      if (p0.SocketType != SocketType.Stream)
        throw new ArgumentException("Only stream sockets are supported.", "socket");
      if (!p0.Blocking)
        throw new ArgumentException("Non-blocking sockets are not supported.", "socket");
      if (p0.ProtocolType != ProtocolType.Tcp)
        throw new ArgumentException("Only TCP sockets are supported.", "socket");
    }
    /// <summary>
    /// The flag selects both the inner socket type (reojj when true, slfzs when false) and the
    /// engine type; the result always allows TLS 1.3.
    /// </summary>
    static abelj bjlhv(bool p0)
    {
      iohti inner;
      if (!p0)
      {
        var plain = new slfzs();
        inner = plain;
      }
      else
      {
        var raw = new reojj();
        inner = raw;
      }
      var socket = new abelj(inner, p0, zyfgr.fcrbr);
      socket.syuhb.AllowTls13ProtocolForComponents = true;
      return socket;
    }
    /// <summary>
    /// Wraps an already created inner socket, such as an accepted one, with the default engine flag
    /// and TLS 1.3 allowed.
    /// </summary>
    internal static abelj msbyp(iohti p0)
    {
      var socket = new abelj(p0, vkepd.gwfyb, zyfgr.fcrbr);
      socket.syuhb.AllowTls13ProtocolForComponents = true;
      return socket;
    }
    internal static abelj hbfob(Socket p0, bool p1)
    {
      var socket = new abelj(new reojj(p0), p1, zyfgr.fcrbr);
      socket.syuhb.AllowTls13ProtocolForComponents = true;
      return socket;
    }
    internal static abelj xfnpj(Socket p0)
    {
      return hbfob(p0, vkepd.gwfyb);
    }
    internal static abelj kjsrt()
    {
      return bjlhv(vkepd.gwfyb);
    }
    public int zkipq
    {
      get
      {
        uqfzd();
        return bsfre.zkipq;
      }
    }
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("SessionID property has been deprecated and will be removed. Use Session property instead.", true)]
    public string fzzuz
    {
      get
      {
        uqfzd();
        return bsfre.lbwbj;
      }
    }
    internal vxeqi ceyni => jleoh;
    internal int aivls => qpqjw;
    public override string ToString()
    {
      return zfqjz;
    }
    public override int GetHashCode()
    {
      return qpqjw;
    }
    /// <summary>
    /// Async dispose: it sets the disposed flag only after zgezo completes.
    /// </summary>
    public async Task xsrva()
    {
      await zgezo(true).ConfigureAwait(false);
      lwgfm = true;
    }
    public async Task grymk()
    {
      await xsrva().ConfigureAwait(false);
    }
    /// <summary>
    /// Async mirror of nvsfg, with the same guard toggling, the same closing of engines that are
    /// not current and the same logging of errors.
    /// </summary>
    protected virtual async Task zgezo(bool p0)
    {
      if (!p0 || lwgfm)
        return;
      try
      {
        iuunr.muelp();
        await ((IAsyncDisposable)bsfre).DisposeAsync().ConfigureAwait(false);
        iuunr.pnfek();
        if (xjdwm != null && bsfre != xjdwm)
          await xjdwm.DisposeAsync().ConfigureAwait(false);
        if (frpaw != null && bsfre != frpaw)
          await frpaw.DisposeAsync().ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        jleoh.clcjn(wktdp.mdvgl, "Info", ex.ToString());
      }
    }
    async ValueTask IAsyncDisposable.DisposeAsync()
    {
      await zgezo(true).ConfigureAwait(false);
      lwgfm = true;
    }
    /// <summary>
    /// Called at the start of nearly every member; it throws ObjectDisposedException named after
    /// the runtime type.
    /// </summary>
    internal void uqfzd()
    {
      if (lwgfm)
        throw new ObjectDisposedException(GetType().Name);
    }
    internal bool tmimq => lwgfm;
    public Socket znskt
    {
      get
      {
        uqfzd();
        return bsfre.uzxxi;
      }
    }
    public IAsyncResult krgcg(EndPoint p0, AsyncCallback p1, object p2)
    {
      return dtspq(p0, p1, p2);
    }
    internal virtual IAsyncResult dtspq(EndPoint p0, AsyncCallback p1, object p2)
    {
      uqfzd();
      bcvww.rupsj(p0, "remoteEP");
      return bsfre.krgcg(p0, p1, p2);
    }
    public IAsyncResult hpdvu(string p0, int p1, AsyncCallback p2, object p3)
    {
      return rzlrm(p0, p1, p2, p3);
    }
    internal virtual IAsyncResult rzlrm(string p0, int p1, AsyncCallback p2, object p3)
    {
      uqfzd();
      bcvww.rtumd(p0, "serverName");
      bcvww.mlinq(p1, "serverPort");
      return bsfre.hpdvu(p0, p1, p2, p3);
    }
    public void idrex(IAsyncResult p0)
    {
      odjhx(p0);
    }
    internal virtual void odjhx(IAsyncResult p0)
    {
      uqfzd();
      bsfre.idrex(p0);
    }
    /// <summary>
    /// An abelj argument is unwrapped to its inner socket before the inner bxepf is called.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public IAsyncResult bxepf(iohti p0, AsyncCallback p1, object p2)
    {
      uqfzd();
      uwbos();
      var client = mfuxz();
      p0 = wjwux(p0);
      return client.bxepf(p0, p1, p2);
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public EndPoint vxvis(IAsyncResult p0)
    {
      uqfzd();
      uwbos();
      return mfuxz().vxvis(p0);
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public IAsyncResult kstli(AsyncCallback p0, object p1)
    {
      uqfzd();
      mkqty();
      return mfuxz().kstli(p0, p1);
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public iohti ifbvb(IAsyncResult p0)
    {
      uqfzd();
      mkqty();
      // The accepted inner socket is wrapped in a new abelj with TLS 1.3 allowed.
      return msbyp(mfuxz().ifbvb(p0));
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public EndPoint pymtt(iohti p0)
    {
      uqfzd();
      uwbos();
      try
      {
        var client = mfuxz();
        p0 = wjwux(p0);
        return client.pymtt(p0);
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public iohti agzds()
    {
      uqfzd();
      mkqty();
      try
      {
        return msbyp(mfuxz().agzds());
      }
      catch (TaskCanceledException e)
      {
        throw TlsException.Wrap(e);
      }
    }
    /// <summary>
    /// Empty overridable hook run before the bind-style operations.
    /// </summary>
    internal virtual void uwbos()
    {
    }
    /// <summary>
    /// Empty overridable hook run before the accept operations.
    /// </summary>
    internal virtual void mkqty()
    {
    }
    /// <summary>
    /// Takes the send guard and does not release it; lwnyg releases it. Each begin must therefore
    /// be followed by one end, and a second begin before that throws.
    /// </summary>
    public IAsyncResult kdxgp(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      return bsfre.kdxgp(p0, p1, p2, p3, p4, p5);
    }
    /// <summary>
    /// The guard is released even when the disposal check throws.
    /// </summary>
    public int lwnyg(IAsyncResult p0)
    {
      try
      {
        uqfzd();
        return bsfre.lwnyg(p0);
      }
      finally
      {
        uenob.muelp();
      }
    }
    /// <summary>
    /// Holds the receive guard until fqzgq releases it.
    /// </summary>
    public IAsyncResult swizr(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
    {
      uqfzd();
      bcvww.ouktd(p0, "buffer", p1, "offset", p2, "size");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      return bsfre.swizr(p0, p1, p2, p3, p4, p5);
    }
    public int fqzgq(IAsyncResult p0)
    {
      uqfzd();
      try
      {
        return bsfre.fqzgq(p0);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    /// <summary>
    /// Remembers whether zvwev was held, holds it while ukibn runs up to its first await
    /// (validation, engine choice and handshake start), then puts it back: taken if it was held
    /// before, released otherwise. The task is then returned as an IAsyncResult carrying the
    /// callback and state.
    /// </summary>
    public IAsyncResult idsrw(AsyncCallback p0, object p1)
    {
      uqfzd();
      var held = zvwev.qiych;
      Task task;
      try
      {
        zvwev.pnfek();
        task = ukibn();
      }
      finally
      {
        if (held)
          zvwev.pnfek();
        else
          zvwev.muelp();
      }
      return gjleo.aysii(p0, p1, task);
    }
    public void aluvk(IAsyncResult p0)
    {
      uqfzd();
      gjleo.baymu(p0);
    }
    public async Task kypqx()
    {
      await ukibn().ConfigureAwait(false);
    }
    public async Task wbixh()
    {
      uqfzd();
      await bsfre.wbixh().ConfigureAwait(false);
    }
    /// <summary>
    /// The guard stays held across the await and is freed when the receive finishes or fails.
    /// </summary>
    public async Task<int> rbirh(ArraySegment<byte> p0)
    {
      uqfzd();
      bcvww.fzwon(p0, "buffer");
      if (!fvfil.pnfek())
        throw new InvalidOperationException("Another Receive operation is in progress.");
      try
      {
        return await bsfre.rbirh(p0).ConfigureAwait(false);
      }
      finally
      {
        fvfil.muelp();
      }
    }
    public async Task<int> uwunt(ArraySegment<byte> p0)
    {
      uqfzd();
      bcvww.fzwon(p0, "buffer");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        return await bsfre.uwunt(p0).ConfigureAwait(false);
      }
      finally
      {
        uenob.muelp();
      }
    }
    /// <summary>
    /// Server-only operation; it holds the send guard while the engine runs ktsrh.
    /// </summary>
    internal async Task ggbod()
    {
      uqfzd();
      if (psrbp != TlsConnectionEnd.Server)
        throw new InvalidOperationException("This operation requires server-side TLS 1.3 socket.");
      if (!uenob.pnfek())
        throw new InvalidOperationException("Another Send operation is in progress.");
      try
      {
        await bsfre.ktsrh().ConfigureAwait(false);
      }
      finally
      {
        uenob.muelp();
      }
    }
    dshvp drdac.xrree(eeera p0)
    {
      uqfzd();
      return bsfre.xrree(p0);
    }
    bool drdac.xqgyz(eeera p0)
    {
      uqfzd();
      return bsfre.xqgyz(p0);
    }
    public dshvp ovreh(ojgwo p0)
    {
      uqfzd();
      return bsfre.ovreh(p0);
    }
    public bool dpmzb(ojgwo p0)
    {
      uqfzd();
      return bsfre.dpmzb(p0);
    }
    /// <summary>
    /// Async counterpart of bgisx: validate, choose the engine once, then run the handshake loop.
    /// </summary>
    async Task ukibn()
    {
      uqfzd();
      xhejt(false);
      rtrqf();
      await bsvge().ConfigureAwait(false);
    }
    /// <summary>
    /// Async handshake loop. A null failure from the engine is left alone and any other
    /// non-downgrade failure is rethrown; a downgrade request swaps to the TLS 1.2 engine, waits
    /// for the TLS 1.3 side to finish, then runs the handshake again on the new engine.
    /// </summary>
    async Task bsvge()
    {
      try
      {
        var core = await bsfre.wkrsx().ConfigureAwait(false);
        if (core.gdmwo)
          return;
        // The failure is read as a Tls13DowngradeRequiredException; any other failure is rethrown
        // as it is.
        var error = core.donfg.hkfjz.rqbub() as Exception;
        var ex = error as Tls13DowngradeRequiredException;
        if (ex == null && error != null)
          ExceptionDispatchInfo.Capture(error).Throw();
        // vxesd either returns true or throws, so this return is reached only when there is no
        // downgrade exception.
        if (ex == null || !vxesd(ex))
          return;
        if (!ex.Tls13Completion.IsCompleted)
        {
          await FuncUtils.WithTaskExceptionGuard(
            () => ex.Tls13Completion).ConfigureAwait(false);
        }
        // The retry runs on frpaw, which vxesd has installed in bsfre together with the stored
        // ClientHello data.
        await bsvge().ConfigureAwait(false);
      }
      catch (Tls13Exception ex)
      {
        jleoh.clcjn(wktdp.mruna, "TLS", ex.ToString());
        // The message is the alert's muhwf text when vgorr finds one, otherwise the exception's
        // own message.
        throw new TlsException(ex.Tls13Alert.vgorr(x => x.muhwf(),
          () => ex.Message), ex);
      }
    }
    /// <summary>
    /// Builds the channel factory with the PublicationOnly mode. The inner socket is used directly
    /// when it is already a kbhjd channel. Otherwise tkkpi.puoke probes it: a usable result is
    /// wrapped in kjnay, but if the system socket is missing the inner socket is closed and the
    /// ijumy error is thrown. Anything else gets the legacy nmriv wrapper.
    /// </summary>
    kbhjd wtepj(iohti p0, impqd p1)
    {
      return hctgl.rxlso(new tbevb(() =>
      {
        // When iuunr reports ehxyo, the inner socket is closed and tmrzf.punrj is returned in
        // place of a channel.
        if (p1.ehxyo)
        {
          FuncUtils.WithExceptionGuard(p0.glthn);
          return tmrzf.punrj;
        }
        {
          if (p0 is kbhjd s)
          {
            jleoh.clcjn(wktdp.yczzu, "Info", "Using modern channel transport layer.");
            return s;
          }
          var c = tkkpi.puoke(p0);
          if (c.igsew)
          {
            if (c.lnzmc.gnamd)
            {
              FuncUtils.WithExceptionGuard(p0.glthn);
              throw new InvalidOperationException(ijumy);
            }
            jleoh.clcjn(wktdp.yczzu, "Info", "Using modern transport layer.");
            return new kjnay(c.lnzmc.rqbub());
          }
          jleoh.clcjn(wktdp.yczzu, "Info", "Using legacy transport layer.");
          return new nmriv(p0);
        }
      }, beiwl.PublicationOnly), p1);
    }
    /// <summary>
    /// Chooses the engine once. TLS 1.3 is used when the parameters allow it, otherwise whnfq picks
    /// TLS 1.2 or the classic core. Whichever of xjdwm and frpaw goes unused is disposed and set to
    /// null.
    /// </summary>
    otdte rtrqf()
    {
      if (!tfdpy.pnfek())
        throw new InvalidOperationException(cvgsf);
      var param = bsfre.locto;
      if (zzynp(param))
      {
        jleoh.clcjn(wktdp.yczzu, "TLS", "Using TLS 1.3 core.");
        var tls13 = rllvb();
        spcsp(tls13);
        if (xjdwm != null)
        {
          xjdwm.Dispose();
          xjdwm = null;
        }
        // frpaw is kept or created even on the TLS 1.3 path, because a downgrade in vxesd switches
        // to it.
        if (frpaw == null)
          hiavo();
      }
      else if (whnfq)
      {
        jleoh.clcjn(wktdp.yczzu, "TLS", "Using TLS 1.2 core.");
        if (frpaw == null)
          hiavo();
        spcsp(frpaw);
        if (xjdwm != null)
        {
          xjdwm.Dispose();
          xjdwm = null;
        }
      }
      else
      {
        jleoh.clcjn(wktdp.yczzu, "TLS", "Using classic TLS core.");
        if (xjdwm == null)
          hstax();
        spcsp(xjdwm);
        if (frpaw != null)
        {
          frpaw.Dispose();
          frpaw = null;
        }
      }
      return bsfre;
    }
    /// <summary>
    /// Synchronous counterpart of bsvge: it blocks on the TLS 1.3 completion and recurses on the
    /// TLS 1.2 engine after an accepted downgrade.
    /// </summary>
    void pjutw()
    {
      try
      {
        var core = bsfre.dhwmm();
        if (core.gdmwo)
          return;
        var error = core.donfg.hkfjz.rqbub() as Exception;
        var ex = error as Tls13DowngradeRequiredException;
        // Non-downgrade errors are rethrown with their original stack trace.
        if (ex == null && error != null)
          ExceptionDispatchInfo.Capture(error).Throw();
        if (ex != null && vxesd(ex))
        {
          if (!ex.Tls13Completion.IsCompleted)
          {
            FuncUtils.WithTaskExceptionGuard(
              () => ex.Tls13Completion).Wait();
          }
          pjutw();
        }
      }
      catch (Tls13Exception ex)
      {
        jleoh.clcjn(wktdp.mruna, "TLS", ex.ToString());
        throw new TlsException(ex.Tls13Alert.vgorr(x => x.muhwf(), () => ex.Message), ex);
      }
    }
    /// <summary>
    /// Refuses the downgrade when the version is not recognised by rinlm.qifud or is not allowed by
    /// the parameters, logging at mruna level and throwing a fatal TlsException. Otherwise it logs
    /// at mdvgl level and switches to the TLS 1.2 engine.
    /// </summary>
    bool vxesd(Tls13DowngradeRequiredException p0)
    {
      var version = p0.RequestedTlsVersion;
      var reject = !rinlm.qifud(version) ||
        !bsfre.locto.IsAllowedTlsVersion(zpraq.ryayd(version));
      var core = bsfre;
      // The exception's EndPointRole picks the wording: for a client it says "Client requested…,
      // server is asking…", and the reverse for a server.
      var client = p0.EndPointRole == ekpnb.ttgju;
      var name = mgbny.vxgfh(zpraq.lydmn(version));
      suqze.znqjn(jleoh,
        reject ? wktdp.mruna : wktdp.mdvgl, "TLS",
        "{0} requested {1}, {2} is asking for {3}.",
        new object[] { client ? "Client" : "Server", tpjkw, client ? "server" : "client", name });
      if (reject)
      {
        throw new TlsException(tuvcu.Fatal, diueo.bkthm, iifix.pwsfm(client
          ? "Server is trying to use {0} protocol "
            + "that is not enabled at the client."
          : "Client is trying to use {0} protocol "
            + "that is not enabled at the server.",
          rinlm.malcj(version)), p0);
      }
      spcsp(frpaw);
      jleoh.clcjn(wktdp.yczzu, "TLS", "Using TLS 1.2 core.");
      // The old TLS 1.3 engine's DisposeAsync task is handed to crnfj.qzsuc rather than awaited.
      crnfj.qzsuc(((IAsyncDisposable)core).DisposeAsync().AsTask());
      // Set after spcsp, on the parameters object now shared with frpaw, carrying the raw
      // ClientHello and the replay data from the exception.
      bsfre.locto.Tls13Data = new kktbg(p0.ClientHelloRawData, p0.ReplayReceivedData);
      return true;
    }
    /// <summary>
    /// Copies settings from the current engine, which on the TLS 1.3 path is the new TLS 1.3
    /// engine.
    /// </summary>
    void hiavo()
    {
      frpaw = new lgvnk(tingn){ qxdha = this};
      frpaw.vjcfv(nenbl);
      zgiqo(frpaw);
    }
    /// <summary>
    /// Also gives the new classic engine the zvwev guard, as the constructor does.
    /// </summary>
    void hstax()
    {
      xjdwm = new xesdk(tingn){ garqu = this};
      xjdwm.vflwf(nenbl);
      xjdwm.jreew(zvwev);
      zgiqo(xjdwm);
    }
    /// <summary>
    /// Null check with parameter name "socket"; p1 defaults to the classic engine.
    /// </summary>
    internal static abelj xojql(iohti p0, bool p1 = false)
    {
      if (p0 == null)
        throw new ArgumentNullException("socket");
      return new abelj(p0, p1, zyfgr.fcrbr);
    }
  }
}
