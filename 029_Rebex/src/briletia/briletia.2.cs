using System;
using System.Net;
using System.Net.Sockets;

namespace briletia {
	// <summary>
	// A .NET client class implements <see cref="T:System.Net.Sockets.Socket"/>, enhanced with proxy support.
	// </summary>
	public class sibyp : kepqt, gbeqj, syora, IDisposable, avhmk
	{
		private SocketState state;
		private ejgmh innerSocket;
		private int timeout;
		private bcmwg pendingConnection;
		private sneob proxySettings;
		private EndPoint peerEndPoint;

		private readonly object syncRoot = new object();

		private void EnsureNotDisposed()
		{
			if (state == SocketState.Closed)
			{
				throw new ObjectDisposedException(GetType().Name, fb.fq(24576));
			}
		}

		// <summary>
		// Gets a value that defines a proxy server type.
		// </summary>
		public rturo idjob
		{
			get
			{
				return proxySettings.xpnva;
			}
		}

		// <summary>
		// Gets a string containing the host name or IP address of the proxy server which is used by the client.
		// </summary>
		public string dqchy
		{
			get
			{
				return proxySettings.ruqtl;
			}
		}

		// <summary>
		// Gets an <see cref="int"/> defining the port number of the proxy server which is used by the client.
		// </summary>
		public int jedow
		{
			get
			{
				return proxySettings.dpawo;
			}
		}

		// <summary>
		// Gets the credentials used for the proxy.
		// </summary>
		public jzylu ozldt
		{
			get
			{
				return proxySettings.hqhbr;
			}
		}

		// <summary>
		// Gets a value defining the type of authentication to be used when the client authenticates itself.
		// </summary>
		public jlklq olxop
		{
			get
			{
				return proxySettings.vokzx;
			}
		}

		// <summary>
		// Gets the name of the host to be used in <c>HTTP</c> <c>"Host"</c> header on <c>HTTP</c> proxies or tunneling.
		// </summary>
		public string ekntn
		{
			get
			{
				return proxySettings.irjkl;
			}
		}

		// <summary>
		// Gets a value used as <c>User-Agent</c> header in <c>HTTP</c> proxies or tunneling.
		// </summary>
		public string ispmo
		{
			get
			{
				return proxySettings.wraaa;
			}
		}

		// <summary>
		// Gets a value used as <c>Referer</c> header in <c>HTTP</c> proxies or tunneling.
		// </summary>
		public string wjxtt
		{
			get
			{
				return proxySettings.scadp;
			}
		}

		// <summary>
		// Gets or sets the maximum length of the read line.
		// </summary>
		public int rohdg
		{
			get
			{
				return proxySettings.pwubo.GetValueOrDefault();
			}
			set
			{
				if (value <= 0)
				{
					proxySettings.pwubo = default(int?);
				}
				else
				{
					// A positive limit is raised to at least 1024; for example 200 becomes 1024.
					// Zero or less clears it to null, which the getter returns as 0.
					proxySettings.pwubo = Math.Max(1024, value);
				}
			}
		}

		// <summary>
		// Gets or sets the maximum length of the read or write buffer.
		// </summary>
		public int aflnr
		{
			get
			{
				return proxySettings.zqoog.GetValueOrDefault();
			}
			set
			{
				if (value <= 0)
				{
					proxySettings.zqoog = default(int?);
				}
				else
				{
					proxySettings.zqoog = Math.Max(1024, value);
				}
			}
		}

		// <summary>
		// Gets or sets the amount of time the client waits for an operation to complete before an exception is thrown.
		// </summary>
		public int Timeout
		{
			get
			{
				// An internal int.MaxValue is shown to callers as Infinite.
				if (timeout == int.MaxValue)
				{
					return System.Threading.Timeout.Infinite;
				}

				return timeout;
			}
			set
			{
				// Infinite is -1, so values below -1 are rejected, while 0 and -1 both mean no
				// timeout.
				if (value < System.Threading.Timeout.Infinite)
				{
					throw fitsm.fdsho(fb.fq(4182), value, fb.fq(7198));
				}

				if (value <= 0)
				{
					timeout = System.Threading.Timeout.Infinite;
				}
				else
				{
					// Positive values are raised to a floor of 500 ms; for example 100 becomes
					// 500, and 1000 stays 1000.
					if (value < 500)
					{
						timeout = 500;
					}
					else
					{
						timeout = value;
					}
				}

				// The new value also goes to a socket that is already open, so a change takes
				// effect on a live connection.
				ejgmh id = innerSocket;
				if (id != null)
				{
					id.Timeout = timeout;
				}
			}
		}

