/*
 * Wraps a socket so that, once Negotiate installs a TlsCore in cs, sends, receives, polling and
 * state queries go through the TLS session; before that, and after Unsecure or Close, they go
 * straight to the wrapped ISocket. Most members read cs once into a local and branch on null, so
 * that field is the single switch between plain and secured operation. m_channel is created over
 * the socket at construction and is given the core after a successful handshake, which is what
 * Available reads from. Asynchronous negotiation runs the synchronous Negotiate through AsyncUtil,
 * while the task-based send, receive and close members throw NotSupportedException. Handshake
 * events are filtered by log level before any text is built.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace qxohm
{
	/// <summary>
	/// TLS session implemented over an <see cref="ISocket"/> instance.
	/// </summary>
	internal class TlsSocketCore
		: ISocket, IAsyncSocket, IReadPollable, IDisposable, ITlsSocket, ISocketOptions, IChannelBindingProvider, IAsyncDisposable
	{
		/// <summary>
		/// Thrown by GetAsyncSocket when the wrapped socket does not implement IAsyncSocket.
		/// </summary>
		private const string Msg_AsyncMethodsUnsupported = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";


		/// <summary>
		/// Transport that every unsecured call and every TLS session created here is built over.
		/// </summary>
		ISocket m_socket;
		/// <summary>
		/// Active TLS session; null before Negotiate and after Unsecure or Close.
		/// </summary>
		TlsCore cs;
		/// <summary>
		/// Set by the first Close so later Close or Dispose calls return at once.
		/// </summary>
		bool m_closed;
		/// <summary>
		/// Options handed to each new TlsCore in Negotiate; replaced only through options_impl.
		/// </summary>
		TlsOptions m_options;
		ILogWriter m_log;
		NegotiationListener m_listener;
		/// <summary>
		/// Taken from s_counter in the constructor and returned by GetHashCode for the life of the
		/// instance.
		/// </summary>
		readonly int hashcode;
		readonly string toString;
		/// <summary>
		/// Server name given to TlsCore, so it must be set by Connect, BeginConnect or Host before
		/// Negotiate.
		/// </summary>
		string m_host;
		TlsSocket m_owner;
		TraceWriter m_trace;
		/// <summary>
		/// Reports Available; it holds the core only between a successful Negotiate and Unsecure.
		/// </summary>
		TlsChannel m_channel;

		/// <summary>
		/// Shared by all instances and bumped with Interlocked, so the first instance gets 1.
		/// </summary>
		static int s_counter;
		int m_debugging_sessionid;


		/// <summary>
		/// Gets the underlying <b>Socket</b> instance (or <c>null</c> if not available).
		/// </summary>
		public Socket NativeSocket {
			get {
				// Unwraps any socket layers; the result is null when the chain does not end in a
				// framework Socket.
				SocketUnwrapper.Result unwrapped = SocketUnwrapper.Unwrap(m_socket);
				Optional<Socket> native_socket = unwrapped.Socket;
				return native_socket.GetValueOrDefault((Socket) null);
			}
		}

		/// <summary>
		/// Used by every Begin/End connect path, so those fail when the wrapped socket has no
		/// asynchronous support.
		/// </summary>
		private IAsyncSocket GetAsyncSocket()
		{
			if (!(m_socket is IAsyncSocket socket))
				throw new NotSupportedException(Msg_AsyncMethodsUnsupported);
			return socket;
		}


		#region Instance of underlying socket and existence of TLS session.

		public int Timeout {
			get => timeout.Value;
			// Stores the value first, then pushes the derived receive value to the socket if one
			// exists.
			set {
				timeout.Set(value);
				var socket = m_socket;
				if (socket != null)
					socket.Timeout = timeout.ReceiveValue;
			}
		}

		/// <summary>
		/// Starts at -1 and is handed to each TlsCore in Negotiate.
		/// </summary>
		private readonly TimeoutSettings timeout = new TimeoutSettings(-1);

		int ISocketOptions.ReceiveTimeout {
			get => timeout.Value;
			// Prefers the framework socket's ReceiveTimeout; otherwise falls back to the wrapped
			// socket's single Timeout property.
			set {
				timeout.ReceiveSet(value);
				Optional<Socket> native_socket = SocketUnwrapper.Unwrap(m_socket).Socket;
				if (native_socket.HasValue) {
					native_socket.GetValue().ReceiveTimeout = timeout.ReceiveValue;
					return;
				}
				m_socket.Timeout = timeout.ReceiveValue;
			}
		}

		int ISocketOptions.SendTimeout {
			get => timeout.SendTimeout;
			// Falls back to the same Timeout property as the receive setter, so on a socket
			// without a framework Socket the last of the two setters wins.
			set {
				timeout.SendSet(value);
				Optional<Socket> native_socket = SocketUnwrapper.Unwrap(m_socket).Socket;
				if (native_socket.HasValue) {
					native_socket.GetValue().SendTimeout = timeout.SendValue;
					return;
				}
				m_socket.Timeout = timeout.SendValue;
			}
		}


		/// <summary>
		/// Gets the remote endpoint.
		/// </summary>
		public EndPoint RemoteEndPoint => m_socket.RemoteEndPoint;


		/// <summary>
		/// Gets the local endpoint.
		/// </summary>
		public EndPoint LocalEndPoint => m_socket.LocalEndPoint;


		/// <summary>
		/// Gets the simple connection statistics.
		/// </summary>
		public ConnectionStatistics Statistics => new ConnectionStatistics(m_socket);


		/// <summary>
		/// Returns the connection state of this socket.
		/// </summary>
		/// <value>
		/// <c>true</c> if connection is active; otherwise, <c>false</c>.
		/// </value>
		public bool Connected {
			// While a session exists its own connection state takes precedence over the raw
			// socket's.
			get {
				var core = cs;
				if (core != null)
					return core.Connected;
				return m_socket.Connected;
			}
		}


		/// <summary>
		/// Gets the number of bytes that are available to be read without blocking the caller.
		/// </summary>
		public int Available {
			// The channel's task is expected to be finished already; the assert rethrows a fault,
			// so reading Result does not block.
			get {
				var task = m_channel.GetAvailable();
				TaskUtil.AssertCompletedAndRethrowOnFaulted((Task) task);
				return task.Result;
			}
		}


		public ReadState GetReadState()
		{
			// Raw bytes on the socket count first; with a session, undecoded incoming data or
			// already-decrypted buffered bytes also mean a read will not wait.
			var read_state = SocketUtil.GetReadState(m_socket);
			if (read_state == ReadState.CanRead)
				return ReadState.CanRead;

			var core = cs;
			if (core == null)
				return ReadState.None;

			if (core.HasUnprocessedData)
				return ReadState.CanRead;

			if (core.BufferedCount > 0)
				return ReadState.CanRead;

			return ReadState.None;
		}


		/// <summary>
		/// Without a session this is a plain socket poll. With one, buffered plaintext answers at
		/// once; otherwise the loop waits on the socket, processes the arriving records and checks
		/// again. Each wait uses the full microSeconds, so records that yield no application data
		/// can make the total wait longer than requested.
		/// </summary>
		public bool Poll(int microSeconds, PollingMode mode)
		{
			var core = cs;
			if (core == null)
				return m_socket.Poll(microSeconds, mode);

			while (true) {
				if (core.BufferedCount > 0)
					return true;

				if (!core.HasUnprocessedData) {
					// A closed session reports readable so the caller goes on to a read instead of
					// waiting.
					if (core.Status == TlsCoreStatus.Closed)
						return true;

					if (!m_socket.Poll(microSeconds, mode))
						return false;
				}

				core.ProcessIncoming();
			}
		}


		bool IReadPollable.PollRead(int microSeconds)
		{
			return Poll(microSeconds, PollingMode.Read);
		}


		/// <summary>
		/// The true argument to Obsolete makes any compiled use of this property an error.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string SessionID => cs?.SessionId;


		/// <summary>
		/// Gets the security session (or <c>null</c> if secure session is not established yet).
		/// </summary>
		public SecuritySession Session => cs?.GetSecuritySession();


		/// <summary>
		/// Reports None until a session exists.
		/// </summary>
		public NegotiationStatus Negotiation {
			get {
				var core = cs;
				if (core != null)
					return core.Negotiation;
				return NegotiationStatus.None;
			}
		}


		/// <summary>
		/// Returns null without a session.
		/// </summary>
		public byte[] GetUniqueBindingData()
		{
			return cs?.UniqueBindingData;
		}


		string ISocketOptions.ServerName => cs?.ServerName;


		/// <summary>
		/// Gets server certificates in peer certificate chain.
		/// </summary>
		public CertificateChain ServerCertificates => cs?.ServerCertificates;


		public CertificateChain ClientCertificates => cs?.ClientCertificates;


		/// <summary>
		/// Gets a value indicating whether a secure session exists.
		/// </summary>
		public bool IsSecure => cs != null;


		#endregion


		/// <summary>
		/// Always TCP, whatever the wrapped socket is.
		/// </summary>
		public TransportProtocol Transport => TransportProtocol.Tcp;


		public Rebex.Net.TlsConnectionEnd ConnectionEnd => m_options.ConnectionEnd;



		/// <summary>
		/// Provides a string representation of the TLS socket.
		/// </summary>
		/// <returns>String representation of the instance.</returns>
		public override string ToString()
		{
			return toString;
		}

		/// <summary>
		/// Returns a unique hash code.
		/// </summary>
		/// <returns>Unique hash code.</returns>
		public override int GetHashCode()
		{
			return hashcode;
		}


		/// <summary>
		/// Both accessors go through virtual options_impl so a derived class can take over option
		/// handling.
		/// </summary>
		public TlsOptions Options {
			get {
				return options_impl();
			}
			set {
				options_impl(value);
			}
		}

		internal virtual TlsOptions options_impl()
		{
			return m_options;
		}

		/// <summary>
		/// Once the current options are bound, they can no longer be replaced. A null value becomes
		/// fresh default options, and a value that is already bound elsewhere is copied, so this
		/// instance never stores another owner's bound object.
		/// </summary>
		internal virtual void options_impl(TlsOptions value)
		{
			if (m_options.m_is_bound)
				throw new InvalidOperationException("New TlsOptions not set.");
			if (value == null) {
				value = new TlsOptions();
			}
			if (value.m_is_bound) {
				m_options = value.GetCopy();
				return;
			}
			m_options = value;
		}


		/// <summary>
		/// Builds and writes one log line per handshake event. A raw value of 1 logs a fixed alert
		/// line at Info, and the Alert event type is dropped. In the state-change group only one
		/// event is logged: the negotiation state plus the server random. Every other event becomes
		/// "Group:Name", plus a client or server tag, at Info for FullLog or Debug otherwise.
		/// </summary>
		private void log_tlseventtrace(Rebex.Net.TlsDebugEventType eventType, TlsMode mode, TlsSecurityLevel securityLevel)
		{
			if ((int) eventType == 1) {
				m_log.Write(LogLevel.Info, typeof(TlsSocket), m_socket.GetHashCode(), "TLS", "Alert occurred while negotiating.");
				return;
			}

			if (eventType == Rebex.Net.TlsDebugEventType.Alert)
				return;

			// The group is the value shifted right by 16; for example 69632 >> 16 gives 1.
			var eventGroup = (Rebex.Net.TlsDebugEventGroup) ((int) eventType >> 16);
			StringBuilder sb = new StringBuilder();
			if (eventGroup == 0) {
				sb.Append("State: ");
			} else if (eventGroup == Rebex.Net.TlsDebugEventGroup.StateChange) {
				// This event reads cs.ServerRandom, so it relies on the session already being
				// stored in cs.
				if ((Rebex.Net.TlsDebugEventType) 200706 == eventType) {
					m_log.Write(LogLevel.Info, typeof(TlsSocket), m_socket.GetHashCode(), "TLS", StringUtil.Format("State: {0}", (object) Negotiation));
					byte[] serverRandom = cs.ServerRandom;
					m_log.Write(LogLevel.Verbose, typeof(TlsSocket), m_socket.GetHashCode(), "TLS", "Server random", serverRandom, 0, serverRandom.Length);
				}
				return;
			}

			sb.Append(event_group_name(eventGroup));
			sb.Append(':');
			sb.Append(event_name(eventType));

			switch (mode) {
				case TlsMode.Client:
					sb.Append(" (Client)");
					break;
				case TlsMode.Server:
					sb.Append(" (Server)");
					break;
			}

			LogLevel level = securityLevel == TlsSecurityLevel.FullLog ? LogLevel.Info : LogLevel.Debug;
			m_log.Write(level, typeof(TlsSocket), m_socket.GetHashCode(), "TLS", sb.ToString());
		}


		/// <summary>
		/// Values not listed fall back to "Unknown " followed by the enum's own text.
		/// </summary>
		static string event_group_name(Rebex.Net.TlsDebugEventGroup group)
		{
			switch (group) {
				case Rebex.Net.TlsDebugEventGroup.Info:
					return "Info";
				case Rebex.Net.TlsDebugEventGroup.HandshakeMessage:
					return "Message";
				case Rebex.Net.TlsDebugEventGroup.Alert:
					return "Alert";
				case Rebex.Net.TlsDebugEventGroup.StateChange:
					return "State";
				case Rebex.Net.TlsDebugEventGroup.CipherSpec:
					return "CSPointer";
				default:
					return "Unknown " + group;
			}
		}

		/// <summary>
		/// The small raw values 1, 2 and 4 are checked first. Values from 69632 to 69652 are then
		/// named by their offset, so 69633 gives ServerHello. Offsets not listed, and all other
		/// values, fall through to the named enum switch.
		/// </summary>
		static string event_name(Rebex.Net.TlsDebugEventType type)
		{
			switch ((int) type) {
				case 1:
					return "Event 1";
				case 2:
					return "Event 2";
				case 4:
					return "Event 4";
			}

			if ((int) type <= 69652) {
				switch ((int) type - 69632) {
					case 0:
						return "ClientHello";
					case 1:
						return "ServerHello";
					case 2:
						return "Certificate";
					case 11:
						return "ClientKeyExchange";
					case 12:
						return "ServerKeyExchange";
					case 13:
						return "CertificateRequest";
					case 14:
						return "ServerHelloDone";
					case 15:
						return "CertificateVerify";
					case 16:
						return "Finished";
				}
			}

			switch (type) {
				case Rebex.Net.TlsDebugEventType.Finished:
					return "Finished";
				case Rebex.Net.TlsDebugEventType.ChangeCipherSpec:
					return "ChangeCipherSpec";
				case Rebex.Net.TlsDebugEventType.Alert:
					return "Alert";
				case Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage:
					return "Unknown handshake message";
				case Rebex.Net.TlsDebugEventType.Negotiating:
					return "State: Negotiating";
				case Rebex.Net.TlsDebugEventType.Secured:
					return "State: Secured";
				case Rebex.Net.TlsDebugEventType.Closed:
					return "State: Closed";
				default:
					return "Unknown " + type;
			}
		}


		/// <summary>
		/// Seeded in the constructor from the wrapped socket's hash code.
		/// </summary>
		internal int debugging_sessionid {
			get { return m_debugging_sessionid; }
			private set { m_debugging_sessionid = value; }
		}


		/// <summary>
		/// Returns before any formatting when there is no log writer or its level is above Info.
		/// </summary>
		internal void debug_tlseventtrace(Rebex.Net.TlsDebugEventType eventType, TlsMode p1, TlsSecurityLevel p2)
		{
			var l = m_log;
			if (l == null || l.Level > LogLevel.Info) {
				return;
			}

			log_tlseventtrace(eventType, p1, p2);
		}


		/// <summary>
		/// Takes a message argument but logs the same text as the shorter overload.
		/// </summary>
		internal void debug_tlseventtrace(Rebex.Net.TlsDebugEventType eventType, TlsMode p1, TlsSecurityLevel p2, TlsMessage p3)
		{
			var l = m_log;
			if (l == null || l.Level > LogLevel.Info) {
				return;
			}

			log_tlseventtrace(eventType, p1, p2);
		}


		/// <summary>
		/// The data arguments are not logged; only the event line is written.
		/// </summary>
		internal void debug_tlseventtrace(Rebex.Net.TlsDebugEventType eventType, TlsMode p1, TlsSecurityLevel p2, byte[] data, int offset, int length)
		{
			var l = m_log;
			if (l == null || l.Level > LogLevel.Info) {
				return;
			}

			log_tlseventtrace(eventType, p1, p2);
		}


		/// <summary>
		/// Creates a new instance over a new TCP socket.
		/// </summary>
		public TlsSocketCore()
			: this((ISocket) new TcpSocket()) { }


		/// <summary>
		/// Creates a new instance. The <paramref name="addressFamily"/> parameter is ignored.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TlsSocketCore(AddressFamily addressFamily)
			: this() { }


		/// <summary>
		/// Creates a new instance over the existing <paramref name="socket"/>.
		/// </summary>
		/// <param name="socket">The standard <see cref="Socket"/> instance to use.</param>
		public TlsSocketCore(Socket socket)
			: this((ISocket) new TcpSocket(socket))
		{
			// These checks run after the chained constructor has already wrapped the socket in a
			// TcpSocket; a non-stream, non-blocking or non-TCP socket is rejected.
			var socketType = socket.SocketType;
			if (socketType != SocketType.Stream) {
				throw new ArgumentException("Socket with stream type required.", "socket");
			}

			if (!socket.Blocking) {
				throw new ArgumentException(
					"Socket in blocking mode required. Non-blocking socket used.", "socket");
			}

			if (socket.ProtocolType != System.Net.Sockets.ProtocolType.Tcp) {
				throw new ArgumentException("Socket with TCP protocol type required.", "socket");
			}
		}


		/// <summary>
		/// Creates a new instance that is bound to the specified <see cref="ISocket"/>.
		/// </summary>
		/// <param name="socket">An existing socket.</param>
		public TlsSocketCore(ISocket socket)
		{
			// The order here matters: GetHashCode returns hashcode, which is still 0 when a null
			// socket makes the session id fall back to it, because hashcode is assigned only at
			// the end.
			m_socket = socket;

			m_options = new TlsOptions();

			debugging_sessionid = m_socket == null ? GetHashCode() : m_socket.GetHashCode();

			m_trace = null;

			m_channel = TlsChannel.Create(m_socket);

			// For the first instance this gives hashcode 1 and a string such as "TlsSocketCore#1",
			// using the runtime type name for derived classes.
			hashcode = Interlocked.Increment(ref s_counter);
			toString = StringUtil.Format("{0}#{1}", (object) GetType().Name, (object) hashcode);
		}


		/// <summary>
		/// Each Write overload maps to Send, starting at offset 0 unless an offset is given.
		/// </summary>
		public int Write(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}


		public int Write(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}


		/// <summary>
		/// Sends the first size bytes of the buffer.
		/// </summary>
		public int Write(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Send(buffer, 0, size, socketFlags);
		}


		public int Write(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}


		public int Write(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}


		/// <summary>
		/// Each Read overload maps to Receive in the same way, starting at offset 0 unless an
		/// offset is given.
		/// </summary>
		public int Read(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}


		public int Read(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}


		public int Read(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}


		public int Read(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}


		public int Read(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}


		/// <summary>
		/// Starts a TLS session over the connected socket.
		/// </summary>
		public void Negotiate()
		{
			// Only one session per instance; to handshake again on an existing session, use
			// Renegotiate.
			if (cs != null)
				throw new InvalidOperationException("TLS session already established.");

			var core = new TlsCore(this, m_socket, m_options, m_host);
			// cs is set before the handshake runs, so logging and state queries during the
			// handshake can see the core. If Negotiate throws, cs stays set and the channel never
			// receives the core.
			cs = core;
			core.Timeouts = timeout;
			core.LogWriter = m_log;
			core.Negotiate();
			m_channel.Core = core;
		}


		public Completion<TlsSessionInfo> NegotiateWithResult()
		{
			Negotiate();
			// Negotiate has just set cs, so the result comes from the session created by this
			// call.
			return (Completion<TlsSessionInfo>) cs.Negotiation.GetResult();
		}


		public void Renegotiate()
		{
			// Runs a new handshake on the existing core instead of creating another one.
			var core = cs;
			if (core == null)
				throw new InvalidOperationException("TLS session not established.");
			core.Negotiate();
		}


		public void Unsecure()
		{
			var core = cs;
			// cs is cleared before the null check, and the channel is detached afterwards so
			// Available no longer reads from the old session.
			cs = null;
			if (core == null)
				throw new InvalidOperationException("TLS session not established.");
			core.Unsecure();
			m_channel.Core = null;
		}


		public ILogWriter LogWriter {
			get => m_log;
			// Also forwards the writer to a live session; a later Negotiate passes the stored
			// writer to the new core.
			set {
				m_log = value;
				var core = cs;
				if (core != null)
					core.LogWriter = value;
			}
		}


		/// <summary>
		/// One factory shared by all instances; each socket it creates wraps a new TcpSocket.
		/// </summary>
		public ISocketFactory Factory => s_factory;


		public void Connect(EndPoint remoteEP)
		{
			// The host is recorded before connecting so a later Negotiate can pass it to TlsCore.
			m_host = SocketUtil.GetHostName(remoteEP);
			connect_impl(remoteEP);
		}

		internal virtual void connect_impl(EndPoint remoteEP)
		{
			m_socket.Connect(remoteEP);
		}


		public void Connect(string serverName, int serverPort)
		{
			m_host = serverName;
			connect_impl(serverName, serverPort);
		}

		internal virtual void connect_impl(string serverName, int serverPort)
		{
			m_socket.Connect(serverName, serverPort);
		}


		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			// Records the host the same way as Connect before starting the asynchronous connect.
			m_host = SocketUtil.GetHostName(remoteEP);
			return begin_connect_impl(remoteEP, callback, state);
		}

		internal virtual IAsyncResult begin_connect_impl(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			return GetAsyncSocket().BeginConnect(remoteEP, callback, state);
		}


		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			m_host = serverName;
			return begin_connect_impl(serverName, serverPort, callback, state);
		}

		internal virtual IAsyncResult begin_connect_impl(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			return GetAsyncSocket().BeginConnect(serverName, serverPort, callback, state);
		}


		public void EndConnect(IAsyncResult asyncResult)
		{
			end_connect_impl(asyncResult);
		}

		internal virtual void end_connect_impl(IAsyncResult asyncResult)
		{
			GetAsyncSocket().EndConnect(asyncResult);
		}


		/// <summary>
		/// Sends data to a connected socket using the specified <b>SocketFlags</b>.
		/// </summary>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			// Once secured, socketFlags is ignored and the full size is reported as sent after the
			// core accepts the data.
			var bind = cs;
			if (bind == null) {
				return m_socket.Send(buffer, offset, size, socketFlags);
			}

			bind.Send(buffer, offset, size);
			return size;
		}


		public IAsyncResult BeginSend(byte[] buffer, int offset, int size,
			SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// Runs the synchronous Send through AsyncUtil; its result or exception comes back
			// through EndSend.
			return AsyncUtil.BeginInvoke<int>(() => Send(buffer, offset, size, socketFlags), callback, state);
		}


		public int EndSend(IAsyncResult asyncResult)
		{
			return AsyncUtil.EndInvoke<int>(asyncResult);
		}


		/// <summary>
		/// Receives data from a connected socket using the specified <b>SocketFlags</b>.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			// Once secured, socketFlags is ignored and the core returns what it can decrypt
			// without requiring the full size.
			var bind = cs;
			if (bind == null) {
				return m_socket.Receive(buffer, offset, size, socketFlags);
			}

			return bind.Read(buffer, offset, size, false);
		}


		/// <summary>
		/// Unlike Receive, this needs a session, and it passes exactly through to ask the core for
		/// the full size.
		/// </summary>
		internal int read_internal(byte[] buffer, int offset, int size, bool exactly)
		{
			var instance = cs;
			if (instance == null) {
				throw new InvalidOperationException("Read before Negotiate");
			}

			return instance.Read(buffer, offset, size, exactly);
		}


		public IAsyncResult BeginReceive(byte[] buffer, int offset, int size,
			SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// Runs the synchronous Receive through AsyncUtil, so it takes the plain or TLS path
			// depending on cs at run time.
			return AsyncUtil.BeginInvoke<int>(() => Receive(buffer, offset, size, socketFlags), callback, state);
		}


		public int EndReceive(IAsyncResult asyncResult)
		{
			return AsyncUtil.EndInvoke<int>(asyncResult);
		}


		public IAsyncResult BeginNegotiate(AsyncCallback callback, object state)
		{
			// Wraps the task that runs Negotiate into the Begin/End pattern; EndNegotiate surfaces
			// its outcome.
			Task task = task_for_intern_async();
			return AsyncResultUtil.FromTask(callback, state, task);
		}


		public void EndNegotiate(IAsyncResult asyncResult)
		{
			AsyncResultUtil.End(asyncResult);
		}


		public void Shutdown(SocketShutdown how)
		{
			// Acts on the raw socket and bypasses the TLS session.
			m_socket.Shutdown(how);
		}


		/// <summary>
		/// Closes the secure session and releases the associated resources.
		/// </summary>
		public void Close()
		{
			// With a session, only the core's Close is called; the wrapped socket is closed
			// directly only when no session exists.
			if (m_closed)
				return;

			m_closed = true;
			var cs_bak = cs;
			cs = null;
			if (cs_bak != null) {
				cs_bak.Close();
				m_trace = null;
			} else if (m_socket != null) {
				m_socket.Close();
			}

			if (m_trace != null) {
				((IDisposable) m_trace).Dispose();
			}
		}


		public string Host {
			// Read by the next Negotiate; changing it later does not affect a live session.
			get => m_host;
			set => m_host = value;
		}


		public void Dispose()
		{
			Close();
		}


		public ValueTask DisposeAsync()
		{
			// Always throws; use Close or Dispose instead.
			throw not_supported_exception();
		}


		internal TlsSocket Owner {
			get {
				return m_owner;
			}
			set {
				m_owner = value;
			}
		}


		public void TraceStart(TraceWriter log)
		{
			// A null writer is rejected, so m_trace is only ever set to a real writer here.
			if (log == null) {
				throw new ArgumentNullException("log");
			}
			m_trace = log;
		}


		public void SetNegotiationListener(NegotiationListener listener)
		{
			m_listener = listener;
		}


		public Task StartNegotiate()
		{
			var listener = m_listener;
			// A listener with DisallowsAsync set blocks task-based negotiation; without a listener
			// it is always allowed.
			if (listener != null && m_listener.DisallowsAsync)
				throw not_supported_exception();

			return task_for_intern_async();
		}


		public async Task<Completion<TlsSessionInfo>> NegotiateWithResultAsync()
		{
			// After the awaited negotiation, cs holds the new session, whose result is returned.
			await StartNegotiate().ConfigureAwait(false);
			return (Completion<TlsSessionInfo>) cs.Negotiation.GetResult();
		}


		public Task CompleteAsync()
		{
			// Always throws, whatever the session state.
			throw new InvalidOperationException("We don't know which TlsSocket belongs to this TlsConnection.");
		}


		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			throw not_supported_exception();
		}


		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			throw not_supported_exception();
		}


		public Task CloseAsync()
		{
			throw not_supported_exception();
		}


		// Impl.


		Exception not_supported_exception()
		{
			return new NotSupportedException("TlsConnection does not have to be negotiating in this environment and example code might not have been prepared");
		}


		/// <summary>
		/// negotiate_task calls the synchronous Negotiate and returns a completed task, so all the
		/// real work happens inside AsyncUtil.Run.
		/// </summary>
		Task task_for_intern_async()
		{
			return AsyncUtil.Run(new Func<Task>(negotiate_task));
		}


		internal static TlsSocket create_tls_socket(ISocket socket)
		{
			// A null socket is rejected before any TlsSocket is built.
			if (socket == null)
				throw new ArgumentNullException("socket");
			return new TlsSocket(socket);
		}


		/// <summary>
		/// Without a session every request is Unavailable. Unique uses the session's binding data,
		/// and ServerEndPoint uses the leaf server certificate if there is one. Any other kind is
		/// Unavailable.
		/// </summary>
		ChannelBinding IChannelBindingProvider.GetChannelBinding(ChannelBindingRequest request)
		{
			if (request == null)
				throw new ArgumentNullException("request");

			ChannelBindingKind kind = request.Kind;
			var core = cs;
			if (core == null)
				return ChannelBinding.Unavailable(request);

			switch (kind) {
				case ChannelBindingKind.Unique:
					byte[] data = core.UniqueBindingData;
					return ChannelBinding.FromData(request, data);
				case ChannelBindingKind.ServerEndPoint:
					CertificateChain chain = ServerCertificates;
					if (chain == null || chain.LeafCertificate == null)
						return ChannelBinding.Unavailable(request);
					return chain.LeafCertificate.GetChannelBinding(ChannelBindingRequest.ServerEndPoint);
				default:
					return ChannelBinding.Unavailable(request);
			}
		}


		bool IChannelBindingProvider.IsChannelBindingSupported(ChannelBindingRequest request)
		{
			// True only with a live session and a kind in s_supported_binding_kinds.
			if (request == null)
				throw new ArgumentNullException("request");

			if (cs != null)
				return s_supported_binding_kinds.Contains(request.Kind);

			return false;
		}


		public ChannelBinding GetChannelBinding(ChannelBindingKind kind)
		{
			return ((IChannelBindingProvider) this).GetChannelBinding(ChannelBindingRequest.Create(kind));
		}


		public bool IsChannelBindingSupported(ChannelBindingKind kind)
		{
			return ((IChannelBindingProvider) this).IsChannelBindingSupported(ChannelBindingRequest.Create(kind));
		}


		/// <summary>
		/// The two kinds handled by GetChannelBinding; any kind added here also needs a case there.
		/// </summary>
		private static ReadOnlySet<ChannelBindingKind> s_supported_binding_kinds = CollectionUtil.CreateSet<ChannelBindingKind>(new ChannelBindingKind[] { ChannelBindingKind.Unique, ChannelBindingKind.ServerEndPoint });

		private static SocketFactory s_factory = new SocketFactory();


		private Task negotiate_task()
		{
			Negotiate();
			return AsyncUtil.CompletedTask;
		}


		/// <summary>
		/// Each created socket is a new TlsSocketCore over a new TcpSocket, with default options
		/// and no session.
		/// </summary>
		private class SocketFactory : ISocketFactory
		{
			public ISocket CreateSocket()
			{
				return new TlsSocketCore();
			}
		}
	}
}
