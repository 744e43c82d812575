using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net
{
	/// <summary>
	/// Implements a TLS 1.3 secure socket.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class adds secure transport (TLS protocol) support to the underlying, lower-level socket.
	/// The TLS protocol needs a running connection in order to exchange information about cryptographic parameters.
	/// Once the negotiation is complete, data can be exchanged via secured connection.
	/// </para>
	/// <para>
	/// While connection is unsecured, all calls will be relayed directly
	/// through underlying socket. Once the <see cref="NegotiateAsync()"/> method or one of its
	/// variants is called, socket switches its state to secured.
	/// </para>
	/// </remarks>
	internal class Tls13Socket : ITlsSocketImplementation, ISecureSocket, IChannelBindingSource, IDisposable, IAsyncDisposable, IAsyncSocket, IAsyncSender, INegotiableSocket, IAsyncReceiver
	{
		public const int DefaultMaxRequestHeaderLength = 60000;

		private const int TimeoutExpiredResult = -255;
		private const string NotSupportedBySocketMessage = "This functionality is not supported by this socket type.";
		private const string RenegotiationNotSupportedMessage = "Renegotiation is not supported by the TLS 1.3 protocol.";

		private readonly TlsContext _context;
		private readonly Logger _logger;
		private readonly IAsyncSocket _asyncSocket;
		private readonly OnceFlag _secured;
		private readonly OnceFlag _endOfStream;
		private readonly TlsSocket _tlsSocket;
		private readonly bool _ownsTlsSocket;
		private readonly ISocket _socket;
		private readonly AvailableDataMonitor _availableData;
		private Task<int> _pendingReceive;
		private TlsParameters _parameters;
		private readonly SocketTimeouts _timeouts;
		private Optional<ITlsStream> _stream;
		private Optional<ITlsStream> _ownedStream;
		private HostName _serverName;
		private readonly OnceFlag _receiveShutdown;
		private Optional<ConnectionInfo> _connectionInfo;
		private readonly ISocketExt _socketExt;
		private ILogWriter _logWriter;

		private static readonly Task<int> s_completedReceive = Tasks.FromResult<int>(1);
		private static ReadOnlySegment<ChannelBindingType> SupportedChannelBindings = Segments.FromArray<ChannelBindingType>(new ChannelBindingType[] { ChannelBindingType.TlsServerEndPoint });

		/// <summary>
		/// Initializes a new TLS socket.
		/// </summary>
		/// <param name="options">Connection options.</param>
		/// <param name="logger">Logger.</param>
		public Tls13Socket(TlsSocketOptions options, Logger logger)
		{
			_asyncSocket = options.AsyncSocket;
			_socket = options.Socket;
			_context = options.Context;
			// Send and receive timeouts start unlimited. The third value is 60000 ms.
			_timeouts = new SocketTimeouts(TimeSpan.MaxValue, TimeSpan.MaxValue, TimeSpan.FromMilliseconds(60000));
			_availableData = AvailableDataMonitor.Create(_asyncSocket);
			_connectionInfo = Optional<ConnectionInfo>.None;
			// When no TLS socket is supplied, an inner one is created and then owned, so Close and
			// DisposeAsync close it.
			_tlsSocket = options.TlsSocket ?? TlsSocket.CreateInner();
			_ownsTlsSocket = options.TlsSocket == null;
			_stream = _ownedStream = Optional<ITlsStream>.None;
			// Goes through the setter, so parameters already in use by the shared TLS socket are
			// cloned rather than shared.
			Parameters = _tlsSocket.Parameters;
			// May be null. Begin/EndConnect then throw NotSupportedException through GetSocketExt.
			_socketExt = _socket as ISocketExt;
			_secured = new OnceFlag();
			// A completed task with result 1, so the first receive awaits it without blocking.
			_pendingReceive = s_completedReceive;
			_logger = logger;
			_endOfStream = new OnceFlag();
			_receiveShutdown = new OnceFlag();
		}

		#region Socket duplicated methods

		/// <summary>
		/// Determines the status of the socket.
		/// </summary>
		/// <param name="microSeconds">Wait time in microseconds. Use -1 to block indefinitely.</param>
		/// <param name="mode"><see cref="SocketSelectMode"/> to check for.</param>
		/// <returns>True if given mode condition is met.</returns>
		/// <exception cref="OperationCanceledException">Connection has been cancelled.</exception>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			try
			{
				// Unsecured, or after end of stream was seen, the plain transport decides. A
				// latched end of stream always reports true, so callers then read 0.
				return _stream.HasValue
					? SslPoll(microSeconds, _stream.GetValue())
					: _endOfStream.IsSet || _socket.Poll(microSeconds, mode);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		private bool SslPoll(int microseconds, ITlsReader stream)
		{
			int start = Environment.TickCount;
			int ticks = start;
			while (true)
			{
				// A null _pendingReceive means no probe is outstanding. The constructor seeds it
				// with an already completed task, so the first call goes straight to reading its
				// result.
				if (_pendingReceive == null)
				{
					// For a zero wait, return at once when nothing is buffered and the transport
					// has nothing to read, rather than starting a probe that could not finish in
					// time.
					if (microseconds == 0 && GetAvailable() == 0 && !_socket.Poll(0, SocketSelectMode.SelectRead))
					{
						return false;
					}
					// An empty buffer asks the stream to process incoming records without copying
					// application data. It runs with no timeout of its own, because the wait below
					// bounds it.
					_pendingReceive = stream.ReceiveAsync(Buffers.Empty, TimeoutSettings.Infinite.ReceiveTimeSpan);
				}

				if (!_pendingReceive.IsCompleted)
				{
					// TickCount is in milliseconds, so multiplying by 1000 gives microseconds. For
					// example, 15 ms elapsed gives 15000, which is compared against a microseconds
					// argument such as 20000.
					long elapsed = (ticks - start) * 1000L;
					// A negative wait never expires here. Zero returns as soon as the probe is
					// still pending.
					if (microseconds == 0 || microseconds > 0 && elapsed > microseconds)
					{
						return false;
					}

					// The remaining microseconds are turned back into milliseconds. For example,
					// 20000 µs wait with 15000 µs elapsed gives 5 ms.
					var timeout = microseconds > 0
						? TimeSpan.FromMilliseconds((microseconds - elapsed) * 0.001)
						: TimeSpan.FromMilliseconds(TimeoutSettings.Infinite.NativeReceiveTimeout);

					// On timeout the probe stays pending in _pendingReceive, so the next Poll or
					// Receive resumes it instead of issuing a second read.
					if (!TaskUtil.Wait(_pendingReceive, timeout) && !_pendingReceive.IsCompleted)
					{
						return false;
					}
				}
				else
				{
					// Rethrows any failure of the already completed probe before its result is
					// read.
					TaskUtil.WaitAndThrow(_pendingReceive);
				}

				int r = _pendingReceive.Result;
				// Clearing marks the probe as consumed, so the next loop or receive starts fresh.
				_pendingReceive = null;

				// A timeout result or buffered plaintext both count as readable.
				if (r == TimeoutExpiredResult || GetAvailable() > 0)
				{
					return true;
				}

				// Zero bytes means the peer closed the stream. End of stream is latched and the
				// stream is released, so later Poll calls fall to the plain branch, which reports
				// readable because _endOfStream is set.
				if (r == 0)
				{
					_endOfStream.TrySet();
					ReleaseStream();
					return true;
				}

				// The probe produced no application data, for example after a handshake or ticket
				// record, so loop and wait again with the updated elapsed time.
				ticks = Environment.TickCount;
			}
		}

		/// <summary>
		/// Sends the specified buffer to the remote host.
		/// </summary>
		/// <param name="buffer">Buffer to send.</param>
		/// <returns>Number of bytes sent.</returns>
		public int Send(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Sends a data buffer to a connected socket using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array containing the data to be sent.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes successfully sent.</returns>
		public int Send(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Sends a data buffer to a connected socket using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array containing the data to be sent.</param>
		/// <param name="bufferSize">Size of the buffer to send.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes successfully sent.</returns>
		public int Send(byte[] buffer, int bufferSize, SocketFlags socketFlags)
		{
			return Send(buffer, 0, bufferSize, socketFlags);
		}

		/// <summary>
		/// Sends a data buffer to a connected socket.
		/// </summary>
		/// <param name="buffer">A byte array containing the data to be sent.</param>
		/// <param name="offset">The offset is the position in the data buffer at which to begin sending data.</param>
		/// <param name="size">The number of bytes to be sent.</param>
		/// <returns>The number of bytes successfully sent.</returns>
		public int Send(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		///  Sends an array of bytes to a connected socket.
		/// </summary>
		/// <param name="buffer">A byte array segment containing the data to be sent.</param>
		/// <returns>The number of bytes successfully sent.</returns>
		public int Send(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Sends a data buffer to a connected socket using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array containing the data to be sent.</param>
		/// <param name="offset">The offset is the position in the data buffer at which to begin sending data.</param>
		/// <param name="size">The number of bytes to be sent.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes successfully sent.</returns>
		/// <exception cref="OperationCanceledException">Connection has been cancelled.</exception>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				var task = SendInternal(buffer, offset, size);
				TaskUtil.WaitAndThrow(task);
				return task.Result;
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		/// <summary>
		/// Receives a buffer from a bound socket.
		/// </summary>
		/// <param name="buffer">A byte array that is the storage location for received data.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Receives data from a bound socket into a receive buffer, using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array that is the storage location for received data.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Receives data from a bound socket into a receive buffer, using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array that is the storage location for received data.</param>
		/// <param name="size">The number of bytes to receive into the buffer.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}

		/// <summary>
		/// Receives the specified buffer from a connected socket.
		/// </summary>
		/// <param name="buffer">A byte array that is the storage location for received data.</param>
		/// <param name="offset">The offset is the position in the data buffer at which to begin storing the received data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		/// Receives an array of bytes from a connected socket.
		/// </summary>
		/// <param name="buffer">A byte array segment that is the storage location for received data.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Receives data from a bound socket into a receive buffer, using the specified SocketFlags.
		/// </summary>
		/// <param name="buffer">A byte array that is the storage location for received data.</param>
		/// <param name="offset">The offset is the position in the data buffer at which to begin storing the received data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <param name="socketFlags">A bitwise combination of the SocketFlags values.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="OperationCanceledException">Connection has been cancelled.</exception>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				var task = ReceiveInternal(buffer, offset, size);
				TaskUtil.WaitAndThrow(task);
				return task.Result;
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		/// <summary>
		/// Secures connection by performing a synchronous TLS 1.3 handshake.
		/// </summary>
		public void Negotiate()
		{
			TaskUtil.WaitAndThrow(NegotiateInternalAsync());
		}

		/// <summary>
		/// Secures connection by performing a synchronous TLS 1.3 handshake.
		/// </summary>
		/// <returns>Negotiation result with the protocol version.</returns>
		public NegotiationResult<TlsVersion> NegotiateAndGetVersion()
		{
			var task = NegotiateInternalAsync();
			TaskUtil.WaitAndThrow(task);
			return task.Result;
		}

		/// <summary>
		/// Sends a TLS renegotiation request.
		/// </summary>
		/// <exception cref="InvalidOperationException">Always thrown because renegotiation is not supported in TLS 1.3.</exception>
		public void RequestClientAuthentication()
		{
			throw new InvalidOperationException(RenegotiationNotSupportedMessage);
		}

		/// <summary>
		/// Stops using TLS and releases the secured stream.
		/// </summary>
		/// <exception cref="InvalidOperationException">Socket has not been secured yet.</exception>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public void Unsecure()
		{
			try
			{
				if (!_secured.Read())
					throw new InvalidOperationException("Socket has not been secured yet.");
				// The stream is taken before release so it can still be disposed. _ownedStream
				// keeps its reference, and _secured stays set, so renegotiation is refused.
				var stream = _stream;
				ReleaseStream();
				if (stream.HasValue)
				{
					((IDisposable)stream.GetValue()).Dispose();
				}
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Initiates a request to establish a connection to a remote host.
		/// </summary>
		/// <param name="remoteEndPoint">The remote endpoint to which you intend to connect.</param>
		public void Connect(EndPoint remoteEndPoint)
		{
			SetServerName(remoteEndPoint);
			_socket.Connect(remoteEndPoint);
		}

		/// <summary>
		/// Establishes a connection to a remote host that is specified by a host name and a port number.
		/// </summary>
		/// <param name="serverName">DNS name of the remote host to connect to.</param>
		/// <param name="serverPort">The port number of the remote host.</param>
		public void Connect(string serverName, int serverPort)
		{
			_serverName = new HostName(serverName);
			_socket.Connect(serverName, serverPort);
		}

		/// <summary>
		/// Shuts down a Socket connection.
		/// </summary>
		/// <param name="how">A <see cref="SocketShutdown"/> value that specifies the operations that are no longer allowed.</param>
		public void Shutdown(SocketShutdown how)
		{
			// Blocks the caller. Failures arrive wrapped in AggregateException from Wait.
			ShutdownInternalAsync(how).Wait();
		}

		/// <summary>
		/// Closes the TLS connection and releases all resources
		/// associated with underlying connection.
		/// </summary>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public void Close()
		{
			try
			{
				// Same order as DisposeAsync. An owned TLS stream is disposed in place of closing
				// the transport, and the inner TLS socket is closed only when this instance
				// created it.
				ReleaseStream();
				if (_ownedStream.HasValue)
				{
					((IDisposable)_ownedStream.GetValue()).Dispose();
				}
				else
				{
					_socket.Close();
				}

				if (_ownsTlsSocket)
				{
					_tlsSocket.Close();
				}
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Specifies the target host, for secure connections.
		/// </summary>
		public string TargetHost
		{
			// Reports an empty string, not null, when no server name is set.
			get => _serverName.HasValue ? _serverName.Value : string.Empty;
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_serverName = default(HostName);
				}
				else
				{
					_serverName = new HostName(value);
				}
			}
		}

		/// <inheritdoc/>
		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public EndPoint Listen(ISocket controlSocket)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public ISocket Accept()
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		#endregion Socket duplicated methods

		#region Wrapper duplicated methods

		/// <summary>
		/// Gets the <see cref="System.Net.Sockets.Socket"/> object that is used by this instance for communications.
		/// </summary>
		/// <returns>The socket object, or <c>null</c> if the used socket doesn't work with the socket class.</returns>
		public Socket Socket => SocketInspector.Inspect(_socket).NetSocket.GetValueOrDefault(null);

		/// <summary>
		/// Gets or sets a value that specifies the amount of time after which a synchronous call will time out.
		/// </summary>
		public int Timeout
		{
			get => _timeouts.ReceiveTimeout;
			set
			{
				_timeouts.SetTimeout(value);
				_socket.Timeout = _timeouts.NativeReceiveTimeout;
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies the amount of time after which a synchronous Receive call will time out.
		/// </summary>
		public int ReceiveTimeout
		{
			get => _timeouts.ReceiveTimeout;
			set
			{
				_timeouts.SetReceiveTimeout(value);
				var nativeSocket = SocketInspector.Inspect(_socket).NetSocket;
				if (nativeSocket.HasValue)
				{
					nativeSocket.GetValue().ReceiveTimeout = _timeouts.NativeReceiveTimeout;
					return;
				}
				_socket.Timeout = _timeouts.NativeReceiveTimeout;
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies the amount of time after which a synchronous Send call will time out.
		/// </summary>
		public int SendTimeout
		{
			get => _timeouts.SendTimeout;
			set
			{
				_timeouts.SetSendTimeout(value);
				var nativeSocket = SocketInspector.Inspect(_socket).NetSocket;
				if (nativeSocket.HasValue)
				{
					nativeSocket.GetValue().SendTimeout = _timeouts.NativeSendTimeout;
					return;
				}
				_socket.Timeout = _timeouts.NativeSendTimeout;
			}
		}

		/// <summary>
		/// Gets the remote endpoint.
		/// </summary>
		public EndPoint RemoteEndPoint => _socket.RemoteEndPoint;

		/// <summary>
		/// Gets the local endpoint.
		/// </summary>
		public EndPoint LocalEndPoint => _socket.LocalEndPoint;

		/// <summary>
		/// Gets an object that describes the socket instance.
		/// </summary>
		public SocketInformation Information => new SocketInformation(_socket);

		/// <summary>
		/// Returns <c>true</c> if socket is bound to a remote host.
		/// </summary>
		public bool Connected => _socket.Connected;

		#endregion Wrapper duplicated methods

		/// <summary>
		/// Gets the established session.
		/// </summary>
		/// <returns>The <see cref="TlsSession"/> object, or <c>null</c> if the connection has not been negotiated yet.</returns>
		public TlsSession Session
		{
			get
			{
				try
				{
					var session = OptionalExtensions.Select(
						OptionalExtensions.Select(
							OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
							info => info.Session),
						state => new TlsSession(state));
					return session.GetValueOrDefault(null);
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Gets negotiated cipher suite.
		/// </summary>
		public TlsCipher Cipher
		{
			get
			{
				try
				{
					// With no handshake started, this returns TlsCipher.None. After a handshake
					// starts but before it completes, it returns null.
					if (!_connectionInfo.IsEmpty)
					{
						var cipher = OptionalExtensions.Flatten(
							OptionalExtensions.Select(
								OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
								info => info.Cipher));
						return cipher.GetValueOrDefault(null);
					}
					return TlsCipher.None;
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Gets the fingerprint of the negotiated connection.
		/// </summary>
		/// <returns>The fingerprint, or <c>null</c> on server or when not negotiated.</returns>
		public byte[] GetServerFingerprint()
		{
			try
			{
				// A server has no peer server fingerprint to report.
				if (Parameters.Entity == TlsConnectionEnd.Server)
				{
					return null;
				}
				return _connectionInfo.IsEmpty
					? null
					: OptionalExtensions.Select(
						OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
						info => info.ServerFingerprint.ToArray()).GetValueOrDefault(null);
			}
			catch (Tls13Exception e)
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Gets the negotiated host name.
		/// </summary>
		public string TargetHostName
		{
			get
			{
				try
				{
					var hostName = OptionalExtensions.Select(
						OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
						info => !string.IsNullOrEmpty(info.TargetHost) ? info.TargetHost : null);
					return hostName.GetValueOrElse(() => null);
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Gets server certificate chain.
		/// </summary>
		public CertificateChain ServerCertificate
		{
			get
			{
				try
				{
					var chain = OptionalExtensions.Flatten(
						OptionalExtensions.Select(
							OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
							info => OptionalExtensions.Flatten(OptionalExtensions.Select(info.Certificates, certificates => certificates.ServerChain))));
					return chain.GetValueOrDefault(null);
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Gets client certificate chain.
		/// </summary>
		public CertificateChain ClientCertificate
		{
			get
			{
				try
				{
					var chain = OptionalExtensions.Flatten(
						OptionalExtensions.Select(
							OptionalExtensions.Where(_connectionInfo, info => info.IsNegotiated),
							info => OptionalExtensions.Flatten(OptionalExtensions.Select(info.Certificates, certificates => certificates.ClientChain))));
					return chain.GetValueOrDefault(null);
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Returns <c>true</c> if connection is secured using TLS protocol.
		/// </summary>
		public bool IsSecured => _stream.HasValue;

		/// <summary>
		/// Gets role of this peer in client/server architecture.
		/// </summary>
		public TlsConnectionEnd ConnectionEnd => Parameters.Entity;

		/// <summary>
		/// Gets negotiated compression method. Always <see cref="TlsCompressionMethod.None"/>.
		/// </summary>
		public TlsCompressionMethod CompressionMethod => TlsCompressionMethod.None;

		/// <summary>
		/// Gets or sets connection negotiation and secured connection parameters.
		/// </summary>
		/// <exception cref="InvalidOperationException">Parameters are used by socket at the moment.</exception>
		public TlsParameters Parameters
		{
			get => _parameters;
			set
			{
				// The check uses the current object, while an in-use value is cloned. The socket
				// therefore never adopts parameters that are live elsewhere.
				if (_parameters != null && _parameters.IsInUse)
					throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");

				// Null resets to default parameters and is never stored.
				if (value == null)
				{
					value = new TlsParameters();
				}

				_parameters = value.IsInUse ? value.Clone() : value;
			}
		}

		/// <summary>
		/// Gets or sets log writer.
		/// </summary>
		public ILogWriter LogWriter
		{
			get => _logWriter;
			set => _logWriter = value;
		}

		/// <summary>
		/// Gets connection factory used internally for TCP connections.
		/// </summary>
		public ISocketFactory SocketFactory => throw new NotImplementedException();

		/// <summary>
		/// Gets the amount of data that has been received from the network and is available to be read.
		/// </summary>
		/// <exception cref="TlsException">Error while secured data exchange.</exception>
		public int Available
		{
			get
			{
				try
				{
					return GetAvailable();
				}
				catch (Tls13Exception e)
				{
					throw TlsException.Create(e);
				}
			}
		}

		/// <summary>
		/// Compatibility property. Always <c>null</c>.
		/// </summary>
		public string CommonName { get { return null; } }

		/// <summary>
		/// Determines whether data can be read from the socket.
		/// </summary>
		/// <param name="microseconds">Wait time in microseconds. Use -1 to block indefinitely.</param>
		public bool Poll(int microseconds)
		{
			return Poll(microseconds, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Only IP endpoints yield a server name, taken as the textual address. Other endpoint
		/// types clear it.
		/// </summary>
		private void SetServerName(EndPoint remoteEndPoint)
		{
			var ipEndPoint = remoteEndPoint as IPEndPoint;
			if (ipEndPoint == null || ipEndPoint.Address == null)
			{
				_serverName = default(HostName);
			}
			else
			{
				_serverName = new HostName(ipEndPoint.Address.ToString());
			}
		}

		private HandshakeOptions CreateHandshakeOptions()
		{
			var connectionInfo = new MutableConnectionInfo();
			connectionInfo.SocketNumber = _tlsSocket.InstanceNumber;
			_connectionInfo = connectionInfo;

			TlsParameters.VersionRange versions = _parameters.GetVersionRange();
			TlsParameters.GroupSettings groups = _parameters.GetGroupSettings();
			// A TLS 1.3 handshake cannot proceed without a key-share group or a signature scheme,
			// so an empty list fails before anything is sent.
			if (groups.NamedGroups.IsEmpty)
			{
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, "Unable to use TLS 1.3. No usable named groups are available.", null);
			}

			ReadOnlySegment<SignatureScheme> signatureSchemes = _parameters.GetSignatureSettings().Algorithms;
			if (signatureSchemes.IsEmpty)
			{
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, "All usable signature algorithms have been disabled.", null);
			}

			ReadOnlyList<CipherSuite> cipherSuites = CipherSuiteSelector.GetSuites(_parameters);

			ReadOnlyList<TlsSessionState> sessions;
			// Resumption offers the stored session state only when the session reports it can
			// resume. Otherwise an empty list is sent.
			if (_parameters.Session != null && _parameters.Session.CanResume)
			{
				sessions = (ReadOnlyList<TlsSessionState>)_parameters.Session.State.GetValue();
			}
			else
			{
				sessions = ReadOnlyLists.Empty<TlsSessionState>();
			}

			var certificateCallbacks = new CertificateCallbacks(_tlsSocket, _parameters);
			var requestHandler = new ClientCertificateRequestHandler(_parameters);

			var options = new HandshakeOptions(versions.Min, versions.Max, groups.KeyShareGroups, groups.SupportedGroups, signatureSchemes);
			options.CipherSuites = cipherSuites;
			// A non-empty CommonName in parameters overrides the name taken from Connect or
			// TargetHost.
			options.ServerName = !string.IsNullOrEmpty(_parameters.CommonName)
				? new HostName(_parameters.CommonName)
				: _serverName;
			options.Parameters = (Optional<TlsParameters>)_parameters;
			options.AllowSessionResumption = true;
			options.Sessions = sessions;
			options.ApplicationProtocols = _parameters.GetApplicationProtocols();
			options.RequestOcspStatus = _parameters.SendOcspStatusRequest;
			options.Callbacks.CertificateValidator = certificateCallbacks;
			options.Callbacks.CertificateSelector = certificateCallbacks;
			options.Callbacks.CertificateRequestHandler = requestHandler;
			options.Callbacks.ConnectionInfo = _connectionInfo;
			return options;
		}

		private void ReleaseStream()
		{
			_stream = Optional<ITlsStream>.None;
			// Detaching the monitor makes Available fall back to the plain socket.
			if (_availableData != null)
			{
				_availableData.Stream = null;
			}
		}

		private ISocketExt GetSocketExt()
		{
			if (_socketExt == null)
			{
				throw new NotSupportedException(NotSupportedBySocketMessage);
			}
			return _socketExt;
		}

		private int GetAvailable()
		{
			var task = _availableData.GetAvailableAsync();
			TaskUtil.WaitAndThrow(task);
			return task.Result;
		}

		#region Async methods

		public SocketState GetConnectionState()
		{
			try
			{
				// Buffered data keeps the state Connected even after the transport disconnects, so
				// callers can drain it.
				if (SocketStates.Get(_socket) != SocketState.Connected && !HasAvailableData())
					return SocketState.Disconnected;
				return SocketState.Connected;
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		private bool HasAvailableData()
		{
			return GetAvailable() > 0;
		}

		/// <summary>
		/// Begins an asynchronous request for a remote host connection.
		/// </summary>
		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			SetServerName(remoteEP);
			return GetSocketExt().BeginConnect(remoteEP, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous request for a remote host connection specified by a host name and a port number.
		/// </summary>
		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			_serverName = new HostName(serverName);
			return GetSocketExt().BeginConnect(serverName, serverPort, callback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous connection request.
		/// </summary>
		public void EndConnect(IAsyncResult asyncResult)
		{
			// Called only for its NotSupportedException when the socket lacks the extension.
			GetSocketExt();
			_socketExt.EndConnect(asyncResult);
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public EndPoint EndListen(IAsyncResult asyncResult)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public IAsyncResult BeginAccept(AsyncCallback callback, object state)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <exception cref="NotSupportedException">This method is no longer supported.</exception>
		public ISocket EndAccept(IAsyncResult asyncResult)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		/// <summary>
		/// Asynchronously sends data to a connected socket.
		/// </summary>
		public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			var segment = Segments.Create<byte>(buffer, offset, size);

			try
			{
				Task task = _stream.HasValue
					? ((IAsyncSender)_stream.GetValue()).SendAsync((ArraySegment<byte>)segment)
					: TaskTimeout.WithTimeout<int>(((IAsyncSender)_asyncSocket).SendAsync((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));
				return Apm.Begin(callback, state, task);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Ends a pending asynchronous send.
		/// </summary>
		/// <returns>The number of bytes sent.</returns>
		public int EndSend(IAsyncResult asyncResult)
		{
			try
			{
				return Apm.End<int>(asyncResult);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Asynchronously receives data from a remote device.
		/// </summary>
		public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			var segment = Segments.Create<byte>(buffer, offset, size);

			try
			{
				Task task = _stream.HasValue
					? ((IAsyncReceiver)_stream.GetValue()).ReceiveAsync((ArraySegment<byte>)segment)
					: TaskTimeout.WithTimeout<int>(((IAsyncReceiver)_asyncSocket).ReceiveAsync((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));
				return Apm.Begin(callback, state, task);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Ends a pending asynchronous read.
		/// </summary>
		/// <returns>The number of bytes received.</returns>
		public int EndReceive(IAsyncResult asyncResult)
		{
			try
			{
				return Apm.End<int>(asyncResult);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Begins an asynchronous TLS negotiation.
		/// </summary>
		public IAsyncResult BeginNegotiate(AsyncCallback callback, object state)
		{
			var task = NegotiateAsync();
			return Apm.Begin(callback, state, task);
		}

		/// <summary>
		/// Ends a pending asynchronous TLS negotiation.
		/// </summary>
		public void EndNegotiate(IAsyncResult asyncResult)
		{
			Apm.End(asyncResult);
		}

		/// <summary>
		/// Secures the connection by performing an asynchronous TLS 1.3 negotiation.
		/// </summary>
		/// <returns>An awaitable task.</returns>
		public async Task NegotiateAsync()
		{
			await NegotiateInternalAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Secures the socket and returns the negotiation result.
		/// </summary>
		/// <returns>An awaitable task.</returns>
		public Task<NegotiationResult<TlsVersion>> NegotiateAndGetVersionAsync()
		{
			return NegotiateInternalAsync();
		}

		/// <summary>
		/// Sends a session ticket over the secured connection.
		/// </summary>
		/// <returns>An awaitable task.</returns>
		public Task SendSessionTicketAsync()
		{
			if (_stream.IsEmpty)
				throw new InvalidOperationException("Cannot send session ticket because the connection has not been secured. Call NegotiateAsync method first.");

			try
			{
				return _stream.GetValue().SendSessionTicketAsync();
			}
			catch (Tls13Exception se) // should not happen
			{
				throw TlsException.Create(se);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		/// <inheritdoc/>
		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			return ReceiveInternal(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <inheritdoc/>
		public async Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			try
			{
				return await SendInternal(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
			}
			catch (Tls13Exception e) // should not happen
			{
				throw TlsException.Create(e);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		/// <summary>
		/// Shuts down the sending side of the TLS connection.
		/// </summary>
		/// <returns>An awaitable task.</returns>
		public async Task ShutdownAsync()
		{
			try
			{
				await ShutdownInternalAsync(SocketShutdown.Send).ConfigureAwait(false);
			}
			catch (Tls13Exception e)
			{
				// should not happen
				throw TlsException.Create(e);
			}
		}

		/// <summary>
		/// Asynchronously secures connection using the configured <see cref="Parameters"/>.
		/// </summary>
		/// <returns>An awaitable task containing the negotiation result.</returns>
		private async Task<NegotiationResult<TlsVersion>> NegotiateInternalAsync()
		{
			// Negotiation may start only once per socket. A second call fails even if the first
			// one failed or was released by Unsecure.
			if (!_secured.TrySet())
				throw new InvalidOperationException("Socket is already secured.");

			// runtime can alter parameter contents while negotiation is underway
			// therefore we copy current settings and continue with its snapshot
			_parameters = _parameters.CreateSnapshot();
			_parameters.MarkInUse();

			// CreateHandshakeOptions stores a fresh connection info in _connectionInfo. The key
			// schedule is attached to it below, so this call must come before GetValue.
			var options = CreateHandshakeOptions();

			// Any entity other than Client negotiates as server.
			var role = Parameters.Entity != TlsConnectionEnd.Client
				? TlsRole.Server
				: TlsRole.Client;
			var settings = new TlsStreamSettings(role, _timeouts, CipherSuiteSelector.GetSuites(_parameters), options.Callbacks);

			var stream = new TlsStream(_asyncSocket, _context, _logger, settings);
			// The stream is published before the handshake runs, so Available and Poll already go
			// through TLS while the handshake is in progress.
			_availableData.Stream = stream;
			_stream = _ownedStream = stream;
			// Lets the connection info expose the key schedule of this stream.
			_connectionInfo.GetValue().KeySchedule = stream.KeySchedule;

			// A failed result is returned, not thrown. The stream stays installed, and _secured
			// remains set.
			var result = await stream.NegotiateAsync(options).ConfigureAwait(false);

			if (result.IsSuccess)
			{
				LogHelper.Write(_logger, LogLevel.Info, "TLS", "Connection secured using cipher: {0}.", Cipher);
			}

			return result;
		}

		private Task<int> ReceiveInternal(byte[] buffer, int offset, int size)
		{
			var segment = Segments.Create<byte>(buffer, offset, size);

			// A receive shutdown fails every later receive, even while buffered data remains.
			if (_receiveShutdown.IsSet)
			{
				throw new TlsException("Could not receive data. (Receive) channel is invalid/disposed.");
			}

			if (!_endOfStream.IsSet)
			{
				return ReceiveCoreAsync(buffer, offset, size, segment);
			}

			// After end of stream, receives complete with 0 synchronously.
			return Tasks.Zero;
		}

		private async Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int size, ReadOnlySegment<byte> segment)
		{
			try
			{
				// A probe left by Poll must finish before a real read. Its record has already been
				// processed into the stream buffer, so only its completion matters, not its byte
				// count.
				if (_pendingReceive != null)
				{
					if (_pendingReceive.IsCompleted)
					{
						await _pendingReceive.ConfigureAwait(false);
					}
					else
					{
						// An unfinished probe is bounded by the receive timeout, while Poll
						// started it with none.
						await TaskTimeout.WithTimeout<int>(_pendingReceive, _timeouts.ReceiveTimeSpan).ConfigureAwait(false);
					}
					_pendingReceive = null;
				}

				int readBytes = await (_stream.HasValue
					? ((IAsyncReceiver)_stream.GetValue()).ReceiveAsync((ArraySegment<byte>)segment)
					: TaskUtil.FromResult<int>(_socket.Receive(buffer, offset, size, SocketFlags.None))).ConfigureAwait(false);
				// Zero bytes latches end of stream. Every later receive then returns 0 without
				// touching the transport.
				if (readBytes == 0) _endOfStream.TrySet();
				return readBytes;
			}
			catch (Tls13Exception se) // should not happen
			{
				throw TlsException.Create(se);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}

		private Task<int> SendInternal(byte[] buffer, int offset, int size)
		{
			var segment = Segments.Create<byte>(buffer, offset, size);

			if (!_stream.HasValue)
			{
				// Plain sends are bounded by Timeout, while secured sends rely on the timeouts
				// given to the stream at negotiation.
				return TaskTimeout.WithTimeout<int>(((IAsyncSender)_asyncSocket).SendAsync((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));
			}

			return ((IAsyncSender)_stream.GetValue()).SendAsync((ArraySegment<byte>)segment);
		}

		/// <summary>
		/// Shuts down a TLS connection.
		/// </summary>
		/// <param name="how">One of the <see cref="SocketShutdown"/> values that specifies the operations that are no longer allowed.</param>
		private async Task ShutdownInternalAsync(SocketShutdown how)
		{
			try
			{
				// A receive shutdown is local only: nothing is sent to the peer, and the transport
				// is left open.
				if (how == SocketShutdown.Receive)
				{
					_receiveShutdown.TrySet();
					return;
				}

				// When secured, the stream does the send-side shutdown, and the transport is not
				// shut down here.
				if (_stream.HasValue) // secured
				{
					await ((IAsyncSender)_stream.GetValue()).ShutdownAsync().ConfigureAwait(false);
					return;
				}

				// The plain shutdown runs on another thread and is not awaited, so this method may
				// finish before it does.
				Threads.Run(() => _socket.Shutdown(how));
			}
			finally
			{
				// Both also blocks later receives. This is in finally, so it applies even when the
				// send-side shutdown throws.
				if (how == SocketShutdown.Both)
				{
					_receiveShutdown.TrySet();
				}
			}
		}

		/// <summary>
		/// Closes the TLS connection and releases all resources associated with the underlying connection.
		/// </summary>
		/// <returns>An awaitable task.</returns>
		public async ValueTask DisposeAsync()
		{
			try
			{
				// The stream is released first so Poll and Available stop using it. A negotiated
				// stream is disposed as the owner of the transport; otherwise the transport is
				// closed directly.
				ReleaseStream();
				if (_ownedStream.HasValue)
				{
					await ((IAsyncDisposable)_ownedStream.GetValue()).DisposeAsync().ConfigureAwait(false);
				}
				else
				{
					_socket.Close();
				}

				if (_ownsTlsSocket)
				{
					await _tlsSocket.CloseAsync().ConfigureAwait(false);
				}
			}
			catch (Tls13Exception e)
			{
				// should not happen
				throw TlsException.Create(e);
			}
		}

		#endregion Async methods

		#region User visible socket wrapper methods

		/// <inheritdoc/>
		public ChannelBinding GetChannelBinding(ChannelBindingType bindingType)
		{
			return GetChannelBinding(ChannelBindingSpecification.FromType(bindingType));
		}

		/// <inheritdoc/>
		public ChannelBinding GetChannelBinding(ChannelBindingSpecification bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			var type = bindingSpecification.Type;
			// Before securing, or after Unsecure, every type yields a null binding instead of
			// throwing.
			if (!IsSecured)
				return ChannelBinding.GetNullChannelBinding(bindingSpecification);
			// Only tls-server-end-point is produced, derived from the server leaf certificate.
			// Other types, or a missing leaf, give a null binding.
			if (type == ChannelBindingType.TlsServerEndPoint)
			{
				var chain = ServerCertificate;
				if (chain == null || chain.LeafCertificate == null)
					return ChannelBinding.GetNullChannelBinding(bindingSpecification);
				return chain.LeafCertificate.GetChannelBinding(ChannelBindingSpecification.TlsServerEndPoint);
			}
			return ChannelBinding.GetNullChannelBinding(bindingSpecification);
		}

		/// <inheritdoc/>
		public bool HasChannelBinding(ChannelBindingType bindingType)
		{
			return HasChannelBinding(ChannelBindingSpecification.FromType(bindingType));
		}

		/// <inheritdoc/>
		public bool HasChannelBinding(ChannelBindingSpecification bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			// Must agree with GetChannelBinding: only types listed in SupportedChannelBindings
			// while the stream is installed.
			return IsSecured && SupportedChannelBindings.Contains(bindingSpecification.Type);
		}
		#endregion
	}
}