		// <summary>
		// Gets the underlying <see cref="T:System.Net.Sockets.Socket">Socket</see>.
		// </summary>
		public Socket zvndn
		{
			get
			{
				ejgmh id = innerSocket;
				if (id == null)
				{
					return null;
				}

				return id.ysqfe;
			}
		}

		cdvjd syora.cxcjv
		{
			get
			{
				return proxySettings;
			}
		}

		private ejgmh GetSocket(SocketState requiredState)
		{
			lock (syncRoot)
			{
				if (state != requiredState)
				{
					return null;
				}

				return innerSocket;
			}
		}

		// <summary>
		// Gets the remote endpoint.
		// </summary>
		public EndPoint RemoteEndPoint
		{
			get
			{
				// The lock is reentrant, so GetSocket can take it again while the state and
				// peerEndPoint are read together.
				lock (syncRoot)
				{
					ejgmh id = GetSocket(SocketState.Connected);
					if (id == null)
					{
						return null;
					}

					// Through a proxy, the socket's own remote endpoint is the proxy itself, so
					// the endpoint reported by the proxy handshake is preferred when one exists.
					return peerEndPoint ?? id.RemoteEndPoint;
				}
			}
		}

		// <summary>
		// Gets the local endpoint.
		// </summary>
		public EndPoint LocalEndPoint
		{
			get
			{
				ejgmh id = GetSocket(SocketState.Connected);
				if (id == null)
				{
					return null;
				}

				return id.LocalEndPoint as IPEndPoint;
			}
		}

		// <summary>
		// Gets the description of the connecting network endpoint.
		// </summary>
		public vqcsq wrrmo
		{
			get
			{
				lock (syncRoot)
				{
					if (GetSocket(SocketState.Connected) == null)
					{
						return null;
					}

					return new vqcsq(this);
				}
			}
		}

		// <summary>
		// Gets the file handle.
		// </summary>
		public nint azrki
		{
			get
			{
				ejgmh id = GetSocket(SocketState.Connected);
				if (id == null)
				{
					return IntPtr.Zero;
				}

				return id.vhdzu;
			}
		}

		public int crqhv
		{
			get
			{
				ejgmh id = GetSocket(SocketState.Connected);
				if (id == null)
				{
					return 0;
				}

				return id.dwqdo;
			}
		}

		// <summary>
		// Returns the state of the underlying socket.
		// </summary>
		public bool Poll(int microSeconds, dswax mode)
		{
			ejgmh id = GetSocket(SocketState.Connected);
			// With no connected socket, Poll returns true, as for a closed connection, so polling
			// code then finds nothing to read and sees the end.
			if (id == null)
			{
				return true;
			}

			try
			{
				return id.Poll(microSeconds, mode);
			}
			catch (SocketException e)
			{
				int errorCode = wnkqz.bnnqb(e);
				// The handle is no longer a valid socket, so the object is closed and reported as
				// readable, just as for a closed connection.
				if (errorCode == 10038) // NOT_A_SOCKET
				{
					Close();
					return true;
				}

				throw;
			}
		}

		bool gbeqj.pqvpm(int p0)
		{
			return Poll(p0, dswax.bqwug);
		}

		// <summary>
		// Gets a value indicating if the object is connected.
		// </summary>
		public bool Connected
		{
			get
			{
				ejgmh id = GetSocket(SocketState.Connected);
				if (id == null)
				{
					return false;
				}

				return id.Connected;
			}
		}

