namespace Rebex.Net
{
	using System;
	using System.ComponentModel;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using Rebex.Utils;
	using Rebex.Net.Channels;
	using Rebex.Net.Misc;
	using Rebex.Net.Tls.Services;
	using Rebex.Tasks;
	using Rebex.AsyncHelpers;
	using Rebex.Security.Authentication;
	#region Socket

	/// <summary>
	/// Provides TLS support.
	/// </summary>
	/// <remarks>
	/// <para>This class is designed for sockets running in blocking mode.</para>
	/// <para>Alternative blocking or non-blocking <see cref="TlsSocket"/> and <see cref="TlsClientSocket"/> classes are available in the <see cref="Rebex.Net"/> namespace.</para>
	/// <para>If you require more than two simultaneous connections in your application, we strongly recommend using <see cref="TlsClientSocket"/> class instead of <b>this class</b>, to save your server/client host from unnecessary delays when two threads are created per connection.</para>
	/// </remarks>
	internal class Tls12SocketSync : ISocket, ISocketExt, ISimpleSocket, System.IDisposable, ITlsSocketAsync, ITlsSocket, IChannelBindingProvider, IAsyncDisposable
	{
		#region Construction/Destruction

		private static TlsSocketFactory _factory = new TlsSocketFactory();

		private class TlsSocketFactory : ISocketFactory
		{
			public ISocket CreateSocket()
			{
				return new Tls12SocketSync();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls12SocketSync"/> class.
		/// </summary>
		public Tls12SocketSync()
			: this(new ProxySocket())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls12SocketSync"/> class.
		/// </summary>
		/// <param name="addressFamily">Enables the caller to set the advisor hints for name resolution.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Tls12SocketSync(AddressFamily addressFamily)
			: this()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls12SocketSync"/> class with an existing (connected or non-connected) socket.
		/// </summary>
		/// <param name="socket">An existing protocol-specific socket. The only parameter validated by this class is socket type, for the rest, it is your responsibility to prepare a valid operating socket.</param>
		/// <exception cref="ArgumentNullException"><c>socket</c> is <c>null</c></exception>
		/// <exception cref="ArgumentException">socket is not stream-based (<c>SocketType</c> is not <c>Stream</c>)</exception>
		/// <exception cref="ArgumentException">socket is not connection-based (<c>ProtocolType</c> is not <c>Tcp</c>)</exception>
		/// <exception cref="ArgumentException">socket is non-blocking (<c>Blocking</c> is <c>false</c>)</exception>
		public Tls12SocketSync(Socket socket)
			: this(new ProxySocket(socket))
		{
			// The base constructor has already wrapped the socket by now, so a null socket fails
			// in ProxySocket before these checks run.
			if (socket.SocketType != SocketType.Stream)
				throw new ArgumentException("Only stream sockets are supported.", "socket");
			if (!socket.Blocking)
				throw new ArgumentException("Non-blocking sockets are not supported.", "socket");
			if (socket.ProtocolType != ProtocolType.Tcp)
				throw new ArgumentException("Only TCP sockets are supported.", "socket");
		}

		/// <summary>
		/// -1 means no timeout until Timeout or the per-direction setters change it. The same
		/// instance is passed to every handshake this socket creates.
		/// </summary>
		private readonly Net.Tls13.Compatibility.LegacySocketTimeoutInfo _timeout =
			new Net.Tls13.Compatibility.LegacySocketTimeoutInfo(-1);

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls12SocketSync"/> class with an existing (connected or non-connected) socket.
		/// </summary>
		/// <param name="socket">An existing protocol-specific socket. The only parameter validated by this class is socket type, for the rest, it is your responsibility to prepare a valid operating socket.</param>
		public Tls12SocketSync(ISocket socket)
		{
			_socket = socket;
			_parameters = new TlsParameters();
			// Id follows the wrapped socket's hash so log entries match the inner socket.
			// GetHashCode here returns _id, which has not been assigned yet at this point.
			if (_socket == null)
				Id = GetHashCode();
			else
				Id = _socket.GetHashCode();
			_lowerLayerChannel = null;
			_availableProvider = DefaultAvailableProvider.FromRebexSocket(_socket);

			// Interlocked keeps ids unique across threads. They serve as the hash code and in
			// ToString, for example "Tls12SocketSync(3)".
			_id = Interlocked.Increment(ref _nextId);
			_toStringValue = StringUtil.Format("{0}({1})", GetType().Name, _id);
		}

		private static int _nextId;
		private readonly int _id;
		private readonly string _toStringValue;

		#endregion

		#region Socket Wrapper Functions

		/// <summary>
		/// Sends a specified number of bytes of data to a connected <see cref="TlsSocket"/> class instance after TLS secure session has been negotiated.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that contains the data to be sent.</param>
		/// <returns>The number of bytes sent to the <see cref="TlsSocket"/> class instance.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		public int Send(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Sends a specified number of bytes of data to a connected <see cref="TlsSocket"/> class instance, using the specified <see cref="T:System.Net.Sockets.SocketFlags"/> after TLS session has been negotiated.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that contains the data to be sent.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"/> values.</param>
		/// <returns>The number of bytes sent to the <see cref="TlsSocket"/> class instance.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		public int Send(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Sends a specified number of bytes of data to a connected <see cref="TlsSocket"/> class instance, using the specified <see cref="T:System.Net.Sockets.SocketFlags"/> after TLS session has been negotiated.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that contains the data to be sent.</param>
		/// <param name="size">The number of bytes to send.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"/> values.</param>
		/// <returns>The number of bytes sent to the <see cref="TlsSocket"/> class instance.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>size </c> &lt; 0 || <c>size </c> &gt; buffer.Length</exception>
		public int Send(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Send(buffer, 0, size, socketFlags);
		}

		/// <summary>
		/// Sends a specified number of bytes of data to a connected <see cref="TlsSocket"/> class instance after TLS session has been negotiated.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that contains the data to be sent.</param>
		/// <param name="offset">The position in the data buffer at which to begin sending data.</param>
		/// <param name="size">The number of bytes to send.</param>
		/// <returns>The number of bytes sent to the <see cref="TlsSocket"/> class instance.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>offset</c> &lt; 0 || <c>offset</c> &gt;= buffer.Length</exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>size </c> &lt; 0 || <c>size </c> &gt; buffer.Length - offset</exception>
		public int Send(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		/// Sends data from a sequence of buffers and specified some additional options that apply to this TLS connection.
		/// </summary>
		/// <param name="buffer">	
		/// <para>An array of type <see cref="T:System.ArraySegment`1"/>, which contains the buffer to be sent.</para>
		/// <para>The array must contain only a single buffer.</para>
		/// <para>Data is sent starting at the array's offset and containing count bytes.</para>
		/// </param>
		/// <returns>The number of bytes sent to the <see cref="TlsSocket"/> class instance.</returns>
		public
		int
		Send(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Receives a specified number of bytes of data from a bound socket after TLS secure session has been negotiated.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that is the storage location for the received data.</param>
		/// <returns>The number of bytes received. If no data is available for reading, the <see cref="TlsSocket.Receive(byte[])"/> method will block until data is available. If you are in non-blocking mode, and there is no data available in the in the protocol buffer, the <see cref="TlsSocket.Receive(byte[])"/> method will block until data is available. If the connection has been closed, or has been reset, <see cref="TlsSocket.Receive(byte[])"/> will return 0.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		public int Receive(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Receives a specified number of bytes of data from a bound socket after TLS secure session has been negotiated, on a specified SocketFlags. If no data is available for reading, the <see cref="TlsSocket.Receive(byte[],System.Net.Sockets.SocketFlags)"/> method will block until data is available. If you are in non-blocking mode, and there is no data available in the in the protocol buffer, the <see cref="TlsSocket.Receive(byte[],System.Net.Sockets.SocketFlags)"/> method will block until data is available. If the you are using a connection-oriented Socket, the <see cref="TlsSocket.Receive(byte[],System.Net.Sockets.SocketFlags)"/> method will read as much data as possible. If the connection has been closed, or has been reset, <see cref="TlsSocket.Receive(byte[],System.Net.Sockets.SocketFlags)"/> will return 0.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that is the storage location for the received data.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"/> values.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		public int Receive(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Receives a specified number of bytes of data from a bound socket after TLS secure session has been negotiated, on a specified SocketFlags. If no data is available for reading, the <see cref="TlsSocket.Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will block until data is available. If you are in non-blocking mode, and there is no data available in the in the protocol buffer, the <see cref="TlsSocket.Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will block until data is available. If the you are using a connection-oriented Socket, the <see cref="TlsSocket.Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will read as much data as possible. If the connection has been closed, or has been reset, <see cref="TlsSocket.Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> will return 0.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that is the storage location for the received data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"/> values.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>size </c> &lt; 0 || <c>size </c> &gt; buffer.Length</exception>
		public int Receive(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}

		/// <summary>
		/// Receives a specified number of bytes of data from a bound socket after TLS secure session has been negotiated. If no data is available for reading, the <see cref="TlsSocket.Receive(byte[],int,int)"/> method will block until data is available. If you are in non-blocking mode, and there is no data available in the in the protocol buffer, the <see cref="TlsSocket.Receive(byte[],int,int)"/> method will block until data is available. If the you are using a connection-oriented Socket, the <see cref="TlsSocket.Receive(byte[],int,int)"/> method will read as much data as possible. If the connection has been closed, or has been reset, <see cref="TlsSocket.Receive(byte[],int,int)"/> will return 0.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"/> that is the storage location for the received data.</param>
		/// <param name="offset">The position in the data buffer at which to begin receiving data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="ArgumentNullException"><c>buffer</c> is <c>null</c></exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>offset</c> &lt; 0 || <c>offset</c> &gt;= buffer.Length</exception>
		/// <exception cref="ArgumentOutOfRangeException"><c>size </c> &lt; 0 || <c>size </c> &gt; buffer.Length - offset</exception>
		public int Receive(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		/// Receives data from a bound socket into a receive buffer.
		/// </summary>
		/// <param name="buffer">
		/// <para>An array of type <see cref="T:System.ArraySegment`1"/>, which represents the buffer into which the data is received.</para>
		/// <para>The array must contain only a single buffer.</para>
		/// <para>Data is written to the array starting at the array's offset, up to count bytes.</para>
		/// </param>
		/// <returns>The number of bytes received.</returns>
		public
		int
		Receive(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		#endregion

		#region Operations

		/// <summary>
		/// <para>Negotiates the TLS session.</para>
		/// </summary>
		public void Negotiate()
		{
			// Negotiate runs only once per secured session. Use Renegotiate for an existing
			// session, or call Unprotect first to negotiate again.
			TlsHandshakeSync tempSecure = _secure;
			if (tempSecure != null)
				throw new InvalidOperationException("Socket is already secured.");

			// _secure is assigned before the handshake runs. Log reads _secure.RawSessionId when
			// the Secured event fires during Negotiate, so this order has to stay.
			_secure = tempSecure = new TlsHandshakeSync(this, _socket, _parameters, _serverName);
			// The timeout and logger must be in place before Negotiate so the handshake itself
			// obeys them. _timeout is shared, so later changes to Timeout also reach this
			// handshake.
			tempSecure.Timeout = _timeout;
			tempSecure.LogWriter = _logger;
			tempSecure.Negotiate();

			// After this, Available counts decrypted data from the handshake instead of raw socket
			// bytes. Unprotect clears it again.
			_availableProvider.PrimaryProvider = tempSecure;
		}

		/// <summary>
		/// <para>Negotiates the TLS session.</para>
		/// </summary>
		public Net.Tls13.Tls13Result<TlsVersion> NegotiateInternal()
		{
			Negotiate();
			return Cipher.GetVersion();
		}

		/// <summary>
		/// <para>Renegotiates the TLS session.</para>
		/// </summary>
		public void Renegotiate()
		{
			TlsHandshakeSync tempSecure = _secure;
			if (tempSecure == null)
				throw new InvalidOperationException("Socket has not been secured yet.");
			tempSecure.Negotiate();
		}

		/// <summary>
		/// <para>Unsecures the socket.</para>
		/// </summary>
		public void Unprotect()
		{
			TlsHandshakeSync tempSecure = _secure;
			// The field is cleared before the null check, so a failed call still leaves the socket
			// unsecured.
			_secure = null;
			if (tempSecure == null)
				throw new InvalidOperationException("Socket has not been secured yet.");
			tempSecure.Unprotect();

			// Falls back to counting raw socket bytes for Available, now that no TLS layer is
			// present.
			_availableProvider.PrimaryProvider = null;
		}

		/// <summary>
		/// Shuts down the send and receive capabilities of the socket.
		/// </summary>
		/// <param name="how">Describes what operations should be disabled.</param>
		/// <exception cref="ObjectDisposedException">The socket was already closed.</exception>
		/// <exception cref="SocketException">An error occurred.</exception>
		public void Shutdown(SocketShutdown how)
		{
			_socket.Shutdown(how);
		}

		/// <summary>
		/// Closes the connection and releases all associated resources.
		/// </summary>
		public void Close()
		{
			// Close is idempotent. The first call marks the instance disposed, and Dispose routes
			// here as well.
			if (_disposed)
				return;
			_disposed = true;

			TlsHandshakeSync secure = _secure;
			_secure = null;
			if (secure != null)
			{
				// Once the TLS layer is closed it takes the lower channel down with it, so the
				// reference is dropped to avoid disposing that channel twice.
				secure.Close();
				_lowerLayerChannel = null;
			}
			else if (_socket != null)
			{
				_socket.Close();
			}
			// This is reached only when no session was ever secured, or it was unprotected. The
			// adopted channel is then still owned here and has to be released directly.
			if (_lowerLayerChannel != null)
			{
				_lowerLayerChannel.Dispose();
			}
		}
		#endregion

		#region Connect

		/// <summary>
		/// Establishes a connection to a remote host.
		/// </summary>
		/// <param name="remoteEP">An <see cref="System.Net.EndPoint"/> that represents the remote host.</param>
		public void Connect(System.Net.EndPoint remoteEP)
		{
			// The server name is taken before connecting because the handshake needs it later for
			// SNI and certificate checks. A name set earlier through ServerNameCandidate is
			// overwritten here.
			_serverName = NetworkUtilExt.GetHostName(remoteEP);
			ConnectInternal(remoteEP);
		}

		internal virtual void ConnectInternal(System.Net.EndPoint remoteEP)
		{
			_socket.Connect(remoteEP);
		}

		/// <summary>
		/// Establishes a connection to a remote host.
		/// </summary>
		/// <param name="serverName">The name of the remote host.</param>
		/// <param name="serverPort">The port number of the remote host.</param>
		public void Connect(string serverName, int serverPort)
		{
			// The same applies here: the host name given by the caller replaces any
			// ServerNameCandidate value that was set before.
			_serverName = serverName;
			ConnectInternal(serverName, serverPort);
		}

		internal virtual void ConnectInternal(string serverName, int serverPort)
		{
			_socket.Connect(serverName, serverPort);
		}

		/// <summary>
		/// Begins an asynchronous request for a remote host connection.
		/// </summary>
		/// <param name="remoteEP">An <see cref="System.Net.EndPoint"/> that represents the remote host.</param>
		/// <param name="callback">The <see cref="AsyncCallback"/> delegate.</param>
		/// <param name="state">An object containing state information for this asynchronous request.</param>
		/// <returns>An <see cref="IAsyncResult"/> that references the asynchronous operation.</returns>
		public IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, AsyncCallback callback, object state)
		{
			_serverName = NetworkUtilExt.GetHostName(remoteEP);
			return BeginConnectInternal(remoteEP, callback, state);
		}

		internal virtual IAsyncResult BeginConnectInternal(System.Net.EndPoint remoteEP, AsyncCallback callback, object state)
		{
			return GetSocketExt().BeginConnect(remoteEP, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous request for a remote host connection.
		/// </summary>
		/// <param name="serverName">The name of the remote host.</param>
		/// <param name="serverPort">The port number of the remote host.</param>
		/// <param name="callback">The <see cref="AsyncCallback"/> delegate.</param>
		/// <param name="state">An object containing state information for this asynchronous request.</param>
		/// <returns>An <see cref="IAsyncResult"/> that references the asynchronous operation.</returns>
		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			_serverName = serverName;
			return BeginConnectInternal(serverName, serverPort, callback, state);
		}

		internal virtual IAsyncResult BeginConnectInternal(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			return GetSocketExt().BeginConnect(serverName, serverPort, callback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous connection request.
		/// </summary>
		/// <param name="asyncResult">An <see cref="IAsyncResult"/> returned by a call to one of the BeginConnect methods.</param>
		public void EndConnect(IAsyncResult asyncResult)
		{
			EndConnectInternal(asyncResult);
		}

		internal virtual void EndConnectInternal(IAsyncResult asyncResult)
		{
			GetSocketExt().EndConnect(asyncResult);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the suspected name of the server.
		/// </summary>
		/// <remarks>
		/// <para>Use this property to set a well-known name of the server to be contacted.</para>
		/// <para>The name is used mainly for TLS SNI extension support and validation of the certificate.</para>
		/// <para>The name needs to be set before Connect() is called.</para>
		/// <para>If <see cref="TlsParameters.Entity"/> is set to <see cref="TlsConnectionEnd.Server"/>, this value needs to be set manually.</para>
		/// </remarks>
		public string ServerNameCandidate
		{
			get
			{
				return _serverName;
			}
			set
			{
				_serverName = value;
			}
		}

		/// <summary>
		/// <para>Gets a <see cref="System.Net.Sockets.Socket"/> for this <see cref="TlsSocket"/> class instance.</para>
		/// </summary>
		/// <value>A <see cref="System.Net.Sockets.Socket"/> used by this <see cref="TlsSocket"/> class instance.</value>
		public Socket Socket
		{
			get
			{
				// Gives null when the wrapped socket has no system Socket behind it, such as a
				// proxy implementation.
				return _socket.TryGetSystemSocket().Socket.GetValueOrElse((Socket)null);
			}
		}
		private ISocketExt GetSocketExt()
		{
			// The APM connect methods need the extended interface. Plain ISocket implementations
			// get NotSupportedException.
			var socket = _socket as ISocketExt;
			if (socket == null)
				throw new NotSupportedException("This functionality is not supported by this socket type.");
			return (ISocketExt)socket;
		}

		/// <summary>
		/// Gets or sets the read and write timeout values.
		/// </summary>
		/// <value><para>An Integer that specifies the time-out value, in milliseconds. A value of 0 or -1 indicates an infinite time-out period.</para></value>
		public int Timeout
		{
			// The getter reports the client-facing value, while the wrapped socket receives the
			// internal one. The two can differ, for example for 0 and -1, which both mean
			// infinite.
			get { return _timeout.ReceiveTimeoutInMsForClient; }
			set
			{
				// The timeout is updated on the shared object first, so a handshake that is
				// running picks up the new value.
				_timeout.ChangeTimeout(value);
				var socket = _socket;
				if (socket != null)
					socket.Timeout = _timeout.ReceiveTimeoutInMs;
			}
		}

		int ITlsSocket.ReceiveTimeout
		{
			get { return _timeout.ReceiveTimeoutInMsForClient; }
			set
			{
				_timeout.ChangeReceiveTimeout(value);

				// Per-direction timeouts go to the system socket when there is one. Otherwise only
				// the single Timeout is available, so this setting overwrites the other
				// direction's value.
				var systemSocket = _socket.TryGetSystemSocket().Socket;
				if (systemSocket.IsSome)
					systemSocket.UnsafeGetValue().ReceiveTimeout = _timeout.ReceiveTimeoutInMs;
				else
					_socket.Timeout = _timeout.ReceiveTimeoutInMs;
			}
		}
		int ITlsSocket.SendTimeout
		{
			get { return _timeout.SendTimeoutInMsForClient; }
			set
			{
				_timeout.ChangeSendTimeout(value);

				var systemSocket = _socket.TryGetSystemSocket().Socket;
				if (systemSocket.IsSome)
					systemSocket.UnsafeGetValue().SendTimeout = _timeout.SendTimeoutInMs;
				else
					_socket.Timeout = _timeout.SendTimeoutInMs;
			}
		}

		/// <summary>
		/// <para>Gets the remote endpoint.</para>
		/// </summary>
		/// <value>A System.Net.EndPoint instance that contains the remote endpoint.</value>
		public System.Net.EndPoint RemoteEndPoint
		{
			get
			{
				return _socket.RemoteEndPoint;
			}
		}

		/// <summary>
		/// <para>Gets the local endpoint.</para>
		/// </summary>
		/// <value>A System.Net.EndPoint instance that contains the local endpoint.</value>
		public System.Net.EndPoint LocalEndPoint
		{
			get
			{
				return _socket.LocalEndPoint;
			}
		}

		/// <summary>
		/// Gets internal structure containing information about the socket.
		/// </summary>
		public SocketInformation Information
		{
			get
			{
				return new SocketInformation(_socket);
			}
		}

		/// <summary>
		/// Gets a value that indicates whether a <see cref="TlsSocket"/> class instance is connected to a remote host as of the last Send or Receive operation.
		/// </summary>
		public bool Connected
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.Connected;
				return _socket.Connected;
			}
		}

		/// <summary>
		/// Gets the amount of data that has been received from the network and is available to be read.
		/// </summary>
		public int Available
		{
			get
			{
				var availableCountTask = _availableProvider.GetDataAvailableCount();
				// This blocks on the provider's task and rethrows its first exception, not an
				// AggregateException.
				availableCountTask.WaitAndRethrowFirstException();
				return availableCountTask.Result;
			}
		}

		/// <summary>
		/// Gets the connection state of the <see cref="TlsSocket"/> class instance.
		/// </summary>
		/// <returns></returns>
		public SocketState GetConnectionState()
		{
			// When the raw socket already looks disconnected, the connection is still treated as
			// connected while decrypted or unprocessed data is buffered, so it can be read out.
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
		/// Determines the status of the <see cref="TlsSocket"/> socket.
		/// </summary>
		/// <param name="microSeconds">The time to wait for a response, in microseconds.</param>
		/// <param name="mode">One of the <see cref="SocketSelectMode"/> values.</param>
		/// <returns><c>true</c> if the status of the Socket meets the specified criteria; otherwise, <c>false</c>.</returns>
		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			var secure = _secure;
			if (secure != null)
			{
				// A TLS record can be on the wire while no application data is ready yet. The loop
				// feeds incoming bytes to the handshake until plaintext shows up, the peer closes,
				// or the raw socket poll times out.
				while (true)
				{
					if (secure.Available > 0)
						return true;

					if (!secure.HasDataToProcess)
					{
						// A closed session counts as readable, so the caller's next Receive sees
						// the end of the stream instead of waiting in the poll.
						if (secure.State == TlsConnectionState.Closed)
							return true;
						else // if we have nothing to process, check network status if not closed
							if (!_socket.Poll(microSeconds, mode))
							return false;
					}
					secure.Process(); // processes incoming bytes (if there is some), or finishes handshake
				}
			}
			else
			{
				return _socket.Poll(microSeconds, mode);
			}
		}

		bool ISimpleSocket.Poll(int microSeconds) { return Poll(microSeconds, SocketSelectMode.SelectRead); }

		/// <summary>
		/// Gets the unique ID sent in the server hello message.
		/// </summary>
		/// <remarks>
		/// Note: This property has been deprecated and will be removed. Use the <see cref="Session"/> property instead.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string SessionID
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.SessionID;
				return null;
			}
		}

		/// <summary>
		/// Gets the unique ID and other parameters sent in the hello messages.
		/// </summary>
		public TlsSession Session
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.GetSession();
				return null;
			}
		}

		/// <summary>
		/// Gets the encryption algorithm, both negotiated as well as local.
		/// </summary>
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

		/// <summary>
		/// Gets data used to build tls-unique channel bindings.
		/// </summary>
		/// <returns>The unique binding data of the secured session, or <c>null</c> if the socket has not been secured.</returns>
		public byte[] GetUniqueBindingData()
		{
			var secure = _secure;
			if (secure != null)
				return secure.UniqueBinding;
			return null;
		}

		/// <summary>
		/// Gets application protocol name that was negotiated using the ALPN extension.
		/// </summary>
		string ITlsSocket.ApplicationProtocol
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.ApplicationProtocol;
				return null;
			}
		}

