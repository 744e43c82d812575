/*
 * Wraps a stream socket or an adopted lower-layer channel so that it can be used either as plain
 * transport or, after a TLS 1.2-style handshake, as an encrypted connection behind the same
 * Socket-like API. Before negotiation, sends and receives go straight to the adopted channel;
 * negotiateCommonAsync creates a TlsHandshake and stores it in _secure, and from then on I/O,
 * state queries, polling, channel binding and closing all go through that handshake. Blocking
 * members wait on the shared asynchronous paths, and Begin/End members wrap the Task-based ones,
 * so every style follows the same route. Timeouts that escape any operation are re-wrapped by
 * wrapAsTlsExceptionIfNeeded, and the server name captured at connect time is handed to the
 * handshake.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Text;
using Rebex;
using Rebex.AsyncHelpers;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Channels;
using Rebex.Net.Misc;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.Compatibility;
using Rebex.Net.Tls.Services;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net
{
    // This class implements a secure socket that corresponds to a standard
    // .NET Socket in API.  It behaves like a Socket in the nonsecure mode.
    // Use the 'Negotiate' method to negotiate security protocols
    // and perform handshake with peer.
    // After that you can insert the Socket into a stream and use it as
    // any other stream, because it implements standard stream
    // methods.

    #region TlsSocket

    /// <summary>
    /// Represents a Transport Layer Security (TLS) Socket that corresponds to a standard
    /// .Net Framework Socket in API.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>Note:</b> Use the <see cref="TlsSocket.Negotiate"/> method to negotiate security
    /// protocols and perform handshake with peer.
    /// After that, you can insert the Socket into a stream and use it as
    /// any other stream because it implements standard stream methods.
    /// </para>
    /// </remarks>
    internal class Tls12SocketAsync : ISocketExt, ITlsSocketAsync
    {
        /// <summary>
        /// Underlying transport. It supplies endpoints, connection state and polling, and it is
        /// closed directly only when there is neither a handshake nor an adopted channel.
        /// </summary>
        private ISocket _socket;

        /// <summary>
        /// Active handshake, or null while the socket is unsecured. Readers copy it to a local
        /// first so that a concurrent Close or Unprotect that clears it cannot cause a null
        /// dereference partway through.
        /// </summary>
        private TlsHandshake? _secure;

        /// <summary>
        /// Makes Close and DisposeAsync run their teardown at most once; later calls return
        /// immediately.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Settings for the next handshake. negotiateCommonAsync replaces this with a read-only
        /// clone, and after that the Parameters setter refuses any change.
        /// </summary>
        private TlsParameters _parameters;

        private ILogWriter? _logger;

        /// <summary>
        /// Host name given to the handshake. It is set by the Connect and BeginConnect overloads
        /// and can be overridden through ServerNameCandidate before negotiation.
        /// </summary>
        private string? _serverName;

        // these are set for sockets that use lower-layer channels instead of the underlying socket
        private IChannel? _channel;
        /// <summary>
        /// Kept only so that other code can read it back through UsedTlsSocket; nothing in this
        /// class reads it.
        /// </summary>
        private TlsSocket? _usedTlsSocket;

        /// <summary>
        /// Timeout settings shared with the handshake. negotiateCommonAsync passes the same
        /// instance, so values set on this socket after negotiation are visible to the handshake as
        /// well.
        /// </summary>
        private readonly LegacySocketTimeoutInfo _timeout = new LegacySocketTimeoutInfo(-1);

        /// <summary>
        /// Answers the Available property. Negotiate installs the handshake as its primary
        /// provider, and Unprotect removes it again.
        /// </summary>
        private DefaultAvailableProvider _availableProvider;

        /// <summary>
        /// The only binding types HasChannelBinding reports as available: tls-unique and
        /// tls-server-end-point.
        /// </summary>
        [ReadOnlyField]
        private static ArrayView<ChannelBindingType> _supportedBindingTypes = ArrayExtensions.Slice(new[] { ChannelBindingType.TlsUnique, ChannelBindingType.TlsServerEndPoint });

        internal int Id { get; private set; }

        #region Constructors

        /// <summary>
        /// Id is the hash of the wrapped socket, so log lines from this socket share the number
        /// used by the transport; with a null socket the wrapper's own hash is used instead.
        /// </summary>
        public Tls12SocketAsync(ISocket socket)
        {
            _socket = socket;
            _availableProvider = DefaultAvailableProvider.FromRebexSocket(socket);
            _parameters = new TlsParameters();
            Id = _socket == null ? GetHashCode() : _socket.GetHashCode();
        }

        public Tls12SocketAsync()
            : this (new ProxySocket())
        {
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never)]
        public Tls12SocketAsync(AddressFamily addressFamily)
            : this()
        {
        }

        /// <summary>
        /// Wraps an existing .NET socket in a ProxySocket and then rejects anything that is not a
        /// blocking TCP stream socket. The checks throw ArgumentException naming the parameter.
        /// </summary>
        public Tls12SocketAsync(Socket socket)
            : this((ISocket)new ProxySocket(socket))
        {
            if (socket.SocketType != SocketType.Stream)
                throw new ArgumentException("Only stream sockets are supported.", nameof(socket));
            if (!socket.Blocking)
                throw new ArgumentException("Non-blocking sockets are not supported.", nameof(socket));
            if (socket.ProtocolType != ProtocolType.Tcp)
                throw new ArgumentException("Only TCP sockets are supported.", nameof(socket));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the .NET Socket underneath the wrapped ISocket, or null when the transport does
        /// not expose one.
        /// </summary>
        public Socket? Socket
        {
            get { return ISocketExtensions.TryGetSystemSocket(_socket).Socket.GetValueOrElse((Socket?)null); }
        }

        /// <summary>
        /// Used by the Begin/EndConnect members, which need the extended interface. A transport
        /// that lacks it causes NotSupportedException instead of a null reference.
        /// </summary>
        private ISocketExt GetSocketExt()
        {
            var socketExt = _socket as ISocketExt;
            if (socketExt == null)
                throw new NotSupportedException("This functionality is not supported by this socket type.");
            return socketExt;
        }

        /// <summary>
        /// The setter updates the shared timeout info and then pushes its receive value to the
        /// wrapped socket's single Timeout. The getter reports the client-facing receive value.
        /// </summary>
        public int Timeout
        {
            get { return _timeout.ReceiveTimeoutInMsForClient; }
            set
            {
                _timeout.ChangeTimeout(value);
                var socket = _socket;
                if (socket != null)
                    socket.Timeout = _timeout.ReceiveTimeoutInMs;
            }
        }

        /// <summary>
        /// Prefers setting ReceiveTimeout on the .NET socket when one is exposed; otherwise it
        /// falls back to the wrapped socket's single Timeout, which then carries the receive value.
        /// </summary>
        public int ReceiveTimeout
        {
            get { return _timeout.ReceiveTimeoutInMsForClient; }
            set
            {
                _timeout.ChangeReceiveTimeout(value);
                Optional<Socket> systemSocket = ISocketExtensions.TryGetSystemSocket(_socket).Socket;
                if (systemSocket.IsSome)
                {
                    systemSocket.UnsafeGetValue().ReceiveTimeout = _timeout.ReceiveTimeoutInMs;
                    return;
                }
                _socket.Timeout = _timeout.ReceiveTimeoutInMs;
            }
        }

        /// <summary>
        /// Mirrors ReceiveTimeout. When no .NET socket is exposed, the send value is written into
        /// the wrapped socket's single Timeout, replacing whatever receive value was there before.
        /// </summary>
        public int SendTimeout
        {
            get { return _timeout.SendTimeoutInMsForClient; }
            set
            {
                _timeout.ChangeSendTimeout(value);
                Optional<Socket> systemSocket = ISocketExtensions.TryGetSystemSocket(_socket).Socket;
                if (systemSocket.IsSome)
                {
                    systemSocket.UnsafeGetValue().SendTimeout = _timeout.SendTimeoutInMs;
                    return;
                }
                _socket.Timeout = _timeout.SendTimeoutInMs;
            }
        }

        public EndPoint RemoteEndPoint => _socket.RemoteEndPoint;

        public EndPoint LocalEndPoint => _socket.LocalEndPoint;

        public SocketInformation Information => new SocketInformation(_socket);

        /// <summary>
        /// When secured, the handshake's Connected task is awaited synchronously and its result
        /// decides the answer; otherwise the wrapped socket's own flag is used.
        /// </summary>
        public bool Connected
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                {
                    secure.Connected.WaitAndRethrowFirstException();
                    return secure.Connected.Result;
                }
                return _socket.Connected;
            }
        }

        /// <summary>
        /// Blocks until the provider reports a count. Provider exceptions are rethrown directly
        /// rather than wrapped in an AggregateException.
        /// </summary>
        public int Available
        {
            get
            {
                var availableTask = _availableProvider.GetDataAvailableCount();
                availableTask.WaitAndRethrowFirstException();
                return availableTask.Result;
            }
        }

        /// <summary>
        /// The socket still counts as connected after the transport drops if the handshake holds
        /// unprocessed input or decrypted bytes, so a reader can drain what was already received.
        /// </summary>
        public SocketState GetConnectionState()
        {
            if (NetworkUtilExt.GetConnectionState(_socket) == SocketState.Connected)
                return SocketState.Connected;

            var secure = _secure;
            if (secure != null)
            {
                if (secure.HasDataToProcess)
                    return SocketState.Connected;
                if (secure.Available > 0)
                    return SocketState.Connected;
            }
            return SocketState.NotConnected;
        }

        /// <summary>
        /// Readiness loop for a secured socket. It returns true as soon as decrypted data is
        /// available or the TLS state is Closed, so the reader can see end of stream. When nothing
        /// is buffered, it polls the transport and returns false if that times out. Otherwise it
        /// processes the buffered input and loops, because a record can carry no application data.
        /// Each pass may poll again with the full microSeconds value.
        /// </summary>
        public bool Poll(int microSeconds, SocketSelectMode mode)
        {
            var secure = _secure;
            if (secure != null)
            {
                while (true)
                {
                    if (secure.Available > 0)
                        return true;

                    if (!secure.HasDataToProcess)
                    {
                        if (secure.State == TlsConnectionState.Closed)
                            return true;
                        if (!_socket.Poll(microSeconds, mode))
                            return false;
                    }

                    secure.Process().WaitAndRethrowFirstException();
                }
            }
            return _socket.Poll(microSeconds, mode);
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
        public string? SessionID
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                    return secure.SessionID;
                return null;
            }
        }

        public TlsSession? Session
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                    return secure.GetSession();
                return null;
            }
        }

        public TlsCipher Cipher
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                    return secure.Cipher;
                return TlsCipher.None;
            }
        }

        public byte[]? GetUniqueBindingData()
        {
            var secure = _secure;
            if (secure != null)
                return secure.UniqueBinding;
            return null;
        }

        public CertificateChain? ServerCertificate
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                    return secure.ServerCertificate;
                return null;
            }
        }

        public CertificateChain? ClientCertificate
        {
            get
            {
                var secure = _secure;
                if (secure != null)
                    return secure.ClientCertificate;
                return null;
            }
        }

        public bool IsSecure => _secure != null;

        public TlsConnectionEnd Entity => _parameters.Entity;

        public TlsCompressionMethod CompressionMethod => TlsCompressionMethod.None;

        /// <summary>
        /// Refuses changes once negotiation has frozen the current parameters. A null value becomes
        /// fresh defaults, and a read-only instance is cloned before being stored instead of being
        /// kept as given.
        /// </summary>
        public TlsParameters Parameters
        {
            get { return _parameters; }
            set
            {
                if (_parameters.ReadOnly)
                    throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");

                if (value == null)
                    value = new TlsParameters();

                if (value.ReadOnly)
                {
                    _parameters = value.Clone();
                    return;
                }
                _parameters = value;
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Formats one TLS debug event. Resumption is logged at Info, alerts are dropped, and the
        /// only state change logged is Secured. For that event the cipher and the raw session ID
        /// bytes are written at Verbose, and this branch needs _secure to be set.
        /// </summary>
        private void Log(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level)
        {
            if (type == TlsDebugEventType.ResumingCachedSession)
            {
                _logger!.Write(LogLevel.Info, typeof(TlsSocket), _socket.GetHashCode(), "TLS", "Resuming session.");
                return;
            }

            if (type == TlsDebugEventType.Alert)
                return;

            // The event group sits in the upper 16 bits of the type value; for example, a value of
            // 0x30004 gives group 3.
            var group = (TlsDebugEventGroup)((int)type >> 16);
            var sb = new StringBuilder();
            switch (group)
            {
                case TlsDebugEventGroup.Info:
                    // Info events keep this prefix before the group text, so an Important Info
                    // event ends up logged as "Info Info:<type> was received." at Info level.
                    sb.Append("Info ");
                    break;
                case TlsDebugEventGroup.StateChange:
                    if (type == TlsDebugEventType.Secured)
                    {
                        _logger!.Write(LogLevel.Info, typeof(TlsSocket), _socket.GetHashCode(), "TLS", StringUtil.Format("Connection secured using cipher: {0}.", Cipher));
                        byte[] sessionId = _secure!.RawSessionId;
                        _logger.Write(LogLevel.Verbose, typeof(TlsSocket), _socket.GetHashCode(), "TLS", "Session ID: ", sessionId, 0, sessionId.Length);
                    }
                    return;
            }

            sb.Append(ToGroupString(group));
            sb.Append(':');
            sb.Append(ToTypeString(type));

            switch (source)
            {
                case TlsDebugEventSource.Sent:
                    sb.Append(" was sent.");
                    break;
                case TlsDebugEventSource.Received:
                    sb.Append(" was received.");
                    break;
            }

            // Important events are logged at Info, and all others at Debug.
            _logger!.Write(level == TlsDebugLevel.Important ? LogLevel.Info : LogLevel.Debug, typeof(TlsSocket), Id, "TLS", sb.ToString());
        }

        private static string ToGroupString(TlsDebugEventGroup group)
        {
            switch (group)
            {
                case TlsDebugEventGroup.Info: return "Info";
                case TlsDebugEventGroup.HandshakeMessage: return "HandshakeMessage";
                case TlsDebugEventGroup.Alert: return "Alert";
                case TlsDebugEventGroup.StateChange: return "StateChange";
                case TlsDebugEventGroup.CipherSpec: return "CipherSpec";
                // Unknown groups still produce readable text, such as "Group7", instead of
                // failing.
                default: return "Group" + group.ToString();
            }
        }

        private static string ToTypeString(TlsDebugEventType type)
        {
            switch (type)
            {
                case TlsDebugEventType.ResumingCachedSession: return "ResumingCachedSession";
                case TlsDebugEventType.UnknownMessageType: return "UnknownMessageType";
                case TlsDebugEventType.UnexpectedException: return "UnexpectedException";
                case TlsDebugEventType.HelloRequest: return "HelloRequest";
                case TlsDebugEventType.ClientHello: return "ClientHello";
                case TlsDebugEventType.ServerHello: return "ServerHello";
                case TlsDebugEventType.Certificate: return "Certificate";
                case TlsDebugEventType.ServerKeyExchange: return "ServerKeyExchange";
                case TlsDebugEventType.CertificateRequest: return "CertificateRequest";
                case TlsDebugEventType.ServerHelloDone: return "ServerHelloDone";
                case TlsDebugEventType.CertificateVerify: return "CertificateVerify";
                case TlsDebugEventType.ClientKeyExchange: return "ClientKeyExchange";
                case TlsDebugEventType.Finished: return "Finished";
                case TlsDebugEventType.UnknownHandshakeMessage: return "UnknownHandshakeMessage";
                case TlsDebugEventType.Alert: return "Alert";
                case TlsDebugEventType.Negotiating: return "Negotiating";
                case TlsDebugEventType.Secured: return "Secured";
                case TlsDebugEventType.Closed: return "Closed";
                case TlsDebugEventType.ChangeCipherSpec: return "ChangeCipherSpec";
                default: return "Type" + type.ToString();
            }
        }

        /// <summary>
        /// The three overloads handle events the same way: they format the event only when a writer
        /// is attached and its level is at or below Info. The message and buffer arguments are not
        /// part of the output.
        /// </summary>
        internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level)
        {
            if (_logger != null && _logger.Level <= LogLevel.Info)
                Log(type, source, level);
        }

        internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level, Fragment message)
        {
            if (_logger != null && _logger.Level <= LogLevel.Info)
                Log(type, source, level);
        }

        internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level, byte[] buffer, int offset, int count)
        {
            if (_logger != null && _logger.Level <= LogLevel.Info)
                Log(type, source, level);
        }

        #endregion

        #region Operations

        /// <summary>
        /// The Send and Receive overloads below only fill in offset, size and flags, and all of
        /// them end in the four-argument versions.
        /// </summary>
        public int Send(byte[] buffer)
        {
            return Send(buffer, 0, buffer.Length, SocketFlags.None);
        }

        public int Send(byte[] buffer, SocketFlags socketFlags)
        {
            return Send(buffer, 0, buffer.Length, socketFlags);
        }

        public int Send(byte[] buffer, int size, SocketFlags socketFlags)
        {
            return Send(buffer, 0, size, socketFlags);
        }

        public int Send(byte[] buffer, int offset, int size)
        {
            return Send(buffer, offset, size, SocketFlags.None);
        }

        public int Send(ArraySegment<byte> buffer)
        {
            return Send(buffer.Array!, buffer.Offset, buffer.Count, SocketFlags.None);
        }

        public int Receive(byte[] buffer)
        {
            return Receive(buffer, 0, buffer.Length, SocketFlags.None);
        }

        public int Receive(byte[] buffer, SocketFlags socketFlags)
        {
            return Receive(buffer, 0, buffer.Length, socketFlags);
        }

        public int Receive(byte[] buffer, int size, SocketFlags socketFlags)
        {
            return Receive(buffer, 0, size, socketFlags);
        }

        public int Receive(byte[] buffer, int offset, int size)
        {
            return Receive(buffer, offset, size, SocketFlags.None);
        }

        public int Receive(ArraySegment<byte> buffer)
        {
            return Receive(buffer.Array!, buffer.Offset, buffer.Count, SocketFlags.None);
        }

        /// <summary>
        /// Runs the handshake synchronously. A timeout surfaces as TlsException, because _secure is
        /// already set by then. After success, the handshake becomes the source for Available.
        /// </summary>
        public void Negotiate()
        {
            try
            {
                negotiateCommonAsync().WaitAndRethrowFirstException();
                _availableProvider.PrimaryProvider = _secure;
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Negotiates and then reports the TLS version taken from the negotiated cipher.
        /// </summary>
        public Tls13Result<TlsVersion> NegotiateInternal()
        {
            Negotiate();
            return _secure!.Cipher.GetVersion();
        }

        /// <summary>
        /// Needs an existing handshake and runs that handshake's Negotiate again. A timeout here is
        /// always wrapped as TlsException because _secure is non-null.
        /// </summary>
        public void Renegotiate()
        {
            var secure = _secure;
            if (secure == null)
                throw new InvalidOperationException("Socket has not been secured yet.");

            try
            {
                secure.Negotiate().WaitAndRethrowFirstException();
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// _secure is cleared before the null check and before the handshake is unprotected, so the
        /// socket reports itself as unsecured even if Unprotect throws. Available falls back to its
        /// non-TLS source only after success.
        /// </summary>
        public void Unprotect()
        {
            var secure = _secure;
            _secure = null;
            if (secure == null)
                throw new InvalidOperationException("Socket has not been secured yet.");

            secure.Unprotect().WaitAndRethrowFirstException();
            _availableProvider.PrimaryProvider = null;
        }

        #endregion

        #region ILogSource members

        /// <summary>
        /// A new writer is also handed to the active handshake, so logging changes made after
        /// negotiation take effect at once.
        /// </summary>
        public ILogWriter? LogWriter
        {
            get => _logger;
            set
            {
                _logger = value;
                var secure = _secure;
                if (secure != null)
                    secure.LogWriter = value;
            }
        }

        #endregion

        #region ISocket members

        /// <summary>
        /// A single shared factory. Each socket it creates is a new unsecured instance over a fresh
        /// ProxySocket.
        /// </summary>
        private static readonly TlsSocketFactory _factory = new TlsSocketFactory();
        public ISocketFactory Factory => _factory;

        private class TlsSocketFactory : ISocketFactory
        {
            public ISocket CreateSocket()
            {
                return new Tls12SocketAsync();
            }
        }

        #endregion

        #region ISocketExt members

        /// <summary>
        /// Both Connect overloads remember the host name for the handshake before connecting the
        /// transport; here it is derived from the endpoint.
        /// </summary>
        public void Connect(EndPoint remoteEP)
        {
            _serverName = NetworkUtilExt.GetHostName(remoteEP);
            _socket.Connect(remoteEP);
        }

        public void Connect(string serverName, int serverPort)
        {
            _serverName = serverName;
            _socket.Connect(serverName, serverPort);
        }

        public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
        {
            _serverName = NetworkUtilExt.GetHostName(remoteEP);
            return GetSocketExt().BeginConnect(remoteEP, callback, state);
        }

        public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
        {
            _serverName = serverName;
            return GetSocketExt().BeginConnect(serverName, serverPort, callback, state);
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
            GetSocketExt().EndConnect(asyncResult);
        }

        /// <summary>
        /// Listening and accepting are not offered by this socket, and each of the explicit members
        /// below throws NotSupportedException.
        /// </summary>
        EndPoint ISocketExt.Listen(ISocket controlSocket)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        IAsyncResult ISocketExt.BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        EndPoint ISocketExt.EndListen(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        ISocket ISocketExt.Accept()
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        IAsyncResult ISocketExt.BeginAccept(AsyncCallback callback, object state)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        ISocket ISocketExt.EndAccept(IAsyncResult asyncResult)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        /// <summary>
        /// Waits until the whole range has been sent, so size is returned as given rather than as a
        /// partial count.
        /// </summary>
        public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            try
            {
                sendCommonAsync(buffer, offset, size, socketFlags).WaitAndRethrowFirstException();
                return size;
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Starts the Task-based send and adapts it to the IAsyncResult pattern. The result and any
        /// exception are delivered through EndSend.
        /// </summary>
        public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            var task = SendAsync(new ArraySegment<byte>(buffer, offset, size));
            return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
        }

        public int EndSend(IAsyncResult asyncResult)
        {
            try
            {
                return BeginEndAsyncHelper.AsyncEndFromTask<int>(asyncResult);
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Blocks on the shared receive path and returns the number of bytes delivered into the
        /// buffer.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            try
            {
                var receiveTask = receiveCommonAsync(buffer, offset, size, socketFlags);
                receiveTask.WaitAndRethrowFirstException();
                return receiveTask.Result;
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Non-blocking receive exists only at the TLS layer, so an unsecured socket throws
        /// InvalidOperationException.
        /// </summary>
        internal int Receive(byte[] buffer, int offset, int size, bool nonBlocking)
        {
            try
            {
                var secure = _secure;
                if (secure == null)
                    throw new InvalidOperationException("Non-blocking receive is available only for TLS connections.");
                var receiveTask = secure.Receive(buffer, offset, size, nonBlocking);
                receiveTask.WaitAndRethrowFirstException();
                return receiveTask.Result;
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            var task = ReceiveAsync(new ArraySegment<byte>(buffer, offset, size));
            return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
        }

        public int EndReceive(IAsyncResult asyncResult)
        {
            try
            {
                return BeginEndAsyncHelper.AsyncEndFromTask<int>(asyncResult);
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Adapts NegotiateAsync to the Begin/End pattern. EndNegotiate rethrows its failure and
        /// wraps timeouts in the same way as the blocking path.
        /// </summary>
        public IAsyncResult BeginNegotiate(AsyncCallback? callback, object? state)
        {
            var task = NegotiateAsync();
            return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
        }

        public void EndNegotiate(IAsyncResult asyncResult)
        {
            try
            {
                BeginEndAsyncHelper.AsyncEndFromTask(asyncResult);
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        #endregion

        #region ITransportSocket Members

        /// <summary>
        /// Logs the shutdown and then shuts down the TLS layer when secured, or the transport in
        /// the requested direction otherwise. Both calls run inside FuncUtils exception guards.
        /// </summary>
        public void Shutdown(SocketShutdown how)
        {
            var secure = _secure;
            LogWriter?.Write(default(LogLevel), typeof(TlsSocket), Id, "TLS", $"{nameof(Tls12SocketAsync)} - shutting down.");
            if (secure != null)
                FuncUtils.WithTaskExceptionGuard<SocketShutdown>(secure.ShutdownAsync, how).Wait();
            else
                FuncUtils.WithExceptionGuard(() => _socket.Shutdown(how));
        }

        /// <summary>
        /// Idempotent. It detaches the handshake first so that concurrent readers see an unsecured
        /// socket. Exactly one resource is closed: the handshake if present, otherwise the adopted
        /// channel, otherwise the wrapped socket.
        /// </summary>
        public void Close()
        {
            if (_disposed)
                return;

            _disposed = true;

            var secure = _secure;
            _secure = null;
            if (secure != null)
                secure.Close().WaitAndRethrowFirstException();
            else if (_channel != null)
                _channel.Dispose();
            else
                _socket?.Close();
        }

        /// <inheritdoc cref="ISocketExt.ServerNameCandidate"/>
        public string? ServerNameCandidate
        {
            get => _serverName;
            set => _serverName = value;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Asynchronous counterpart of Close with the same order and choice of what to close. It
        /// shares the _disposed flag, so calling both tears down once.
        /// </summary>
        public async Task DisposeAsync()
        {
            if (_disposed)
                return;

            _disposed = true;

            var secure = _secure;
            _secure = null;
            if (secure != null)
                await secure.Close().ConfigureAwait(false);
            else if (_channel != null)
                await _channel.DisposeAsync().ConfigureAwait(false);
            else
                _socket?.Close();
        }

        #endregion

        internal IChannel? LowerLayerChannel => _channel;

        internal TlsSocket? UsedTlsSocket { get => _usedTlsSocket; set => _usedTlsSocket = value; }

        /// <summary>
        /// The adopted channel carries unsecured traffic and is passed to the handshake as its
        /// transport during negotiation.
        /// </summary>
        public void AdoptLowerLayer(IChannel lowerLayerChannel) => _channel = lowerLayerChannel;

        #region Task Based Asynchronous Programming Model

        // ReSharper disable MethodOverloadWithOptionalParameter
        public async Task NegotiateAsync()
        {
            // A timeout is wrapped as TlsException because _secure was set before the handshake
            // started. The Available provider is switched only after negotiation succeeds.
            try
            {
                await negotiateCommonAsync().ConfigureAwait(false);
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
            _availableProvider.PrimaryProvider = _secure;
        }

        public async Task<Tls13Result<TlsVersion>> NegotiateInternalAsync()
        {
            await NegotiateAsync().ConfigureAwait(false);
            return _secure!.Cipher.GetVersion();
        }

        /// <summary>
        /// This TLS 1.2 socket has no session tickets to send, so the call always throws.
        /// </summary>
        public Task SendSessionTicketAsync()
        {
            throw new InvalidOperationException("This operation requires TLS 1.3 or higher.");
        }

        /// <inheritdoc cref="ITlsSocketAsync.ReceiveAsync(ArraySegment{byte})"/>
        public async Task<int> ReceiveAsync(ArraySegment<byte> buffer)
        {
            try
            {
                return await receiveCommonAsync(buffer.Array!, buffer.Offset, buffer.Count, SocketFlags.None).ConfigureAwait(false);
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Resolves to the full buffer length once every byte has been sent.
        /// </summary>
        public async Task<int> SendAsync(ArraySegment<byte> buffer)
        {
            try
            {
                await sendCommonAsync(buffer, SocketFlags.None).ConfigureAwait(false);
                return buffer.Count;
            }
            catch (TimeoutException exception)
            {
                throw wrapAsTlsExceptionIfNeeded(exception);
            }
        }

        /// <summary>
        /// Same logic as Shutdown. Without TLS it shuts down only the send direction of the
        /// transport.
        /// </summary>
        public async Task ShutdownAsync()
        {
            var secure = _secure;
            LogWriter?.Write(default(LogLevel), typeof(TlsSocket), Id, "TLS", $"{nameof(Tls12SocketAsync)} - shutting down.");
            if (secure != null)
                await FuncUtils.WithTaskExceptionGuard(new Func<Task>(secure.ShutdownAsync)).ConfigureAwait(false);
            else
                FuncUtils.WithExceptionGuard(() => _socket.Shutdown(SocketShutdown.Send));
        }

        #endregion

        #region ITlsSocket Members
        /// <inheritdoc cref="ITlsSocket.GetChannelBinding(ChannelBindingSpecification)"/>
        public ChannelBinding GetChannelBinding(ChannelBindingSpecification bindingSpecification)
        {
            // Decides by state and type. An unsecured socket gives an empty binding; tls-unique
            // uses the handshake's unique binding bytes; tls-server-end-point is derived from the
            // server leaf certificate, or is empty when there is none; any other type is empty.
            if (bindingSpecification is null)
                throw new ArgumentNullException(nameof(bindingSpecification));

            ChannelBindingType bindingType = bindingSpecification.Type;
            switch (_secure)
            {
                case null:
                    return ChannelBinding.CreateEmptyBinding(bindingSpecification);

                case { } secureSocket when bindingType == ChannelBindingType.TlsUnique:
                {
                    byte[] bindingData = secureSocket.UniqueBinding;
                    return ChannelBinding.CreateFromRawBindingData(bindingSpecification, bindingData);
                }

                case { } when bindingType == ChannelBindingType.TlsServerEndPoint:
                {
                    CertificateChain? serverCertificateChain = ServerCertificate;
                    if (serverCertificateChain is null || serverCertificateChain.LeafCertificate is null)
                        return ChannelBinding.CreateEmptyBinding(bindingSpecification);

                    return serverCertificateChain.LeafCertificate.GetChannelBindingData(ChannelBindingSpecification.TlsServerEndPoint);
                }

                default:
                    return ChannelBinding.CreateEmptyBinding(bindingSpecification);
            }
        }

        /// <inheritdoc cref="ITlsSocket.HasChannelBinding(ChannelBindingSpecification)"/>
        public bool HasChannelBinding(ChannelBindingSpecification bindingSpecification)
        {
            // True only after a handshake exists and the type is one of the two supported ones.
            // For example, tls-unique on an unsecured socket gives false.
            if (bindingSpecification is null)
                throw new ArgumentNullException(nameof(bindingSpecification));

            bool isConnnectionEstablished = _secure != null;
            return isConnnectionEstablished && _supportedBindingTypes.Contains(bindingSpecification.Type);
        }

        /// <inheritdoc cref="ITlsSocket.GetChannelBinding(ChannelBindingType)"/>
        public ChannelBinding GetChannelBinding(ChannelBindingType bindingType) => GetChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));

        /// <inheritdoc cref="ITlsSocket.HasChannelBinding(ChannelBindingType)"/>
        public bool HasChannelBinding(ChannelBindingType bindingType) => HasChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));
        #endregion

        /// <inheritdoc cref="ITlsSocket.ApplicationProtocol"/>
        public string? ApplicationProtocol => _secure?.ApplicationProtocol;

        #region ISimpleSocket Members

        /// <inheritdoc />
        bool ISimpleSocket.Poll(int microSeconds)
        {
            return Poll(microSeconds, SocketSelectMode.SelectRead);
        }
        #endregion

        #region Common implementation

        /// <summary>
        /// Only one handshake per socket, so a second call throws until Unprotect clears it.
        /// Freezing the parameters here makes later Parameters assignments fail. When TLS 1.3
        /// runtime data is present, the channel is decorated to replay recorded records ahead of
        /// live traffic. _secure is set before the returned task runs, so Connected, Poll and
        /// timeout wrapping reflect the handshake during negotiation.
        /// </summary>
        private Task negotiateCommonAsync()
        {
            var secure = _secure;
            if (secure != null)
                throw new InvalidOperationException("Socket is already secured.");

            _parameters = _parameters.CloneReadOnly();

            IChannel? channel = _channel;
            if (_parameters.HasTls13RuntimeData)
                channel = Tls13.Compatibility.ChannelExtensions.WithPrependRecordDecorator(_channel, _parameters.Tls13Data.ReplayRecordsData, TlsConnectionEndExtensions.ToEndPointRole(Entity));

            _secure = secure = new TlsHandshake(this, channel, _parameters, _serverName);
            secure.Timeout = _timeout;
            secure.LogWriter = _logger;
            return secure.Negotiate();
        }

        private Task<int> receiveCommonAsync(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            return receiveCommonAsync(new ArraySegment<byte>(buffer, offset, count), socketFlags);
        }

        /// <summary>
        /// Unsecured sockets read raw bytes from the adopted channel using the client receive
        /// timeout; secured ones read decrypted data in blocking mode.
        /// </summary>
        private Task<int> receiveCommonAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
        {
            var secure = _secure;
            if (secure == null)
                return Channels.ChannelExtensions.ReceiveAsync((IReceiveChannel)_channel!, buffer, Timeout);

            return secure.Receive(buffer.Array!, buffer.Offset, buffer.Count, false);
        }

        private Task sendCommonAsync(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            return sendCommonAsync(new ArraySegment<byte>(buffer, offset, count), socketFlags);
        }

        /// <summary>
        /// Unsecured sockets write the whole segment to the adopted channel; secured ones encrypt
        /// it and send it through the handshake.
        /// </summary>
        private Task sendCommonAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
        {
            var secure = _secure;
            if (secure == null)
                return Channels.ChannelExtensions.SendAllAsync((ISendChannel)_channel!, (ArrayView<byte>)buffer, Timeout);

            return secure.Send(buffer.Array!, buffer.Offset, buffer.Count);
        }

        /// <summary>
        /// The message is the same either way: before securing the caller gets a TimeoutException,
        /// and once a handshake exists a TlsException with Timeout status. The original exception
        /// is kept as the inner exception.
        /// </summary>
        private Exception wrapAsTlsExceptionIfNeeded(TimeoutException ex)
        {
            if (_secure == null)
                return new TimeoutException("The operation was not completed within the specified time limit.", ex);

            return new TlsException("The operation was not completed within the specified time limit.", NetworkSessionExceptionStatus.Timeout, ex);
        }

        #endregion
    }

    #endregion

}