		// <summary>
		// Gets an enumerated value indicating the current state of the object.
		// </summary>
		public fbigp lgfin()
		{
			ejgmh id = GetSocket(SocketState.Connected);
			if (id == null)
			{
				return fbigp.txmla;
			}

			// Data already buffered means the connection is treated as alive even if the peer has
			// since closed.
			if (id.dwqdo > 0)
			{
				return fbigp.yjesp;
			}
			else if (!id.Connected)
			{
				return fbigp.txmla;
			}
			else if (!id.Poll(100, dswax.bqwug))
			{
				return fbigp.yjesp;
			}

			if (id.dwqdo > 0)
			{
				return fbigp.yjesp;
			}
			else
			{
				return fbigp.txmla;
			}
		}

		// <summary>
		// Constructs new instance of <see cref="sibyp">Socket</see> class.
		// </summary>
		public sibyp()
			: this(new sneob())
		{
		}

		// <summary>
		// Constructs new instance of <see cref="sibyp">Socket</see> class from already connected <see cref="T:System.Net.Sockets.Socket"/>.
		// </summary>
		// <param name="socket">Already connected <see cref="T:System.Net.Sockets.Socket"/>.</param>
		public sibyp(Socket socket)
			: this(new sneob())
		{
			if (socket == null)
			{
				throw new ArgumentNullException(fb.fq(5470));
			}

			if (socket.SocketType != SocketType.Stream)
			{
				throw new ArgumentException(fb.fq(24812), fb.fq(5470));
			}

			if (!socket.Blocking)
			{
				throw new ArgumentException(fb.fq(24777), fb.fq(5470));
			}

			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException(fb.fq(24721), fb.fq(5470));
			}

			// Only a connected, blocking TCP stream socket is accepted, because the send and
			// receive paths here assume blocking semantics.
			if (!socket.Connected)
			{
				throw new InvalidOperationException(fb.fq(24945));
			}

			state = SocketState.Connected;
			innerSocket = new ejgmh(socket);
		}

		// <summary>
		// Constructs new instance of <see cref="sibyp">Socket</see> with proxy support.
		// </summary>
		// <param name="proxy">Proxy settings.</param>
		public sibyp(sneob proxy)
		{
			if (proxy == null)
			{
				throw new ArgumentNullException(fb.fq(24925));
			}

			// The settings are copied field by field, so changing the caller's object later does
			// not affect this socket.
			proxySettings = new sneob();
			proxySettings.hqhbr = proxy.hqhbr;
			proxySettings.vokzx = proxy.vokzx;
			proxySettings.xwlqj = proxy.xwlqj;
			proxySettings.ruqtl = proxy.ruqtl;
			proxySettings.dpawo = proxy.dpawo;
			proxySettings.irjkl = proxy.irjkl;
			proxySettings.wraaa = proxy.wraaa;
			proxySettings.scadp = proxy.scadp;
			proxySettings.eewbo = proxy.eewbo;
			proxySettings.vhilt = proxy.vhilt;
			proxySettings.xpnva = proxy.xpnva;
			proxySettings.ukqup = proxy.ukqup;
			proxySettings.liztw = proxy.liztw;
			proxySettings.kimsa = proxy.kimsa;
			proxySettings.pwubo = proxy.pwubo;
			proxySettings.zqoog = proxy.zqoog;
		}

		private sibyp(sneob proxy, ejgmh socket, EndPoint remoteEndPoint)
		{
			proxySettings = new sneob();
			proxySettings.hqhbr = proxy.hqhbr;
			proxySettings.vokzx = proxy.vokzx;
			proxySettings.xwlqj = proxy.xwlqj;
			proxySettings.ruqtl = proxy.ruqtl;
			proxySettings.dpawo = proxy.dpawo;
			proxySettings.irjkl = proxy.irjkl;
			proxySettings.wraaa = proxy.wraaa;
			proxySettings.scadp = proxy.scadp;
			proxySettings.eewbo = proxy.eewbo;
			proxySettings.vhilt = proxy.vhilt;
			proxySettings.liztw = proxy.liztw;
			proxySettings.kimsa = proxy.kimsa;
			proxySettings.pwubo = proxy.pwubo;
			proxySettings.zqoog = proxy.zqoog;
			state = SocketState.Connected;
			innerSocket = socket;
			peerEndPoint = remoteEndPoint;
		}

