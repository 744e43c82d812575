using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using ITransportSocket = Rebex.Net.ISocket;
using IAsyncTransportSocket = Rebex.Net.ISocketExt;
using PollMode = Rebex.Net.SocketSelectMode;
using Logger = Rebex.ILogWriter;
using ECPrivateKey = System.Security.Cryptography.ECDiffieHellman;
using TaskApm = przdo.TaskAsyncResultHelper;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a TLS socket.
	/// </summary>
	public partial class TlsSocket : ITransportSocket, IAsyncTransportSocket, IPollableSocket, IDisposable, ITaskTransportSocket, ISecureTransportSocket, IAsyncDisposable
	{
		private const string runtimeMissingAsyncMethodError = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";

		private ITransportSocket _socket;
		private TlsCoreConnection conn;
		private bool closed;
		private TlsSettings _settings;
		private Logger _logger;
		private IAsyncContext _asyncContext;
		private readonly int hashCode;
		private readonly string toString;
		private string _remoteHostname;
		private TlsSocketWrapper _wrapper;
		private EventLogger _eventLogger;
		private AvailableDataProbe _availableProbe;
		private static int InstanceCounter;
		private int transportId;

		#region Internal auxiliary

		/// <summary>
		/// Gets the raw socket underlying the TLS socket.
		/// </summary>
		/// <returns>A Socket that is the underlying network socket, or null if there is none.</returns>
		public Socket Socket => SocketProvider.Get(_socket).Socket.GetValueOrDefault(null);

		private IAsyncTransportSocket getAsyncTransportSocket()
		{
			// Asynchronous connect is available only when the transport supports it; otherwise a
			// NotSupportedException is thrown.
			IAsyncTransportSocket socket = _socket as IAsyncTransportSocket;
			if (socket == null)
				throw new NotSupportedException("Asynchronous operations are not supported by underlying transport class.");
			return socket;
		}
		#endregion

		/// <summary>
		/// Gets or sets the read time-out value, in milliseconds.
		/// </summary>
		public int ReadTimeout
		{
			// Returns the value as set; the value passed to the transport is the effective timeout
			// computed by the timeouts object.
			get { return _timeouts.ReadTimeout; }
			set
			{
				_timeouts.SetReadTimeout(value);
				// The transport may be absent when constructed with null, so the effective value
				// is only pushed when one exists.
				if (_socket != null) _socket.Timeout = _timeouts.EffectiveReadTimeout;
			}
		}

		#region Implementations of the ISecureTransportSocket interface

		int ISecureTransportSocket.ReadTimeout
		{
			get { return _timeouts.ReadTimeout; }
			set
			{
				// This path updates the timeouts and applies them to the raw socket when one
				// exists, otherwise to the transport.
				_timeouts.UpdateReadTimeout(value);
				var socket = SocketProvider.Get(_socket).Socket;
				if (socket.HasValue)
					socket.GetValue().ReceiveTimeout = _timeouts.EffectiveReadTimeout;
				else
					_socket.Timeout = _timeouts.EffectiveReadTimeout;
			}
		}

		int ISecureTransportSocket.WriteTimeout
		{
			get { return _timeouts.WriteTimeout; }
			set
			{
				// Mirrors the read timeout setter, using the send timeout of the raw socket when
				// one exists.
				_timeouts.UpdateWriteTimeout(value);
				var socket = SocketProvider.Get(_socket).Socket;
				if (socket.HasValue)
					socket.GetValue().SendTimeout = _timeouts.EffectiveWriteTimeout;
				else
					_socket.Timeout = _timeouts.EffectiveWriteTimeout;
			}
		}
		#endregion

		int ITransportSocket.Timeout
		{
			get { return ReadTimeout; }
			set { ReadTimeout = value; }
		}

		bool ITransportSocket.Connected => Active;

		SocketState IAsyncTransportSocket.GetConnectionState() => Active ? SocketState.Connected : SocketState.NotConnected;

		public EndPoint RemoteEndPoint => _socket.RemoteEndPoint;

		public EndPoint LocalEndPoint => _socket.LocalEndPoint;

		public TransportStream Stream => new TransportStream(_socket);

		public bool Active
		{
			get
			{
				// The field is read once into a local so a concurrent Unsecure or Close cannot
				// null it between the check and the use.
				TlsCoreConnection c = conn;
				if (c != null)
					return c.Active;

				// Without a TLS connection activity is taken from the transport.
				return _socket.Connected;
			}
		}

		public int Available
		{
			get
			{
				// Blocks the caller until the probe finishes, so reading this property can wait on
				// I/O.
				Task<int> task = _availableProbe.GetAvailableAsync();
				task.Wait();
				return task.Result;
			}
		}

		public TransportAvailability Poll()
		{
			// Raw readability on the transport is checked first, because incoming bytes may be
			// ciphertext that would become readable after decryption.
			if (SocketHelper.GetAvailability(_socket) == TransportAvailability.Read)
				return TransportAvailability.Read;

			TlsCoreConnection c = conn;
			if (c == null)
				return TransportAvailability.Timeout;

			// Ciphertext already read into memory counts as readable even before it is decrypted,
			// because a Receive can make progress without touching the transport.
			if (c.IsIncomingMemoryBuffered)
				return TransportAvailability.Read;

			if (c.BufferedDataLength > 0)
				return TransportAvailability.Read;

			return TransportAvailability.Timeout;
		}

		public bool Poll(int microSeconds, PollMode mode)
		{
			TlsCoreConnection c = conn;
			if (c == null)
				return _socket.Poll(microSeconds, mode);

			// records that the engine has already read from the transport count too
			if (mode == PollMode.SelectRead)
				return c.PollIncoming(microSeconds);

			// Loops until decrypted application data is ready: buffered ciphertext is processed
			// without waiting, while raw data is waited for on the transport, so one Poll call may
			// spend up to microSeconds on each pass.
			while (c.BufferedDataLength <= 0)
			{
				if (!c.IsIncomingMemoryBuffered)
				{
					// A closed TLS state reports readiness so that a following Receive can return
					// at once instead of blocking.
					if (c.State == TlsConnectionState.Closed)
						return true;

					// Nothing buffered and nothing arriving within the wait means no decrypted
					// data can be produced, so false is returned.
					if (!_socket.Poll(microSeconds, mode))
						return false;
				}

				// Processing can consume a whole record without producing application data (for
				// example a handshake message), which is why the loop checks the buffered length
				// again.
				c.ProcessIncoming();
			}

			return true;
		}

		bool IPollableSocket.Poll(int microSeconds)
		{
			return Poll(microSeconds, PollMode.Read);
		}

#pragma warning disable CS0809
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string SessionID => conn?.SessionID;
#pragma warning restore

		public TlsSessionInformation Session
			=> conn?.GetSession();

		public TlsCipher Cipher
		{
			get
			{
				TlsCoreConnection c = conn;
				if (c != null)
					return c.Cipher;

				// None is reported whenever no TLS connection exists, including after Unsecure or
				// Close.
				return TlsCipher.None;
			}
		}

		string ISecureTransportSocket.ServerName => conn?.ServerName;

		public ECPrivateKey EphemeralClientKey => conn?.EphemeralClientKey;

		public ECPrivateKey EphemeralServerKey => conn?.EphemeralServerKey;

		/// <summary>
		/// Gets the channel binding of the given type: always empty, as the engine (TlsCoreConnection) reports none,
		/// like its session id and ephemeral keys.
		/// </summary>
		public Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType) =>
			Rebex.Security.Authentication.ChannelBinding.CreateEmpty(Rebex.Security.Authentication.ChannelBindingSpecification.FromType(bindingType));

		public bool IsSecured => conn != null;

		public TlsConnectionEnd ConnectionEnd => _settings.ConnectionEnd;

		public TransportLayer Layer => TransportLayer.Tls;

		#region Overrides of Object class members

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return toString;
		}

		/// <summary>
		/// Creates and returns a hash code for this object.
		/// </summary>
		/// <returns>
		/// A hash code for this object.
		/// </returns>
		public override int GetHashCode()
		{
			return hashCode;
		}
		#endregion

		/// <summary>
		/// Gets or sets the TLS settings for this <xref href="Rebex.Net.TlsSocket"></xref> instance.
		/// </summary>
		/// <returns>A <xref href="Rebex.Net.TlsSettings"></xref> object that represent the underlying settings instance.</returns>
		public TlsSettings Settings
		{
			get => settingsGet();
			set => settingsSet(value);
		}

		internal virtual TlsSettings settingsGet() => _settings;

		internal virtual void settingsSet(TlsSettings value)
		{
			// Settings cannot be replaced once locked by Negotiate.
			if (_settings.IsLocked)
				throw new InvalidOperationException(Strings.SettingsLocked);

			// Null resets to default settings instead of leaving the field null.
			if (value == null)
				value = new TlsSettings();

			// A locked settings instance is cloned so this socket gets an unlocked copy it may
			// still change; an unlocked one is shared by reference.
			if (value.IsLocked)
				_settings = value.Clone();
			else
				_settings = value;
		}

		private void handleDebug(TlsDebugEventType eventCode, ReadWriteType rwType, TlsContentType contentType)
		{
			// Information events are logged with a fixed message and skip the group formatting
			// below.
			if (eventCode == TlsDebugEventType.Information)
			{
				_logger.Write(LogLevel.Info, typeof(TlsSocketWrapper), _socket.GetHashCode(), "TlsSocket.handleDebug", Strings.DebugInformation);
				return;
			}

			// Alert events are dropped here and never reach the logger.
			if (eventCode == TlsDebugEventType.Alert)
				return;

			// The upper 16 bits of the event code carry its group; the lower bits tell the event
			// apart within that group.
			TlsDebugEventGroup group = (TlsDebugEventGroup)((int)eventCode >> 16);

			StringBuilder sb = new StringBuilder();

			switch (group)
			{
				case TlsDebugEventGroup.Info:
					sb.Append(Strings.InfoPrefix);
					break;

				case TlsDebugEventGroup.StateChange:
					// State changes other than Secured produce no log line; Secured writes the
					// cipher at Info and the raw cipher suite bytes at Verbose.
					if (eventCode == TlsDebugEventType.Secured)
					{
						_logger.Write(LogLevel.Info, typeof(TlsSocketWrapper), _socket.GetHashCode(), "TlsSocket.handleDebug", StringUtil.Format(Strings.SecuredCipher, new object[] { Cipher }));
						byte[] data = conn.SerialCipherSuite;
						_logger.Write(LogLevel.Verbose, typeof(TlsSocketWrapper), _socket.GetHashCode(), "TlsSocket.handleDebug", "CipherSuite", data, 0, data.Length);
					}
					return;
			}

			sb.Append(DebugGroupName(group));
			sb.Append(':');
			sb.Append(DebugTypeName(eventCode));

			switch (rwType)
			{
				case ReadWriteType.Read:
					sb.Append(Strings.ReadSuffix);
					break;

				case ReadWriteType.Write:
					sb.Append(Strings.WriteSuffix);
					break;
			}

			// Handshake traffic is logged at Info and all other content types at Debug.
			_logger.Write(contentType == TlsContentType.Handshake ? LogLevel.Info : LogLevel.Debug, typeof(TlsSocketWrapper), _socket.GetHashCode(), "TlsSocket.handleDebug", sb.ToString());
		}

		private static string DebugGroupName(TlsDebugEventGroup group)
		{
			switch (group)
			{
				case TlsDebugEventGroup.Info: return Strings.Info;
				case TlsDebugEventGroup.HandshakeMessage: return Strings.HandshakeMessage;
				case TlsDebugEventGroup.Alert: return Strings.Alert;
				case TlsDebugEventGroup.StateChange: return Strings.StateChange;
				case TlsDebugEventGroup.CipherSpec: return Strings.CiperSpec;
				default: return Strings.UnknownGroup + group.ToString();
			}
		}

		private static string DebugTypeName(TlsDebugEventType eventType)
		{
			switch (eventType)
			{
				case TlsDebugEventType.Information: return Strings.Event_Information;
				case TlsDebugEventType.Warning: return Strings.Event_Warning;
				case TlsDebugEventType.Error: return Strings.Event_Error;
				case TlsDebugEventType.HelloRequest: return Strings.Event_HelloRequest;
				case TlsDebugEventType.ClientHello: return Strings.Event_ClientHello;
				case TlsDebugEventType.ServerHello: return Strings.Event_ServerHello;
				case TlsDebugEventType.Certificate: return Strings.Event_Certificate;
				case TlsDebugEventType.ServerKeyExchange: return Strings.Event_ServerKeyExchange;
				case TlsDebugEventType.CertificateRequest: return Strings.Event_CertificateRequest;
				case TlsDebugEventType.ServerHelloDone: return Strings.Event_ServerHelloDone;
				case TlsDebugEventType.CertificateVerify: return Strings.Event_CertificateVerify;
				case TlsDebugEventType.ClientKeyExchange: return Strings.Event_ClientKeyExchange;
				case TlsDebugEventType.Finished: return Strings.Event_Finished;
				case TlsDebugEventType.UnknownHandshakeMessage: return Strings.Event_UnknownHandshakeMessage;
				case TlsDebugEventType.Alert: return Strings.Alert;
				case TlsDebugEventType.Negotiating: return Strings.Event_Negotiating;
				case TlsDebugEventType.Secured: return Strings.Event_Secured;
				case TlsDebugEventType.Closed: return Strings.Event_Closed;
				case TlsDebugEventType.ChangeCipherSpec: return Strings.Event_ChangeCipherSpec;
				default: return Strings.Event_Unknown + eventType.ToString();
			}
		}

		internal int TransportId
		{
			get => transportId;
			private set => transportId = value;
		}

		internal void LogDebug(TlsDebugEventType eventType, ReadWriteType rwType, TlsContentType contentType)
		{
			// All three overloads ignore their extra arguments; the level check avoids building
			// messages that the logger would discard.
			if (_logger != null && _logger.Level <= LogLevel.Info)
			{
				handleDebug(eventType, rwType, contentType);
			}
		}

		internal void LogDebug(TlsDebugEventType eventType, ReadWriteType rwType, TlsContentType contentType, ITlsHandshakeMessage msg)
		{
			if (_logger != null && _logger.Level <= LogLevel.Info)
			{
				handleDebug(eventType, rwType, contentType);
			}
		}

		internal void LogDebug(TlsDebugEventType eventType, ReadWriteType rwType, TlsContentType contentType, byte[] data, int offset, int count)
		{
			if (_logger != null && _logger.Level <= LogLevel.Info)
			{
				handleDebug(eventType, rwType, contentType);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <xref href="Rebex.Net.TlsSocket"></xref> class.
		/// </summary>
		public TlsSocket() : this(new TransportSocket()) { }

		/// <summary>
		/// This member is not supported.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public TlsSocket(AddressFamily addressFamily) : this() { }

		/// <summary>
		/// Initializes a new instance of the <xref href="Rebex.Net.TlsSocket"></xref> class using the specified socket.
		/// </summary>
		public TlsSocket(Socket socket)
			: this(new TransportSocket(socket))
		{
			// The wrapped socket must be a blocking TCP stream socket; these checks run after the
			// transport wrapper has been created.
			if (socket.SocketType != SocketType.Stream)
				throw new ArgumentException("Argument must be a Stream type of socket.", nameof(socket));
			if (!socket.Blocking)
				throw new ArgumentException("Argument must be a blocking socket.", nameof(socket));
			if (socket.ProtocolType != ProtocolType.Tcp)
				throw new ArgumentException("Argument must support the TCP protocol.", nameof(socket));
		}

		/// <summary>
		/// -1 is the initial value passed for the timeouts; the same instance is handed to every
		/// connection created by Negotiate.
		/// </summary>
		private readonly SocketTimeouts _timeouts = new SocketTimeouts(-1);

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsSocket"/> class.
		/// </summary>
		/// <param name="socket">The socket to use for the connection.</param>
		public TlsSocket(ITransportSocket socket)
		{
			_socket = socket;
			_settings = new TlsSettings();
			// The transport hash code identifies this socket in logs; with no transport the
			// socket's own hash code is used.
			TransportId = _socket == null ? GetHashCode() : _socket.GetHashCode();

			_eventLogger = null;
			_availableProbe = AvailableDataProbe.Create(_socket);

			// A process-wide counter gives each instance a distinct number, used both as the hash
			// code and in ToString, for example "TlsSocket#3".
			hashCode = Interlocked.Increment(ref InstanceCounter);
			toString = StringUtil.Format("{0}#{1}", new object[] { GetType().Name, hashCode });
		}

		/// <summary>
		/// Sends the whole buffer to the remote host.
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Sends the whole buffer to the remote host using the specified <see cref="SocketFlags"/>.
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="SocketFlags"/> values.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Sends the specified number of bytes starting at index 0 using the specified <see cref="SocketFlags"/>.
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="SocketFlags"/> values.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int count, SocketFlags socketFlags)
		{
			return Send(buffer, 0, count, socketFlags);
		}

		/// <summary>
		/// Sends the specified number of bytes starting at index <paramref name="offset"/>.
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="offset">The location in buffer to begin sending the data.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int count)
		{
			return Send(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Sends the data in the specified buffer segment.
		/// </summary>
		/// <param name="buffer">A segment that contains the data to be sent.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Receives data into the input buffer, starting at index 0.
		/// </summary>
		/// <param name="buffer">Input byte array that receives decrypted data.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Receives data into the input buffer, starting at index 0, using the specified <see cref="SocketFlags"/>.
		/// </summary>
		/// <param name="buffer">Input byte array that receives decrypted data.</param>
		/// <param name="socketFlags">The socket flags to be used.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Receives up to <paramref name="count"/> bytes into the input buffer, starting at index 0.
		/// </summary>
		/// <param name="buffer">Input byte array that receives decrypted data.</param>
		/// <param name="count">The number of bytes to receive.</param>
		/// <param name="socketFlags">The socket flags to be used.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer, int count, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, count, socketFlags);
		}

		/// <summary>
		/// Receives up to <paramref name="count"/> bytes into the input buffer, starting at index <paramref name="offset"/>.
		/// </summary>
		/// <param name="buffer">Input byte array that receives decrypted data.</param>
		/// <param name="offset">The location in buffer to store received decrypted bytes.</param>
		/// <param name="count">The number of decrypted bytes to receive.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int count)
		{
			return Receive(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>
		/// Receives data into the specified buffer segment.
		/// </summary>
		/// <param name="buffer">A segment that receives decrypted data.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Negotiates a secure TLS session over the underlying connection.
		/// </summary>
		public void Negotiate()
		{
			TlsCoreConnection c = conn;
			if (c != null)
				throw new InvalidOperationException(Strings.AlreadySecured);

			// Settings are locked before the connection is created, so settingsSet throws from
			// here on and the connection keeps the instance it was given.
			_settings.Lock();
			// The field is assigned before the handshake runs, so IsSecured is already true while
			// negotiating and stays true if Negotiate throws.
			conn = c = new TlsCoreConnection(this, _socket, _settings, _remoteHostname);
			c.Timeouts = _timeouts;
			c.Logger = _logger;
			c.Negotiate();
			// The probe gets the connection only after a successful handshake, so Available keeps
			// reading the raw transport during negotiation.
			_availableProbe.Connection = c;
		}

		/// <summary>
		/// Renegotiates the secure TLS session.
		/// </summary>
		public void Renegotiate()
		{
			TlsCoreConnection connection = conn;
			if (connection == null)
				throw new InvalidOperationException(Strings.NotInitialized);

			// Renegotiation reuses the existing connection object, so its settings, timeouts and
			// logger stay unchanged.
			connection.Negotiate();
		}

		/// <summary>
		/// Ends the secure TLS session and leaves the underlying connection open.
		/// </summary>
		public void Unsecure()
		{
			TlsCoreConnection connection = conn;
			// The connection is detached before the null check and before unsecuring, so this
			// socket reverts to plain send and receive even if the TLS shutdown throws.
			conn = null;
			if (connection == null)
				throw new InvalidOperationException(Strings.NotInitialized);

			connection.Unsecure();
			// The probe is detached after unsecuring so Available reports raw transport data
			// again.
			_availableProbe.Connection = null;
		}

		/// <summary>
		/// Gets or sets the logger used for communication tracing.
		/// </summary>
		public Logger Logger
		{
			get { return _logger; }
			set
			{
				_logger = value;
				TlsCoreConnection c = conn;
				if (c != null)
					c.Logger = value;
			}
		}

		public ISocketFactory Factory => factory;

		/// <summary>
		/// Connects to the specified remote end-point.
		/// </summary>
		public void Connect(EndPoint remoteEndPoint)
		{
			// The host name is kept for the next Negotiate, where it is passed to the TLS
			// connection.
			_remoteHostname = SocketHelper.GetHostName(remoteEndPoint);
			socketConnect(remoteEndPoint);
		}

		internal virtual void socketConnect(EndPoint remoteEP)
		{
			_socket.Connect(remoteEP);
		}

		/// <summary>
		/// Connects to the specified host name and port.
		/// </summary>
		public void Connect(string host, int port)
		{
			// The host string is kept as given and later passed to the TLS connection on
			// Negotiate.
			_remoteHostname = host;
			socketConnect(host, port);
		}

		internal virtual void socketConnect(string host, int port)
		{
			_socket.Connect(host, port);
		}

		/// <summary>
		/// Begins an asynchronous connection to the specified remote end-point.
		/// </summary>
		public IAsyncResult BeginConnect(EndPoint remoteEndPoint, AsyncCallback requestCallback, object state)
		{
			_remoteHostname = SocketHelper.GetHostName(remoteEndPoint);
			return socketBeginConnect(remoteEndPoint, requestCallback, state);
		}

		internal virtual IAsyncResult socketBeginConnect(EndPoint remoteEP, AsyncCallback requestCallback, object state)
		{
			return getAsyncTransportSocket().BeginConnect(remoteEP, requestCallback, state);
		}

		/// <summary>
		/// Begins an asynchronous connection to the specified host name and port.
		/// </summary>
		public IAsyncResult BeginConnect(string host, int port, AsyncCallback requestCallback, object state)
		{
			_remoteHostname = host;

			return socketBeginConnect(host, port, requestCallback, state);
		}

		internal virtual IAsyncResult socketBeginConnect(string host, int port, AsyncCallback requestCallback, object state)
		{
			return getAsyncTransportSocket().BeginConnect(host, port, requestCallback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous connection.
		/// </summary>
		public void EndConnect(IAsyncResult asyncResult)
		{
			socketEndConnect(asyncResult);
		}

		internal virtual void socketEndConnect(IAsyncResult asyncResult)
		{
			getAsyncTransportSocket().EndConnect(asyncResult);
		}

		/// <summary>
		/// Sends the specified number of bytes starting at index <paramref name="offset"/>, with specified <see cref="SocketFlags"/>.
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="offset">The location in buffer to begin sending the data.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="SocketFlags"/> values.</param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			TlsCoreConnection connection = conn;

			if (connection == null)
			{
				// Before negotiation or after Unsecure, data goes over the transport unencrypted.
				return _socket.Send(buffer, offset, count, socketFlags);
			}
			else
			{
				// Encrypted data is handed to the connection and the full count is reported as
				// sent.
				connection.EncryptData(buffer, offset, count);
				return count;
			}
		}

		/// <summary>
		/// Begins to asynchronously send data.
		/// </summary>
		public IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// Runs the blocking Send on a helper, so the callback fires only after the data was
			// encrypted and written.
			return AsyncHelper.BeginInvoke<int>(() => Send(buffer, offset, count, socketFlags), callback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous send.
		/// </summary>
		public int EndSend(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndInvoke<int>(asyncResult);
		}

		/// <summary>
		/// Receives up to <paramref name="count"/> bytes into the buffer, starting at index <paramref name="offset"/>, with specified <see cref="SocketFlags"/>.
		/// </summary>
		/// <param name="buffer">Input byte array that receives decrypted data.</param>
		/// <param name="offset">The location in buffer to store received decrypted bytes.</param>
		/// <param name="count">The number of decrypted bytes to receive.</param>
		/// <param name="socketFlags">The socket flags to be used.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			TlsCoreConnection connection = conn;

			// Without a TLS connection the call reads raw bytes from the transport.
			if (connection == null)
				return _socket.Receive(buffer, offset, count, socketFlags);

			// false marks this as application data rather than a handshake read.
			return connection.DecryptData(buffer, offset, count, false);
		}

		/// <summary>
		/// Used for handshake reads; unlike the public Receive it requires an established
		/// connection instead of falling back to the raw transport.
		/// </summary>
		internal int Receive(byte[] buffer, int offset, int count, bool isHandshake)
		{
			TlsCoreConnection connection = conn;
			if (connection == null)
				throw new InvalidOperationException(Strings.NotSecured);

			return connection.DecryptData(buffer, offset, count, isHandshake);
		}

		/// <summary>
		/// Begins to asynchronously receive data.
		/// </summary>
		public IAsyncResult BeginReceive(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginInvoke<int>(() => Receive(buffer, offset, count, socketFlags), callback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous receive.
		/// </summary>
		public int EndReceive(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndInvoke<int>(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous TLS negotiation.
		/// </summary>
		public IAsyncResult BeginNegotiate(AsyncCallback asyncCallback, object state)
		{
			// Negotiation starts at once as a task; the returned IAsyncResult only wraps it.
			Task task = negotiateAsync();
			return TaskApm.Begin(asyncCallback, state, task);
		}

		/// <summary>
		/// Ends a pending asynchronous TLS negotiation.
		/// </summary>
		public void EndNegotiate(IAsyncResult asyncResult)
		{
			TaskApm.End(asyncResult);
		}

		public object GetApplicationLayerProtocol(object item)
		{
			TlsCoreConnection c = conn;

			if (c == null)
				return null;

			string name = item as string;
			// The item is compared as a string; any other item or an unknown name returns null.
			if (name == Tlsel.LocalAppLayerProtocols)
				return c.APLNegotiation.TargetAPLs;
			else if (name == Tlsel.RemoteAppLayerProtocols)
				return c.PeerAPLNegotiation.TargetAPLs;

			return null;
		}

		/// <summary>
		/// Shuts down the underlying transport.
		/// </summary>
		public void Shutdown(SocketShutdown how)
		{
			_socket.Shutdown(how);
		}

		/// <summary>
		/// Closes a <see cref="TlsSocket"/> class.
		/// </summary>
		public void Close()
		{
			// Close runs only once; later calls, including Dispose, do nothing.
			if (closed)
				return;

			closed = true;

			TlsCoreConnection c = conn;
			// The field is cleared before closing so other members fall back to the transport
			// immediately.
			conn = null;

			if (c != null)
			{
				c.Close();
				// When a TLS connection existed the event logger reference is dropped without
				// disposing it.
				_eventLogger = null;
			}
			else if (_socket != null)
			{
				_socket.Close();
			}

			if (_eventLogger != null)
			{
				((IDisposable)_eventLogger).Dispose();
			}
		}

		/// <summary>
		/// Gets or sets the remote host name used for the TLS negotiation.
		/// </summary>
		public string RemoteHostname
		{
			get { return _remoteHostname; }
			set { _remoteHostname = value; }
		}

		#region IDisposable Members

		/// <summary>
		/// Closes <see cref="TlsSocket"/> explicitly.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// This member is not supported.
		/// </summary>
		public ValueTask DisposeAsync()
		{
			throw runtimeNotSupportedException();
		}
		#endregion

		internal TlsSocketWrapper Wrapper
		{
			get { return _wrapper; }
			set { _wrapper = value; }
		}

		/// <summary>
		/// Sets an <see cref="EventLogger"/> instance for communication layer event tracing.
		/// </summary>
		public void SetEventLogger(EventLogger eventLogger)
		{
			// A null logger is rejected rather than clearing the current one.
			if (eventLogger == null) throw new ArgumentNullException(nameof(eventLogger));
			_eventLogger = eventLogger;
		}

		public void SetAsyncContext(IAsyncContext context)
		{
			_asyncContext = context;
		}

		public Task NegotiateAsync()
		{
			// A context that is marked synchronous only refuses asynchronous negotiation.
			if (_asyncContext != null && _asyncContext.IsSynchronousOnly)
				throw runtimeNotSupportedException();

			return negotiateAsync();
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			throw runtimeNotSupportedException();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			throw runtimeNotSupportedException();
		}

		public Task ShutdownAsync()
		{
			throw runtimeNotSupportedException();
		}

		private Exception runtimeNotSupportedException()
		{
			return new NotSupportedException(runtimeMissingAsyncMethodError);
		}

		private Task negotiateAsync()
		{
			// Runs the blocking Negotiate through a helper, so it inherits its checks, including
			// the throw when already secured.
			return AsyncHelper.Run(new Action(Negotiate));
		}

		internal static TlsSocketWrapper CreateWrapper(ITransportSocket socket)
		{
			// Null is rejected here, unlike the constructor, which accepts a null transport.
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));

			return new TlsSocketWrapper(socket);
		}

		private static TlsSocketFactory factory = new TlsSocketFactory();

		private class TlsSocketFactory : ISocketFactory
		{
			public ITransportSocket CreateSocket()
			{
				// Each call returns a new socket over a new transport.
				return new TlsSocket();
			}
		}
	}
}
