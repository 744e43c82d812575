using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
	/// <summary>Represents a plain TCP socket with a timeout in milliseconds.</summary>
	internal class rulgd : lhgvg, sbjtz, IDisposable, nbafo
	{
		/// <summary>Underlying TCP socket.</summary>
		private Socket _socket;

		/// <summary>Send buffer size.</summary>
		private int? _sendBufferSize;

		/// <summary>Receive buffer size.</summary>
		private int? _receiveBufferSize;

		/// <summary>Tells if the <a href="https://en.wikipedia.org/wiki/Nagle%27s_algorithm">Nagle's algorithm</a> is disabled.</summary>
		private bool _noDelay;

		/// <summary>True if the socket is connected.</summary>
		private volatile bool _connected;

		/// <summary>True if the socket has been closed or disposed.</summary>
		private volatile bool _closed;

		/// <summary>Synchronizes closing of the socket.</summary>
		private readonly object _closeLock = new object();

		/// <summary>Operation timeout in miliseconds.</summary>
		private int _timeout = 60000;

		/// <summary>Initializes a new instance of the <see cref="rulgd"></see> class.</summary>
		public rulgd()
		{
			// Nagle's algorithm is disabled by default only for sockets this class creates. A
			// socket passed to the other constructor keeps false here, and Connect then applies
			// false to it.
			_noDelay = true;
		}

		/// <summary>Initializes a new instance of the <see cref="rulgd"></see> class.</summary>
		/// <param name="socket">An existing socket as a base for this instance.</param>
		public rulgd(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException(gp.he(27698));
			}
			// A socket passed in is reused by ccsoz as long as it is not yet connected, so Connect
			// can be called on it. Its timeouts are left as they are until Timeout is set.
			_socket = socket;
		}

		/// <summary>Gets the underlying socket of this instance.</summary>
		/// <value>The underlying socket.</value>
		public Socket rixym => _socket;

		/// <summary>Indicates if the socket is connected in this time. NOTICE: this value does not reliably indicate if the socket is really connected, because the socket disconnection can often happen unnoticed. You cannot rely on it.</summary>
		public bool Connected
		{
			get
			{
				if (_socket == null)
				{
					return false;
				}
				return _socket.Connected;
			}
		}

		/// <summary>Checks if the socket is initialized. If not, raises the exception.</summary>
		private void EnsureSocket()
		{
			if (_socket == null)
			{
				throw new InvalidOperationException(gp.he(32034));
			}
		}

		/// <summary>Gets the local EP. Can be used to determine the port used by this connection. This property returns valid value even before socket is connected - after the port is assigned to the socket by the underlying socket layer.</summary>
		/// <returns>Either the IP end point, or null.</returns>
		public EndPoint LocalEndPoint
		{
			get
			{
				EnsureSocket();
				return _socket.LocalEndPoint;
			}
		}

		/// <summary>Gets the remote EP of the connection. This property returns valid value only when the socket is connected. If not connected yet, it returns <c>null</c>.</summary>
		/// <returns>Either the IP end point, or null.</returns>
		public EndPoint RemoteEndPoint
		{
			get
			{
				EnsureSocket();
				return _socket.RemoteEndPoint;
			}
		}

		/// <summary>Connect, send and receive timeout in miliseconds. Default value is 60000 (= 1 minute). Use <c>-1</c> to set infinite timeout. Positive values below 1000 are raised to 1000.</summary>
		public int Timeout
		{
			get
			{
				return _timeout;
			}
			set
			{
				// Zero and negative values all become -1 (infinite). For example, 500 becomes
				// 1000, 0 becomes -1 and 60000 stays 60000.
				if (value > 0)
				{
					if (value < 1000)
					{
						value = 1000;
					}
				}
				else
				{
					value = -1;
				}
				_timeout = value;
				// Applies the new value to an existing socket at once. A socket created later
				// picks it up in ccsoz.
				if (_socket != null)
				{
					_socket.SendTimeout = value;
					_socket.ReceiveTimeout = value;
				}
			}
		}

		/// <summary>Gets or sets the send buffer size used for new connections. Values below 1024 are raised to 1024. If is set to smaller or equal to zero, the default is used.</summary>
		public int lrhmj
		{
			get
			{
				return _sendBufferSize.GetValueOrDefault();
			}
			set
			{
				// Zero or negative clears the value, so the getter returns 0 and Connect leaves
				// the system default. For example, 500 is stored as 1024 and 0 as null.
				if (value <= 0)
				{
					_sendBufferSize = null;
				}
				else
				{
					_sendBufferSize = Math.Max(1024, value);
				}
			}
		}

		/// <summary>Gets or sets the receive buffer size used for new connections. Values below 1024 are raised to 1024. If is set to smaller or equal to zero, the default is used.</summary>
		public int awytb
		{
			get
			{
				return _receiveBufferSize.GetValueOrDefault();
			}
			set
			{
				// Same rule as the send buffer: 0 or less means the system default, and a positive
				// value is at least 1024.
				if (value <= 0)
				{
					_receiveBufferSize = null;
				}
				else
				{
					_receiveBufferSize = Math.Max(1024, value);
				}
			}
		}

		/// <summary>Tells if the <a href="https://en.wikipedia.org/wiki/Nagle%27s_algorithm">Nagle's algorithm</a> is disabled. It is disabled by default.</summary>
		public bool ebanb
		{
			get
			{
				return _noDelay;
			}
			set
			{
				_noDelay = value;
			}
		}

		/// <summary>Closes the socket and releases all resources. Thread safe.</summary>
		public void Close()
		{
			// The flag is tested and set under the lock, so only the first of several concurrent
			// Close or Dispose calls goes on to dispose the socket.
			lock (_closeLock)
			{
				if (_closed)
				{
					return;
				}
				_closed = true;
			}
			if (_socket == null)
			{
				return;
			}
			// Once connected, a failure while disposing is passed to the caller. Before
			// connecting, such a failure is swallowed so an aborted connect can always clean up.
			if (_connected)
			{
				_socket.Dispose();
				return;
			}
			try
			{
				_socket.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>Creates the underlying socket with the current timeouts if it does not exist yet. Throws if the existing socket is already connected.</summary>
		/// <param name="addressFamily">Specifies the addressing scheme that a <see cref="rulgd"></see> instance uses.</param>
		public void ccsoz(AddressFamily addressFamily)
		{
			// Only a missing socket is created here. An existing unconnected one is kept, and a
			// connected one is rejected.
			object obj = _socket;
			if (obj == null)
			{
				_socket = new Socket(addressFamily, SocketType.Stream, ProtocolType.Tcp);
				_socket.SendTimeout = _timeout;
				_socket.ReceiveTimeout = _timeout;
				return;
			}
			if (_socket.Connected)
			{
				throw new InvalidOperationException(gp.he(27657));
			}
		}

		/// <summary>Establishes a connection to a remote host. If the socket is already connected, an exception is thrown.</summary>
		/// <param name="remoteEP">An EP that represents the remote host.</param>
		/// <exception cref="T:System.Net.Sockets.SocketException">An error occurred when attempting to access the socket. See the Remarks section for more information.</exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed.</exception>
		/// <exception cref="T:System.Security.SecurityException">A caller in the call stack does not have the required permissions. </exception>
		/// <exception cref="T:System.ArgumentNullException">remoteEP is null. </exception>
		public void Connect(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException(gp.he(27758));
			}
			IPEndPoint iPEndPoint = remoteEP as IPEndPoint;
			if (iPEndPoint == null)
			{
				throw new InvalidOperationException(gp.he(27751));
			}
			// Buffer sizes and NoDelay are set after the socket exists and before connecting,
			// because they must be in place before the connection is made.
			ccsoz(iPEndPoint.AddressFamily);
			if (_receiveBufferSize.HasValue)
			{
				_socket.ReceiveBufferSize = _receiveBufferSize.Value;
			}
			if (_sendBufferSize.HasValue)
			{
				_socket.SendBufferSize = _sendBufferSize.Value;
			}
			_socket.NoDelay = _noDelay;
			bool flag = false;
			try
			{
				// With an infinite timeout a plain blocking connect is used. Otherwise the connect
				// runs asynchronously and the wait is bounded by _timeout.
				if (_timeout <= 0)
				{
					_socket.Connect(remoteEP);
					_connected = true;
				}
				else
				{
					IAsyncResult asyncResult = _socket.BeginConnect(remoteEP, null, null);
					if (!asyncResult.AsyncWaitHandle.WaitOne(_timeout, exitContext: false))
					{
						// Marks that this method closed the socket itself because of the timeout.
						// This lets the catch below pass on the timeout error instead of turning
						// it into the error used for a close from elsewhere.
						flag = true;
						Close();
						throw new SocketException(10060);
					}
					_socket.EndConnect(asyncResult);
					_connected = true;
				}
				// Close may run on another thread while the connect is in progress. A connect that
				// succeeds after that is still reported as a failure.
				if (_closed)
				{
					throw new SocketException(995);
				}
			}
			catch (ObjectDisposedException)
			{
				// Disposing from a concurrent Close makes the socket throw
				// ObjectDisposedException. This is turned into a SocketException, so callers see
				// one exception type for an aborted connect.
				if (_closed)
				{
					throw new SocketException(995);
				}
				throw;
			}
			catch (SocketException)
			{
				// A socket error caused by a concurrent Close is reported with the close error
				// code. The timeout error raised just above is rethrown unchanged.
				if (_closed && !flag)
				{
					throw new SocketException(995);
				}
				throw;
			}
		}

		/// <summary>Establishes a connection to a remote host. If the socket is already connected, an exception is thrown.</summary>
		/// <param name="serverName">The name of the remote host to which you intend to connect.</param>
		/// <param name="serverPort">Remote service port.</param>
		public void Connect(string serverName, int serverPort)
		{
			// If the first lookup yields null, the name is resolved by the second path instead.
			// Both results go through the end point overload, so the same checks and timeout
			// apply.
			IPEndPoint obj = rbaxv.lvwon(serverName, serverPort);
			IPEndPoint iPEndPoint = ((obj != null) ? obj : rbaxv.jztkz(rbaxv.uhtbc(serverName), serverPort));
			Connect(iPEndPoint);
		}

		public async Task twwwh(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException(gp.he(27758));
			}
			IPEndPoint iPEndPoint = remoteEP as IPEndPoint;
			if (iPEndPoint == null)
			{
				throw new InvalidOperationException(gp.he(27751));
			}
			ccsoz(iPEndPoint.AddressFamily);
			if (_receiveBufferSize.HasValue)
			{
				_socket.ReceiveBufferSize = _receiveBufferSize.Value;
			}
			if (_sendBufferSize.HasValue)
			{
				_socket.SendBufferSize = _sendBufferSize.Value;
			}
			_socket.NoDelay = _noDelay;
			bool flag = false;
			try
			{
				// The connect is wrapped in a task and bounded by Timeout, so a timeout arrives
				// here as TimeoutException rather than from the socket.
				await bakru.looak(rlpyr.xtccr<object>((AsyncCallback callback) => _socket.BeginConnect(remoteEP, callback, null), (IAsyncResult asyncResult) =>
				{
					_socket.EndConnect(asyncResult);
					return null;
				}), Timeout).ConfigureAwait(continueOnCapturedContext: false);
				_connected = true;
				if (_closed)
				{
					throw new SocketException(995);
				}
			}
			catch (TimeoutException)
			{
				// If the socket was closed from elsewhere while waiting, the close error takes
				// precedence over the timeout.
				if (_closed)
				{
					throw new SocketException(995);
				}
				// The socket is closed on timeout so the pending connect is abandoned and its
				// resources are released before the timeout error is raised.
				Close();
				throw new SocketException(10060);
			}
			catch (ObjectDisposedException)
			{
				if (_closed)
				{
					throw new SocketException(995);
				}
				throw;
			}
			catch (SocketException)
			{
				if (_closed && !flag)
				{
					throw new SocketException(995);
				}
				throw;
			}
		}

		/// <summary>
		/// Polls with a fixed mode for the given number of microseconds.
		/// </summary>
		bool sbjtz.aekqz(int iwkzu)
		{
			return Poll(iwkzu, iasyd.lfphy);
		}

		/// <summary>Determines the status of the <see cref="T:System.Net.Sockets.Socket"></see>. </summary>
		/// <param name="microSeconds">The time to wait for a response, in microseconds.</param>
		/// <param name="mode">One of the <see cref="T:System.Net.Sockets.SelectMode"></see> values.</param>
		/// <exception cref="T:System.Net.Sockets.SocketException">An error occurred when attempting to access the socket. See the Remarks section for more information. </exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed. </exception>
		/// <exception cref="T:System.Security.SecurityException">A caller in the call stack does not have the required permissions. </exception>
		public bool Poll(int microSeconds, iasyd mode)
		{
			EnsureSocket();
			// The cast assumes iasyd values line up one to one with SelectMode.
			return _socket.Poll(microSeconds, (SelectMode)mode);
		}

		/// <summary>Receives data from a bound Socket into a receive buffer.</summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"></see> that is the storage location for the received data.</param>
		/// <param name="offset">The location in buffer to store the received data.</param>
		/// <param name="count">The number of bytes to receive.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="T:System.Net.Sockets.SocketException">The Socket has been closed.</exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed.</exception>
		public int mojie(byte[] buffer, int offset, int count)
		{
			EnsureSocket();
			return _socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>Receives data from a bound Socket into a receive buffer, using the specified <see cref="T:System.Net.Sockets.SocketFlags"></see>.</summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"></see> that is the storage location for the received data.</param>
		/// <param name="offset">The location in buffer to store the received data.</param>
		/// <param name="count">The number of bytes to receive.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"></see> values.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="T:System.Net.Sockets.SocketException">The Socket has been closed.</exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed.</exception>
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			EnsureSocket();
			return _socket.Receive(buffer, offset, count, socketFlags);
		}

		/// <summary>Sends data to a connected Socket.</summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"></see> that contains the data to be sent.</param>
		/// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <returns>The number of bytes sent.</returns>
		/// <exception cref="T:System.Net.Sockets.SocketException">The Socket has been closed.</exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed.</exception>
		public int azotx(byte[] buffer, int offset, int count)
		{
			EnsureSocket();
			return _socket.Send(buffer, offset, count, SocketFlags.None);
		}

		/// <summary>Sends data to a connected Socket, using the specified <see cref="T:System.Net.Sockets.SocketFlags"></see>.</summary>
		/// <param name="buffer">An array of type <see cref="T:System.Byte"></see> that contains the data to be sent.</param>
		/// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
		/// <param name="count">The number of bytes to send.</param>
		/// <param name="socketFlags">A bitwise combination of the <see cref="T:System.Net.Sockets.SocketFlags"></see> values.</param>
		/// <returns>The number of bytes sent.</returns>
		/// <exception cref="T:System.Net.Sockets.SocketException">The Socket has been closed.</exception>
		/// <exception cref="T:System.ObjectDisposedException">The <see cref="T:System.Net.Sockets.Socket"></see> has been closed.</exception>
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			EnsureSocket();
			return _socket.Send(buffer, offset, count, socketFlags);
		}

		/// <summary>Shuts down the socket. Simply calls original <c>Socket.Shutdown()</c> method.</summary>
		/// <param name="how">Specifies how to shutdown the Socket.</param>
		public void Shutdown(SocketShutdown how)
		{
			EnsureSocket();
			_socket.Shutdown(how);
		}

		internal int fpjhw
		{
			get
			{
				EnsureSocket();
				return _socket.Available;
			}
		}

		public nint baoip
		{
			get
			{
				EnsureSocket();
				return _socket.Handle;
			}
		}

		internal IAsyncResult ewwlg(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback asyncResult, object callback)
		{
			EnsureSocket();
			return _socket.BeginSend(buffer, offset, count, socketFlags, asyncResult, callback);
		}

		internal int dwllf(IAsyncResult asyncResult)
		{
			EnsureSocket();
			return _socket.EndSend(asyncResult);
		}

		internal IAsyncResult dhhcl(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback asyncResult, object callback)
		{
			EnsureSocket();
			return _socket.BeginReceive(buffer, offset, count, socketFlags, asyncResult, callback);
		}

		internal int ympew(IAsyncResult asyncResult)
		{
			EnsureSocket();
			return _socket.EndReceive(asyncResult);
		}

		/// <summary>Releases all resources used by this instance of <see cref="rulgd"></see>.</summary>
		public void Dispose()
		{
			Close();
		}

		krgyz<lhgvg> nbafo.dlcqj => this;

		krgyz<Socket> nbafo.teunl => (krgyz<Socket>)rixym;

		/// <summary>
		/// Hands the socket over to the caller. The instance is marked closed and the field is
		/// cleared, so a later Close or Dispose never disposes the handed-over socket, and later
		/// operations throw from EnsureSocket.
		/// </summary>
		internal Socket aaeqx()
		{
			// The socket is read before EnsureSocket, but EnsureSocket throws when it is null, so
			// a null is never returned.
			Socket result = _socket;
			EnsureSocket();
			_connected = false;
			_closed = true;
			_socket = null;
			return result;
		}
	}
}
