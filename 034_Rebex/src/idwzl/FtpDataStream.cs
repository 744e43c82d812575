/*
 * Wraps one FTP data connection as a stream that subclasses specialise for downloading or
 * uploading; the base itself refuses reads, writes and seeks. A caller first calls PrepareSocket
 * to reuse or create the socket. It then uses Connect for passive mode, or Listen, BeginAccept and
 * EndAccept for active mode, and may call UpgradeToTls before data flows. Block-mode connections
 * can pass from one stream to the next through the constructor's previous argument, which carries
 * the socket, TLS wrapper, mode and buffer across transfers. CloseConnection and Dispose tear down
 * the outermost socket and mark the stream closed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace idwzl
{
	internal abstract class FtpDataStream : bvjkk
	{
		/// <summary>
		/// Takes over the previous stream's connection only while its socket is still connected.
		/// The previous stream's socket fields are nulled and it is marked closed, so disposing it
		/// cannot close the socket now owned here. A disconnected previous stream is closed with
		/// the chjan reason instead, and PrepareSocket must then create a new socket.
		/// </summary>
		public FtpDataStream(bool transferOption, Ftp client, FtpDataStream previous, string transferPath, long initialOffset, string transferInfo)
		{
			this.client = client;
			this.transferOption = transferOption;
			if (previous != null)
			{
				if (previous.socket != null && previous.socket.Connected)
				{
					this.lastUsedTicks = previous.lastUsedTicks;
					this.transferMode = previous.transferMode;
					this.blockBuffer = previous.blockBuffer;
					this.connectionKind = previous.connectionKind;
					this.socket = previous.socket;
					previous.socket = null;
					this.tlsSocket = previous.tlsSocket;
					previous.tlsSocket = null;
					previous.closed = true;
				}
				else
				{
					previous.CloseConnection(znqej.chjan);
				}
			}
			this.transferPath = transferPath;
			this.initialOffset = initialOffset;
			this.transferInfo = transferInfo;
		}

		public TlsSession DataSession
		{
			get
			{
				return this.tlsSession;
			}
		}

		public virtual void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayClose)
		{
			Ftp ftp = this.client;
			LogLevel level = LogLevel.Info;
			string tag = "Info";
			string text = "Upgrading data connection to {0}.";
			object[] array = new object[1];
			array[0] = parameters.fousj();
			ftp.uxehy(level, tag, text, array);
			bool option = parameters.mooze;
			this.tlsSocket = new TlsSocket(this.socket, option, muuji.blqpy);
			this.tlsSocket.Parameters = parameters;
			// A session from an earlier connection is offered for resumption only when bit 1 of
			// Options is clear and the client's SslReuseSessions setting is on.
			if (((int)parameters.Options & 1) == 0 && this.client.Settings.SslReuseSessions)
			{
				this.tlsSocket.Parameters.Session = session;
			}
			// keepSession decides whether the negotiated session is kept for DataSession
			// afterwards. It is cleared only for server type zqgtb when zbctf is 20 or less, while
			// dvtdt servers get option flag 4096 instead.
			bool keepSession = true;
			idqbk serverType = this.client.snlzv;
			if (serverType != idqbk.dvtdt)
			{
				if (serverType == idqbk.zqgtb)
				{
					if (this.client.zbctf <= 20)
					{
						keepSession = false;
					}
				}
			}
			else
			{
				this.tlsSocket.Parameters.Options |= (TlsOptions)4096;
			}
			this.tlsSocket.Timeout = this.client.Timeout;
			this.tlsSocket.LogWriter = this.client.jxefu.hbztm("Data connection: ");
			// If negotiation fails, the TLS wrapper is closed and dropped before rethrowing, while
			// the plain socket field stays set.
			try
			{
				this.tlsSocket.Negotiate();
				if (keepSession)
				{
					this.tlsSession = this.tlsSocket.Session;
				}
				else
				{
					this.tlsSession = null;
				}
			}
			catch
			{
				this.tlsSocket.Close();
				this.tlsSocket = null;
				throw;
			}
			Ftp ftp2 = this.client;
			LogLevel level2 = LogLevel.Info;
			string tag2 = "Info";
			string text2 = "Data connection upgraded to {0}.";
			object[] array3 = new object[1];
			array3[0] = TlsCipher.myzzt(this.tlsSocket.Cipher.Protocol);
			ftp2.uxehy(level2, tag2, text2, array3);
		}

		/// <summary>
		/// Returns true when the current socket can be reused as is: same mode and kind, block
		/// mode, still connected, and idle under 300000 ms since lastUsedTicks. Example:
		/// lastUsedTicks 1000 and TickCount 200000 give 199000, so it is reused. Otherwise the old
		/// connection is closed and a new socket is made from DataPortRange, and false tells the
		/// caller it must still connect or listen.
		/// </summary>
		public bool PrepareSocket(FtpTransferMode mode, qinos kind, IPAddress address)
		{
			if (this.transferMode == mode && this.connectionKind == kind && this.transferMode == FtpTransferMode.Block)
			{
				// Int subtraction keeps the elapsed value correct across a TickCount wrap.
				int elapsed = Environment.TickCount - this.lastUsedTicks;
				if (this.socket.Connected && elapsed < 300000)
				{
					return true;
				}
			}
			// When TLS wraps the socket only the wrapper is closed, and both fields are cleared.
			if (this.tlsSocket != null)
			{
				this.tlsSocket.Close();
				this.tlsSocket = null;
				this.socket = null;
			}
			else if (this.socket != null)
			{
				this.socket.Close();
				this.socket = null;
			}
			this.transferMode = mode;
			this.connectionKind = kind;
			this.socket = this.client.wtcpp(this.client.DataPortRange, address);
			this.socket.Timeout = this.client.Timeout;
			// The buffer holds a 3-byte block header plus up to MaxBlockSize (16384) data bytes,
			// 16387 in all. It is allocated once and carried over when a later stream takes over
			// the connection.
			if (this.transferMode == FtpTransferMode.Block && this.blockBuffer == null)
			{
				this.blockBuffer = new byte[16387];
			}
			return false;
		}

		public void Connect(IPEndPoint endPoint)
		{
			Ftp ftp = this.client;
			LogLevel level = LogLevel.Info;
			string tag = "Info";
			string text = "Establishing data connection to {0}.";
			object[] array = new object[1];
			// IPAddress.None makes both the log entry and the connect call below target the
			// client's ServerName at the endpoint's port instead of an address.
			object target = (endPoint.Address != IPAddress.None) ? endPoint.ToString() : ("'" + this.client.ServerName + "'");
			array[0] = target;
			ftp.uxehy(level, tag, text, array);
			this.client.loamy();
			try
			{
				this.socket.Timeout = this.client.Timeout;
				if (endPoint.Address != IPAddress.None)
				{
					this.socket.Connect(endPoint);
				}
				else
				{
					this.socket.Connect(this.client.ServerName, endPoint.Port);
				}
			}
			catch (ProxySocketException ex)
			{
				this.socket.Close();
				throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				this.socket.Close();
				throw;
			}
			Ftp ftp2 = this.client;
			LogLevel level2 = LogLevel.Info;
			string tag2 = "Info";
			string text2 = "Established data connection from {0}.";
			object[] array3 = new object[1];
			array3[0] = this.socket.LocalEndPoint;
			ftp2.uxehy(level2, tag2, text2, array3);
			// A 60-second linger is set only when the socket is a ProxySocket, so a later Close
			// can wait up to that long for unsent data.
			ProxySocket proxySocket = this.socket as ProxySocket;
			if (proxySocket != null)
			{
				this.client.impcu(LogLevel.Info, "Info", "Enabling socket linger option.");
				LingerOption option = new LingerOption(true, 60);
				proxySocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, option);
			}
		}

		/// <summary>
		/// Active mode: starts listening through the control socket and returns the endpoint being
		/// listened on. Sockets without ISocketExt cannot do this and raise OperationFailure.
		/// </summary>
		public EndPoint Listen(ISocket controlSocket)
		{
			ISocketExt listener = this.socket as ISocketExt;
			if (listener == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			this.client.loamy();
			IAsyncResult asyncResult = listener.BeginListen(controlSocket, null, null);
			EndPoint endPoint;
			bool completed = false;
			try
			{
				// Polls for completion every millisecond, letting the client run llmig between
				// polls.
				this.WaitForCompletion(asyncResult, 1);
				completed = true;
				endPoint = listener.EndListen(asyncResult);
			}
			catch (Exception ex)
			{
				((ISocket)listener).Close();
				// When the wait itself failed, EndListen is still called to end the pending
				// operation. Its own error is ignored, so the first exception is the one rethrown.
				if (!completed)
				{
					try
					{
						listener.EndListen(asyncResult);
					}
					catch
					{
					}
				}
				if (ex is ProxySocketException)
				{
					throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
				}
				throw;
			}
			this.client.uxehy(LogLevel.Info, "Info", "Listening for data connection at {0}.", new object[]
			{
				endPoint
			});
			return endPoint;
		}

		public IAsyncResult BeginAccept()
		{
			ISocketExt listener = this.socket as ISocketExt;
			if (listener == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			return listener.BeginAccept(null, null);
		}

		/// <summary>
		/// With reject set, the listening socket is closed and asyncResult is never ended.
		/// Otherwise the accepted socket replaces the listening one, so later reads, writes and TLS
		/// upgrades use it.
		/// </summary>
		public void EndAccept(IAsyncResult asyncResult, bool reject)
		{
			ISocketExt listener = this.socket as ISocketExt;
			if (listener == null)
			{
				throw new FtpException("Active mode not supported on this socket type.", FtpExceptionStatus.OperationFailure);
			}
			try
			{
				if (reject)
				{
					this.socket.Close();
					this.client.impcu(LogLevel.Info, "Info", "Data connection not accepted.");
				}
				else
				{
					ISocket accepted = listener.EndAccept(asyncResult);
					this.socket = accepted;
					Ftp ftp = this.client;
					LogLevel level = LogLevel.Info;
					string tag = "Info";
					string text = "Accepted data connection from {0}.";
					object[] array = new object[1];
					array[0] = accepted.RemoteEndPoint;
					ftp.uxehy(level, tag, text, array);
				}
			}
			catch
			{
				this.socket.Close();
				throw;
			}
		}

		/// <summary>
		/// Passive mode is needed whenever either the data socket or the control socket lacks
		/// ISocketExt, because Listen and the accept calls depend on it.
		/// </summary>
		internal bool RequiresPassiveMode(ISocket controlSocket)
		{
			return !(this.socket is ISocketExt) || !(controlSocket is ISocketExt);
		}

		public FtpResponse Response
		{
			get
			{
				return this.response;
			}
		}

		internal void SetResponse(FtpResponse response)
		{
			this.response = response;
		}

		/// <summary>
		/// Returns at once when closed is already set, so repeated calls and calls on a stream
		/// whose connection was handed on do nothing. Otherwise it logs the message for the reason
		/// and closes the TLS wrapper if present, or else the raw socket. closed is set even if
		/// Close throws.
		/// </summary>
		internal void CloseConnection(znqej reason)
		{
			if (this.closed)
			{
				return;
			}
			string msg;
			switch (reason)
			{
			case znqej.iiktm:
				msg = "Control connection was closed, closing current data connection as well.";
				break;
			case znqej.ardua:
			case znqej.ysmux:
				msg = "Control connection failed, closing current data connection.";
				break;
			case znqej.dczuo:
				msg = "Unable to abort, closing data connection instead.";
				break;
			case znqej.obcfl:
				msg = "Error while initializing data connection.";
				break;
			case znqej.chjan:
				msg = "Closing currently open block mode data connection.";
				break;
			case znqej.pjsid:
				msg = "Premature server response while transfering data. Closing data connection.";
				break;
			case znqej.mwazj:
				msg = "Unexpected server response while transfering data. Closing data connection.";
				break;
			case znqej.mauqi:
				msg = "Error received from the server while transfering data. Closing data connection.";
				break;
			case znqej.ximyo:
				msg = "Transfer aborted.";
				break;
			case znqej.arlhc:
			default:
				msg = "Closing data connection.";
				break;
			}
			this.client.impcu(LogLevel.Info, "Info", msg);
			try
			{
				if (this.tlsSocket != null)
				{
					this.tlsSocket.Close();
				}
				else if (this.socket != null)
				{
					this.socket.Close();
				}
			}
			finally
			{
				this.closed = true;
			}
		}

		/// <summary>
		/// Waits in steps of sleepMilliseconds, calling client.llmig before each sleep; it has no
		/// timeout of its own.
		/// </summary>
		protected void WaitForCompletion(IAsyncResult asyncResult, int sleepMilliseconds)
		{
			while (!asyncResult.IsCompleted)
			{
				this.client.llmig();
				Thread.Sleep(sleepMilliseconds);
			}
		}

		/// <summary>
		/// jemsa, overridden by the subclasses, finishes the transfer first. CloseConnection then
		/// acts only if that did not already mark the stream closed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.jemsa();
				this.CloseConnection(znqej.xzjpe);
			}
		}

		/// <summary>
		/// The base stream neither reads, writes nor seeks; each subclass enables only its own
		/// direction.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support reading.");
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support writing.");
		}

		public override bool CanRead
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
			set
			{
				throw new NotSupportedException("This stream does not support seek operations.");
			}
		}

		public override void SetLength(long length)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		/// <summary>
		/// Nothing is buffered here, because the upload subclass sends every write to the socket at
		/// once.
		/// </summary>
		public override void Flush()
		{
		}

		protected const int MaxBlockSize = 16384;

		/// <summary>
		/// Set when the connection is closed or handed to a later stream; CloseConnection checks it
		/// first.
		/// </summary>
		protected bool closed;

		/// <summary>
		/// Passed through unchanged to the client's completion and abort calls.
		/// </summary>
		protected bool transferOption;

		protected Ftp client;

		protected ISocket socket;

		protected FtpResponse response;

		/// <summary>
		/// Counts bytes moved over this connection; uploads add initialOffset when reporting.
		/// </summary>
		protected long bytesTransferred;

		protected string transferPath;

		protected long initialOffset;

		protected string transferInfo;

		protected FtpTransferMode transferMode;

		protected qinos connectionKind;

		/// <summary>
		/// TickCount at the last block-mode end of data, copied on hand-over. PrepareSocket uses it
		/// to judge whether the connection is too old to reuse.
		/// </summary>
		protected int lastUsedTicks;

		protected byte[] blockBuffer;

		protected TlsSocket tlsSocket;

		/// <summary>
		/// The session kept after negotiation for DataSession, or null.
		/// </summary>
		private TlsSession tlsSession;
	}
}