		/// <summary>
		/// Gets the server certificate, downloaded during certificate negotiation.
		/// </summary>
		/// <value>A CertificateChain instance containing the server certificate, if the negotiation was performed against a server with certificate support. Otherwise, <c>null</c> is returned.</value>
		public Security.Certificates.CertificateChain ServerCertificate
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.ServerCertificate;
				return null;
			}
		}

		/// <summary>
		/// Gets the client certificate, downloaded during certificate negotiation.
		/// </summary>
		/// <value>A CertificateChain instance containing the client certificate, if the negotiation was performed against a server with certificate support. Otherwise, <c>null</c> is returned.</value>
		public Security.Certificates.CertificateChain ClientCertificate
		{
			get
			{
				var secure = _secure;
				if (secure != null)
					return secure.ClientCertificate;
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the channel is secure (<c>true</c>) or not (<c>false</c>). In this case, a secure channel is an open TlsHandshake ready to handle data.
		/// </summary>
		/// <value>A value indicating whether the channel is secure (<c>true</c>) or not (<c>false</c>). In this case, a secure channel is an open TlsHandshake ready to handle data.</value>
		public bool IsSecure
		{
			get
			{
				if (_secure == null)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Gets the connection endpoint role (<see cref="TlsConnectionEnd.Client"/> or <see cref="TlsConnectionEnd.Server"/>).
		/// </summary>
		public TlsConnectionEnd Entity
		{
			get { return _parameters.Entity; }
		}

		/// <summary>
		/// <para>Gets the compression method, which is always none.</para>
		/// </summary>
		/// <value></value>
		public TlsCompressionMethod CompressionMethod
		{
			get { return TlsCompressionMethod.None; }
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current underlying protocol object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return _toStringValue;
		}

		/// <summary>
		/// Gets unique identifier for this instance.
		/// </summary>
		/// <returns>Unique identifier.</returns>
		public override int GetHashCode()
		{
			return _id;
		}

		#endregion

		#region TLS Protocol Parameters

		/// <summary>Gets or sets security parameters of a TLS connection.</summary>
		/// <remarks>Use this property with combination of <b>TlsParameters</b> class to set up your TLS connection.</remarks>
		/// <value>Data structure that represents security parameters of a TLS connection. Default is a <c>TlsParameters</c> instance. You can also create it using an explicit call to <c>GetParameters</c> or <c>Clone</c> to retrieve the parameters from an existing <c>TlsSocket</c> instance.</value>
		/// <example>
		/// <code lang="C#">
		/// using Rebex.Net;
		///   
		/// // prepare TLS parameters
		/// TlsParameters parameters = new TlsParameters();
		/// parameters.EnabledCipherSuites = TlsCipherSuite.DefaultEncryption;
		/// parameters.CommonName = "secure.service.example";
		///                                
		/// // assign TLS parameters to already prepared TLS socket (tlsSocket)
		/// tlsSocket.Parameters = parameters;
		/// // further, you can initiate the connection with TLS.
		/// tlsSocket.Connect("secure1.server.example", 443);
		/// // process input/output
		/// // ...
		/// // shutdown and close
		/// tlsSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
		/// tlsSocket.Close();
		/// </code>
		/// <code lang="VB.NET">
		/// Imports Rebex.Net
		/// 
		/// ' prepare TLS parameters
		/// Dim parameters As New TlsParameters
		/// parameters.EnabledCipherSuites = TlsCipherSuite.DefaultEncryption
		/// parameters.CommonName = "secure.service.example"
		/// 
		/// ' assign TLS parameters to already prepared TLS socket (tlsSocket)
		/// tlsSocket.Parameters = parameters
		/// ' further, you can initiate the connection with TLS.
		/// tlsSocket.Connect("secure1.server.example", 443)
		/// ' process input/output
		/// ' ...
		/// ' shutdown and close
		/// tlsSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both)
		/// tlsSocket.Close
		/// </code>
		/// </example>
		public TlsParameters Parameters
		{
			get
			{
				return GetParameters();
			}
			set
			{
				SetParameters(value);
			}
		}

		/// <summary>Creates a new instance of the <see cref="TlsParameters"/> class, containing all TLS parameters used by this socket.</summary>
		/// <returns>TLS connection parameters associated with a socket.</returns>
		internal virtual TlsParameters GetParameters()
		{
			// This returns the live instance, not a copy, so changes the caller makes affect the
			// next Negotiate.
			return _parameters;
		}

		/// <summary>Sets a new value of security parameters used for TLS connection.</summary>
		/// <param name="parameters">New parameters to take effect on the next Negotiate().</param>
		internal virtual void SetParameters(TlsParameters parameters)
		{
			// Parameters cannot be swapped while the current ones are locked by a session in use.
			if (_parameters.ReadOnly)
				throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");

			// Null resets to defaults. A read-only instance is cloned so this socket can still
			// change its copy.
			if (parameters == null)
				parameters = new TlsParameters();
			if (parameters.ReadOnly)
				_parameters = parameters.Clone();
			else
				_parameters = parameters;
		}

		#endregion

		#region Debug
		/// <summary>
		/// Gets or sets an event log <see cref="ILogWriter"/> instance.
		/// </summary>
		public ILogWriter LogWriter
		{
			get
			{
				return _logger;
			}
			set
			{
				_logger = value;
				// Updates a running handshake as well, so the new logger applies straight away.
				TlsHandshakeSync secure = _secure;
				if (secure != null)
					secure.LogWriter = value;
			}
		}

		/// <summary>
		/// Gets the socket factory.
		/// </summary>
		public
		ISocketFactory
		Factory
		{
			get
			{
				return _factory;
			}
		}

		/// <summary>
		/// <para>Gets an instance unique to this <see cref="TlsSocket"/> instance.</para>
		/// </summary>
		internal int Id { get; private set; }

		private void Log(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level)
		{
			switch (type)
			{
				// Session resumption and alerts are handled before grouping. Alerts are dropped
				// here and never logged.
				case TlsDebugEventType.ResumingCachedSession:
					{
						_logger.Write(LogLevel.Important, typeof(TlsSocket), _socket.GetHashCode(), "TLS", "Resuming session.");
						return;
					}
				case TlsDebugEventType.Alert:
					{
						return;
					}
			}

			// The event group sits in the bits above bit 16 of the type value.
			const int GroupShift = 16;

			TlsDebugEventGroup group = (TlsDebugEventGroup)((int)type >> GroupShift);
			StringBuilder buffer = new StringBuilder();

			switch (group)
			{
				case TlsDebugEventGroup.Info:
					{
						buffer.Append("Info ");
						break;
					}
				case TlsDebugEventGroup.StateChange:
					{
						// Of the state changes, only Secured is logged. It reads _secure, which
						// Negotiate sets before the handshake runs.
						if (type == TlsDebugEventType.Secured)
						{
							_logger.Write(LogLevel.Important, typeof(TlsSocket), _socket.GetHashCode(), "TLS", StringUtil.Format("Connection secured using cipher: {0}.", Cipher));
							byte[] rawsession = this._secure.RawSessionId;
							_logger.Write(LogLevel.Debug, typeof(TlsSocket), _socket.GetHashCode(), "TLS", "Session ID: ", rawsession, 0, rawsession.Length);
						}
						return;
					}
			}

			buffer.Append(ToGroupString(group));
			buffer.Append(':');
			buffer.Append(ToTypeString(type));
			// Any source other than Sent or Received leaves the message without a suffix.
			switch (source)
			{
				case TlsDebugEventSource.Sent:
					{
						buffer.Append(" was sent.");
						break;
					}
				case TlsDebugEventSource.Received:
					{
						buffer.Append(" was received.");
						break;
					}
			}
			_logger.Write((level == TlsDebugLevel.Important ? LogLevel.Important : LogLevel.Info), typeof(TlsSocket), _socket.GetHashCode(), "TLS", buffer.ToString());
		}

		private static
		string
		ToGroupString(TlsDebugEventGroup group)
		{
			switch (group)
			{
				case TlsDebugEventGroup.Info: return "Info";
				case TlsDebugEventGroup.HandshakeMessage: return "HandshakeMessage";
				case TlsDebugEventGroup.Alert: return "Alert";
				case TlsDebugEventGroup.StateChange: return "StateChange";
				case TlsDebugEventGroup.CipherSpec: return "CipherSpec";
				// Unnamed values fall back to their numeric enum text, so new members still log
				// something readable.
				default: return "Group" + group.ToString();
			}
		}

		private static
		string
		ToTypeString(TlsDebugEventType type)
		{
			switch (type)
			{
				case TlsDebugEventType.ResumingCachedSession: return "ResumingCachedSession";
				case TlsDebugEventType.UnknownMessageType: return "UnknownMessageType";
				case TlsDebugEventType.UnexpectedException: return "UnexpectedException";

				// handshake messages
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

				// internal events
				case TlsDebugEventType.Negotiating: return "Negotiating";
				case TlsDebugEventType.Secured: return "Secured";
				case TlsDebugEventType.Closed: return "Closed";
				case TlsDebugEventType.ChangeCipherSpec: return "ChangeCipherSpec";
				default: return "Type" + type.ToString();
			}
		}

		internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level)
		{
			// Logging is skipped unless the logger records Important or finer levels. The message
			// and byte payloads are never logged.
			if (_logger != null && _logger.Level <= LogLevel.Important)
				Log(type, source, level);
		}

		internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level, Fragment message)
		{
			if (_logger != null && _logger.Level <= LogLevel.Important)
				Log(type, source, level);
		}

		internal void OnDebug(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level, byte[] buffer, int offset, int count)
		{
			if (_logger != null && _logger.Level <= LogLevel.Important)
				Log(type, source, level);
		}
		#endregion
		#region Server Methods

		/// <summary>
		/// Listens for incoming connection attempts.
		/// </summary>
		/// <param name="controlSocket">Existing 'control' socket (used by active FTP).</param>
		/// <returns>An <see cref="EndPoint"/> containing the local endpoint of this listen operation.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.Net.EndPoint Listen(ISocket controlSocket)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Begins an asynchronous operation to listen for incoming connection attempts.
		/// </summary>
		/// <param name="controlSocket">Existing 'control' socket (used by active FTP).</param>
		/// <param name="callback">The <see cref="AsyncCallback"/> delegate.</param>
		/// <param name="state">An object containing state information for this asynchronous request.</param>
		/// <returns>An <see cref="IAsyncResult"/> that references the asynchronous operation.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Ends an asynchronous operation to listen for incoming connection attempts.
		/// </summary>
		/// <param name="asyncResult">An <see cref="IAsyncResult"/> returned by a call to the <see cref="BeginListen(ISocket,AsyncCallback,object)"/> method.</param>
		/// <returns>An <see cref="EndPoint"/> containing the local endpoint of this listen operation.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.Net.EndPoint EndListen(IAsyncResult asyncResult)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Accepts a new socket.
		/// </summary>
		/// <returns>Newly accepted socket.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public ISocket Accept()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Begins an asynchronous operation to accept a new socket.
		/// </summary>
		/// <param name="callback">An <see cref="AsyncCallback"/> delegate.</param>
		/// <param name="state">An object containing state information for this asynchronous request.</param>
		/// <returns>An <see cref="IAsyncResult"/> returned by a call to the <see cref="BeginAccept(AsyncCallback,object)"/> method.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.IAsyncResult BeginAccept(AsyncCallback callback, object state)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Ends an asynchronous operation to accept a new socket.
		/// </summary>
		/// <param name="asyncResult">An <see cref="IAsyncResult"/> returned by a call to the <see cref="BeginAccept(AsyncCallback,object)"/> method.</param>
		/// <returns>Newly accepted socket.</returns>
		/// <exception cref="NotImplementedException"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public ISocket EndAccept(IAsyncResult asyncResult)
		{
			throw new NotImplementedException();
		}

		#endregion
		#region Apm connect / negotiate

		/// <summary>
		/// Synchronously send data to the specified endpoint.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="size"></param>
		/// <param name="socketFlags"></param>
		/// <returns></returns>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			TlsHandshakeSync secure = _secure;
			if (secure == null)
				return _socket.Send(buffer, offset, size, socketFlags);

			// A secured send either writes everything or throws, so the requested size is returned
			// as the count sent. The SocketFlags value is ignored on this path.
			secure.Send(buffer, offset, size);
			return size;
		}

		/// <summary>
		/// Begins to asynchronously send data to the specified server.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="size"></param>
		/// <param name="socketFlags"></param>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			// The APM Send and Receive wrap the blocking calls on a task, so each pending
			// operation holds a thread while it waits.
			return TaskTools.RunAsync(() => Send(buffer, offset, size, socketFlags), callback, state);
		}

