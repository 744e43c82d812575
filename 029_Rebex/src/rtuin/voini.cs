/*
 * Wraps a plain socket so that it can carry data over a TLS 1.3 protocol channel. Before
 * negotiation, and after unsecuring or end of stream, reads and writes go straight to the inner
 * channel or socket. NegotiateAsync builds a handshake request from the TlsParameters and the
 * recorded host name, then installs the protocol object as activeChannel and disposableChannel.
 * Blocking members start the same tasks as the async ones, wait on them through xntmc.sjjzf and
 * then read Result. Most members convert Tls13Exception to TlsException, and the I/O paths convert
 * ObjectDisposedException to OperationCanceledException. The endOfStream and receiveShutdown
 * flags, once set, control later receives and polls.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace rtuin
{
    /// <summary>
    /// Implements <see cref="TlsSocket"/> based on TLS 1.3 protocol.
    /// </summary>
	internal class voini : myhvz,
        hayqc,
        cdmgf,
        tiais,
        zydig,
        iexgt,
        IDisposable,
		pfpip
	{
        #region fields

        /// <summary>
        /// Number of milliseconds (one minute) passed as the third value when the constructor
        /// builds the timeout set.
        /// </summary>
        public const int brjvp = 60000;
        /// <summary>
        /// A peek result equal to this value makes WaitForData report data as ready, whatever
        /// GetAvailable returns.
        /// </summary>
        private const int PeekSignal = -255;
        private const string NotSupportedMessage = "This functionality is not supported by this socket type.";
        private const string RenegotiationNotSupportedMessage = "Renegotiation is not supported by the TLS 1.3 protocol.";
        /// <summary>
        /// Starting value of pendingPeek. It is built once and shared by all instances, and
        /// WaitForData consumes it like any other peek task before starting a peek of its own.
        /// </summary>
        private static readonly Task<int> InitialPeek = vchmy.cksiv<int>(1);
        private readonly dhmpn channelOptions;
        private readonly knohp log;
        /// <summary>
        /// The transport the TLS protocol runs over. Unsecured BeginSend, BeginReceive and
        /// StartSend also write and read it directly, and it is the channel availableProbe is built
        /// over.
        /// </summary>
        private readonly cdmgf innerChannel;
        /// <summary>
        /// Set once by NegotiateAsync, so a second negotiation throws. nlyaz checks it before
        /// unsecuring.
        /// </summary>
        private readonly sypaa securedFlag;
        /// <summary>
        /// Set when a receive or peek returns 0. After that, StartReceive returns without touching
        /// any channel, and an unsecured Poll reports the socket as readable.
        /// </summary>
        private readonly sypaa endOfStream;
        private readonly Rebex.Net.TlsSocket tlsSocket;
        /// <summary>
        /// True only when the supplied parameters carried no TlsSocket. Close and DisposeAsync
        /// therefore close only the TlsSocket this object created.
        /// </summary>
        private readonly bool ownsTlsSocket;
        private readonly Rebex.Net.ISocket socket;
        /// <summary>
        /// Probe over innerChannel that GetAvailable queries. NegotiateAsync hands it the protocol
        /// object and ReleaseChannel takes it back.
        /// </summary>
        private readonly hazmt availableProbe;
        
        /// <summary>
        /// Peek task carried between WaitForData calls; null means none is outstanding. A peek that
        /// has not finished when Poll gives up is awaited again on the next Poll instead of being
        /// started anew.
        /// </summary>
        private Task<int> pendingPeek;
        private Rebex.Net.TlsParameters parameters;
        private readonly prcmo timeouts;
        /// <summary>
        /// Holds the protocol channel while secured and is empty otherwise. Every send, receive,
        /// poll and shutdown path branches on it to choose TLS or plain I/O.
        /// </summary>
        private sdrnp<szohu> activeChannel;
        /// <summary>
        /// Refers to the same protocol object as activeChannel but is not cleared by
        /// ReleaseChannel. Close and DisposeAsync can therefore still dispose the protocol after
        /// unsecuring or end of stream.
        /// </summary>
        private sdrnp<szohu> disposableChannel;
        /// <summary>
        /// Server name set by Connect, BeginConnect, SetHostName or zaces. CreateHandshakeRequest
        /// uses it unless the parameters carry a CommonName.
        /// </summary>
        private kniqu hostName;
        /// <summary>
        /// Set by Shutdown(Receive) or Shutdown(Both); from then on StartReceive throws.
        /// </summary>
        private readonly sypaa receiveShutdown;
        /// <summary>
        /// Empty until CreateHandshakeRequest stores a fresh ijnrv and hands it to the handshake.
        /// The session, cipher, secret and certificate getters read what the handshake left in it.
        /// </summary>
        private sdrnp<gkjjk> sessionState;
        private readonly Rebex.Net.ISocketExt socketExt;
        private Rebex.ILogWriter logWriter;
        #endregion

        #region .ctor

        public voini(bjsta tls13SocketParameters, knohp log)
		{
			this.innerChannel = tls13SocketParameters.eaayd;
			this.socket = tls13SocketParameters.yztis;
			this.channelOptions = tls13SocketParameters.acava;

			// The first two timeouts start unlimited (TimeSpan.MaxValue) and the third is brjvp
			// milliseconds.
			this.timeouts = new prcmo(System.TimeSpan.MaxValue, System.TimeSpan.MaxValue, System.TimeSpan.FromMilliseconds(brjvp));
            this.availableProbe = hazmt.vaxrm(innerChannel);
            this.sessionState = sdrnp<gkjjk>.biami;
            // A TlsSocket supplied by the caller is reused; otherwise one is created, and only
            // then does this object own it.
            this.tlsSocket = tls13SocketParameters.osxmm ?? new Rebex.Net.TlsSocket();
			this.ownsTlsSocket = tls13SocketParameters.osxmm == null;
            this.activeChannel = this.disposableChannel = sdrnp<szohu>.biami;

            // Goes through the tiaac setter rather than the field. A parameters object already in
            // use is stored as a clone, and null would be replaced by defaults.
            this.tiaac = this.tlsSocket.Parameters;

			this.socketExt = this.socket as Rebex.Net.ISocketExt;
            this.securedFlag = new sypaa();
            this.pendingPeek = InitialPeek;
            this.log = log;
            this.endOfStream = new sypaa();
            this.receiveShutdown = new sypaa();
        }

        #endregion

        #region informative methods, properties

        /// <summary>
        /// Determines the status of the socket.
        /// </summary>
        /// <returns>
        /// <c>true</c> if data to be read is available; <c>false</c> otherwise.
        /// </returns>
        public bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode)
        {
            try
            {
                // When secured, readability comes from WaitForData on the protocol channel and
                // mode is not consulted. When unsecured, a reached end of stream counts as
                // readable before the socket is polled.
                return this.activeChannel.alkxh
                    ? this.WaitForData(microSeconds, this.activeChannel.zrtmu())
                    : (this.endOfStream.ngsud || this.socket.Poll(microSeconds, mode));
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
            catch (ObjectDisposedException)
            {
                // A call made after disposal surfaces as a cancellation instead of
                // ObjectDisposedException.
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Loops until a decision is reached. It starts a peek if none is pending and waits for it
        /// within the remaining budget. It returns true on PeekSignal, when data is available, or
        /// at end of stream. It returns false when the budget runs out, and otherwise starts
        /// another peek.
        /// </summary>
        private bool WaitForData(int microSeconds, gqhat channel)
        {
            // Environment.TickCount is in milliseconds; the int subtraction below still gives the
            // right elapsed time if the counter wraps.
            int start = Environment.TickCount;
            int now = start;
            while (true)
            {
                if (this.pendingPeek == null)
                {
                    this.pendingPeek = channel.fiwju(hifom.wugnd, rpsan.lfauo.knvgx);
                }
                if (!this.pendingPeek.IsCompleted)
                {
                    int elapsed = now - start;
                    long elapsedMicroSeconds = elapsed * 1000L;
                    // microSeconds 0 is a pure check and returns false as soon as the peek is
                    // unfinished. Example: with a budget of 500000 µs and 600 ms elapsed, 600000 >
                    // 500000, so the method returns false. A negative budget never expires here.
                    if (microSeconds == 0 || microSeconds > 0 && elapsedMicroSeconds > microSeconds)
                    {
                        return false;
                    }
                    // Remaining budget converted to milliseconds, e.g. 500000 µs minus 200 ms
                    // elapsed leaves 300000 µs, which is 300 ms. A negative budget waits
                    // rpsan.lfauo.txniw milliseconds per round instead.
                    System.TimeSpan wait = microSeconds > 0 ? System.TimeSpan.FromMilliseconds((microSeconds - elapsedMicroSeconds) * 0.001) : System.TimeSpan.FromMilliseconds(rpsan.lfauo.txniw);
                    bool completed = xntmc.rivdg(this.pendingPeek, wait);
                    // IsCompleted is checked again because the peek may finish right as the wait
                    // gives up. An unfinished peek stays in pendingPeek for the next call.
                    if (!completed && !this.pendingPeek.IsCompleted)
                    {
                        return false;
                    }
                }
                else
                {
                    // A peek that had already finished still goes through xntmc.sjjzf before its
                    // Result is read, like every other finished task here.
                    xntmc.sjjzf(this.pendingPeek);
                }
                int result = this.pendingPeek.Result;
                this.pendingPeek = null; // task has been completed - release it
                // Data is ready when the peek signals it or the probe counts unread bytes.
                if (result == PeekSignal || this.GetAvailable() > 0)
                {
                    return true;
                }
                // A peek of 0 with nothing buffered is end of stream. Releasing the channel makes
                // later Poll calls skip WaitForData and answer true through endOfStream.
                if (result == 0)
                {
                    this.endOfStream.anuls();
                    this.ReleaseChannel();
                    return true;
                }
                // Any other peek result with nothing available refreshes the clock and loops, so a
                // new peek starts and the budget check runs again.
                now = Environment.TickCount;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Sends data to a connected socket.
        /// </summary>
        public int anqcp(byte[] p0)
        {
            return Send(p0, 0, p0.Length, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Sends data to a connected socket using the specified <see cref="SocketFlags"/>.
        /// </summary>
        public int sqjwv(byte[] p0, System.Net.Sockets.SocketFlags p1)
        {
            return Send(p0, 0, p0.Length, p1);
        }

        /// <summary>
        /// Sends the specified number of bytes from the start of the buffer to a connected socket.
        /// </summary>
        public int urgfh(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2)
        {
            // Sends the first p1 bytes of p0, starting at index 0.
            return Send(p0, 0, p1, p2);
        }

        /// <summary>
        /// Sends data to a connected socket with offset and size specified.
        /// </summary>
        public int Send(byte[] buffer, int offset, int size)
        {
            return this.Send(buffer, offset, size, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Sends data from an array segment to a connected socket.
        /// </summary>
        public int tkpai(ArraySegment<byte> p0)
        {
            return Send(p0.Array, p0.Offset, p0.Count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Sends data to a connected socket with offset and size specified using the specified <see cref="SocketFlags"/>.
        /// </summary>
        public int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags)
        {
            try
            {
                // socketFlags is not passed on. StartSend chooses the protocol channel or the
                // plain inner channel, and the call blocks until its task finishes.
                Task<int> t = this.StartSend(buffer, offset, size);
                xntmc.sjjzf(t);
                return t.Result;
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Receives data from a bound socket.
        /// </summary>
        public int qonic(byte[] p0)
        {
            return Receive(p0, 0, p0.Length, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Receives data from a bound socket using the specified <see cref="SocketFlags"/>.
        /// </summary>
        public int xadsi(byte[] p0, System.Net.Sockets.SocketFlags p1)
        {
            return Receive(p0, 0, p0.Length, p1);
        }

        /// <summary>
        /// Receives up to the specified number of bytes into the start of the buffer.
        /// </summary>
        public int cvwuh(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2)
        {
            return Receive(p0, 0, p1, p2);
        }

        /// <summary>
        /// Receives data from a bound socket with beginning offset and size specified.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int size)
        {
            return Receive(buffer, offset, size, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Receives data from a bound socket into an array segment.
        /// </summary>
        public int cdgjl(ArraySegment<byte> p0)
        {
            return this.Receive(p0.Array, p0.Offset, p0.Count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Receives data from a bound socket using the specified <see cref="SocketFlags"/> with beginning offset and size specified.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags)
        {
            try
            {
                // StartReceive may throw TlsException itself when receiving has been shut down.
                // That exception is not a Tls13Exception, so it passes through unchanged.
                Task<int> t = this.StartReceive(buffer, offset, size);
                xntmc.sjjzf(t);
                return t.Result;
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Negotiates a secure connection.
        /// </summary>
        public void hkyxx()
        {
            // Blocks until the handshake ends. Because securedFlag can be set only once, a second
            // call throws InvalidOperationException.
            xntmc.sjjzf(this.NegotiateAsync());
        }

        /// <summary>
        /// Negotiates a secure connection.
        /// </summary>
        /// <returns>
        /// Version number of the new TLS session.
        /// </returns>
        public slddj<Rebex.Net.TlsVersion> zmbkw()
        {
            Task<slddj<Rebex.Net.TlsVersion>> t = this.NegotiateAsync();
            xntmc.sjjzf(t);
            return t.Result;
        }

        /// <summary>
        /// Renegotiates the secure connection.
        /// </summary>
        public void vvbrd()
        {
            throw new InvalidOperationException(RenegotiationNotSupportedMessage);
        }

        /// <summary>
        /// Stops using TLS and returns the connection to unsecured communication.
        /// </summary>
        public void nlyaz()
        {
            try
            {
                // Only a socket on which negotiation was started can be unsecured.
                if (!this.securedFlag.gzzmk())
                {
                    throw new InvalidOperationException("Socket has not been secured yet.");
                }
                // The channel is copied before ReleaseChannel empties the field, so it can still
                // be disposed afterwards.
                sdrnp<szohu> channel = this.activeChannel;

                // From here on, sends and receives take the plain paths over innerChannel and
                // socket.
                this.ReleaseChannel();

                if (channel.alkxh)
                {
                    ((IDisposable)channel.zrtmu()).Dispose();
                }
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        /// <summary>
        /// Establishes a connection to a remote host.
        /// </summary>
        public void Connect(System.Net.EndPoint remoteEP)
        {
            // An IP endpoint's address text becomes the host name; any other endpoint type clears
            // it.
            this.SetHostName(remoteEP);

            this.socket.Connect(remoteEP);
        }

        /// <summary>
        /// Establishes a connection to a remote host using the specified host name and port number.
        /// </summary>
        public void Connect(System.String serverName, System.Int32 serverPort)
        {
            this.hostName = new kniqu(serverName);

            this.socket.Connect(serverName, serverPort);
        }

        /// <summary>
        /// Returns null for any argument.
        /// </summary>
        public object oggiv(object p0)
        {
            return null;
        }

        /// <summary>
        /// Disables sends and/or receives on the connection.
        /// </summary>
        public void Shutdown(System.Net.Sockets.SocketShutdown how)
        {
            // Blocks with Task.Wait, so failures arrive wrapped in AggregateException. Unlike
            // ShutdownAsync, this path does not convert Tls13Exception.
            this.ShutdownCoreAsync(how).Wait();
        }

        /// <summary>
        /// Closes the socket connection and releases all associated resources.
        /// </summary>
        public void Close()
        {
            try
            {
                // Releasing first makes oxlgc false and stops Poll from using the protocol
                // channel.
                this.ReleaseChannel();

                // Once a negotiation has created a protocol object, that object is disposed and
                // the socket is not closed here. If no negotiation has happened, the plain socket
                // is closed directly.
                if (this.disposableChannel.alkxh)
                {
                    ((IDisposable)this.disposableChannel.zrtmu()).Dispose();
                }
                else
                {
                    this.socket.Close();
                }
                // A TlsSocket supplied by the caller is left open.
                if (this.ownsTlsSocket)
                {
                    this.tlsSocket.Close();
                }
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        /// <summary>
        /// Empty string when no host name is set; the setter clears the name for null or empty
        /// input.
        /// </summary>
        public string zaces
        {
            get
            {
                if (hostName.wambd)
                {
                    return hostName.wrbzj;
                }
                return string.Empty;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    hostName = default(kniqu);
                }
                else
                {
                    hostName = new kniqu(value);
                }
            }
        }

        /// <summary>
        /// Disposes the object freeing all the resources.
        /// </summary>
        public void Dispose()
        {
            // Same effect as Close.
            this.Close();
        }	

		#endregion

        #region not supported methods

        public System.Net.EndPoint ogrks(Rebex.Net.ISocket p0) { throw new NotSupportedException("This method is no longer supported."); }
        public Rebex.Net.ISocket eohkk() { throw new NotSupportedException("This method is no longer supported."); }
        
        #endregion

        #region getters/setters

        /// <summary>
        /// Gets the socket that the <see cref="TlsSocket"/> is based on.
        /// </summary>
        public System.Net.Sockets.Socket iqfnd
        {
            get
            {
                // The System.Net socket behind the wrapped socket, or null when the wrapper
                // exposes none.
                return mlehk.wlrxe(this.socket).wyosp.dccjj(null);
            }
        }

        /// <summary>
        /// The getter returns the same rtrgy value as wxbcj. The setter stores the value and pushes
        /// txniw to the wrapped socket's Timeout. Unsecured sends also read this property as a
        /// millisecond limit.
        /// </summary>
        public int Timeout
        {
            get
            {
                return this.timeouts.rtrgy;
            }
            set
            {
                this.timeouts.lrnta(value);
                this.socket.Timeout = this.timeouts.txniw;
            }
        }

        public int wxbcj
        {
            get
            {
                return this.timeouts.rtrgy;
            }
            set
            {
                // When a System.Net socket is reachable, only its ReceiveTimeout is set; otherwise
                // the wrapped socket's general Timeout receives the value.
                this.timeouts.cnecy(value);
                sdrnp<System.Net.Sockets.Socket> underlying = mlehk.wlrxe(this.socket).wyosp;
                if (underlying.alkxh)
                {
                    underlying.zrtmu().ReceiveTimeout = this.timeouts.txniw;
                    return;
                }
                this.socket.Timeout = this.timeouts.txniw;
            }
        }

        public int lkusr
        {
            get
            {
                return this.timeouts.hchwx;
            }
            set
            {
                // Send-side counterpart of wxbcj. It writes SendTimeout on the System.Net socket
                // when there is one, and the wrapped socket's Timeout otherwise.
                this.timeouts.knuyz(value);
                sdrnp<System.Net.Sockets.Socket> underlying = mlehk.wlrxe(this.socket).wyosp;
                if (underlying.alkxh)
                {
                    underlying.zrtmu().SendTimeout = this.timeouts.sszlp;
                    return;
                }
                this.socket.Timeout = this.timeouts.sszlp;
            }
        }

        /// <summary>
        /// Gets the remote <see cref="EndPoint"/> to which the socket is connected.
        /// </summary>
        public System.Net.EndPoint RemoteEndPoint { get { return this.socket.RemoteEndPoint; } }

        /// <summary>
        /// Gets the local <see cref="EndPoint"/> to which the socket is bound.
        /// </summary>
        public System.Net.EndPoint LocalEndPoint { get { return this.socket.LocalEndPoint; } }

        /// <summary>
        /// Gets a <see cref="SocketInformation"/> object which describes the current state of the underlying socket.
        /// </summary>
        public Rebex.Net.SocketInformation Information { get { return new Rebex.Net.SocketInformation(this.socket); } }

        /// <summary>
        /// Gets a value indicating whether a <see cref="TlsSocket"/> is connected to a remote TCP host.
        /// </summary>
        public bool Connected { get { return this.socket.Connected; } }

        /// <summary>
        /// Gets the TLS session of the <see cref="TlsSocket"/> connection.
        /// </summary>
        public Rebex.Net.TlsSession rscfs
		{
			get
			{
                try
                {
                    // Taken only from a state whose pstcp holds. The first entry of onqsa is
                    // wrapped as a TlsSession, and any missing step yields null.
                    sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                    sdrnp<lpkuy> session = ivsre.jvizr(established, i => i.onqsa.FirstOrDefault());
                    return ivsre.jvizr(session, i => new Rebex.Net.TlsSession(i)).dccjj(null);
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
			}
		}

		/// <summary>
		/// Gets a cipher for the secure connection.
		/// </summary>
        public Rebex.Net.TlsCipher kguoc
        {
            get
            {
                try
                {
                    // When sessionState reports ylgsk, TlsCipher.uzvcv is returned without looking
                    // further.
                    if (this.sessionState.ylgsk)
                    {
                        return Rebex.Net.TlsCipher.uzvcv;
                    }
                    sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                    return ivsre.aover(ivsre.jvizr(established, i => i.btzas)).dccjj(null);
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
            }
        }

        /// <summary>
        /// Gets the master secret being the result of TLS negotiation.
        /// </summary>
        public byte[] rnqcr()
        {
            try
            {
                // The server side always gets null; only a client with an established state gets
                // the secret from zmrbd.mlmyt().
                if (this.tiaac.Entity == Rebex.Net.TlsConnectionEnd.Server)
                {
                    return null;
                }
                if (this.sessionState.ylgsk)
                {
                    return null;
                }
                sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                return ivsre.jvizr(established, i => i.zmrbd.mlmyt()).dccjj(null);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        public string ydxwi
        {
            get
            {
                try
                {
                    sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                    // An empty or null ykgpt is returned as null, as is a state that is not
                    // established.
                    return ivsre.jvizr(established, i => string.IsNullOrEmpty(i.ykgpt) ? null : i.ykgpt).uwymm(() => null);
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
            }
        }

        /// <summary>
        /// Gets the certificate chain sent by the <b>server</b>.
        /// </summary>
        public Rebex.Security.Certificates.CertificateChain fadpl
        {
            get
            {
                try
                {
                    sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                    // Server chain is read from isxpj.zmtbv; the client-chain getter below reads
                    // fjxwx instead. Each missing step gives null.
                    return ivsre.aover(ivsre.jvizr(established, i => ivsre.aover(ivsre.jvizr(i.isxpj, c => c.zmtbv)))).dccjj(null);
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
            }
        }

        /// <summary>
        /// Gets the certificate chain sent by the <b>client</b>.
        /// </summary>
        public Rebex.Security.Certificates.CertificateChain iqimz
        {
            get
            {
                try
                {
                    sdrnp<gkjjk> established = ivsre.asyaz(this.sessionState, i => i.pstcp);
                    return ivsre.aover(ivsre.jvizr(established, i => ivsre.aover(ivsre.jvizr(i.isxpj, c => c.fjxwx)))).dccjj(null);
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this TLS socket is secured.
        /// </summary>
        public bool oxlgc
        {
            get
            {
                // True from the moment NegotiateAsync installs the protocol, which is before the
                // handshake completes, until ReleaseChannel runs.
                return this.activeChannel.alkxh;
            }
        }

		/// <summary>
		/// Gets the entity (client or server) being used to negotiate with the remote host.
		/// </summary>
        public Rebex.Net.TlsConnectionEnd hymkq { get { return this.tiaac.Entity; } }

		/// <summary>
		/// Gets the compression method being used for the <see cref="TlsSocket"/> connection.
		/// </summary>
        public Rebex.Net.TlsCompressionMethod baqlc { get { return Rebex.Net.TlsCompressionMethod.None; } }
        
        /// <summary>
        /// Gets or sets the parameters being used by the <see cref="TlsSocket"/>.
        /// </summary>
        public Rebex.Net.TlsParameters tiaac
        {
            get
            {
                return this.parameters;
            }
            set
            {
                Rebex.Net.TlsParameters current = this.parameters;
                if (current != null)
                {
                    // Replacement is refused while the current parameters report zeasq.
                    if (this.parameters.zeasq)
                    {
                        throw new System.InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");
                    }
                }

                if (value == null)
                {
                    value = new Rebex.Net.TlsParameters();
                }

                // A value already marked zeasq is stored as a clone, so this socket does not share
                // an in-use object.
                this.parameters = value.zeasq ? value.Clone() : value;
            }
        }

        /// <summary>
        /// Gets or sets logging object for the socket.
        /// </summary>
        public Rebex.ILogWriter rwkhh
        {
            get
            {
                return this.logWriter;
            }
            set
            {
                this.logWriter = value;
            }
        }

        public Rebex.Net.ISocketFactory Factory
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the amount of data that is available to read without blocking the calling thread.
        /// </summary>
        public int Available
        {
            get
            {
                try
                {
                    // Blocks on the probe; see GetAvailable.
                    return this.GetAvailable();
                }
                catch (Tls13Exception e)
                {
                    throw Rebex.Net.TlsException.edugt(e);
                }
            }
        }

        public string snock { get { return null; } }

        public bool jwdas(int p0)
        {
            // Poll for readability only.
            return Poll(p0, Rebex.Net.SocketSelectMode.SelectRead);
        }

        #endregion

        #region private methods

        private void SetHostName(System.Net.EndPoint endPoint)
        {
            System.Net.IPEndPoint ipEndPoint = endPoint as System.Net.IPEndPoint;
            // Endpoints that are not IP endpoints, or that have no address, leave the host name
            // empty.
            this.hostName = (ipEndPoint == null || ipEndPoint.Address == null) ? default(kniqu) : new kniqu(ipEndPoint.Address.ToString());
        }

        private ltdut CreateHandshakeRequest()
        {
            // Each handshake gets a fresh state object. It is wired into the request below so the
            // getters see this handshake's results.
            this.sessionState = new ijnrv();

            Rebex.Net.TlsParameters.vxgdh versionRange = this.parameters.ibzyt();
            etxtt[] cipherSuites = cwqki.lnlnq(this.parameters);
            caaxx[] namedGroups = cwqki.rmtoy(this.parameters);
            vsgro<llrik> pskOptions = cwqki.rrtrs(this.parameters);

            // A stored session is offered for resumption only when Session is set and reports
            // pbeba; otherwise the request carries an empty value.
            vsgro<lpkuy> resumedSession = (this.parameters.Session != null &&
                                    this.parameters.Session.pbeba)
                                    ? (vsgro<lpkuy>)this.parameters.Session.qkjmk.zrtmu()
                                    : dbtoz.rpsdw<lpkuy>();

            // One handler object fills both the skflt and yvdxk slots below.
            drvtd certificateHandler = new drvtd(this.tlsSocket, this.parameters);
            bcaqw verifier = new bcaqw(this.parameters);

            ltdut request = new ltdut(versionRange.wbnqj, versionRange.nyzql, (rmsom<etxtt>)cipherSuites, (rmsom<caaxx>)namedGroups)
            {
                pasqy = pskOptions,
                uxdzo = !string.IsNullOrEmpty(this.parameters.CommonName) ? new kniqu(this.parameters.CommonName) : this.hostName,
                owjcv = (sdrnp<Rebex.Net.TlsParameters>)this.parameters,
                ikbfe = true,
                goxbp = resumedSession
            };
            // When nqcpb is set, the request also names the PskDheKe mode.
            if (this.parameters.nqcpb)
            {
                request.pkevy = (vsgro<cbuer>)cbuer.PskDheKe;
            }
            request.ncxxy.skflt = certificateHandler;
            request.ncxxy.yvdxk = certificateHandler;
            request.ncxxy.ycaze = verifier;
            request.ncxxy.fbxtg = this.sessionState;

            return request;
        }

        private void ReleaseChannel()
        {
            // Only activeChannel is cleared. disposableChannel still refers to the protocol so it
            // can be disposed on close.
            this.activeChannel = sdrnp<szohu>.biami;
            if (this.availableProbe != null)
            {
                this.availableProbe.cryuq = null;
            }
        }

        private Rebex.Net.ISocketExt GetSocketExt()
        {
            // Async connect works only when the wrapped socket implements ISocketExt.
            if (this.socketExt == null)
            {
                throw new System.NotSupportedException(NotSupportedMessage);
            }

            return this.socketExt;
        }

        private int GetAvailable()
        {
            // Blocks until the probe reports a count, and so includes whatever the protocol object
            // contributes while it is attached.
            Task<int> t = this.availableProbe.fmzig();
            xntmc.sjjzf(t);
            return t.Result;
        }

        /// <summary>
        /// Gets the state of the underlying <see cref="TlsSocket"/>.
        /// </summary>
        public Rebex.Net.SocketState GetConnectionState()
        {
            try
            {
                Rebex.Net.SocketState state = atfxi.cwbum(this.socket);

                // A socket that reports not connected still counts as connected while unread data
                // remains.
                bool connected = state == Rebex.Net.SocketState.Connected || this.HasData();
                return connected ? Rebex.Net.SocketState.Connected : Rebex.Net.SocketState.NotConnected;
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        private bool HasData()
        {
            return this.GetAvailable() > 0;
        }
        #endregion

        #region implementation methods

        public IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state)
        {
            // The host name is recorded before the ISocketExt check, so it changes even when the
            // call then throws NotSupportedException.
            this.SetHostName(remoteEP);
            Rebex.Net.ISocketExt ext = this.GetSocketExt();
            return ext.BeginConnect(remoteEP, callback, state);
        }

        public IAsyncResult BeginConnect(System.String serverName, System.Int32 serverPort, System.AsyncCallback callback, System.Object state)
        {
            this.hostName = new kniqu(serverName);
            Rebex.Net.ISocketExt ext = this.GetSocketExt();
            return ext.BeginConnect(serverName, serverPort, callback, state);
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
            // Called only for its check; it throws NotSupportedException when the socket lacks
            // ISocketExt.
            this.GetSocketExt();
            this.socketExt.EndConnect(asyncResult);
        }

        public IAsyncResult cdrul(Rebex.Net.ISocket p0, System.AsyncCallback p1, object p2) { throw new NotSupportedException("This method is no longer supported."); }
        public System.Net.EndPoint bzxxg(IAsyncResult p0) { throw new NotSupportedException("This method is no longer supported."); }
        public IAsyncResult xtwlz(System.AsyncCallback p0, object p1) { throw new NotSupportedException("This method is no longer supported."); }
        public Rebex.Net.ISocket mouaf(IAsyncResult p0) { throw new NotSupportedException("This method is no longer supported."); }

        public IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            rmsom<byte> segment = accmz.zqtfy<byte>(buffer, offset, size);

            try
            {
                Task task;
                // Secured sends go to the protocol with no extra limit. Plain sends go to
                // innerChannel, bounded by Timeout milliseconds through fvbco.kegxj.
                if (this.activeChannel.alkxh)
                {
                    task = ((tiais)this.activeChannel.zrtmu()).SendAsync((ArraySegment<byte>)segment);
                }
                else
                {
                    task = fvbco.kegxj<int>(((tiais)this.innerChannel).SendAsync((ArraySegment<byte>)segment), System.TimeSpan.FromMilliseconds(this.Timeout));
                }
                // Wraps the task with the callback and state; EndSend reads its int result back.
                return qwgdt.wbnnq(callback, state, task);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        public int EndSend(IAsyncResult asyncResult)
        {
            try
            {
                return qwgdt.hvqkd<int>(asyncResult);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            rmsom<byte> segment = accmz.zqtfy<byte>(buffer, offset, size);

            try
            {
                Task task;
                // Unlike StartReceive, this path does not check endOfStream or receiveShutdown,
                // and a plain receive reads innerChannel asynchronously with the Timeout limit.
                if (this.activeChannel.alkxh)
                {
                    task = ((zydig)this.activeChannel.zrtmu()).ReceiveAsync((ArraySegment<byte>)segment);
                }
                else
                {
                    task = fvbco.kegxj<int>(((zydig)this.innerChannel).ReceiveAsync((ArraySegment<byte>)segment), System.TimeSpan.FromMilliseconds(this.Timeout));
                }

                return qwgdt.wbnnq(callback, state, task);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        public int EndReceive(IAsyncResult asyncResult)
        {
            try
            {
                return qwgdt.hvqkd<int>(asyncResult);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
		}

        public IAsyncResult ghlje(AsyncCallback p0, object p1)
        {
            // APM form of tmozx; cdsve completes it.
            Task task = this.tmozx();
            return qwgdt.wbnnq(p0, p1, task);
        }

        public void cdsve(IAsyncResult p0)
        {
            qwgdt.ylbmu(p0);
        }

		#endregion
	
		#region await/async pattern methods

        /// <summary>
        /// Negotiates a secure connection asynchronously.
        /// </summary>
        /// <returns>An awaitable <see cref="Task"/>. </returns>
        public async Task tmozx()
        {
            // Runs the full negotiation but discards the negotiated version.
            await xntmc.qkafj(this.NegotiateAsync(), false);
        }

        /// <summary>
        /// Negotiates a secure connection asynchronously.
        /// </summary>
        /// <returns>A <see cref="Task"/> whose result contains the negotiated protocol version. </returns>
        public Task<slddj<Rebex.Net.TlsVersion>> lkthf()
        {
            return this.NegotiateAsync();
        }

		/// <summary>
		/// Reads data from a <see cref="TlsSocket"/> asynchronously.
		/// </summary>
		/// <param name="buffer">Segment that points to the location to copy the incoming data to.</param>
		/// <returns>A <see cref="Task"/> whose result contains the number of bytes written to the buffer. </returns>
		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
            // StartReceive's checks run before a task exists, so a receive shutdown throws from
            // this call itself, not from the returned task.
            return StartReceive(buffer.Array, buffer.Offset, buffer.Count);
        }

		/// <summary>
		/// Writes data to a <see cref="TlsSocket"/> asynchronously. 
		/// </summary>
		/// <param name="buffer">Segment that points to the location where outgoing data should be copied from.</param>
		/// <returns>A <see cref="Task"/> whose result contains the number of bytes sent. </returns>
        public async Task<int> SendAsync(ArraySegment<byte> buffer)
        {
            try
            {
                return await xntmc.qkafj(this.StartSend(buffer.Array, buffer.Offset, buffer.Count), false);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Disables sending on the <see cref="TlsSocket"/> connection.
        /// </summary>
        /// <returns>An awaitable <see cref="Task"/>.</returns>
        public async System.Threading.Tasks.Task ShutdownAsync()
        {
            try
            {
                // Shuts down only the sending direction.
                await xntmc.offit(this.ShutdownCoreAsync(System.Net.Sockets.SocketShutdown.Send), false);
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        /// <summary>
        /// Negotiates a secure connection asynchronously.
        /// </summary>
        private async Task<slddj<Rebex.Net.TlsVersion>> NegotiateAsync()
		{
            // anuls sets the flag and reports whether this call was the one that set it. The flag
            // stays set even if the handshake below fails.
            if (!this.securedFlag.anuls())
            {
                throw new InvalidOperationException("Socket is already secured.");
            }

            // Parameters are replaced by the result of ucuix and prepared with wcsvk before
            // CreateHandshakeRequest reads them, so the request and settings are built from the
            // same object.
            this.parameters = this.parameters.ucuix();
            this.parameters.wcsvk();

            ltdut request = this.CreateHandshakeRequest();
            // The role follows the parameters' Entity. The settings share the request's ncxxy
            // handlers, including the session state.
            pkswd settings = new pkswd(this.tiaac.Entity == Rebex.Net.TlsConnectionEnd.Client ? ecmyq.Client : ecmyq.Server, (rpsan)this.timeouts, cwqki.rrtrs(this.parameters), request.ncxxy);
            bvozj protocol = new bvozj(this.innerChannel, this.channelOptions, this.log, settings);

            // The probe is attached before the handshake so GetAvailable and Poll consult the
            // protocol while it runs.
            this.availableProbe.cryuq = protocol;

            // Both fields are set before the handshake is awaited. A failed handshake therefore
            // still leaves the protocol to be disposed by Close.
            this.activeChannel = this.disposableChannel = protocol;

            slddj<Rebex.Net.TlsVersion> version = await xntmc.qkafj(protocol.jatua(request), false);
            // The cipher is logged only when the result reports hobzr.
            if (version.hobzr)
            {
                ghkvo.hthnr(this.log, Rebex.LogLevel.Info, "TLS", "Connection secured using cipher: {0}.", new object[]
                {
                    this.kguoc,
                });
            }
            return version;
        }

		#endregion

        #region helper async methods

        private Task<int> StartReceive(byte[] buffer, int offset, int count)
        {
            // The segment is built before the state checks, so it is created even when the call
            // then throws or returns early.
            rmsom<byte> segment = accmz.zqtfy<byte>(buffer, offset, count);

            if (this.receiveShutdown.ngsud)
            {
                throw new Rebex.Net.TlsException("Could not receive data. (Receive) channel is invalid/disposed.");
            }
            // Once end of stream is reached, the shared vchmy.iidou task is returned and no
            // channel is read.
            if (!this.endOfStream.ngsud)
            {
                return ReceiveCoreAsync(buffer, offset, count, segment);
            }
            return vchmy.iidou;
        }

        private async Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int count, rmsom<byte> segment)
        {
            try
            {
                Task<int> receive;
                if (this.activeChannel.alkxh)
                {
                    receive = ((zydig)this.activeChannel.zrtmu()).ReceiveAsync((ArraySegment<byte>)segment);
                }
                else
                {
                    // When unsecured, the wrapped socket's blocking Receive runs on the calling
                    // thread, and its count is wrapped in a task.
                    receive = xntmc.hdqum<int>(this.socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None));
                }

                int received = await xntmc.qkafj(receive, false);
                if (received == 0)
                {
                    // Marks end of stream but, unlike WaitForData, keeps the channel active.
                    this.endOfStream.anuls();
                }
                return received;
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
            catch (ObjectDisposedException)
            {
                throw new OperationCanceledException();
            }
        }

        private Task<int> StartSend(byte[] buffer, int offset, int count)
        {
            rmsom<byte> segment = accmz.zqtfy<byte>(buffer, offset, count);

            Task<int> t;

            // Same channel choice as BeginSend. Exceptions thrown here reach the caller directly,
            // and only Send and SendAsync convert them.
            if (this.activeChannel.alkxh)
            {
                t = ((tiais)this.activeChannel.zrtmu()).SendAsync((ArraySegment<byte>)segment);
            }
            else
            {
                t = fvbco.kegxj<int>(((tiais)this.innerChannel).SendAsync((ArraySegment<byte>)segment), System.TimeSpan.FromMilliseconds(this.Timeout));
            }

            return t;
        }

        private async Task ShutdownCoreAsync(System.Net.Sockets.SocketShutdown how)
        {
            try
            {
                if (how == System.Net.Sockets.SocketShutdown.Receive)
                {
                    // Receive shutdown sends nothing; it only makes later StartReceive calls
                    // throw.
                    this.receiveShutdown.anuls();
                    return;
                }

                if (this.activeChannel.alkxh)
                {
                    // When secured, shutdown goes through the protocol channel, and the plain
                    // socket is not shut down.
                    await xntmc.offit(((tiais)this.activeChannel.zrtmu()).ShutdownAsync(), false);
                    return;
                }

                // Plain shutdown of the wrapped socket, routed through nkeqf.nrpsu.
                nkeqf.nrpsu(() => this.socket.Shutdown(how));
            }
            finally
            {
                // Inside finally, Both blocks further receives even when the send-side shutdown
                // throws.
                if (how == System.Net.Sockets.SocketShutdown.Both)
                {
                    this.receiveShutdown.anuls();
                }
            }
        }

        /// <summary>
        /// Async counterpart of Close. It releases the channel, then awaits disposal of the
        /// protocol or closes the plain socket, and finally closes an owned TlsSocket.
        /// </summary>
        public async Task DisposeAsync()
        {
            try
            {
                this.ReleaseChannel();
                if (this.disposableChannel.alkxh)
                {
                    await xntmc.offit(((pfpip)this.disposableChannel.zrtmu()).DisposeAsync(), false);
                }
                else
                {
                    this.socket.Close();
                }

                if (this.ownsTlsSocket)
                {
                    await xntmc.offit(this.tlsSocket.CloseAsync(), false);
                }
            }
            catch (Tls13Exception e)
            {
                throw Rebex.Net.TlsException.edugt(e);
            }
        }

        #endregion
    }
}