		private ejgmh GetConnectedSocket()
		{
			ejgmh id = GetSocket(SocketState.Connected);
			if (id == null)
			{
				// A closed instance reports ObjectDisposedException; any other state that is not
				// connected reports InvalidOperationException.
				EnsureNotDisposed();
				throw new InvalidOperationException(fb.fq(24923));
			}

			return id;
		}

		public int uzyfh(byte[] p0, int p1, int p2)
		{
			hzcll.fulpk(p0, p1, p2);
			return Send(p0, p1, p2, SocketFlags.None);
		}

		// <summary>
		// Sends data to a connected socket.
		// </summary>
		// <param name="buffer">An array containing the data to send.</param>
		// <param name="offset">The position in the data buffer at which to begin sending data.</param>
		// <param name="count">The number of bytes to send.</param>
		// <param name="socketFlags">One or more combination of <see cref="T:System.Net.Sockets.SocketFlags"/>.</param>
		// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			hzcll.fulpk(buffer, offset, count);
			ejgmh id = GetConnectedSocket();

			int temp = proxySettings.vhilt;
			// A send timeout of zero or less falls back to the overall timeout; if that is also
			// infinite (-1), the loop below retries until every byte is sent.
			if (temp <= 0)
			{
				temp = timeout;
			}

			int initialCount = count;
			int bytesSent = id.Send(buffer, offset, count, socketFlags);
			if (bytesSent == count)
			{
				return count;
			}

			offset += bytesSent;
			count -= bytesSent;
			int start = Environment.TickCount;
			// The first send happens before the clock starts, so a buffer that goes out in one
			// call never reads TickCount; the timeout counts only from the first partial send.
			for (;;)
			{
				bytesSent = id.Send(buffer, offset, count, socketFlags);
				offset += bytesSent;
				count -= bytesSent;

				if (count == 0)
				{
					return initialCount;
				}

				if (temp <= 0)
				{
					// no timeout
					continue;
				}

				// Subtracting TickCount values stays correct across the wrap of the 32-bit
				// counter, because the difference is taken in unchecked int arithmetic.
				if (Environment.TickCount - start >= temp)
				{
					// timeout exceeded
					break;
				}
			}

