/*
 * Holds one FTP control-connection session: it builds the shared reply texts, derives the
 * session's TLS settings from its security mode, and wraps the client socket in blyzv, which hbhag
 * and derwt both use. Start (gdgam) and stop (Dispose) only switch state or launch async work and
 * return at once; their results come back through tasks and state machines. Three linked
 * cancellation sources form a chain: yjzzz feeds opqvj, which feeds the per-operation rjwiu. ttibx
 * replaces rjwiu after it has been cancelled. The nested state machines accept a passive data
 * connection (n), stop a pending transfer (m) and close a pending accept (o).
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace grcdc
{
    /// <summary>
    /// FTP session.
    /// </summary>
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        #region Declarations

        /// <summary>
        /// Built once for each session, unlike the shared message objects that the static
        /// constructor builds.
        /// </summary>
        private readonly yggjo stsjy = new yggjo();

        // static FTP session messages
        static vwaoq()
        {
            // Runs once for the type, so every session shares these message objects through the
            // static fields.
            yggjo portIgnored = new yggjo();
            portIgnored.hbbft("'PORT' command ignored, 'PASV' not used in this session.");
            jhsof = portIgnored;

            yggjo dataNotOpen = new yggjo();
            dataNotOpen.hbbft("Data connection not open.");
            altmp = dataNotOpen;

            yggjo commandNotSupported = new yggjo();
            commandNotSupported.hbbft("This command is not supported.");
            zrjva = commandNotSupported;

            yggjo parameterNotSupported = new yggjo();
            parameterNotSupported.hbbft("This parameter value is not supported");
            gxhdg = parameterNotSupported;

            yggjo passiveNotSupported = new yggjo();
            passiveNotSupported.hbbft("Server only supports ACTIVE transfer mode, PASSIVE mode is not supported.");
            pcfia = passiveNotSupported;

            // hbbft is called twice here, so this object carries two separate pieces of text.
            yggjo notSupported = new yggjo();
            notSupported.hbbft(global::cf.cu(13854));
            notSupported.hbbft(global::cf.cu(13864));
            dpstd = notSupported;
        }

        #endregion

        #region Initializations

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="server">Underlying server.</param>
        /// <param name="clientId">Session identifier.</param>
        /// <param name="clientSocket"> Client socket.</param>
        /// <param name="securityMode">Security mode of the session.</param>
        /// <param name="authenticators">Array of authenticators.</param>
        /// <param name="connectionInfo">Session connection description (for logging).</param>
        public vwaoq(ykfti server, int clientId, Socket clientSocket, eiukm securityMode, mnydc[] authenticators, string connectionInfo)
        {
            // The caller supplies the security mode and the authenticators. The transport is built
            // last because it needs the TLS parameters, the odkqz object and the opqvj token,
            // which are all set up first.
            this.omofu = server;
            this.qmtuf = clientId;
            this.jmdxq = securityMode;
            this.vsfux = authenticators;

            // Server settings, read by the rest of the constructor: logging, security levels, TLS
            // parameters and timeouts.
            this.lfwnv = server.owmty;
            this.npfwf = connectionInfo;
            this.rmacc = lfwnv.kfcoq;

            this.bcznu = new mnkjz();
            this.ymuph = new fwjqq(szimu.sizwz, clientId, null);
            this.basaw = new ddpmp();
            this.teasq = new ygrlb();

            // The UTC creation time, reported by both gspca.mwidg and sxnpx.bjxef.
            this.ylyeq = DateTime.UtcNow;
            this.xiijw = global::cf.cu(30809);

            // Cancellation chain: cancelling yjzzz also cancels opqvj and rjwiu. Cancelling rjwiu
            // alone leaves the other two running, so one operation can be stopped while the
            // session stays alive.
            yjzzz = new CancellationTokenSource();
            opqvj = CancellationTokenSource.CreateLinkedTokenSource(yjzzz.Token);
            rjwiu = CancellationTokenSource.CreateLinkedTokenSource(opqvj.Token);

            // eittf is passed as a callback, so errors reported by odkqz go through the session's
            // own error logging with rethrow set.
            this.odkqz = new qwlhz(slmyl, lfwnv.dclhd, lfwnv.yowej, eittf);

            // setup secure connection
            bool secure = false;
            // Example: a session with mode fodld starts secured and uses the default level. A
            // session with mode ikekw is secure only when the server's apxbv level is not onxjy.
            switch (jmdxq)
            {
                case eiukm.onxjy:
                    {
                        this.ulckt = buxio.onxjy;
                        this.xsypq = buxio.onxjy;   // negotiate TLS not permitted for unprotected session
                        break;
                    }
                case eiukm.fodld:
                    {
                        // a secure connection from the start requested
                        this.ulckt = buxio.fodld;
                        // xsypq comes from the server default here, so TLS negotiation later in
                        // the session is allowed.
                        this.xsypq = lfwnv.pnpjk;   // use the default level
                        secure = true;
                        break;
                    }
                case eiukm.ikekw:
                    {
                        this.ulckt = lfwnv.apxbv;
                        this.xsypq = lfwnv.pnpjk;   // use the default level
                        // Implicit-style setup: when the server's configured level is buxio.onxjy,
                        // secure stays false and no TLS parameters are prepared.
                        secure = this.ulckt != buxio.onxjy;
                        break;
                    }
            }

            // TLS parameters
            if (secure == true)
            {
                // TLS parameters
                this.yyqzi = lfwnv.ksjjn;
                // With no server TLS settings, a new zgxkt is used; otherwise the object returned
                // by jakbr is used. The next assignments change whichever object was picked.
                this.yyqzi = this.yyqzi != null ? this.yyqzi.jakbr() : new zgxkt();
                // The session always acts as the server end of the TLS handshake.
                this.yyqzi.yfsch = TlsConnectionEnd.Server;
                this.yyqzi.eqrnz = 0;
                this.yyqzi.xpqwc = true;
                // wmjwx is set only when the cipher strength is NotExportable or higher. Weaker
                // settings leave it unchanged.
                if (this.yyqzi.cchar >= CipherStrength.NotExportable)
                {
                    this.yyqzi.wmjwx = new khevj(100, 50, 3600);
                }
            }

            // The transport gets opqvj.Token, not rjwiu.Token. Cancelling a single operation
            // therefore does not cancel the socket wrapper, but cancelling yjzzz or opqvj does.
            this.blyzv = new xlind(clientSocket, secure, false, this.lfwnv, this.yyqzi, this.odkqz, this.ymuph, opqvj.Token);
            // hbhag and derwt wrap the same blyzv instance, so they share one socket and one set
            // of byte counters.
            this.hbhag = new nsltr(this.blyzv, lfwnv.clrzv, lfwnv.konzu);
            this.derwt = new wxmkr(this.blyzv, lfwnv.clrzv);

            // cache a string representing the remote end point as a text
            this.gjxry = xtexa.pygjj(global::cf.cu(13677), this.blyzv.jvdfp);
        }

        /// <summary>
        /// Sets juwsy and hepvs to the same value. hepvs stores it in kdlbe, so both names see the
        /// same object afterwards.
        /// </summary>
        internal void ttupa(csecb value)
        {
            this.juwsy = value;
            this.hepvs = value;
        }

        /// <summary>
        /// Forwards to jkisi at level scnxi.uexau with rethrow set to true.
        /// </summary>
        private void eittf(string message, Exception ex)
        {
            jkisi(message, ex, true);
        }

        #endregion

        #region Start

        /// <summary>
        /// Launches the async startup machine bq with the completion source that gdgam created. The
        /// first step runs on the calling thread until the first incomplete await.
        /// </summary>
        [AsyncStateMachine(typeof(bq))]
        private Task txeur(TaskCompletionSource<object> startSource)
        {
            bq stateMachine = default;
            stateMachine.jbanv = AsyncTaskMethodBuilder.Create();
            stateMachine.fbjhq = this;
            stateMachine.wwljo = startSource;
            stateMachine.tywes = -1;
            stateMachine.jbanv.Start(ref stateMachine);
            return stateMachine.jbanv.Task;
        }

        /// <summary>
        /// Start.
        /// </summary>
        public void gdgam()
        {
            // try to move to the STARING state
            bool started = kusuv(Rebex.Net.Servers.Ftp.FtpState.Starting);
            // kusuv fails when the session is already Starting or when bcznu refuses the change.
            // The exception tells a stopping or closed session (dmked) apart from any other
            // rejected change.
            if (!started)
            {
                if (bcznu.dmked)
                {
                    // server is already stopping or closed
                    throw new InvalidOperationException(global::cf.cu(13684));
                }
                else
                {
                    throw new InvalidOperationException(global::cf.cu(13576));
                }
            }

            // move session to the RUNNING state in a background thread
            var startSource = new TaskCompletionSource<object>();
            // The startup task is kept in uwiqx so that other code can wait for the session to
            // finish starting, even though txeur itself is not awaited.
            uwiqx = startSource.Task;

            // fire & forget
            pfmgp.mlmpw(txeur(startSource));
        }

        #endregion

        #region Stop

        /// <summary>
        /// Returns without waiting: the shutdown task from nbfkx(true) is passed to pfmgp.mlmpw,
        /// and shutdown completes later.
        /// </summary>
        public void Dispose()
        {
            pfmgp.mlmpw(nbfkx(true));
        }

        /// <summary>
        /// flag is false by default; Dispose passes true. The value is stored in the state machine
        /// field igvzo.
        /// </summary>
        [AsyncStateMachine(typeof(p))]
        private Task nbfkx(bool flag = false)
        {
            p stateMachine = default;
            stateMachine.gynhh = AsyncTaskMethodBuilder.Create();
            stateMachine.jfrrr = this;
            stateMachine.igvzo = flag;
            stateMachine.pbvel = -1;
            stateMachine.gynhh.Start(ref stateMachine);
            return stateMachine.gynhh.Task;
        }

        #endregion

        #region Helper functions - helpers first

        /// <summary>
        /// Change state to the state specified and return true on success.
        /// If current state is the state specified or cannot be changed to that
        /// state, return false.
        /// </summary>
        /// <param name="state">New state.</param>
        /// <returns>True on success, false if current state is the state specified, 
        /// or cannot be changed to that state.</returns>
        private bool kusuv(Rebex.Net.Servers.Ftp.FtpState state)
        {
            // The result comes straight from bcznu.cwwyp. Per the summary above, asking for the
            // current state also returns false.
            return bcznu.cwwyp(state);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The client identifier given to the constructor. pgsvb.hgsgj returns the same value.
        /// </summary>
        public int rzqno
        {
            get { return qmtuf; }
        }

        /// <summary>
        /// Gets
        /// </summary>
        public object hepvs
        {
            get { return kdlbe; }
            set { kdlbe = value; }
        }

        /// <summary>
        /// Exposes basaw.anrdw through the gspca interface.
        /// </summary>
        object gspca.ldghm
        {
            get { return basaw.anrdw; }
        }

        /// <summary>
        /// Gets the local address of this connection.
        /// </summary>
        public EndPoint wpxjd
        {
            get { return blyzv.ddnfv; }
        }

        /// <summary>
        /// Gets the remote address of this connection.
        /// </summary>
        public EndPoint ymmei
        {
            get { return blyzv.jvdfp; }
        }

        /// <summary>
        /// Gets
        /// </summary>
        public string gjxry
        {
            get { return fjxla; }
            set { fjxla = value; }
        }

        /// <summary>
        /// Gets
        /// </summary>
        public fwzzs arceu
        {
            // Reads and writes go straight to ymuph.htjlr; the session keeps no copy of its own.
            get { return ymuph.htjlr; }
            set { ymuph.htjlr = value; }
        }

        /// <summary>
        /// Gets the current state of the session.
        /// </summary>
        ofsph gspca.ilrbi
        {
            // The internal state in bcznu is converted through wljnx.ldhlz into the ofsph value
            // used by gspca.
            get { return wljnx.ldhlz(bcznu); }
        }

        /// <summary>
        /// Gets the creation time (in UTC) of this session.
        /// </summary>
        DateTime gspca.mwidg
        {
            get { return ylyeq; }
        }

        /// <summary>
        /// Gets the date and time of the last command received (in UTC).
        /// </summary>
        DateTime gspca.ljwjd
        {
            // Reads the last-command time from odkqz, which nmvoa resets through wxjye.
            get { return odkqz.dtwir; }
        }

        /// <summary>
        /// A session reports exactly one element: itself.
        /// </summary>
        sxnpx[] gspca.tvrpe()
        {
            return new vwaoq[] { this };
        }

        /// <summary>
        /// Calls Dispose, so stopping through the gspca interface is also asynchronous.
        /// </summary>
        void gspca.sekvr()
        {
            Dispose();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Raises the exception event.
        /// </summary>
        /// <param name="ex">Exception.</param>
        private void kzncx(Exception ex)
        {
            // The handler is copied to a local first, so a concurrent unsubscribe between the null
            // check and the call cannot cause a null invocation.
            EventHandler<wsztv<Exception>> handler = dxkpa;
            if (handler != null)
            {
                handler(this, new wsztv<Exception>(ex));
            }
        }

        #endregion

        #region isssx
        /// <summary>
        /// Lock-free accessors: each builds a new combined delegate and publishes it only if dxkpa
        /// has not changed in the meantime.
        /// </summary>
        public event EventHandler<wsztv<Exception>> jleha
        {
            add
            {
                EventHandler<wsztv<Exception>> original, combined;
                // Example: if another thread adds a handler between the read of dxkpa and the
                // CompareExchange, the exchange returns the new value, which differs from
                // original. The loop then retries with the newer list, so neither handler is lost.
                do
                {
                    original = dxkpa;
                    combined = (EventHandler<wsztv<Exception>>)global::System.Delegate.Combine(original, value);
                }
                while (global::System.Threading.Interlocked.CompareExchange(ref dxkpa, combined, original) != original);
            }
            remove
            {
                EventHandler<wsztv<Exception>> original, combined;
                do
                {
                    original = dxkpa;
                    combined = (EventHandler<wsztv<Exception>>)global::System.Delegate.Remove(original, value);
                }
                while (global::System.Threading.Interlocked.CompareExchange(ref dxkpa, combined, original) != original);
            }
        }

        string sxnpx.yacld
        {
            // A fixed text identifying the session kind; it does not depend on session state.
            get { return global::cf.cu(13611); }
        }

        DateTime sxnpx.bjxef
        {
            get { return ylyeq; }
        }

        /// <summary>
        /// ztlsx and gauge read two counters from the shared transport blyzv.
        /// </summary>
        long sxnpx.ztlsx
        {
            get { return blyzv.okisa; }
        }

        long sxnpx.gauge
        {
            get { return blyzv.profm; }
        }

        ydmtz sxnpx.uozae
        {
            // This session supplies no ydmtz object.
            get { return null; }
        }

        #endregion

        #region pssgs
        bool pgsvb.dwlau
        {
            // True only while bcznu reports the Closing state.
            get { return bcznu.rfumt == Rebex.Net.Servers.Ftp.FtpState.Closing; }
        }

        int pgsvb.hgsgj
        {
            get { return qmtuf; }
        }

        /// <summary>
        /// The raw read, write and close operations of pgsvb are not offered by this session; each
        /// of these members throws NotSupportedException.
        /// </summary>
        int pgsvb.zpqqj(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        int pgsvb.vffgl(int id, byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        void pgsvb.vrwmz()
        {
            throw new NotSupportedException();
        }

        void pgsvb.ztdvk(int? timeout)
        {
            throw new NotSupportedException();
        }

        void pgsvb.ncyfr()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Logging

        /// <summary>
        /// Every logging helper forwards to wljnx with ymuph, so all entries carry the session's
        /// logger identity.
        /// </summary>
        internal void lqcrt(string text)
        {
            wljnx.rultv(ymuph, text);
        }

        internal void hbfhr(string message, object data)
        {
            wljnx.aamol(ymuph, message, data);
        }

        internal void lblwx(string message, object data, object data2)
        {
            wljnx.ozzle(ymuph, message, data, data2);
        }

        internal void sovss(string logtext)
        {
            wljnx.navrq(ymuph, logtext);
        }

        internal void skacc(string message, object data)
        {
            wljnx.snbfj(ymuph, message, data);
        }

        internal void pyeyz(string message, object data, object data2)
        {
            wljnx.bhuig(ymuph, message, data, data2);
        }

        /// <summary>
        /// Logs at level scnxi.uexau. rethrow is passed on unchanged to wljnx.awpfr.
        /// </summary>
        internal void jkisi(string message, Exception ex, bool rethrow = true)
        {
            wyxid(scnxi.uexau, message, ex, rethrow);
        }

        internal void wfjia(string message)
        {
            wljnx.pzexa(ymuph, message);
        }

        internal void auksr(string message, object data)
        {
            wljnx.lbmlj(ymuph, message, data);
        }

        /// <summary>
        /// The common path for level-based logging. jkisi and pnjns both end up here.
        /// </summary>
        internal void wyxid(scnxi level, string message, Exception ex, bool rethrow = true)
        {
            wljnx.awpfr(ymuph, level, message, ex, rethrow);
        }

        #endregion

        #region Session - main thread

        /// <summary>
        /// Starts the bk machine with the socket, the flag and the token. The returned task yields
        /// the zgohz result.
        /// </summary>
        [AsyncStateMachine(typeof(bk))]
        private Task<zgohz> piivk(Socket socket, bool flag, CancellationToken cancellationToken)
        {
            bk stateMachine = default;
            stateMachine.oycoe = AsyncTaskMethodBuilder<zgohz>.Create();
            stateMachine.bpvqt = this;
            stateMachine.kkwqd = socket;
            stateMachine.qirfc = flag;
            stateMachine.orpla = cancellationToken;
            stateMachine.rwclz = -1;
            stateMachine.oycoe.Start(ref stateMachine);
            return stateMachine.oycoe.Task;
        }

        /// <summary>
        /// Each of these starters copies the session into its machine, sets the state to -1 (not
        /// yet started) and runs the first step synchronously.
        /// </summary>
        [AsyncStateMachine(typeof(bm))]
        private Task<bool> mbbcu()
        {
            bm stateMachine = default;
            stateMachine.jiroo = AsyncTaskMethodBuilder<bool>.Create();
            stateMachine.qzfip = this;
            stateMachine.bmowz = -1;
            stateMachine.jiroo.Start(ref stateMachine);
            return stateMachine.jiroo.Task;
        }

        [AsyncStateMachine(typeof(br))]
        private Task wvrac()
        {
            br stateMachine = default;
            stateMachine.vakng = AsyncTaskMethodBuilder.Create();
            stateMachine.dhanr = this;
            stateMachine.ogqli = -1;
            stateMachine.vakng.Start(ref stateMachine);
            return stateMachine.vakng.Task;
        }

        [AsyncStateMachine(typeof(bs))]
        private Task<string> sarxa()
        {
            bs stateMachine = default;
            stateMachine.xgjap = AsyncTaskMethodBuilder<string>.Create();
            stateMachine.zvcpd = this;
            stateMachine.vovkb = -1;
            stateMachine.xgjap.Start(ref stateMachine);
            return stateMachine.xgjap.Task;
        }

        /// <summary>
        /// Listed FTP session, socket and timeout exception types count as matches straight away.
        /// Any other exception is decided by wljnx.nruhc.
        /// </summary>
        private bool ofiqw(Exception exception)
        {
            if (exception is Rebex.Net.Servers.Ftp.FtpSessionException ||
                exception is hyazq ||
                exception is kyuen ||
                exception is SocketException ||
                exception is TimeoutException)
            {
                return true;
            }
            else
            {
                return wljnx.nruhc(exception);
            }
        }

        /// <summary>
        /// Cancelling rjwiu is final, so a cancelled source is disposed and replaced by a new one
        /// linked to opqvj. Later operations then get a live token, and session-wide cancellation
        /// still reaches them.
        /// </summary>
        private CancellationToken ttibx()
        {
            if (rjwiu.IsCancellationRequested)
            {
                rjwiu.Dispose();
                rjwiu = CancellationTokenSource.CreateLinkedTokenSource(opqvj.Token);
            }

            return rjwiu.Token;
        }

        private void nmvoa()
        {
            // Clears the rngcn counter in teasq, then asks odkqz to reset through wxjye.
            teasq.rngcn = 0L;

            odkqz.wxjye();
        }

        /// <summary>
        /// Formats the message with xtexa.mrkno and passes false as the second argument of the
        /// exception constructor.
        /// </summary>
        private static Rebex.Net.Servers.Ftp.FtpSessionException gpowc(string format, params object[] args)
        {
            return new Rebex.Net.Servers.Ftp.FtpSessionException(xtexa.mrkno(format, args), false);
        }

        /// <summary>
        /// Picks the log style. With quiet set and an exception that wtyln accepts, only a short
        /// text is logged. Otherwise, exceptions that nruhc accepts get a different short text.
        /// Everything else is logged with the exception at the given level.
        /// </summary>
        private void pnjns(Exception exception, string message, scnxi level = scnxi.uexau, bool quiet = false)
        {
            if (quiet && wtyln(exception))
            {
                lqcrt(message + global::cf.cu(13633));
                return;
            }

            if (wljnx.nruhc(exception))
            {
                lqcrt(message + global::cf.cu(13653));
                return;
            }

            // wyxid uses rethrow's default of true here.
            wyxid(level, message + global::cf.cu(13658), exception);
        }

        /// <summary>
        /// Wraps a socket connect in the Begin/End callback pattern: vrfep starts the connection to
        /// fxhim, and ciocl finishes it.
        /// </summary>
        private sealed class uwriz
        {
            public Socket txpke;
            public IPEndPoint fxhim;

            internal void vrfep(AsyncCallback callback)
            {
                txpke.BeginConnect(fxhim, callback, null);
            }

            internal hduvy ciocl(IAsyncResult result)
            {
                // EndConnect throws if the connection failed, so zjpzy is returned only after a
                // successful connect.
                txpke.EndConnect(result);
                return hduvy.zjpzy;
            }
        }

        /// <summary>
        /// Stops the pending transfer in teasq.nitpo. Unless ganxb is set it calls teasq.ptiqg,
        /// then cancels the per-operation token and waits up to lfwnv.ilplp for the transfer to
        /// finish.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct m : IAsyncStateMachine
        {
            public int zksli;
            public AsyncTaskMethodBuilder wvsvn;
            public vwaoq hqvxs;
            public bool ganxb;
            private ConfiguredTaskAwaitable<fsuru>.ConfiguredTaskAwaiter vydnq;

            void IAsyncStateMachine.MoveNext()
            {
                int state = zksli;
                vwaoq session = hqvxs;
                try
                {
                    Task<fsuru> pending = null;
                    if (state != 0)
                    {
                        // With no pending transfer, the step skips straight to completion and
                        // nothing is cancelled.
                        pending = session.teasq.nitpo;
                        if (pending != null)
                        {
                            if (!ganxb)
                            {
                                session.teasq.ptiqg();
                            }
                            // Only rjwiu is cancelled, so the session's control connection keeps
                            // running.
                            session.rjwiu.Cancel();
                        }
                    }

                    if (state == 0 || pending != null)
                    {
                        try
                        {
                            ConfiguredTaskAwaitable<fsuru>.ConfiguredTaskAwaiter awaiter;
                            if (state != 0)
                            {
                                awaiter = pending.WaitAsync(session.lfwnv.ilplp).ConfigureAwait(false).GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    // Suspends here; the next MoveNext enters with state 0 and
                                    // takes the stored awaiter from vydnq.
                                    state = 0;
                                    zksli = 0;
                                    vydnq = awaiter;
                                    wvsvn.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                    return;
                                }
                            }
                            else
                            {
                                awaiter = vydnq;
                                vydnq = default;
                                state = -1;
                                zksli = -1;
                            }
                            awaiter.GetResult();
                        }
                        catch (Exception ex)
                        {
                            // Exceptions accepted by wljnx.datch or wljnx.zznyk are only logged as
                            // text. Any other exception goes to jkisi with rethrow set, and if it
                            // escapes it faults the task.
                            if (wljnx.datch(ex))
                            {
                                session.sovss(global::cf.cu(13881));
                            }
                            else if (wljnx.zznyk(ex))
                            {
                                session.lqcrt(global::cf.cu(14311));
                            }
                            else
                            {
                                session.jkisi(global::cf.cu(14331), ex, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    zksli = -2;
                    wvsvn.SetException(ex);
                    return;
                }

                zksli = -2;
                wvsvn.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                wvsvn.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Accepts one incoming data connection on vykqz, bounded by the token uuebz. It returns
        /// the socket with NoDelay enabled, or null when the accept failed or was cancelled.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct n : IAsyncStateMachine
        {
            public int hjire;
            public AsyncTaskMethodBuilder<Socket> awdmu;
            public vwaoq zugpz;
            public CancellationToken uuebz;
            private Task<Socket> aebqv;
            private Socket pwrsr;
            private ConfiguredTaskAwaitable<Socket>.ConfiguredTaskAwaiter toomf;

            void IAsyncStateMachine.MoveNext()
            {
                int state = hjire;
                vwaoq session = zugpz;
                Socket result;
                try
                {
                    try
                    {
                        if (state != 0)
                        {
                            // AcceptAsync starts only on the first step; a resumed step must not
                            // start a second accept.
                            aebqv = session.vykqz.AcceptAsync();
                            pwrsr = null;
                        }

                        try
                        {
                            ConfiguredTaskAwaitable<Socket>.ConfiguredTaskAwaiter awaiter;
                            if (state != 0)
                            {
                                // WaitAsync makes the wait cancellable without cancelling the
                                // accept itself, so the accept may still complete later.
                                awaiter = aebqv.WaitAsync(uuebz).ConfigureAwait(false).GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    state = 0;
                                    hjire = 0;
                                    toomf = awaiter;
                                    awdmu.AwaitUnsafeOnCompleted(ref awaiter, ref this);
                                    return;
                                }
                            }
                            else
                            {
                                awaiter = toomf;
                                toomf = default;
                                state = -1;
                                hjire = -1;
                            }
                            pwrsr = awaiter.GetResult();
                        }
                        finally
                        {
                            // state is 0 while suspended at the await, so this cleanup runs once,
                            // only after the await has completed or thrown.
                            if (state < 0)
                            {
                                session.nrdws(false);
                                if (pwrsr == null)
                                {
                                    // If no socket came back, for example after cancellation, a
                                    // continuation using vjcws is attached to the still-running
                                    // accept so that a socket arriving late is still handled.
                                    pfmgp.mlmpw(pfmgp.ucceq<Socket, object>(aebqv, vjcws));
                                }
                            }
                        }

                        // Reached only after a socket has been obtained; a failure before this
                        // point leads to the catch and a null result.
                        pwrsr.NoDelay = true;
                        result = pwrsr;
                    }
                    catch (Exception ex)
                    {
                        // Quiet logging means exceptions that wtyln accepts produce only a short
                        // text; the caller sees null instead of an exception.
                        session.pnjns(ex, global::cf.cu(14225), scnxi.uexau, true);
                        result = null;
                    }
                }
                catch (Exception ex)
                {
                    hjire = -2;
                    awdmu.SetException(ex);
                    return;
                }

                hjire = -2;
                awdmu.SetResult(result);
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                awdmu.SetStateMachine(stateMachine);
            }
        }

        /// <summary>
        /// Ends a pending accept from teasq.fuppp. The field is cleared unless qnjgx is set, and
        /// rjwiu is cancelled if the accept is still running. The machine then waits for the result
        /// and closes any socket it holds through thufz.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct o : IAsyncStateMachine
        {
            public int yrrzg;
            public AsyncTaskMethodBuilder ksbuy;
            public vwaoq zpfzu;
            public bool qnjgx;
            private ConfiguredTaskAwaitable<zgohz>.ConfiguredTaskAwaiter bdeeb;
            private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter uofpg;

            void IAsyncStateMachine.MoveNext()
            {
                int state = yrrzg;
                vwaoq session = zpfzu;
                try
                {
                    try
                    {
                        Task<zgohz> pending = null;
                        bool proceed = true;
                        if (state != 0 && state != 1)
                        {
                            pending = session.teasq.fuppp;
                            if (pending == null)
                            {
                                // With no pending accept, nothing is awaited, but the finally
                                // block below still calls nrdws.
                                proceed = false;
                            }
                            else
                            {
                                if (!qnjgx)
                                {
                                    session.teasq.fuppp = null;
                                }

                                try
                                {
                                    if (pending.IsCompleted)
                                    {
                                        // Either log call is wrapped in an empty catch, so a
                                        // logging failure cannot stop the cleanup.
                                        session.lqcrt(global::cf.cu(14268));
                                    }
                                    else
                                    {
                                        session.lqcrt(global::cf.cu(14160));
                                        // Cancelling the per-operation token makes the accept in n
                                        // stop waiting, which lets the await below finish.
                                        session.rjwiu.Cancel();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (proceed)
                        {
                            try
                            {
                                zgohz accepted = default;
                                bool hasSocket = true;
                                if (state != 1)
                                {
                                    ConfiguredTaskAwaitable<zgohz>.ConfiguredTaskAwaiter acceptAwaiter;
                                    if (state != 0)
                                    {
                                        acceptAwaiter = pending.ConfigureAwait(false).GetAwaiter();
                                        if (!acceptAwaiter.IsCompleted)
                                        {
                                            state = 0;
                                            yrrzg = 0;
                                            bdeeb = acceptAwaiter;
                                            ksbuy.AwaitUnsafeOnCompleted(ref acceptAwaiter, ref this);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        acceptAwaiter = bdeeb;
                                        bdeeb = default;
                                        state = -1;
                                        yrrzg = -1;
                                    }
                                    accepted = acceptAwaiter.GetResult();
                                    // A null sqfbu means no connection was accepted, so there is
                                    // nothing to close.
                                    hasSocket = accepted.sqfbu != null;
                                }

                                if (hasSocket)
                                {
                                    try
                                    {
                                        ConfiguredTaskAwaitable.ConfiguredTaskAwaiter closeAwaiter;
                                        if (state != 1)
                                        {
                                            // The state is set to 1 before suspending; on resume
                                            // the accept await is skipped and only the close is
                                            // continued.
                                            closeAwaiter = accepted.sqfbu.thufz().ConfigureAwait(false).GetAwaiter();
                                            if (!closeAwaiter.IsCompleted)
                                            {
                                                state = 1;
                                                yrrzg = 1;
                                                uofpg = closeAwaiter;
                                                ksbuy.AwaitUnsafeOnCompleted(ref closeAwaiter, ref this);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            closeAwaiter = uofpg;
                                            uofpg = default;
                                            state = -1;
                                            yrrzg = -1;
                                        }
                                        closeAwaiter.GetResult();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A close failure goes through jkisi with rethrow set. The
                                        // outer empty catch then absorbs whatever jkisi throws.
                                        session.jkisi(global::cf.cu(14095), ex, true);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        // Runs only when the machine is not suspended, so nrdws(qnjgx) is called
                        // once per run, whether or not an accept was pending.
                        if (state < 0)
                        {
                            session.nrdws(qnjgx);
                        }
                    }
                }
                catch (Exception ex)
                {
                    yrrzg = -2;
                    ksbuy.SetException(ex);
                    return;
                }

                yrrzg = -2;
                ksbuy.SetResult();
            }

            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
                ksbuy.SetStateMachine(stateMachine);
            }
        }

        [StructLayout(LayoutKind.Auto)]
        private partial struct p : IAsyncStateMachine
        {
            /// <summary>
            /// Per the pattern of the other machines, pbvel is set to -1 before the first step, and
            /// igvzo carries the flag passed to nbfkx.
            /// </summary>
            public int pbvel;
            public AsyncTaskMethodBuilder gynhh;
            public vwaoq jfrrr;
            public bool igvzo;
            /// <summary>
            /// Slots that keep the shutdown's tasks and the awaiter across suspensions of this
            /// machine.
            /// </summary>
            private Task jrkod;
            private Task lolyf;
            private Task dpfih;
            private Task anwmw;
            private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter gujdt;
        }

        #endregion
    }
}
