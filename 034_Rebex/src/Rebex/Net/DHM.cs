/*
 * Holds the socket state shared by the data-connection streams, together with the steps that set
 * that state up and tear it down. A new stream may take over a still-connected socket from the
 * previous one. UH then either keeps that socket or creates a fresh one; SH connects it, or QH, WH
 * and AH listen and accept; and UU can wrap it in a TlsSocket. Derived streams read or write
 * through FG when TLS is on and through ZG otherwise. Dispose runs VY and then CH, which closes
 * whichever socket is present unless BZ already marks the connection as done.
 */
using System;
using System.IO;
using System.Net;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using SocketException = System.Net.Sockets.SocketException;
using SocketFlags = System.Net.Sockets.SocketFlags;
using SocketShutdown = System.Net.Sockets.SocketShutdown;
namespace Rebex.Net {
  /// <summary>
  /// Base of the upload stream CHM and the download stream THM; its own Read, Write, seek, length
  /// and position members all throw NotSupportedException.
  /// </summary>
  internal abstract class DHM: XE {
    /// <summary>
    /// Largest block-mode payload; NE is sized 16387 so it holds one such block plus its three-byte
    /// header.
    /// </summary>
    protected const int JZ = 16384;
    /// <summary>
    /// True once the connection is closed or handed to a later stream; while it is true, CH returns
    /// immediately.
    /// </summary>
    protected bool BZ;
    protected bool PG;
    protected Ftp EG;
    /// <summary>
    /// Plain data socket. When FG is not null, it is a TlsSocket created over this socket.
    /// </summary>
    protected ISocket ZG;
    protected FtpResponse GG;
    /// <summary>
    /// Bytes transferred so far; YG, MG and UG keep the offset, path and name passed to the
    /// constructor.
    /// </summary>
    protected long NG;
    protected string MG;
    protected long YG;
    protected string UG;
    protected FtpTransferMode IG;
    protected CL HG;
    /// <summary>
    /// Tick count at the end of the last block-mode transfer; UH reuses the socket only within
    /// 300000 ms of it.
    /// </summary>
    protected int XG;
    protected byte[] NE;
    protected TlsSocket FG;
    private TlsDebugLevel debugLevel = TlsDebugLevel.Standard;
    private TlsSession tlsSession;
    private FtpTlsDebugEventHandler debugHandler;
    private TlsDebugEventHandler socketDebugHandler;
    /// <summary>
    /// A previous stream whose socket is still connected hands over its socket, TLS socket, buffer,
    /// mode, type and time; its references are cleared and its BZ is set, so its CH returns at
    /// once. A previous stream without a connected socket is closed through CH with XHM.D.
    /// </summary>
    public DHM(bool flag, Ftp ftp, DHM previous, string path, long offset, string name) {
      this.EG = ftp;
      this.PG = flag;
      if ((object) previous != (object) null) {
        if ((object) previous.ZG != (object) null && previous.ZG.Connected) {
          this.XG = previous.XG;
          this.IG = previous.IG;
          this.NE = previous.NE;
          this.HG = previous.HG;
          this.ZG = previous.ZG;
          previous.ZG = (ISocket) null;
          this.FG = previous.FG;
          previous.FG = (TlsSocket) null;
          previous.BZ = true;
        } else
          previous.CH(XHM.D);
      }
      this.MG = path;
      this.YG = offset;
      this.UG = name;
    }
    public override int Read(byte[] buffer, int offset, int count) {
      throw new NotSupportedException("This stream does not support reading.");
    }
    public override void Write(byte[] buffer, int offset, int count) {
      throw new NotSupportedException("This stream does not support writing.");
    }
    public override bool CanRead => false;
    public override bool CanWrite => false;
    public override bool CanSeek => false;
    public override long Length => throw new NotSupportedException("This stream does not support seek operations.");
    public override long Position {
      get {
        throw new NotSupportedException("This stream does not support seek operations.");
      }
      set {
        throw new NotSupportedException("This stream does not support seek operations.");
      }
    }
    public override void SetLength(long length) {
      throw new NotSupportedException("This stream does not support seek operations.");
    }
    public override long Seek(long offset, SeekOrigin origin) {
      throw new NotSupportedException("This stream does not support seek operations.");
    }
    public override void Flush() {
    }
    /// <summary>
    /// Returns true only when the current socket can be reused: same mode and type, block mode,
    /// still connected and less than 300000 ms (five minutes) since XG. Otherwise it closes any old
    /// socket, creates a new unconnected one and returns false.
    /// </summary>
    public bool UH(FtpTransferMode mode, ISocketFactory factory, CL type) {
      if (this.IG == mode && this.HG == type && this.IG == FtpTransferMode.Block) {
        int num = Environment.TickCount - this.XG;
        if (this.ZG.Connected && num < 300000)
          return true;
      }
      if (this.FG != null) {
        this.FG.Close();
        this.FG = (TlsSocket) null;
        this.socketDebugHandler = (TlsDebugEventHandler) null;
        this.ZG = (ISocket) null;
      } else if (this.ZG != null) {
        this.ZG.Close();
        this.ZG = (ISocket) null;
      }
      this.IG = mode;
      this.HG = type;
      if (factory != null) {
        this.ZG = factory.CreateSocket();
      } else {
        // Without a factory, the socket comes from EG.VR.L using the configured data port range.
        this.ZG = this.EG.VR.L(this.EG.DataPortRange, this.EG.LogWriter);
      }
      this.ZG.Timeout = this.EG.Timeout;
      // Large buffers apply only to ProxySocket instances: 262144 bytes for sending and 4194304
      // bytes for receiving.
      if (this.EG.Settings.UseLargeBuffers) {
        ProxySocket proxySocket = this.ZG as ProxySocket;
        if (proxySocket != null) {
          proxySocket.SendBufferSize = 262144;
          proxySocket.ReceiveBufferSize = 4194304;
        }
      }
      // The block buffer is allocated once and then passed on to later streams through the
      // constructor.
      if (this.IG == FtpTransferMode.Block && this.NE == null)
        this.NE = new byte[16387];
      return false;
    }
    /// <summary>
    /// Stores the level and handler, then brings FG in line. Without FG it stops there, and UU
    /// calls it again after creating one. A first non-null handler subscribes OnTlsDebug, a later
    /// non-null one only updates the level, and a null handler switches debugging off and
    /// unsubscribes.
    /// </summary>
    public void IH(TlsDebugLevel level, FtpTlsDebugEventHandler handler) {
      this.debugHandler = handler;
      this.debugLevel = level;
      if (this.FG == null)
        return;
      if (this.socketDebugHandler == null) {
        if (handler == null)
          return;
        this.socketDebugHandler = new TlsDebugEventHandler(this.OnTlsDebug);
        this.FG.DebugLevel = level;
        this.FG.Debug += this.socketDebugHandler;
      } else {
        if (handler != null) {
          this.FG.DebugLevel = level;
          return;
        }
        this.FG.DebugLevel = TlsDebugLevel.None;
        this.FG.Debug -= this.socketDebugHandler;
        this.socketDebugHandler = (TlsDebugEventHandler) null;
      }
    }
    /// <summary>
    /// Forwards TLS events to the stored handler with the Ftp object as sender, marks them as
    /// data-connection events and adds the raw bytes when the event carries any.
    /// </summary>
    private void OnTlsDebug(object sender, TlsDebugEventArgs args) {
      FtpTlsDebugEventHandler tlsDebugEventHandler = this.debugHandler;
      if (tlsDebugEventHandler == null)
        return;
      byte[] rawData = args.GetRawData();
      FtpTlsDebugEventArgs e = rawData != null ? new FtpTlsDebugEventArgs(FtpConnection.Data, args, rawData) : new FtpTlsDebugEventArgs(FtpConnection.Data, args);
      tlsDebugEventHandler((object) this.EG, e);
    }
    public TlsSession XH => this.tlsSession;
    /// <summary>
    /// Wraps ZG in a TlsSocket and negotiates. The earlier session is offered only when the
    /// parameters do not already enable ClientEnableSessionResumption and SslReuseSessions is on.
    /// </summary>
    public virtual void UU(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayClose) {
      this.EG.LQ(LogLevel.Info, "Info", "Upgrading data connection to TLS/SSL.");
      this.FG = new TlsSocket(this.ZG);
      this.IH(this.debugLevel, this.debugHandler);
      this.FG.Parameters = parameters;
      if ((parameters.Options & TlsOptions.ClientEnableSessionResumption) == TlsOptions.None && this.EG.Settings.SslReuseSessions)
        this.FG.Parameters.Session = session;
      bool flag = true;
      switch (this.EG.PJ) {
        case FHM.EE:
          this.FG.Parameters.Options |= TlsOptions.AcceptCertificatesOnTimeErrors;
          break;
        // For FHM.ZE with EG.BR at most 20 the negotiated session is not kept, so XH returns null.
        case FHM.ZE:
          if (this.EG.BR <= 20)
            flag = false;
          break;
      }
      this.FG.Timeout = this.EG.Timeout;
      ILogWriter logWriter = this.EG.LogWriter;
      if (logWriter != null)
        this.FG.LogWriter = (ILogWriter) new VO(logWriter, this.EG.GetType(), this.EG.FO, "Data connection: ");
      // If negotiation fails, FG is closed and cleared while ZG keeps its reference, and the
      // exception propagates.
      try {
        this.FG.Negotiate();
        this.tlsSession = !flag ? (TlsSession) null : this.FG.Session;
      } catch {
        this.FG.Close();
        this.FG = (TlsSocket) null;
        throw;
      }
      this.EG.LQ(LogLevel.Info, "Info", "Data connection upgraded to TLS/SSL.");
    }
    /// <summary>
    /// Waits for an asynchronous operation by checking IsCompleted, calling EG.DD and sleeping
    /// interval milliseconds between checks.
    /// </summary>
    protected void FH(IAsyncResult result, int interval) {
      while (!result.IsCompleted) {
        this.EG.DD();
        System.Threading.Thread.Sleep(interval);
      }
    }
    public void SH(IPEndPoint endPoint) {
      object target;
      // When the address is IPAddress.None, EG.ServerName is used with the endpoint's port, both
      // for the message and for the connect.
      if (endPoint.Address != IPAddress.None)
        target = (object) endPoint.ToString();
      else
        target = (object) ("'" + this.EG.ServerName + "'");
      this.EG.LQ(LogLevel.Info, "Info", "Establishing data connection to {0}.", target);
      this.EG.OD();
      // A ProxySocketException becomes an FtpException with ConnectFailure; every failure closes
      // the socket before the exception leaves.
      try {
        this.ZG.Timeout = this.EG.Timeout;
        if (endPoint.Address != IPAddress.None)
          this.ZG.Connect((EndPoint) endPoint);
        else
          this.ZG.Connect(this.EG.ServerName, endPoint.Port);
      }
      catch (ProxySocketException ex) {
        this.ZG.Close();
        throw new FtpException(ex.Message, (Exception) ex, FtpExceptionStatus.ConnectFailure);
      } catch {
        this.ZG.Close();
        throw;
      }
      this.EG.LQ(LogLevel.Info, "Info", "Established data connection from {0}.", (object) this.ZG.LocalEndPoint);
    }
    /// <summary>
    /// Requires ZG to implement ISocketExt. It passes the control socket to BeginListen, waits
    /// through FH with a 1 ms interval, and returns the local endpoint it is listening on.
    /// </summary>
    public EndPoint QH(ISocket controlSocket) {
      if (!(this.ZG is ISocketExt socketExt))
        throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
      this.EG.OD();
      IAsyncResult result = socketExt.BeginListen(controlSocket, (AsyncCallback) null, (object) null);
      EndPoint localEndpoint;
      try {
        this.FH(result, 1);
        localEndpoint = socketExt.EndListen(result);
      }
      catch (ProxySocketException ex) {
        ((ISocket) socketExt).Close();
        throw new FtpException(ex.Message, (Exception) ex, FtpExceptionStatus.ConnectFailure);
      } catch {
        ((ISocket) socketExt).Close();
        throw;
      }
      this.EG.LQ(LogLevel.Info, "Info", "Listening for data connection at {0}.", localEndpoint);
      return localEndpoint;
    }
    public IAsyncResult WH() {
      if (!(this.ZG is ISocketExt socketExt))
        throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
      return socketExt.BeginAccept((AsyncCallback) null, (object) null);
    }
    /// <summary>
    /// Completes the accept begun by WH: cancel closes the listening socket, and otherwise the
    /// accepted socket replaces ZG. Any failure closes ZG and rethrows.
    /// </summary>
    public void AH(IAsyncResult result, bool cancel) {
      if (!(this.ZG is ISocketExt socketExt))
        throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
      try {
        if (cancel) {
          this.ZG.Close();
          this.EG.LQ(LogLevel.Info, "Info", "Data connection not accepted.");
        } else {
          ISocket socket = socketExt.EndAccept(result);
          this.ZG = socket;
          this.EG.LQ(LogLevel.Info, "Info", "Accepted data connection from {0}.", socket.RemoteEndPoint);
        }
      }
      catch {
        this.ZG.Close();
        throw;
      }
    }

