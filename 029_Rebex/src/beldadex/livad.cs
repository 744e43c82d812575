/*
 * Wraps a TCP Socket behind gwbka, using either a socket supplied by the caller or one that yyhok
 * creates lazily during Connect. Timeout, buffer sizes and fdypw (NoDelay) are kept in fields.
 * Buffer sizes and NoDelay reach the socket only in Connect, while Timeout is pushed to an
 * existing socket at once. Connect bounds its wait with BeginConnect and the timeout, and a Close
 * on another thread makes a pending connect fail with SocketException 995 (OperationAborted). Most
 * other members forward to the socket after EnsureSocket throws if none exists yet.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace beldadex
{
	internal class livad : gwbka, IDisposable, cziib
	{
		private Socket socket;

		private int? sendBufferSize;

		private int? receiveBufferSize;

		private bool noDelay;

		private volatile bool connected;

		private volatile bool closed;

		private object syncRoot = new object();

		/// <summary>
		/// Milliseconds, defaulting to 60 seconds; the Timeout setter normalises later values.
		/// </summary>
		private int timeout = 60000;

		public livad()
		{
			this.noDelay = true;
		}

		/// <summary>
		/// The supplied socket keeps its own settings; noDelay stays false here, and the timeout
		/// reaches the socket only if Timeout is set later.
		/// </summary>
		public livad(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException(fb.fq(577));
			}
			this.socket = socket;
		}

		public Socket pvlup
		{
			get
			{
				return this.socket;
			}
		}

		public bool Connected
		{
			get
			{
				if (this.socket == null)
				{
					return false;
				}
				return this.socket.Connected;
			}
		}

		private void EnsureSocket()
		{
			if (this.socket == null)
			{
				throw new InvalidOperationException(fb.fq(4596));
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				this.EnsureSocket();
				return this.socket.LocalEndPoint;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				this.EnsureSocket();
				return this.socket.RemoteEndPoint;
			}
		}

		public int Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				// Zero or negative becomes -1, which Socket treats as infinite; values from 1 to
				// 999 are raised to 1000, so setting 250 stores 1000.
				if (value <= 0)
				{
					value = -1;
				}
				else if (value < 1000)
				{
					value = 1000;
				}
				this.timeout = value;
				if (this.socket != null)
				{
					this.socket.SendTimeout = value;
					this.socket.ReceiveTimeout = value;
				}
			}
		}

		public int cjmcl
		{
			get
			{
				return this.sendBufferSize.GetValueOrDefault();
			}
			set
			{
				// Zero or negative clears the setting, so Connect leaves the system default and
				// the getter returns 0; positive values are raised to at least 1024, so 100
				// becomes 1024.
				if (value <= 0)
				{
					this.sendBufferSize = null;
				}
				else
				{
					this.sendBufferSize = Math.Max(1024, value);
				}
			}
		}

		public int biicx
		{
			get
			{
				return this.receiveBufferSize.GetValueOrDefault();
			}
			set
			{
				if (value <= 0)
				{
					this.receiveBufferSize = null;
				}
				else
				{
					this.receiveBufferSize = Math.Max(1024, value);
				}
			}
		}

		public bool fdypw
		{
			get
			{
				return this.noDelay;
			}
			set
			{
				this.noDelay = value;
			}
		}

		public void Close()
		{
			// The lock guards only the closed flag, so a second Close returns at once; disposal
			// runs outside the lock.
			lock (this.syncRoot)
			{
				if (this.closed)
				{
					return;
				}
				this.closed = true;
			}
			if (this.socket != null)
			{
				// Dispose errors propagate once connected and are ignored before a connection is
				// made.
				if (this.connected)
				{
					this.socket.Dispose();
				}
				else
				{
					try
					{
						this.socket.Dispose();
					}
					catch
					{
					}
				}
			}
		}

		public void yyhok(AddressFamily addressFamily)
		{
			Socket obj = this.socket;
			if (obj == null)
			{
				this.socket = new Socket(addressFamily, SocketType.Stream, ProtocolType.Tcp);
				this.socket.SendTimeout = this.timeout;
				this.socket.ReceiveTimeout = this.timeout;
				return;
			}
			// An existing unconnected socket is reused as is, so a supplied socket is not
			// recreated; a connected one cannot be connected again.
			if (obj.Connected)
			{
				throw new InvalidOperationException(fb.fq(574));
			}
		}

		public void Connect(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException(fb.fq(541));
			}
			if (!(remoteEP is IPEndPoint iPEndPoint))
			{
				throw new InvalidOperationException(fb.fq(532));
			}
			this.yyhok(iPEndPoint.AddressFamily);
			if (this.receiveBufferSize.HasValue)
			{
				this.socket.ReceiveBufferSize = this.receiveBufferSize.Value;
			}
			if (this.sendBufferSize.HasValue)
			{
				this.socket.SendBufferSize = this.sendBufferSize.Value;
			}
			this.socket.NoDelay = this.noDelay;
			// Set only on the connect-timeout path, so its 10060 (TimedOut) survives even though
			// the Close it calls has set closed.
			bool flag = false;
			try
			{
				if (this.timeout <= 0)
				{
					this.socket.Connect(remoteEP);
					this.connected = true;
				}
				else
				{
					IAsyncResult iAsyncResult = this.socket.BeginConnect(remoteEP, null, null);
					if (!iAsyncResult.AsyncWaitHandle.WaitOne(this.timeout, exitContext: false))
					{
						flag = true;
						this.Close();
						throw new SocketException(10060);
					}
					this.socket.EndConnect(iAsyncResult);
					this.connected = true;
				}
				// A Close from another thread during a connect that still completed is reported as
				// 995 (OperationAborted).
				if (this.closed)
				{
					throw new SocketException(995);
				}
			}
			catch (ObjectDisposedException)
			{
				// Disposal by a concurrent Close surfaces as ObjectDisposedException or
				// SocketException; either becomes 995 when closed is set.
				if (this.closed)
				{
					throw new SocketException(995);
				}
				throw;
			}
			catch (SocketException)
			{
				if (this.closed && !flag)
				{
					throw new SocketException(995);
				}
				throw;
			}
		}

		public void Connect(string serverName, int serverPort)
		{
			// When the first lookup yields null, falls back to resolving serverName through frroy
			// and building the endpoint with uqfqy.
			IPEndPoint iPEndPoint = pfijy.xgbxd(serverName, serverPort);
			if (iPEndPoint == null)
			{
				iPEndPoint = pfijy.uqfqy(pfijy.frroy(serverName), serverPort);
			}
			this.Connect(iPEndPoint);
		}

		public bool Poll(int microSeconds, qmqlm mode)
		{
			this.EnsureSocket();
			return this.socket.Poll(microSeconds, (SelectMode)mode);
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			this.EnsureSocket();
			return this.socket.Receive(buffer, offset, count, socketFlags);
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			this.EnsureSocket();
			return this.socket.Send(buffer, offset, count, socketFlags);
		}

		public void Shutdown(SocketShutdown how)
		{
			this.EnsureSocket();
			this.socket.Shutdown(how);
		}

		internal int rlgli
		{
			get
			{
				this.EnsureSocket();
				return this.socket.Available;
			}
		}

		public nint aqbfp
		{
			get
			{
				this.EnsureSocket();
				return this.socket.Handle;
			}
		}

		internal IAsyncResult oixfm(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			this.EnsureSocket();
			return this.socket.BeginSend(buffer, offset, count, socketFlags, callback, state);
		}

		internal int ubemp(IAsyncResult asyncResult)
		{
			this.EnsureSocket();
			return this.socket.EndSend(asyncResult);
		}

		internal IAsyncResult cfapu(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			this.EnsureSocket();
			return this.socket.BeginReceive(buffer, offset, count, socketFlags, callback, state);
		}

		internal int ncgll(IAsyncResult asyncResult)
		{
			this.EnsureSocket();
			return this.socket.EndReceive(asyncResult);
		}

		public void Dispose()
		{
			this.Close();
		}

		gdzwn<gwbka> cziib.ivwuf
		{
			get
			{
				return this;
			}
		}

		gdzwn<Socket> cziib.qaerg
		{
			get
			{
				return (gdzwn<Socket>)this.pvlup;
			}
		}
	}
}
