/*
 * Wraps a channel in a TLS endpoint that forwards nearly every socket-style call to whichever
 * engine object is active at the time. The constructor starts with a client engine (kmuyi) or a
 * server engine (tzgda), both working over one shared wrapped channel. Negotiation first runs
 * PrepareEngine, which may switch to a custom engine (zmpng) or to the other role's engine and
 * copies timeouts, parameters and logger across. CompleteNegotiation then runs the handshake and,
 * on a Tls13DowngradeRequiredException, moves to the server engine and retries. Sends and receives
 * use separate guards, and most members check the disposed flag before touching the engine.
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

namespace przdo
{
    public class tbikc : lhgvg, sbjtz, abdis, eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm, fdyth
    {
        /// <summary>
        /// Message text for repeated negotiation; the guard check in PrepareEngine throws its own
        /// text instead.
        /// </summary>
        private const string NegotiateOnceMessage = "Negotiate method must be called only once.";
        private const string NoSystemSocketMessage = "Cannot convert ISocket/ProxySocket to the IChannel, because instance of the system .NET socket is not available.";
        /// <summary>
        /// Client-role engine. It is kept alongside serverEngine so PrepareEngine can switch roles,
        /// and it is set to null once disposed there.
        /// </summary>
        private kmuyi clientEngine;
        /// <summary>
        /// Server-role engine. TryHandleDowngrade switches to it, and the custom-engine branch of
        /// PrepareEngine creates it if it is missing.
        /// </summary>
        private tzgda serverEngine;
        /// <summary>
        /// Channel produced by WrapChannel. It is shared by every engine this class creates, so
        /// switching engines keeps the same transport.
        /// </summary>
        private readonly eqafg wrappedChannel;
        /// <summary>
        /// The channel passed to the constructor. UnwrapChannel and GetListener read it, and new
        /// engines are built on it.
        /// </summary>
        private readonly lhgvg baseChannel;
        private readonly bool isServer;
        private bool disposed;
        /// <summary>
        /// Guard handed to WrapChannel. Its ppjzw value decides whether the wrapper's factory
        /// closes the channel instead of wrapping it.
        /// </summary>
        private readonly szxxp channelGuard;
        /// <summary>
        /// Guard that PrepareEngine takes before each negotiation. This class never calls feypv on
        /// it.
        /// </summary>
        private readonly szxxp negotiateGuard;
        private readonly mvbkx engineSettings;
        private readonly yxbur logger;
        /// <summary>
        /// The engine that every forwarded call uses. It may be clientEngine, serverEngine or a
        /// zmpng, and it changes only through SwitchEngine or the constructor.
        /// </summary>
        private rjukw engine;
        /// <summary>
        /// Unique per instance and taken from instanceCounter. It names the instance in ToString
        /// and is returned as the hash code.
        /// </summary>
        private readonly int instanceId;
        private readonly string displayName;
        /// <summary>
        /// Guard shared with each client engine through kcrod. cfhhk sets it only while
        /// NegotiateCoreAsync starts.
        /// </summary>
        private readonly szxxp asyncNegotiateGuard;
        /// <summary>
        /// Incremented with Interlocked, so concurrent constructions never get the same id. The
        /// first instance gets 1.
        /// </summary>
        private static int instanceCounter;
        /// <summary>
        /// Held for the whole of each receive call. It is independent of sendGuard, so a receive
        /// and a send don't block each other.
        /// </summary>
        private readonly szxxp receiveGuard;
        private readonly szxxp sendGuard;
        /// <summary>
        /// Caller-owned value. It is exposed through dbugi and never read by this class.
        /// </summary>
        private object tag = null;
        /// <summary>
        /// Label shown in the downgrade log message written by TryHandleDowngrade.
        /// </summary>
        private readonly string connectionLabel = thhxc.gsoju(gmdab.tkkxh);
        /// <summary>
        /// One static factory shared by all instances and returned by kexzp.
        /// </summary>
        private static readonly emphy factory = new SocketFactory();

        public tbikc(lhgvg channel)
            : this(channel, ovcec.iyfpp, cnjmg.rlspu)
        {
        }

        /// <summary>
        /// Validates both arguments, builds the wrapped channel, then creates only the engine for
        /// the requested role. receiveGuard and sendGuard are created last, after the engine has
        /// its logger.
        /// </summary>
        internal tbikc(lhgvg channel, bool serverSide, mvbkx settings)
        {
            xrpcj.fyutw(channel, "socket");
            xrpcj.fyutw(settings, global::gp.he(62371));
            instanceId = Interlocked.Increment(ref instanceCounter);
            displayName = roihn.ozcij(global::gp.he(51492), GetType().Name, instanceId);
            baseChannel = channel;
            isServer = serverSide;
            engineSettings = settings;
            disposed = false;
            channelGuard = new szxxp();
            // The guard is taken before WrapChannel receives it, so the wrapper factory sees it in
            // that state from the start.
            channelGuard.sifee();
            negotiateGuard = new szxxp();
            asyncNegotiateGuard = new szxxp();
            wrappedChannel = WrapChannel(channel, channelGuard);
            // Only one engine exists after construction. PrepareEngine creates the other one later
            // if a branch needs it.
            if (serverSide)
            {
                serverEngine = new tzgda(channel) { ddqjh = this };
                serverEngine.tdbyp(wrappedChannel);
                engine = serverEngine;
                logger = new yxbur(GetType(), new int?(instanceId), (lppqo)null);
            }
            else
            {
                clientEngine = new kmuyi(channel) { pzcta = this };
                clientEngine.knqvn(wrappedChannel);
                engine = clientEngine;
                logger = new yxbur(GetType(), new int?(instanceId), (lppqo)null);
                // Only the client engine gets asyncNegotiateGuard. CreateClientEngine repeats this
                // for any client engine built later.
                clientEngine.kcrod(asyncNegotiateGuard);
            }
            ((ytjff)engine).zeuuq = logger;
            receiveGuard = new szxxp();
            sendGuard = new szxxp();
        }

        public object dbugi
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        /// <summary>
        /// Like every forwarding member here, it checks disposal first and converts
        /// TaskCanceledException through rgezs.pmheg, so callers never see the raw cancellation
        /// type.
        /// </summary>
        public cahlb ukytc()
        {
            gxgyt();
            try
            {
                return ((ytjff)engine).ukytc();
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        public bool Poll(int microSeconds, iasyd mode)
        {
            gxgyt();
            try
            {
                return ((ytjff)engine).Poll(microSeconds, mode);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// Send overloads follow one pattern: validate, take sendGuard, forward, and release the
        /// guard in finally. If sifee returns false, the call throws InvalidOperationException
        /// without reaching the engine.
        /// </summary>
        public int ysrkr(byte[] buffer)
        {
            gxgyt();
            xrpcj.fyutw(buffer, "buffer");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).qowew(buffer);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                // Released on success, on failure and on cancellation alike, so one failed send
                // doesn't lock out later sends.
                sendGuard.feypv();
            }
        }

        public int lueuj(byte[] buffer, SocketFlags socketFlags)
        {
            gxgyt();
            xrpcj.fyutw(buffer, "buffer");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).meujq(buffer, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                sendGuard.feypv();
            }
        }

        public int gimnj(byte[] buffer, int size, SocketFlags socketFlags)
        {
            gxgyt();
            // The offset is fixed at 0, so the range check only asks that size fits within the
            // buffer from its start.
            xrpcj.amifz(buffer, "buffer", 0, "offset", size, "size");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).bnuch(buffer, size, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                sendGuard.feypv();
            }
        }

        public int azotx(byte[] buffer, int offset, int size)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).azotx(buffer, offset, size);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                sendGuard.feypv();
            }
        }

        public int kcyvj(ArraySegment<byte> buffer)
        {
            gxgyt();
            xrpcj.uuula(buffer, "buffer");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).mxoak(buffer);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                sendGuard.feypv();
            }
        }

        /// <summary>
        /// Receive overloads mirror the send pattern but take receiveGuard.
        /// </summary>
        public int nluhc(byte[] buffer)
        {
            gxgyt();
            xrpcj.fyutw(buffer, "buffer");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).laspz(buffer);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        public int fotnx(byte[] buffer, SocketFlags socketFlags)
        {
            gxgyt();
            xrpcj.fyutw(buffer, "buffer");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).nnrpd(buffer, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        public int bkeza(byte[] buffer, int size, SocketFlags socketFlags)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", 0, "offset", size, "size");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).dzryf(buffer, size, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        /// <summary>
        /// Explicit sbjtz member that polls with the fixed mode iasyd.lfphy and the given timeout
        /// in microseconds.
        /// </summary>
        bool sbjtz.aekqz(int microSeconds)
        {
            gxgyt();
            try
            {
                return ((ytjff)engine).Poll(microSeconds, iasyd.lfphy);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        public int mojie(byte[] buffer, int offset, int size)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).mojie(buffer, offset, size);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        public int jtbex(ArraySegment<byte> buffer)
        {
            gxgyt();
            xrpcj.uuula(buffer, "buffer");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).pzfdp(buffer);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        /// <summary>
        /// Synchronous negotiation. uhmoe runs its check first, PrepareEngine fixes which engine is
        /// active, and only then does the handshake run on that engine.
        /// </summary>
        public void gplqd()
        {
            gxgyt();
            try
            {
                uhmoe(false);
                PrepareEngine();
                CompleteNegotiation();
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// Renegotiation bypasses PrepareEngine, so negotiateGuard is not consulted and the active
        /// engine does not change.
        /// </summary>
        public void ytyyl()
        {
            gxgyt();
            try
            {
                // bcnjb is cleared before yjohz so replay data left by an earlier downgrade is not
                // fed into this handshake.
                uhmoe(true);
                ((ytjff)engine).ryjwk.bcnjb = null;
                ((ytjff)engine).yjohz();
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// Runs the vdyep.onwkl check on the result of mvttm. A syofb failure becomes rgezs with
        /// the same message, but the original exception is not attached as the inner exception.
        /// </summary>
        internal virtual void uhmoe(bool renegotiate)
        {
            try
            {
                vdyep.onwkl(mvttm());
            }
            catch (syofb ex)
            {
                throw new rgezs(ex.Message);
            }
        }

        /// <summary>
        /// Virtual so a derived class can supply a different value to the check in uhmoe.
        /// </summary>
        internal virtual yanmq mvttm()
        {
            return xrtnb.fcdeb();
        }

        public void vwqqe()
        {
            gxgyt();
            try
            {
                ((ytjff)engine).yqqzr();
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        public void Connect(EndPoint remoteEP)
        {
            gxgyt();
            try
            {
                // Validation and the disposal check happen inside xbzhg, which derived classes may
                // override.
                xbzhg(remoteEP);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        internal virtual void xbzhg(EndPoint remoteEP)
        {
            gxgyt();
            xrpcj.fyutw(remoteEP, "remoteEP");
            ((ytjff)engine).Connect(remoteEP);
        }

        /// <summary>
        /// This overload does not check disposal itself; nfxbh does it before validating host and
        /// port.
        /// </summary>
        public void Connect(string serverName, int serverPort)
        {
            try
            {
                nfxbh(serverName, serverPort);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        internal virtual void nfxbh(string serverName, int serverPort)
        {
            gxgyt();
            try
            {
                xrpcj.nmqcv(serverName, "serverName");
                xrpcj.zzmem(serverPort, "serverPort");
                ((ytjff)engine).Connect(serverName, serverPort);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// The Send and Receive pair follow the same guard pattern as the overloads above, with
        /// explicit offset and flags.
        /// </summary>
        public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return ((ytjff)engine).Send(buffer, offset, size, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                sendGuard.feypv();
            }
        }

        public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return ((ytjff)engine).Receive(buffer, offset, size, socketFlags);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }

        /// <summary>
        /// Marked obsolete as an error, so calling code fails to compile. The body returns null.
        /// </summary>
        [Obsolete("This method is no longer supported and will be removed.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public object bfrak(object value)
        {
            return null;
        }

        public void Shutdown(SocketShutdown how)
        {
            gxgyt();
            try
            {
                ((ytjff)engine).Shutdown(how);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// Same as Dispose.
        /// </summary>
        public void Close()
        {
            try
            {
                Dispose();
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// disposed is set only after bxkjt returns. bxkjt catches its own exceptions, so the flag
        /// is set even when closing the engines fails.
        /// </summary>
        public void Dispose()
        {
            try
            {
                fjqea.nlbcj((jvmqm)20, "Dispose", "State: closing");
                bxkjt(true);
                disposed = true;
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }

        /// <summary>
        /// Closes the active engine, then any other engine still held, skipping the one that is
        /// already the active engine so none is closed twice. If disposed is already set, a second
        /// call returns at once.
        /// </summary>
        protected virtual void bxkjt(bool disposing)
        {
            if (!disposing || disposed)
            {
                return;
            }
            try
            {
                // channelGuard is released around the engine close and taken again afterwards. The
                // wrapper factory reads its state through ppjzw.
                channelGuard.feypv();
                ((ytjff)engine).Close();
                channelGuard.sifee();
                if (clientEngine != null && engine != clientEngine)
                {
                    clientEngine.Close();
                }
                if (serverEngine != null && engine != serverEngine)
                {
                    serverEngine.Close();
                }
            }
            catch (Exception ex)
            {
                logger.nlbcj((jvmqm)30, "Dispose", ex.ToString());
            }
        }

        /// <summary>
        /// Asynchronous twin of bxkjt. It uses the same guard order and skip rules, with each
        /// DisposeAsync awaited in turn.
        /// </summary>
        protected virtual async Task xxuds(bool disposing)
        {
            if (!disposing || disposed)
            {
                return;
            }
            try
            {
                channelGuard.feypv();
                await ((IAsyncDisposable)engine).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
                channelGuard.sifee();
                if (clientEngine != null && engine != clientEngine)
                {
                    await clientEngine.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
                }
                if (serverEngine != null && engine != serverEngine)
                {
                    await serverEngine.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
                }
            }
            catch (Exception ex)
            {
                logger.nlbcj((jvmqm)30, "Dispose", ex.ToString());
            }
        }

        /// <summary>
        /// Disposal check used by nearly all public members. The exception carries the runtime type
        /// name, so derived classes report their own name.
        /// </summary>
        internal void gxgyt()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        public Socket wbpnd
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).yyzgo;
            }
        }

        /// <summary>
        /// Turns an instance of this class back into the channel it wraps, so the listener receives
        /// a raw channel rather than a TLS wrapper. Any other channel is returned unchanged.
        /// </summary>
        private static lhgvg UnwrapChannel(lhgvg channel)
        {
            tbikc socket = channel as tbikc;
            if (socket == null)
            {
                return channel;
            }
            channel = socket.baseChannel;
            if (channel == null)
            {
                throw new InvalidOperationException(global::gp.he(62268));
            }
            return channel;
        }

        /// <summary>
        /// Listener operations need a base channel that implements abdis and a kmuyi as the active
        /// engine. Once PrepareEngine has switched to zmpng or tzgda, every caller of this method
        /// throws NotSupportedException.
        /// </summary>
        private abdis GetListener()
        {
            abdis listener = baseChannel as abdis;
            if (listener == null || !(engine is kmuyi))
            {
                throw new NotSupportedException("This operation is not supported on UDP sockets.");
            }
            return listener;
        }

        /// <summary>
        /// The timeout properties forward to the active engine, so values set before negotiation
        /// survive a switch only because CopySettings copies them.
        /// </summary>
        public int Timeout
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).Timeout;
            }
            set
            {
                gxgyt();
                ((ytjff)engine).Timeout = value;
            }
        }
        internal int hwonn
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).ovavs;
            }
            set
            {
                gxgyt();
                ((ytjff)engine).ovavs = value;
            }
        }
        internal int ikfaf
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).elcuf;
            }
            set
            {
                gxgyt();
                ((ytjff)engine).elcuf = value;
            }
        }
        public EndPoint RemoteEndPoint
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).RemoteEndPoint;
            }
        }
        public EndPoint LocalEndPoint
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).LocalEndPoint;
            }
        }
        public twwfz rqgpl
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).rqgpl;
            }
        }
        public bool Connected
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).Connected;
            }
        }
        public uurjx vzkyf
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).przfn;
            }
        }
        public thhxc lpnbd
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).swkvg;
            }
        }
        public string evlkn
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).lddmc;
            }
        }
        public oclel jsqmm
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).ztgnh;
            }
        }
        public oclel wxrqs
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).lisyj;
            }
        }
        public bool tgjdx
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).lgyzl;
            }
        }
        public TlsConnectionEnd yijeo
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).pztpp;
            }
        }
        public wbnkd vgwce
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).yvjtf;
            }
        }
        /// <summary>
        /// Goes through the virtual pair mxebk/sldqu so a derived class can intercept it.
        /// PrepareEngine reads these parameters to choose the engine, so they must be set before
        /// negotiating.
        /// </summary>
        public pkoeo jxbio
        {
            get
            {
                gxgyt();
                return mxebk();
            }
            set
            {
                gxgyt();
                sldqu(value);
            }
        }
        internal virtual void sldqu(pkoeo parameters)
        {
            ((ytjff)engine).ryjwk = parameters;
        }
        internal virtual pkoeo mxebk()
        {
            return ((ytjff)engine).ryjwk;
        }
        /// <summary>
        /// The logger is created once in the constructor and shared with every engine, so changing
        /// kupcx here affects all of them.
        /// </summary>
        public lppqo geuzr
        {
            get
            {
                gxgyt();
                return logger.kupcx;
            }
            set
            {
                gxgyt();
                logger.kupcx = value;
            }
        }
        public emphy kexzp
        {
            get
            {
                gxgyt();
                return factory;
            }
        }
        /// <summary>
        /// Settings are copied only when the engine actually changes, so switching to the current
        /// engine is a plain no-op assignment.
        /// </summary>
        private void SwitchEngine(rjukw newEngine)
        {
            if (newEngine != engine)
            {
                CopySettings(newEngine);
            }
            engine = newEngine;
        }
        /// <summary>
        /// Copies Timeout first. ovavs and elcuf are written only when they differ from it. With
        /// Timeout 30000, ovavs 30000 and elcuf 5000, the target gets Timeout 30000 and elcuf 5000,
        /// and ovavs stays at whatever the target's Timeout setter left it.
        /// </summary>
        private void CopySettings(ytjff target)
        {
            int timeout = ((ytjff)engine).Timeout;
            target.Timeout = timeout;
            int receiveTimeout = ((ytjff)engine).ovavs;
            if (receiveTimeout != timeout)
            {
                target.ovavs = receiveTimeout;
            }
            int sendTimeout = ((ytjff)engine).elcuf;
            if (sendTimeout != timeout)
            {
                target.elcuf = sendTimeout;
            }
            target.ryjwk = ((ytjff)engine).ryjwk;
            target.zeuuq = ((ytjff)engine).zeuuq;
            target.qzxrj = ((ytjff)engine).qzxrj;
        }
        /// <summary>
        /// The custom engine gets the wrapped channel, the raw channel, this instance and the
        /// settings, along with the shared logger.
        /// </summary>
        private zmpng CreateCustomEngine()
        {
            return new zmpng(new qwruw(wrappedChannel, baseChannel, this, engineSettings), fjqea);
        }
        /// <summary>
        /// Decides the first branch of PrepareEngine. It requires both the keykj test with
        /// srecq.almrx and the ieowy flag on the parameters.
        /// </summary>
        internal virtual bool lcigw(pkoeo parameters)
        {
            return ydofp.keykj(parameters, srecq.almrx) && parameters.ieowy;
        }
        /// <summary>
        /// True when the current engine itself implements eqafg. The result can change after
        /// PrepareEngine switches engines.
        /// </summary>
        internal bool vxptk
        {
            get
            {
                return (engine is eqafg);
            }
        }
        public tbikc()
            : this(new jowgp())
        {
        }
        /// <summary>
        /// The address family argument is ignored; this behaves exactly like the parameterless
        /// constructor.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public tbikc(AddressFamily addressFamily)
            : this()
        {
        }
        /// <summary>
        /// The checks run after the chained constructor has finished, so an instance id is already
        /// used up when one of these ArgumentExceptions is thrown. The socket must be a Stream
        /// socket, have Blocking set to true, and use TCP.
        /// </summary>
        public tbikc(Socket socket)
            : this(new jowgp(socket))
        {
            if (socket.SocketType != SocketType.Stream)
            {
                throw new ArgumentException("(*) The socket's type must be Stream. See the tbikc.Socket property for more details.", "socket");
            }
            if (!socket.Blocking)
            {
                throw new ArgumentException("(*) The socket is in blocking mode. For C#-style direct socket access, change the socket to non-blocking mode.", "socket");
            }
            if (socket.ProtocolType != ProtocolType.Tcp)
            {
                throw new ArgumentException(global::gp.he(6226), "socket");
            }
        }
        /// <summary>
        /// Wraps the socket in rulgd rather than jowgp and allows the role to be chosen. It skips
        /// the socket checks done by the public constructor.
        /// </summary>
        internal tbikc(Socket socket, bool serverSide)
            : this(new rulgd(socket), serverSide, cnjmg.rlspu)
        {
        }
        public int zossp
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).zossp;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("SessionID property has been deprecated and will be removed. Use Session property instead.", true)]
        public string yphld
        {
            get
            {
                gxgyt();
                return ((ytjff)engine).kfohv;
            }
        }
        internal yxbur fjqea
        {
            get
            {
                return logger;
            }
        }
        internal int mzikz
        {
            get
            {
                return instanceId;
            }
        }
        /// <summary>
        /// Both members use values fixed at construction, so they work without a disposal check
        /// even after disposal.
        /// </summary>
        public override string ToString()
        {
            return displayName;
        }
        public override int GetHashCode()
        {
            return instanceId;
        }
        /// <summary>
        /// Asynchronous disposal. As in Dispose, the flag is set only after xxuds finishes.
        /// </summary>
        public async Task kppwm()
        {
            await xxuds(true).ConfigureAwait(continueOnCapturedContext: false);
            disposed = true;
        }
        public async Task pluff()
        {
            await kppwm().ConfigureAwait(continueOnCapturedContext: false);
        }
        /// <summary>
        /// Same steps as kppwm, exposed through the IAsyncDisposable interface.
        /// </summary>
        async ValueTask IAsyncDisposable.DisposeAsync()
        {
            await xxuds(true).ConfigureAwait(continueOnCapturedContext: false);
            disposed = true;
        }
        public IAsyncResult lxjhw(EndPoint remoteEP, AsyncCallback callback, object state)
        {
            return xjiko(remoteEP, callback, state);
        }
        /// <summary>
        /// Virtual hooks behind the Begin/End connect calls let a derived class change how
        /// connection starts and ends. The engine owns the IAsyncResult.
        /// </summary>
        internal virtual IAsyncResult xjiko(EndPoint remoteEP, AsyncCallback callback, object state)
        {
            gxgyt();
            xrpcj.fyutw(remoteEP, "remoteEP");
            return ((ytjff)engine).lxjhw(remoteEP, callback, state);
        }
        public IAsyncResult bsbbj(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            return kthcl(serverName, serverPort, callback, state);
        }
        internal virtual IAsyncResult kthcl(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            gxgyt();
            xrpcj.nmqcv(serverName, "serverName");
            xrpcj.zzmem(serverPort, "serverPort");
            return ((ytjff)engine).bsbbj(serverName, serverPort, callback, state);
        }
        public void vstta(IAsyncResult asyncResult)
        {
            kitma(asyncResult);
        }
        internal virtual void kitma(IAsyncResult asyncResult)
        {
            gxgyt();
            ((ytjff)engine).vstta(asyncResult);
        }
        /// <summary>
        /// The listener operations below check disposal, run a virtual hook (bjblu or soxge), then
        /// go to GetListener. Any control channel is unwrapped first.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IAsyncResult wkgqe(lhgvg controlChannel, AsyncCallback callback, object state)
        {
            gxgyt();
            bjblu();
            abdis listener = GetListener();
            controlChannel = UnwrapChannel(controlChannel);
            return listener.wkgqe(controlChannel, callback, state);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public EndPoint pjrfn(IAsyncResult asyncResult)
        {
            gxgyt();
            bjblu();
            return GetListener().pjrfn(asyncResult);
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IAsyncResult gkwrd(AsyncCallback callback, object state)
        {
            gxgyt();
            soxge();
            return GetListener().gkwrd(callback, state);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public lhgvg gdlit(IAsyncResult asyncResult)
        {
            gxgyt();
            soxge();
            // The accepted channel is wrapped in a new instance through the public constructor, so
            // it starts with that constructor's default role and settings.
            return new tbikc(GetListener().gdlit(asyncResult));
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EndPoint kwrpz(lhgvg controlChannel)
        {
            gxgyt();
            bjblu();
            try
            {
                abdis listener = GetListener();
                controlChannel = UnwrapChannel(controlChannel);
                return listener.kwrpz(controlChannel);
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public lhgvg wejse()
        {
            gxgyt();
            soxge();
            try
            {
                return new tbikc(GetListener().wejse());
            }
            catch (TaskCanceledException ex)
            {
                throw rgezs.pmheg(ex);
            }
        }
        /// <summary>
        /// Empty extension points called before listener operations; a derived class can override
        /// them to add checks.
        /// </summary>
        internal virtual void bjblu()
        {
        }
        internal virtual void soxge()
        {
        }
        /// <summary>
        /// Begin-style send takes sendGuard and does not release it; aksgk releases it. Each
        /// successful ladjt must therefore be paired with one aksgk, or later sends stay refused.
        /// </summary>
        public IAsyncResult ladjt(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            return ((ytjff)engine).ladjt(buffer, offset, size, socketFlags, callback, state);
        }
        /// <summary>
        /// The guard is released even if the disposal check or the engine's end call throws. Unlike
        /// the synchronous sends, cancellation is not converted here.
        /// </summary>
        public int aksgk(IAsyncResult asyncResult)
        {
            try
            {
                gxgyt();
                return ((ytjff)engine).aksgk(asyncResult);
            }
            finally
            {
                sendGuard.feypv();
            }
        }
        /// <summary>
        /// Begin-style receive keeps receiveGuard taken until pmnvn ends the operation.
        /// </summary>
        public IAsyncResult bhhfc(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            gxgyt();
            xrpcj.amifz(buffer, "buffer", offset, "offset", size, "size");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            return ((ytjff)engine).bhhfc(buffer, offset, size, socketFlags, callback, state);
        }
        public int pmnvn(IAsyncResult asyncResult)
        {
            gxgyt();
            try
            {
                return ((ytjff)engine).pmnvn(asyncResult);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }
        /// <summary>
        /// Records whether asyncNegotiateGuard was already set, sets it while NegotiateCoreAsync
        /// runs up to its first await, and then puts it back with sifee or feypv according to that
        /// saved value. The client engine received this guard through kcrod, so it can see the
        /// window.
        /// </summary>
        public IAsyncResult cfhhk(AsyncCallback callback, object state)
        {
            gxgyt();
            bool wasSet = asyncNegotiateGuard.fixqq;
            Task task;
            try
            {
                asyncNegotiateGuard.sifee();
                task = NegotiateCoreAsync();
            }
            finally
            {
                if (wasSet)
                {
                    asyncNegotiateGuard.sifee();
                }
                else
                {
                    asyncNegotiateGuard.feypv();
                }
            }
            // Adapts the running task to the Begin/End pattern with the caller's callback and
            // state; avjkp ends it.
            return nngqc.mmltg(callback, state, task);
        }
        public void avjkp(IAsyncResult asyncResult)
        {
            gxgyt();
            nngqc.lwzxh(asyncResult);
        }
        /// <summary>
        /// Awaitable negotiation. It runs the same steps as gplqd, and NegotiateCoreAsync does the
        /// disposal check.
        /// </summary>
        public async Task azqbs()
        {
            await NegotiateCoreAsync().ConfigureAwait(continueOnCapturedContext: false);
        }
        public async Task xcifa()
        {
            gxgyt();
            await engine.xcifa().ConfigureAwait(continueOnCapturedContext: false);
        }
        public async Task<int> eizmr(ArraySegment<byte> buffer)
        {
            gxgyt();
            xrpcj.uuula(buffer, "buffer");
            if (!receiveGuard.sifee())
            {
                throw new InvalidOperationException("AsyncReceive method cannot be called again until previous AsyncReceive operation is completed.");
            }
            try
            {
                return await engine.eizmr(buffer).ConfigureAwait(continueOnCapturedContext: false);
            }
            finally
            {
                receiveGuard.feypv();
            }
        }
        public async Task<int> ltgxy(ArraySegment<byte> buffer)
        {
            gxgyt();
            xrpcj.uuula(buffer, "buffer");
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                return await engine.ltgxy(buffer).ConfigureAwait(continueOnCapturedContext: false);
            }
            finally
            {
                sendGuard.feypv();
            }
        }
        /// <summary>
        /// Server-initiated renegotiation request. The role check reads yijeo, which also checks
        /// disposal, and sendGuard is held while xfrvs runs because it competes with application
        /// sends.
        /// </summary>
        internal async Task dchzf()
        {
            gxgyt();
            if (yijeo != TlsConnectionEnd.Server)
            {
                throw new InvalidOperationException("Only the server end of a connection can send a renegotiation request.");
            }
            if (!sendGuard.sifee())
            {
                throw new InvalidOperationException("AsyncSend method cannot be called again until previous AsyncSend operation is completed.");
            }
            try
            {
                await engine.xfrvs().ConfigureAwait(continueOnCapturedContext: false);
            }
            finally
            {
                sendGuard.feypv();
            }
        }
        /// <summary>
        /// Feature queries are forwarded to the current engine, so answers can change after
        /// PrepareEngine or a downgrade switches engines.
        /// </summary>
        yjiqd fdyth.taozb(huukw feature)
        {
            gxgyt();
            return engine.taozb(feature);
        }
        bool fdyth.peusv(huukw feature)
        {
            gxgyt();
            return engine.peusv(feature);
        }
        public yjiqd womao(zwldc feature)
        {
            gxgyt();
            return engine.womao(feature);
        }
        public bool xbjqb(zwldc feature)
        {
            gxgyt();
            return engine.xbjqb(feature);
        }
        /// <summary>
        /// Same order as gplqd: the uhmoe check, engine selection, then the handshake.
        /// </summary>
        private async Task NegotiateCoreAsync()
        {
            gxgyt();
            uhmoe(false);
            PrepareEngine();
            await CompleteNegotiationAsync().ConfigureAwait(continueOnCapturedContext: false);
        }
        /// <summary>
        /// Runs the handshake on the current engine and returns on success. A downgrade request
        /// switches engines through TryHandleDowngrade, waits for Tls13Completion, and calls itself
        /// again on the new engine. Each further downgrade repeats the cycle.
        /// </summary>
        private async Task CompleteNegotiationAsync()
        {
            try
            {
                nhffi<srecq> result = await engine.rbusu().ConfigureAwait(continueOnCapturedContext: false);
                // qnlhh marks success; the failure details are only read when it is false.
                if (result.qnlhh)
                {
                    return;
                }
                // A failure whose exception is not a downgrade request leaves the cast null. That
                // failure's own exception is rethrown instead of entering the downgrade check.
                Exception error = result.ikyap.owlcs.zqxrh();
                var downgrade = error as Tls13DowngradeRequiredException;
                if (downgrade == null)
                {
                    if (error != null)
                    {
                        // ExceptionDispatchInfo keeps the original stack trace instead of starting
                        // a new one at this line.
                        ExceptionDispatchInfo.Capture(error).Throw();
                    }
                    return;
                }
                if (!TryHandleDowngrade(downgrade))
                {
                    return;
                }
                if (!downgrade.Tls13Completion.IsCompleted)
                {
                    // The retry waits for the TLS 1.3 side to finish so both engines do not work
                    // on the channel at once.
                    await lwknm.uksce(() => downgrade.Tls13Completion).ConfigureAwait(continueOnCapturedContext: false);
                }
                await CompleteNegotiationAsync().ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Tls13Exception ex)
            {
                logger.nlbcj((jvmqm)40, "Dispose", ex.ToString());
                krgyz<lloyo> alert = ex.Tls13Alert;
                throw new rgezs(alert.bvxtb<string>(item => xhsyu.pcwec(item.hgcuf), () => ex.Message), ex);
            }
        }
        /// <summary>
        /// The checks sit in a lambda handed to liige with (yxtmg)1, so they run when liige invokes
        /// it, not necessarily here. An existing eqafg is reused, a channel without socket info
        /// gets rbidl, a ProxySocket-style channel with no .NET socket is closed and rejected, and
        /// otherwise the system socket goes into cpcod.
        /// </summary>
        private eqafg WrapChannel(lhgvg channel, szxxp disposeGuard)
        {
            return gxuxo.pwzea(new liige(() =>
            {
                // disposeGuard is read when the lambda runs, so the state set by bxkjt or xxuds at
                // that moment decides whether the channel is just closed.
                if (disposeGuard.ppjzw)
                {
                    lwknm.lgony(new Action(channel.Close));
                    return pqost.qvsrw;
                }
                eqafg existing = channel as eqafg;
                if (existing != null)
                {
                    logger.nlbcj((jvmqm)20, "Dispose", global::gp.he(61499));
                    return existing;
                }
                cukgr.noufr info = cukgr.issyu(channel);
                if (!info.xoiam)
                {
                    logger.nlbcj((jvmqm)20, "Dispose", "Cannot wrap");
                    return new rbidl(channel);
                }
                krgyz<Socket> socket = info.bgnzd;
                if (socket.ufeas)
                {
                    // The channel is closed before throwing, so the caller is not left holding an
                    // open transport after the failure.
                    lwknm.lgony(new Action(channel.Close));
                    throw new InvalidOperationException("ProxySocket that is used as a channel has no underlying .NET socket.");
                }
                logger.nlbcj((jvmqm)20, "Dispose", "Cannot wrap");
                socket = info.bgnzd;
                return new cpcod(socket.zqxrh());
            }, (yxtmg)1), disposeGuard);
        }
        /// <summary>
        /// Chooses the engine for negotiation, then disposes the engine of the role not kept. The
        /// custom branch also makes sure a server engine exists, because TryHandleDowngrade later
        /// switches to serverEngine. Returns the engine now active.
        /// </summary>
        private rjukw PrepareEngine()
        {
            // Every negotiation path passes this check. Since negotiateGuard is never released in
            // this class, the guard's own sifee result decides whether a later call can pass.
            if (!negotiateGuard.sifee())
            {
                throw new InvalidOperationException("Negotiate method cannot be called again until it's already running.");
            }
            pkoeo parameters = ((ytjff)engine).ryjwk;
            if (lcigw(parameters))
            {
                logger.nlbcj((jvmqm)20, "Dispose", "Certificate validation is not handled and our sslclient handler was set up -> setting up only our client handler");
                zmpng customEngine = CreateCustomEngine();
                // SwitchEngine copies timeouts, parameters and logger from the old engine before
                // clientEngine is disposed, so the copy must happen first.
                SwitchEngine(customEngine);
                if (clientEngine != null)
                {
                    clientEngine.Dispose();
                    clientEngine = null;
                }
                if (serverEngine == null)
                {
                    // CreateServerEngine reads settings from the engine that is now active, which
                    // is the custom one.
                    CreateServerEngine();
                }
            }
            else if (isServer)
            {
                logger.nlbcj((jvmqm)20, "Dispose", "Server certificate validation handler was not set up but we are server -> setting up both handlers (to be able to handle renegotiation that sets ServerSertificateValidation as required on the other end.");
                if (serverEngine == null)
                {
                    CreateServerEngine();
                }
                // Settings are copied from clientEngine, if present, into serverEngine before
                // clientEngine is disposed.
                SwitchEngine(serverEngine);
                if (clientEngine != null)
                {
                    clientEngine.Dispose();
                    clientEngine = null;
                }
            }
            else
            {
                logger.nlbcj((jvmqm)20, "Dispose", "Server certificate validation handler was set up by s SessionClient but we are client -> setting up both (to be able to be able to handle renegotiation that changes the endpoint role.");
                if (clientEngine == null)
                {
                    CreateClientEngine();
                }
                SwitchEngine(clientEngine);
                if (serverEngine != null)
                {
                    serverEngine.Dispose();
                    serverEngine = null;
                }
            }
            return engine;
        }
        /// <summary>
        /// Synchronous twin of CompleteNegotiationAsync. It blocks on Tls13Completion with Wait and
        /// retries by recursion, and each downgrade adds one level of calls.
        /// </summary>
        private void CompleteNegotiation()
        {
            try
            {
                // orpdo runs the handshake on whichever engine PrepareEngine or the previous
                // downgrade left active.
                nhffi<srecq> result = ((ytjff)engine).orpdo();
                if (result.qnlhh)
                {
                    return;
                }
                Exception error = result.ikyap.owlcs.zqxrh();
                var downgrade = error as Tls13DowngradeRequiredException;
                if (downgrade == null)
                {
                    if (error != null)
                    {
                        ExceptionDispatchInfo.Capture(error).Throw();
                    }
                    // A failed result with no exception attached ends negotiation quietly, without
                    // an error.
                    return;
                }
                if (!TryHandleDowngrade(downgrade))
                {
                    return;
                }
                if (!downgrade.Tls13Completion.IsCompleted)
                {
                    lwknm.uksce(() => downgrade.Tls13Completion).Wait();
                }
                CompleteNegotiation();
            }
            catch (Tls13Exception ex)
            {
                logger.nlbcj((jvmqm)40, "Dispose", ex.ToString());
                krgyz<lloyo> alert = ex.Tls13Alert;
                throw new rgezs(alert.bvxtb<string>(item => xhsyu.pcwec(item.hgcuf), () => ex.Message), ex);
            }
        }
        /// <summary>
        /// Throws rgezs unless xhsyu.jelxw accepts the requested version and the current parameters
        /// pass keykj for it. Otherwise it switches to serverEngine and leaves the old engine's
        /// disposal running without awaiting it. It then loads the captured ClientHello and
        /// received data into bcnjb so the next handshake can replay them, and returns true.
        /// </summary>
        private bool TryHandleDowngrade(Tls13DowngradeRequiredException downgrade)
        {
            yyybm requestedVersion = downgrade.RequestedTlsVersion;
            rjukw previousEngine = engine;
            bool fromServer = downgrade.EndPointRole == nbvjl.mwctj;
            // Both conditions are checked against the engine that raised the downgrade, before any
            // switch happens.
            if (!xhsyu.jelxw(requestedVersion) || !ydofp.keykj(((ytjff)engine).ryjwk, jimim.nyxna(requestedVersion)))
            {
                dulks.dcqim((wgbsj)logger, (jvmqm)40, "Dispose", new Func<string>(downgrade.ToString));
                throw new rgezs((xyjpo)(byte)2, (qgxwh)(byte)70, roihn.ihwnc(fromServer ? global::gp.he(61616) : global::gp.he(54886), xhsyu.zfpnu(requestedVersion)), downgrade);
            }
            // The switch comes before bcnjb is set, so the replay data lands on the new engine's
            // parameters. SwitchEngine copied the parameter object itself, so the old engine holds
            // the same reference.
            SwitchEngine(serverEngine);
            // The old engine is captured before the switch, so the engine that gets disposed is
            // the one that raised the downgrade.
            ValueTask disposal = ((IAsyncDisposable)previousEngine).DisposeAsync();
            bakru.zuqzp(disposal.AsTask());
            string compatibility = thhxc.gsoju(jimim.ylvnz(downgrade.RequestedTlsVersion));
            dulks.jwawn((wgbsj)logger, (jvmqm)30, "Dispose", "Socket [{0}] renegotiation request with TLS 1.3 indicated by remote {1} endpoint with version tls1_2. Switching to the compatibility mode (performing full TLS 1.2 handshake). Signature scheme compatibility: {2} ", new object[]
            {
                connectionLabel,
                fromServer ? "server" : "client",
                compatibility
            });
            ((ytjff)engine).ryjwk.bcnjb = new dqxvv(downgrade.ClientHelloRawData, downgrade.ReplayReceivedData);
            // Every path that does not throw reaches this line, so the false branches in the
            // callers are never taken.
            return true;
        }
        /// <summary>
        /// A new server engine shares the same wrapped channel, points back to this instance, and
        /// takes its settings from the currently active engine.
        /// </summary>
        private void CreateServerEngine()
        {
            tzgda newEngine = new tzgda(baseChannel);
            newEngine.ddqjh = this;
            serverEngine = newEngine;
            serverEngine.tdbyp(wrappedChannel);
            CopySettings(serverEngine);
        }
        /// <summary>
        /// Mirrors CreateServerEngine and also hands over asyncNegotiateGuard, as the constructor
        /// does for the first client engine.
        /// </summary>
        private void CreateClientEngine()
        {
            kmuyi newEngine = new kmuyi(baseChannel);
            newEngine.pzcta = this;
            clientEngine = newEngine;
            clientEngine.knqvn(wrappedChannel);
            clientEngine.kcrod(asyncNegotiateGuard);
            CopySettings(clientEngine);
        }
        /// <summary>
        /// Rejects a null channel with ArgumentNullException before any instance id is used up,
        /// then builds with the default settings and the requested role.
        /// </summary>
        internal static tbikc cmimz(lhgvg channel, bool serverSide = false)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("socket");
            }
            return new tbikc(channel, serverSide, cnjmg.rlspu);
        }

        /// <summary>
        /// Factory returned by kexzp. Each call makes a new instance through the parameterless
        /// constructor, so each one gets its own channel and instance id.
        /// </summary>
        private class SocketFactory : emphy
        {
            public lhgvg cqlxw()
            {
                return new tbikc();
            }
        }
    }
}