    /// <summary>
    /// True when either socket does not implement ISocketExt.
    /// </summary>
    internal bool LH(ISocket socket) => !(this.ZG is ISocketExt) || !(socket is ISocketExt);

    public FtpResponse OH => this.GG;

    internal void DH(FtpResponse response) => this.GG = response;

    /// <summary>
    /// Closes the data connection at most once, with a message chosen by reason; BZ is set in
    /// finally, so even a failing Close marks the connection done.
    /// </summary>
    internal void CH(XHM reason) {
      if (this.BZ)
        return;
      string format;
      switch (reason) {
        case XHM.M:
          format = "Control connection was closed, closing current data connection as well.";
          break;
        case XHM.D:
          format = "Closing currently open block mode data connection.";
          break;
        case XHM.I:
        case XHM.U:
          format = "Control connection failed, closing current data connection.";
          break;
        case XHM.J:
          format = "Premature server response while transfering data. Closing data connection.";
          break;
        case XHM.L:
          format = "Unable to abort, closing data connection instead.";
          break;
        case XHM.B:
          format = "Unexpected server response while transfering data. Closing data connection.";
          break;
        case XHM.PE:
          format = "Error received from the server while transfering data. Closing data connection.";
          break;
        case XHM.O:
          format = "Error while initializing data connection.";
          break;
        default:
          format = "Closing data connection.";
          break;
      }
      this.EG.LQ(LogLevel.Info, "Info", format);
      try {
        if (this.FG != null)
          this.FG.Close();
        else if (this.ZG != null)
          this.ZG.Close();
      } finally {
        this.BZ = true;
      }
    }

    /// <summary>
    /// Only explicit disposal does anything: VY lets the derived stream finish first, and CH then
    /// closes whatever is still open.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (!disposing)
        return;
      this.VY();
      this.CH(XHM.C);
    }
  }
}
