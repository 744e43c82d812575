using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using Rebex.Security.Certificates;

namespace xaaom
{
    /// <summary>
    /// The FTP server implementation of the connection handling for the FileServer API.
    /// </summary>
    internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
    {
        /// <summary>
        /// Contains a reply collection.
        /// </summary>
        private readonly gvitm replies = new gvitm();


        #region Constants and static fields

        static fepwb()
        {
            static gvitm NewReplies(params string[] lines)
            {
                gvitm result = new gvitm();
                foreach (string line in lines)
                    result.fvwsj(line);
                return result;
            }

            // predefined replies for data connection failures
            ietav = NewReplies(koehe);
            // Every failure reply is built once for all sessions and reused, so it must not be
            // changed after the static constructor runs.
            qijto = NewReplies(kyges);
            lxqpz = NewReplies(wswtj);
            huyik = NewReplies(rabae);
            luaop = NewReplies(xzcpj);

            // predefined replies for ABOR command
            xobak = NewReplies("426 Transfer aborted.", "226 'ABOR' OK.");
        }

        #endregion


        #region Session management / initialization


        /// <summary>
        /// Initializes a new instance of the <see cref="fepwb"/> class.
        /// </summary>
        public fepwb(zgkdx owner, int port, Socket source, SslMode tlsMode,
            CertificateChain[] cert, string commonName)
        {
            this.stqzf = owner;
            this.yqwrz = port;

            this.viedy = tlsMode;
            this.uugdn = cert;

            this.bpiec = owner.kyepw;
            this.swwff = commonName;

            this.tqmml = bpiec.AcceptWindowsPaths;

            this.swpvn = new kxyew<actzq>();
            this.trdlh = new awixj();

            this.zkwgy = new brkpa(guivw.qvagv, port, (ILogWriter)null);

            this.szrdn = new rtmbv();
            this.iioau = new eluof();

            this.xocip = DateTime.UtcNow;
            // A new session starts in the root directory.
            this.jxgib = "/";

            this.yribp = new CancellationTokenSource();
            // Cancellation forms a chain: yribp cancels qctjw, and qctjw cancels iiasj, so
            // canceling a data transfer never reaches the control connection, but closing the
            // session cancels both.
            this.qctjw = CancellationTokenSource.CreateLinkedTokenSource(this.yribp.Token);
            this.iiasj = CancellationTokenSource.CreateLinkedTokenSource(this.qctjw.Token);

            // creates the lifetime and timeout management
            this.itivc = new gmpnt(
                migaq,
                bpiec.fmpqu,
                bpiec.oxcgg,
                OnIdleWarning);

            // --------------------
            bool secure = false;
            // Picks control and data protection by TLS mode: None disables both, Implicit always
            // requires a protected control channel, and Explicit takes both from the server
            // settings. Secure is set only when the control channel may be encrypted.
            switch (viedy)
            {
                case SslMode.None:
                    nostj = FtpProtection.Disabled;
                    flzpl = FtpProtection.Disabled;
                    break;
                case SslMode.Implicit:
                    nostj = FtpProtection.Required;
                    flzpl = bpiec.FtpDataProtection;
                    secure = true;
                    break;
                case SslMode.Explicit:
                    nostj = bpiec.FtpControlProtection;
                    flzpl = bpiec.FtpDataProtection;
                    secure = (nostj != FtpProtection.Disabled);
                    break;
            }

            if (secure)
            {
                TlsParameters ftp_tls_params = bpiec.TlsParameters;
                // The shared settings are cloned so that the changes below do not alter the
                // server-wide TlsParameters; a missing setting falls back to defaults.
                ftp_tls_params = ftp_tls_params == null? new TlsParameters(): ftp_tls_params.Clone();
                ftp_tls_params.dkkvi = true;

                TlsVersion versions = ftp_tls_params.oetvu();
                if (!ftp_tls_params.czecc())
                {
                    // TLS 1.3 is dropped from the allowed versions when the check is false;
                    // otherwise session ticket parameters are set so TLS 1.3 resumption can work,
                    // for example when data connections reuse the control session.
                    versions &= ~TlsVersion.TLS13;
                }
                else
                {   // use ticket management parameters
                    ftp_tls_params.bfvoh = new pybls(100, 50, 3600);
                }
                ftp_tls_params.Version = versions;

                // These parameters are always used on the accepting side of the connection.
                ftp_tls_params.Entity = TlsConnectionEnd.Server;
                ftp_tls_params.qdjkm = 0;

                // cache the value for the session's lifetime to avoid (possibly frequent) copies
                this.eelig = ftp_tls_params;
            }

            // --------------------
            this.ygyim = new uezfn(source, secure, false, bpiec, eelig, itivc, zkwgy, qctjw.Token);
            // Reader and writer share the one control channel ygyim and the configured encoding,
            // so replies and commands are encoded the same way.
            this.lmazt = new bdwka(ygyim, bpiec.FtpEncoding, bpiec.fhtzw);
            this.niogc = new haheb(ygyim, bpiec.FtpEncoding);

            // Starts empty so callers never see null before a value is assigned.
            rdrii = String.Empty;
        }


        /// <summary>
        /// Assigns a server session that owns this session.
        /// </summary>
        /// <param name="owner"></param>
        internal void AssignSession(ServerSession owner)
        {
            // The same owner is stored both as the owning session and as the public session data,
            // so setting camcd later replaces that association.
            this.bjeoy = owner;
            this.camcd = owner;
        }


        /// <summary>
        /// Not supported.
        /// </summary>
        public Task yprxb()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Starts the session.
        /// </summary>
        public void shwlu()
        {
            if (!TrySetState(FtpState.Starting))
            {
                if (trdlh.utbbb)
                    throw new InvalidOperationException("Session was already closed.");
                throw new InvalidOperationException("Session was already started.");
            }

            // The session task is stored from the dependence object before the loop is scheduled,
            // so fpepn is set by the time shwlu returns.
            kxyew<actzq> dependence = new kxyew<actzq>();
            zwjva = dependence.ulvvh;
            ecadz.qbdad(lcmdn(dependence));
        }


        /// <summary>
        /// Switches the session to the specified state.
        /// </summary>
        private bool TrySetState(FtpState state)
        {
            return trdlh.xfgqp(state);
        }


        #endregion


        #region Properties

        /// <summary>
        /// Gets the server listener port.
        /// </summary>
        public int zwucs
        {
            get { return yqwrz; }
        }

        /// <summary>
        /// Gets/sets the session data that can be used to associate
        /// user data with the session.
        /// </summary>
        public object camcd
        {
            get { return xmeko; }
            set { xmeko = value; }
        }

        object luupa.nttjh { get { return szrdn.jyaso; } }

        /// <summary>
        /// Gets the cipher of the active TLS connection.
        /// </summary>
        public TlsCipher zdusw { get { return ygyim.rtvxu; } }

        /// <summary>
        /// Gets the network end point of the control connection at the server side.
        /// </summary>
        public EndPoint upyri { get { return ygyim.tveah; } }

        /// <summary>
        /// Gets the network end point of the control connection at the client side.
        /// </summary>
        public EndPoint uyjgo { get { return ygyim.bjqrx; } }

        public string rdrii
        {
            get { return gqutr; }
            set { gqutr = value; }
        }

        /// <summary>
        /// Gets/sets a log writer.
        /// </summary>
        public ILogWriter xeflz
        {
            get { return zkwgy.klsps; }
            set { zkwgy.klsps = value; }
        }

        zvsqa luupa.gvddn
        {
            get { return cawtw.kpcqm(trdlh); }
        }

        /// <summary>
        /// Contains the server session start time.
        /// </summary>
        DateTime luupa.dnwcx
        {
            get { return xocip; }
        }

        /// <summary>
        /// Gets the time of the last activity of the session.
        /// </summary>
        DateTime luupa.xpfxs
        {
            get { return itivc.tslow; }
        }

        /// <summary>
        /// Contains the session task.
        /// </summary>
        public Task fpepn
        {
            get { return zwjva; }
        }

        Exception luupa.qchap
        {
            get { return null; }
        }

        vicog[] luupa.vlado()
        {
            return new vicog[] { this };
        }

        Task luupa.ruidr()
        {
            return qaiaa(false);
        }

        #endregion


        #region Events

        /// <summary>
        /// Provides event support for "session logout" events.
        /// </summary>
        public event EventHandler<fstat<Exception>> ukxaf
        {
            add
            {
                EventHandler<fstat<Exception>> current = xfylg;
                EventHandler<fstat<Exception>> previous;
                // Lock-free add: the combined delegate is written only if no other thread changed
                // the field since it was read, otherwise it is retried with the newer value.
                do
                {
                    previous = current;
                    var combined = (EventHandler<fstat<Exception>>)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref xfylg, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                EventHandler<fstat<Exception>> current = xfylg;
                EventHandler<fstat<Exception>> previous;
                // Same compare-and-swap retry as add, so concurrent subscribe and unsubscribe
                // calls never lose a handler.
                do
                {
                    previous = current;
                    var reduced = (EventHandler<fstat<Exception>>)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref xfylg, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raises the logout event.
        /// </summary>
        private void RaiseLogout(Exception error)
        {
            // The field is read once, so a handler removed during the raise cannot cause a null
            // call.
            xfylg?.Invoke(this, new fstat<Exception>(error));
        }

        #endregion


        #region Proxy accessors for server session

        string vicog.syrru { get { return bmgnz; } }

        DateTime vicog.nwicy { get { return xocip; } }

        long vicog.rocip { get { return ygyim.ywcmi; } }

        long vicog.dbhvg { get { return ygyim.mbpkd; } }

        bqowx vicog.bpokt { get { return null; } }

        bool jshik.ymsrz { get { return trdlh.lxsxl == FtpState.Closing; } }

        int jshik.xmgfy { get { return yqwrz; } }

        Task<int> jshik.lhogr(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        Task<int> jshik.izcjk(int timeout, byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public ValueTask<int> fnful(int timeout, pwmph<byte> buffer)
        {
            throw new NotSupportedException();
        }

        public ValueTask<int> rwfjb(int timeout, pwmph<byte> buffer, CancellationToken cancel)
        {
            throw new NotSupportedException();
        }

        public ValueTask<int> dopgh(pwmph<byte> buffer)
        {
            throw new NotSupportedException();
        }

        Task jshik.ttvdo()
        {
            throw new NotSupportedException();
        }

        Task jshik.fsibm(int? timeout)
        {
            throw new NotSupportedException();
        }

        Task jshik.oqimb()
        {
            throw new NotSupportedException();
        }

        #endregion


        #region Replies

        /// <summary>
        /// Sends a formatted reply to the client.
        /// </summary>
        private Task SendReplyAsync(string format, object arg1)
        {
            return fzmbp(qugru.pvzkw(format, arg1));
        }

        /// <summary>
        /// Sends a formatted reply to the client.
        /// </summary>
        private Task SendReplyAsync(string format, object arg1, object arg2)
        {
            return fzmbp(qugru.jzdrp(format, arg1, arg2));
        }

        /// <summary>
        /// Sends a formatted reply to the client.
        /// </summary>
        private Task SendReplyAsync(string format, object arg1, object arg2, object arg3)
        {
            return fzmbp(qugru.mumuv(format, arg1, arg2, arg3));
        }

        /// <summary>
        /// Sends a formatted reply to the client.
        /// </summary>
        private Task<bool> TrySendReplyAsync(string format, object arg1)
        {
            return xdiuq(qugru.pvzkw(format, arg1));
        }

        /// <summary>
        /// Sends the reply announcing the start of a data transfer.
        /// </summary>
        private Task<bool> SendOpeningReplyAsync()
        {
            // "125" is sent only when a data connection task has already completed with a
            // connection present; in every other case, including a still-pending connection, the
            // reply is "150".
            if (!cawtw.ygisi(iioau.cixes) || iioau.cixes.Result.wjheo == null)
                return TrySendReplyAsync("150 Opening '{0}' data connection.", cawtw.vtxaw(iioau.jbhrf));

            return TrySendReplyAsync("125 Data connection already open; starting '{0}' transfer.", cawtw.vtxaw(iioau.jbhrf));
        }

        #endregion


        #region Data connection

        /// <summary>
        /// Closes the data listener socket.
        /// </summary>
        /// <param name="keepReference">Whether to keep the reference to the closed socket.</param>
        private void CloseDataListener(bool keepReference = false)
        {
            Socket listener = eivnx;
            if (listener == null)
                return;

            // keepReference lets a caller close the socket but keep the field, for example to read
            // its endpoint afterwards; close errors are ignored because the listener is being
            // discarded anyway.
            if (!keepReference)
                eivnx = null;

            try
            {
                listener.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts an incoming data connection.
        /// </summary>
        /// <returns>The accepted socket or <c>null</c> on failure.</returns>
        private async Task<Socket> AcceptDataConnectionAsync(CancellationToken cancellationToken)
        {
            try
            {
                Task<Socket> acceptTask = eivnx.AcceptAsync();
                Socket socket = null;
                try
                {
                    socket = await acceptTask.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    // The listener is closed whether the accept succeeded, failed or was canceled,
                    // so a single PASV/PORT listener serves exactly one data connection.
                    CloseDataListener(false);
                    // A null socket here means the wait was abandoned (canceled or failed) while
                    // the accept may still complete; the continuation closes any socket that
                    // arrives later so it does not leak.
                    if (socket == null)
                        ecadz.qbdad(ecadz.xyzqy<Socket, object>(acceptTask, CloseAcceptedSocket));
                }

                // Not reached with a null socket on failure, because the exception from the wait
                // propagates past the finally block to the catch below.
                socket.NoDelay = true;
                return socket;
            }
            catch (Exception ex)
            {
                // Timeouts and cancellations are logged at debug level only, because timeoutCodes
                // is true; every other error is logged as an error and the caller gets null
                // instead of an exception.
                CheckError(ex, "Unable to establish data connection.", LogLevel.Error, true);
                return null;
            }
        }

        /// <summary>
        /// Closes a socket accepted after the accept was abandoned.
        /// </summary>
        private static object CloseAcceptedSocket(Task<Socket> acceptTask)
        {
            // Only a completed accept has a socket to close; a faulted or canceled task throws on
            // Result and the empty catch swallows that.
            if (acceptTask.IsCompleted)
            {
                try
                {
                    acceptTask.Result.Close();
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Opens a data connection of the specified type.
        /// </summary>
        private Task<rouqc> OpenDataConnectionAsync(mvwau connectType, bool protect, IPEndPoint remoteEndPoint = null)
        {
            CancellationToken cancellationToken = GetDataCancellationToken();
            // Only the two known connect types are handled; any other value is reported to the
            // client as an error.
            if (connectType == mvwau.gvhyv)
                return alfmy(protect, cancellationToken);
            if (connectType == mvwau.ywgwe)
                return ihwwd(remoteEndPoint, protect, cancellationToken);

            throw ErrorMessage("Unexpected connect type.");
        }

        /// <summary>
        /// Determines whether the exception is one of the expected transfer errors.
        /// </summary>
        private bool IsExpectedError(Exception ex)
        {
            return ex is FtpSessionException
                || ex is Rebex.IO.FilesystemException
                || ex is TlsException
                || ex is SocketException
                || ex is TimeoutException
                || cawtw.dnyls(ex);
        }

        /// <summary>
        /// Gets the cancellation token for data connections, renewing it if it was canceled.
        /// </summary>
        private CancellationToken GetDataCancellationToken()
        {
            // A canceled data token source cannot be reset, so it is replaced by a fresh one
            // linked to the control token; this keeps a single ABOR from canceling every later
            // transfer while session shutdown still cancels it.
            if (iiasj.IsCancellationRequested)
            {
                iiasj.Dispose();
                iiasj = CancellationTokenSource.CreateLinkedTokenSource(qctjw.Token);
            }
            return iiasj.Token;
        }

        /// <summary>
        /// Resets the transfer state.
        /// </summary>
        private void ResetTransferState()
        {
            // The transfer counter goes back to zero before each transfer, and the timeout tracker
            // is refreshed along with it.
            iioau.uehgw = 0L;
            itivc.gtjru();
        }


        /// <summary>
        /// Creates an error to be reported to the client.
        /// </summary>
        /// <param name="message">The message sent to the client.</param>
        private static FtpSessionException ErrorMessage(string message, params object[] args)
        {
            return new FtpSessionException(qugru.eifgz(message, args), false);
        }


        /// <summary>
        /// Logs the error message according to the kind of the error.
        /// </summary>
        /// <param name="ex">The exception that caused the error.</param>
        /// <param name="message">A message template to log.</param>
        /// <remarks>
        /// <para>
        /// The method is intended for unexpected exceptions that cannot
        /// be specifically handled.
        /// </para>
        /// </remarks>
        private void CheckError(Exception ex, string message, LogLevel logLevel = LogLevel.Error, bool timeoutCodes = false)
        {
            // Timeout codes are checked first, so a timeout is logged as "Timed out." and not as
            // "Canceled." or a failure.
            if (timeoutCodes && zliwv(ex))
            {
                DebugLogOnly(message + " Timed out.");
                return;
            }

            if (cawtw.dnyls(ex))
            {
                DebugLogOnly(message + " Canceled.");
                return;
            }

            LogOnly(logLevel, message + " Failed: {0}", ex, true);
        }

        #endregion


        #region Logging


        /// <summary>
        /// Write a debug message to the log.
        /// </summary>
        /// <param name="message">The message to log.</param>
        internal void DebugLogOnly(string message)
        {
            cawtw.sgdyh(zkwgy, message);
        }



        /// <summary>
        /// Writes a formatted debug message to the log.
        /// </summary>
        /// <param name="format">The format of the message to log.</param>
        /// <param name="arg1">The parameter of the formatted message.</param>
        internal void DebugLogOnly(string format, object arg1)
        {
            cawtw.gtfrt(zkwgy, format, arg1);
        }



        /// <summary>
        /// Writes a formatted debug message to the log.
        /// </summary>
        /// <param name="format">The format of the message to log.</param>
        /// <param name="arg1">The first parameter of the formatted message.</param>
        /// <param name="arg2">The second parameter of the formatted message.</param>
        internal void DebugLogOnly(string format, object arg1, object arg2)
        {
            cawtw.nmhcp(zkwgy, format, arg1, arg2);
        }



        /// <summary>
        /// Writes an information message to the log.
        /// </summary>
        /// <param name="message">The message to log.</param>
        internal void InfoLogOnly(string message)
        {
            cawtw.uwwfq(zkwgy, message);
        }



        /// <summary>
        /// Writes a formatted information message to the log.
        /// </summary>
        /// <param name="format">The format of the message to log.</param>
        /// <param name="arg1">The parameter of the formatted message.</param>
        internal void InfoLogOnly(string format, object arg1)
        {
            cawtw.tunei(zkwgy, format, arg1);
        }



        /// <summary>
        /// Writes a formatted information message to the log.
        /// </summary>
        /// <param name="format">The format of the message to log.</param>
        /// <param name="arg1">The first parameter of the formatted message.</param>
        /// <param name="arg2">The second parameter of the formatted message.</param>
        internal void InfoLogOnly(string format, object arg1, object arg2)
        {
            cawtw.hsroo(zkwgy, format, arg1, arg2);
        }



        /// <summary>
        /// Writes a warning message to the log.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="ex">The exception to log.</param>
        internal void WarningLogOnly(string message, Exception ex, bool logEx = true)
        {
            // Warnings are written at error level, not at a warning level.
            LogOnly(LogLevel.Error, message, ex, logEx);
        }



        /// <summary>
        /// Writes an error message to the log.
        /// </summary>
        /// <param name="message">The message that will be logged.</param>
        internal void ErrorLogOnly(string message)
        {
            cawtw.skapg(zkwgy, message);
        }



        /// <summary>
        /// Writes a formatted error message to the log.
        /// </summary>
        /// <param name="format">The format of the message that will be logged.</param>
        /// <param name="arg1">The parameter of the formatted message.</param>
        internal void ErrorLogOnly(string format, object arg1)
        {
            cawtw.innkd(zkwgy, format, arg1);
        }



        /// <summary>
        /// Writes a message to the log.
        /// </summary>
        /// <param name="level">The level of the message to log.</param>
        /// <param name="message">The message that will be logged.</param>
        /// <param name="ex">The exception to log.</param>
        internal void LogOnly(LogLevel level, string message, Exception ex, bool logEx = true)
        {
            cawtw.mguso(zkwgy, level, message, ex, logEx);
        }


        /// <summary>
        /// Logs a warning reported by the timeout management.
        /// </summary>
        private void OnIdleWarning(string message, Exception ex)
        {
            WarningLogOnly(message, ex, true);
        }

        #endregion
    }

}