		/// <summary>
		/// Ends a TLS send operation.
		/// </summary>
		/// <param name="asyncResult"></param>
		/// <returns></returns>
		public int EndSend(IAsyncResult asyncResult)
		{
			return TaskTools.EndAsync<int>(asyncResult);
		}

		/// <summary>
		/// <para>Receives a specified number of bytes of data from a bound socket after TLS secure session has been negotiated, on a specified SocketFlags. If no data is available for reading, the <see cref="Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will block until data is available. If you are in non-blocking mode, and there is no data available in the in the protocol buffer, the <see cref="Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will block until data is available. If the you are using a connection-oriented Socket, the <see cref="Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> method will read as much data as possible. If the connection has been closed, or has been reset, <see cref="Receive(byte[],int,System.Net.Sockets.SocketFlags)"/> will return 0.</para>
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="size">Size.</param>
		/// <param name="socketFlags">The socket flags.</param>
		/// <returns></returns>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			TlsHandshakeSync secure = _secure;
			if (secure == null)
				return _socket.Receive(buffer, offset, size, socketFlags);

			// SocketFlags only apply to the plain socket. A secured receive always blocks
			// (nonBlocking is false).
			return secure.Receive(buffer, offset, size, false);
		}

		/// <summary>
		/// Non-blocking receives work only on a secured session, because the buffering lives in the
		/// TLS layer. On a plain socket this throws InvalidOperationException.
		/// </summary>
		internal int Receive(byte[] buffer, int offset, int size, bool nonBlocking)
		{
			try
			{
				var secure = _secure;
				if (secure == null)
					throw new InvalidOperationException("Non-blocking receive is available only for TLS connections.");

				return secure.Receive(buffer, offset, size, nonBlocking);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Begins to asynchronously receive data from a specified server.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="size"></param>
		/// <param name="socketFlags"></param>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			return TaskTools.RunAsync(() => Receive(buffer, offset, size, socketFlags), callback, state);
		}

		/// <summary>
		/// Ends a pending TLS receive using APM pattern.
		/// </summary>
		/// <param name="asyncResult"></param>
		/// <returns></returns>
		public int EndReceive(IAsyncResult asyncResult)
		{
			return TaskTools.EndAsync<int>(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous operation to negotiate a TLS session.
		/// </summary>
		/// <param name="callback">The <see cref="AsyncCallback"/> delegate.</param>
		/// <param name="state">An object containing state information for this asynchronous request.</param>
		/// <returns>An <see cref="IAsyncResult"/> that references the asynchronous operation.</returns>
		public IAsyncResult BeginNegotiate(AsyncCallback callback, object state)
		{
			// BeginNegotiate skips the async switch that NegotiateAsync checks, so APM negotiation
			// is always allowed.
			var task = negotiateAsyncCore();
			return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
		}

		/// <summary>
		/// Ends an asynchronous operation to negotiate a TLS session.
		/// </summary>
		/// <param name="asyncResult">An <see cref="IAsyncResult"/> returned by a call to the <see cref="BeginNegotiate(AsyncCallback,object)"/> method.</param>
		public void EndNegotiate(IAsyncResult asyncResult)
		{
			BeginEndAsyncHelper.AsyncEndFromTask(asyncResult);
		}

		#endregion
		#region Disposing

		/// <summary>
		/// Releases all resources used by <see cref="TlsSocket"/>.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// Releases all resources used by <see cref="TlsSocket"/>.
		/// </summary>
		public Task DisposeAsync()
		{
			// Async disposal is always refused whatever the async switch is set to. Use Dispose
			// instead.
			throw createAsyncMethodNotSupportedException();
		}

		private bool _disposed;

		#endregion
		#region Fields

		/// <summary>
		/// A private field that holds wrapped socket instance.
		/// </summary>
		private ISocket _socket;

		/// <summary>
		/// A private field that holds security (TLS) wrapper instance.
		/// </summary>
		private TlsHandshakeSync _secure;

		/// <summary>
		/// Holds parameters for a TLS socket.
		/// </summary>
		private TlsParameters _parameters;

		private ILogWriter _logger;

		/// <summary>
		/// Holds serverName for SNI and cert validation.
		/// </summary>
		private string _serverName;
		#endregion
		#region Private methods

		const string ASYNC_METHOD_NOT_SUPPORTED_ERROR = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";
		#endregion
		#region ITlsSocketAsync

		OnOffSwitch _areAsyncMethodAllowed;

		/// <summary>
		/// Optional. Enables/disabled usage of async methods that are already present in Rebex. 
		/// Do not call this method if you want to enforce third party implementation of async methods. 
		/// If enabled, sync counterpart won't be used.
		/// </summary>
		/// <param name="isAsyncMethodAllowed"></param>
		public void SetAsyncRebexOperationSwitch(OnOffSwitch isAsyncMethodAllowed)
		{
			_areAsyncMethodAllowed = isAsyncMethodAllowed;
		}

		/// <summary>
		/// Negotiates the TLS session asynchronously.
		/// </summary>
		public Task NegotiateAsync()
		{
			// Async negotiation is refused unless the switch has been set and is on. A null switch
			// counts as off.
			if (_areAsyncMethodAllowed == null || _areAsyncMethodAllowed.IsOff)
				throw createAsyncMethodNotSupportedException();

			return negotiateAsyncCore();
		}

		/// <summary>
		/// <para>Negotiates the TLS session.</para>
		/// </summary>
		public async Task<Net.Tls13.Tls13Result<TlsVersion>> NegotiateInternalAsync()
		{
			await NegotiateAsync().ConfigureAwait(false);
			// This reads _secure directly after the await. If another thread calls Unprotect or
			// Close in between, the field can be null here.
			return _secure.Cipher.GetVersion();
		}
		/// <summary>
		/// Sends session ticket to client.
		/// </summary>
		/// <returns></returns>
		public Task SendSessionTicketAsync()
		{
			// There are no session tickets at this protocol level, so this always throws.
			throw new InvalidOperationException("This operation requires TLS 1.3 or higher.");
		}

		/// <summary>
		/// Asynchronously receives the data from a bound socket.
		/// </summary>
		public Task<int> ReceiveAsync(System.ArraySegment<byte> buffer)
		{
			throw createAsyncMethodNotSupportedException();
		}

		/// <summary>
		/// Sends a specified number of bytes of data to a connected <see cref="TlsSocket"/> class instance, after the TLS session has been negotiated.
		/// </summary>
		public Task<int> SendAsync(System.ArraySegment<byte> buffer)
		{
			throw createAsyncMethodNotSupportedException();
		}

		/// <summary>
		/// Shuts down the send and receive capabilities of the socket.
		/// </summary>
		public Task ShutdownAsync()
		{
			throw createAsyncMethodNotSupportedException();
		}

		Exception createAsyncMethodNotSupportedException()
		{
			return new NotSupportedException(ASYNC_METHOD_NOT_SUPPORTED_ERROR);
		}

		#endregion

		Task negotiateAsyncCore()
		{
			// Runs the blocking Negotiate on a pool thread. Its exceptions come out through the
			// returned task.
			return TaskTools.Run(() =>
			{
				Negotiate();
				return TaskTools.CompletedTask;
			});
		}

		#region Implementation of internal ISocketFactory

		internal static TlsSocket FromISocketForComponent(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			// This builds the public TlsSocket wrapper, not an instance of this class.
			return new TlsSocket(socket);
		}
		#endregion

		/// <summary>
		/// <see cref="TlsSocket"/> used to create this instance.
		/// </summary>
		internal TlsSocket UsedTlsSocket
		{
			get
			{
				return _usedTlsSocket;
			}
			set
			{
				_usedTlsSocket = value;
			}
		}

		/// <summary>
		/// Takes responsibility of ownership for <see cref="IChannel"/> used for creation of this instance.
		/// </summary>
		/// <param name="lowerLayerChannel"></param>
		public void AdoptLowerLayer(IChannel lowerLayerChannel)
		{
			// Ownership passes to this socket, and the channel is disposed by Close unless a TLS
			// session closes it first.
			if (lowerLayerChannel == null)
				throw new ArgumentNullException("lowerLayerChannel");
			_lowerLayerChannel = lowerLayerChannel;
		}

		private TlsSocket _usedTlsSocket;

		private IChannel _lowerLayerChannel;

		#region IChannelBindingProvider

		/// <summary>
		/// These are the binding types that HasChannelBinding accepts. They must match the cases
		/// GetChannelBinding handles, or callers would be told a binding exists and then get an
		/// empty one.
		/// </summary>
		[ReadOnlyField]
		static Utils.ArrayView<ChannelBindingType> _supportedBindingTypes = new
			ChannelBindingType[]
			{
				ChannelBindingType.TlsUnique, ChannelBindingType.TlsServerEndPoint,
			}
			.Slice();

		/// <summary>
		/// The result is never null. With no secured session, or for a binding type outside
		/// TlsUnique and TlsServerEndPoint, an empty binding comes back rather than an exception.
		/// </summary>
		ChannelBinding IChannelBindingProvider.GetChannelBinding(ChannelBindingSpecification bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException("bindingSpecification");

			var bindingType = bindingSpecification.Type;
			// Take one snapshot of _secure and use only that: Close and Unprotect can null the
			// field on another thread, and a second read could then return null between the check
			// and the use.
			var secure = _secure; // race condition fix

			if (secure == null)
				return ChannelBinding.CreateEmptyBinding(bindingSpecification);

			switch (bindingType)
			{
				case ChannelBindingType.TlsUnique:
					var uniqueBinding = secure.UniqueBinding;
					return ChannelBinding.CreateFromRawBindingData(bindingSpecification, uniqueBinding);
				case ChannelBindingType.TlsServerEndPoint:
					var serverCertificate = ServerCertificate;
					// A server endpoint binding is built from the leaf certificate. A missing
					// chain or a missing leaf gives an empty binding, which keeps null out of
					// GetChannelBindingData.
					if (serverCertificate == null || serverCertificate.LeafCertificate == null)
						return ChannelBinding.CreateEmptyBinding(bindingSpecification);
					return serverCertificate.LeafCertificate.GetChannelBindingData(ChannelBindingSpecification.TlsServerEndPoint);

				default:
					return ChannelBinding.CreateEmptyBinding(bindingSpecification);
			}
		}

		bool IChannelBindingProvider.HasChannelBinding(ChannelBindingSpecification bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException("bindingSpecification");

			// This only reports whether the binding type is supported and a session exists. It
			// does not check that the binding data itself is present.
			return _secure != null && _supportedBindingTypes.Contains(bindingSpecification.Type);
		}

		/// <summary>
		/// Retrieves a channel binding with an explicitly specified format known to underlying implementation.
		/// </summary>
		/// <param name="bindingType">Type of a binding known to underlying implementation.</param>
		/// <returns>Channel binding instance of an explicitly specified type.</returns>
		/// <remarks>Unlike other getter methods, this methods always returns a valid instance. If the binding was not found (either unknown binding or underlying error), then the <see cref="ChannelBinding.IsEmpty"/> property will yield <c>true</c>, indicating an empty binding.</remarks>
		public ChannelBinding GetChannelBinding(ChannelBindingType bindingType)
		{
			return ((IChannelBindingProvider)this).GetChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));
		}

		/// <summary>
		/// Determines whether underlying implementation is capable of returning a <see cref="ChannelBinding"/> when requested.
		/// </summary>
		/// <param name="bindingType">Type of a binding known to underlying implementation.</param>
		/// <returns><c>true</c> if current instance can return a channel binding of a specified type; otherwise, <c>false</c></returns>
		public bool HasChannelBinding(ChannelBindingType bindingType)
		{
			return ((IChannelBindingProvider)this).HasChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));
		}

		private DefaultAvailableProvider _availableProvider;

		#endregion
	}
	#endregion
}