			// Reached only when the send timeout expires with bytes still unsent; the bytes
			// already written stay sent, so the caller cannot resume from a known offset.
			throw new omady(fb.fq(24882), xthee.jgncp);
		}

		public int yvfay(byte[] p0, int p1, int p2)
		{
			hzcll.fulpk(p0, p1, p2);
			return GetConnectedSocket().Receive(p0, p1, p2, SocketFlags.None);
		}

		// <summary>
		// Receives data from a connected socket.
		// </summary>
		// <param name="buffer">An array of type <see cref="T:System.Byte"/> that is the storage location for the received data.</param>
		// <param name="offset">The location in <b>buffer</b> to store the received data.</param>
		// <param name="count">The number of bytes to read.</param>
		// <param name="socketFlags">A bitwise combination of <see cref="T:System.Net.Sockets.SocketFlags"/> values.</param>
		// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			hzcll.fulpk(buffer, offset, count);
			return GetConnectedSocket().Receive(buffer, offset, count, socketFlags);
		}

		public int clead(byte[] p0)
		{
			hzcll.pafxc(p0, fb.fq(24856));
			return Send(p0, 0, p0.Length, SocketFlags.None);
		}

		public int edxft(byte[] p0, SocketFlags p1)
		{
			hzcll.pafxc(p0, fb.fq(24856));
			return Send(p0, 0, p0.Length, p1);
		}

		/// <summary>
		/// The count is sent from offset 0, matching the Socket.Send(byte[], int, SocketFlags)
		/// overload.
		/// </summary>
		public int xzsuc(byte[] p0, int p1, SocketFlags p2)
		{
			return Send(p0, 0, p1, p2);
		}

		public IAsyncResult sqbxg(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
		{
			hzcll.fulpk(p0, p1, p2);
			ejgmh id = GetConnectedSocket();
			return id.sqnnm(p0, p1, p2, p3, p4, p5);
		}

		public int ilmvt(IAsyncResult p0)
		{
			return GetConnectedSocket().ryyoi(p0);
		}

		public int ajioa(byte[] p0)
		{
			hzcll.pafxc(p0, fb.fq(24856));
			return GetConnectedSocket().Receive(p0, 0, p0.Length, SocketFlags.None);
		}

		public int kmjed(byte[] p0, SocketFlags p1)
		{
			hzcll.pafxc(p0, fb.fq(24856));
			return GetConnectedSocket().Receive(p0, 0, p0.Length, p1);
		}

		public int wgvro(byte[] p0, int p1, SocketFlags p2)
		{
			hzcll.fulpk(p0, 0, p1);
			return GetConnectedSocket().Receive(p0, 0, p1, p2);
		}

		public IAsyncResult zfocs(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
		{
			hzcll.fulpk(p0, p1, p2);
			ejgmh id = GetConnectedSocket();
			return id.zvmjo(p0, p1, p2, p3, p4, p5);
		}

		public int epubx(IAsyncResult p0)
		{
			return GetConnectedSocket().dsane(p0);
		}

		public static bool fiwyd(string p0)
		{
			return wnkqz.warzi(p0);
		}

		public static IPEndPoint ewnzo(string p0, int p1)
		{
			return wnkqz.pzkvn(p0, p1);
		}

		public static IPEndPoint minmr(IPHostEntry p0, int p1)
		{
			return wnkqz.wjrpj(p0, p1);
		}

		[System.Obsolete("GetAddressLong method has been deprecated and will be removed. Use IPAddress.GetAddressBytes method instead.", true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static long jfqnw(IPAddress p0)
		{
			throw new NotSupportedException(fb.fq(24833));
		}

		[System.Obsolete("GetAddressBytes method has been deprecated and will be removed. Use IPAddress.GetAddressBytes method instead.", true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static byte[] mqjtv(IPAddress p0)
		{
			throw new NotSupportedException(fb.fq(25018));
		}

		// <summary>
		// Disables sends and/or receives on a socket.
		// </summary>
		// <param name="how">One of the <see cref="T:System.Net.Sockets.SocketShutdown"/> values that specifies the operation that will no longer be allowed.</param>
		public void Shutdown(SocketShutdown how)
		{
			GetConnectedSocket().Shutdown(how);
		}

		public void Connect(string serverName, int serverPort)
		{
			if (serverName == null)
			{
				throw new ArgumentNullException(fb.fq(25182));
			}

			if (serverPort < 1 || serverPort > 65535)
			{
				throw new ArgumentOutOfRangeException(fb.fq(25155));
			}

			DnsEndPoint remoteEP = new DnsEndPoint(serverName, serverPort);
			Connect(remoteEP);
		}

		// <summary>
		// Assigns an existing already connected <see cref="T:System.Net.Sockets.Socket"/> object to this instance.
		// </summary>
		// <param name="p0">Connected <see cref="T:System.Net.Sockets.Socket"/>.</param>
		protected void qinuk(Socket p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(fb.fq(5470));
			}

			if (!p0.Connected)
			{
				throw new ArgumentException(fb.fq(5470), fb.fq(25140));
			}

			lock (syncRoot)
			{
				EnsureNotDisposed();
				// An existing socket can be attached only to a fresh instance that has never
				// connected, listened or been closed.
				if (state != SocketState.None)
				{
					throw new InvalidOperationException(fb.fq(25110));
				}

				state = SocketState.Connected;
				innerSocket = new ejgmh(p0);
				peerEndPoint = innerSocket.RemoteEndPoint;
			}
		}

		public void Connect(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException(fb.fq(5434));
			}

			EnsureNotDisposed();

			EndPoint targetEndPoint = remoteEP as IPEndPoint;
			if (targetEndPoint == null)
			{
				DnsEndPoint dnsEndPoint = remoteEP as DnsEndPoint;
				if (dnsEndPoint == null)
				{
					throw new omady(fb.fq(7647), xthee.jjowb);
				}

				// A host name that cannot be turned into an IPEndPoint is passed on unchanged as a
				// DnsEndPoint, leaving resolution to the proxy connection.
				targetEndPoint = wnkqz.pzkvn(dnsEndPoint.Host, dnsEndPoint.Port);
				if (targetEndPoint == null)
				{
					targetEndPoint = dnsEndPoint;
				}
			}

			bool success;
			bool finished = false;
			bool timedOut = false;
			bcmwg connection;
			IDisposable temp;
			lock (syncRoot)
			{
				EnsureNotDisposed();
				if (state != SocketState.None)
				{
					throw new InvalidOperationException(fb.fq(25110));
				}

				// The pending connection is published under the lock before the state becomes
				// Connecting, so Close on another thread can abort it while it is in progress.
				connection = bcmwg.yfbzu(proxySettings, timeout, targetEndPoint);
				if (timeout > 0)
				{
					temp = hzcll.cgyas(() =>
					{
						lock (syncRoot)
						{
							if (!finished)
							{
								timedOut = true;
								connection.jqxhk();
							}
						}
					}, null, timeout);
				}
				else
				{
					// no timeout, no need for timer
					temp = null;
				}

				state = SocketState.Connecting;
				pendingConnection = connection;
			}

			success = false;
			EndPoint connectedEndPoint = null;
			try
			{
				// connect through proxy
				connectedEndPoint = connection.klegy(targetEndPoint);

				// success
				success = true;
			}
			catch (SocketException ex)
			{
				lock (syncRoot)
				{
					int errorCode = wnkqz.bnnqb(ex);
					// The timer callback sets timedOut before aborting the connection, so an abort
					// caused by the timer is reported as a timeout even when the socket error code
					// is something else.
					if (errorCode == 10060 || timedOut)
					{
						throw new omady(fb.fq(25316), xthee.rohoh);
					}
					else if (errorCode == 10035 && hzcll.izsle)
					{
						throw new omady(fb.fq(25316), xthee.rohoh, ex);
					}
				}

				throw new omady(ex);
			}
			finally
			{
				// The finally block runs on every exit, so a failed connect always ends in Closed;
				// this instance cannot connect again and a new one must be created.
				lock (syncRoot)
				{
					// Setting finished under the lock stops a timer callback that fires late from
					// aborting a connection that has already succeeded.
					finished = true;
					pendingConnection = null;
					if (!success)
					{
						state = SocketState.Closed;
						connection.jqxhk();
					}
					else
					{
						innerSocket = connection.bcqge();
						peerEndPoint = connectedEndPoint;
						state = SocketState.Connected;
					}
				}

				// cancel timeout control
				if (temp != null)
				{
					temp.Dispose();
				}
			}
		}

		public EndPoint crqlb(kepqt p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(fb.fq(25306));
			}

			EnsureNotDisposed();

			sibyp controlSocket = p0 as sibyp;
			if (controlSocket == null)
			{
				throw new InvalidOperationException(fb.fq(25288));
			}

			bool finished = false;
			bcmwg connection;
			lock (syncRoot)
			{
				EnsureNotDisposed();
				if (state != SocketState.None)
				{
					throw new InvalidOperationException(fb.fq(25110));
				}

				connection = bcmwg.epwar(proxySettings, timeout);
				if (timeout > 0)
				{
					// The timer handle is not kept, so it cannot be cancelled; the finished flag
					// is what keeps it from aborting a listen that has already completed.
					hzcll.cgyas(() =>
					{
						lock (syncRoot)
						{
							if (!finished)
							{
								connection.jqxhk();
							}
						}
					}, null, timeout);
				}

				state = SocketState.Listening;
				pendingConnection = connection;
			}

			bool success = false;
			try
			{
				EndPoint result = connection.fzuxp(controlSocket);
				success = true;
				return result;
			}
			catch (SocketException ex)
			{
				throw new omady(ex);
			}
			finally
			{
				lock (syncRoot)
				{
					finished = true;
					// On success the state stays Listening and the pending connection is kept,
					// because accepting later takes that same connection from pendingConnection.
					if (!success)
					{
						state = SocketState.Closed;
						pendingConnection = null;
						connection.jqxhk();
					}
				}
			}
		}

		// <summary>
		// Returns connected host <see cref="sibyp">Socket</see>.
		// </summary>
		public kepqt trjyb()
		{
			EnsureNotDisposed();

			bool finished = false;
			bcmwg connection;
			lock (syncRoot)
			{
				connection = pendingConnection;

				if (state != SocketState.Listening || connection == null)
				{
					throw new InvalidOperationException(fb.fq(25470));
				}

				if (timeout > 0)
				{
					hzcll.cgyas(() =>
					{
						lock (syncRoot)
						{
							if (!finished)
							{
								connection.jqxhk();
							}
						}
					}, null, timeout);
				}

				state = SocketState.Accepting;
			}

			try
			{
				EndPoint acceptedEndPoint = connection.vwnpn();
				ejgmh acceptedSocket = connection.bcqge();
				// The accepted instance copies the proxy settings but not the proxy type field, so
				// that instance keeps the default from a fresh settings object.
				return new sibyp(proxySettings, acceptedSocket, acceptedEndPoint);
			}
			catch (SocketException ex)
			{
				throw new omady(ex);
			}
			finally
			{
				// Whether it succeeds or fails, accepting consumes the listening connection: this
				// instance always ends Closed, and the accepted socket is handed to the new
				// instance.
				lock (syncRoot)
				{
					finished = true;
					state = SocketState.Closed;
					pendingConnection = null;
					connection.jqxhk();
				}
			}
		}

		// <summary>
		// Closes the <see cref="sibyp">Socket</see> connection and frees all resources assigned.
		// </summary>
		public void Close()
		{
			ejgmh currentSocket;
			bcmwg currentConnection;
			// The fields are cleared under the lock, but the socket and connection are closed
			// outside it, so Close can be called while a timer callback or another thread also
			// holds the lock.
			lock (syncRoot)
			{
				currentSocket = innerSocket;
				currentConnection = pendingConnection;
				// Closed is final; every later operation either fails through EnsureNotDisposed or
				// finds no socket.
				state = SocketState.Closed;
				innerSocket = null;
				pendingConnection = null;
			}

			if (currentSocket != null)
			{
				currentSocket.Close();
			}

			if (currentConnection != null)
			{
				currentConnection.jqxhk();
			}
		}

		public IAsyncResult ansqf(string p0, int p1, AsyncCallback p2, object p3)
		{
			return yseyo.ounsj<object>(() =>
			{
				Connect(p0, p1);
				return null;
			}, p2, p3);
		}

		public IAsyncResult kemwb(EndPoint p0, AsyncCallback p1, object p2)
		{
			return yseyo.ounsj<object>(() =>
			{
				Connect(p0);
				return null;
			}, p1, p2);
		}

		public void xnrwv(IAsyncResult p0)
		{
			yseyo.ckqib<object>(p0);
		}

		public IAsyncResult agmho(kepqt p0, AsyncCallback p1, object p2)
		{
			return yseyo.ounsj<EndPoint>(() => crqlb(p0), p1, p2);
		}

		public EndPoint txzvj(IAsyncResult p0)
		{
			return yseyo.ckqib<EndPoint>(p0);
		}

		public IAsyncResult dwiay(AsyncCallback p0, object p1)
		{
			return yseyo.ounsj<kepqt>(AcceptCore, p0, p1);
		}

		public kepqt lmcgk(IAsyncResult p0)
		{
			return yseyo.ckqib<kepqt>(p0);
		}

		public void Dispose()
		{
			Close();
		}

		oyrcz<kepqt> avhmk.mtvjr
		{
			get
			{
				return this;
			}
		}

		oyrcz<Socket> avhmk.cpvgj
		{
			get
			{
				return zvndn;
			}
		}

		private kepqt AcceptCore()
		{
			return trjyb();
		}

		// <summary>
		// A state that the <see cref="sibyp">Socket</see> is in.
		// </summary>
		private enum SocketState : int
		{
			None = 0,
			Connecting = 1,
			Connected = 2,
			Listening = 3,
			Accepting = 4,
			Closed = 5,
		}
	}
}
