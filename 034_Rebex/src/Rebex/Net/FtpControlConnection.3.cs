/*
 * Opens a TCP connection to the server or FTP proxy, can wrap it in TLS, sends raw command bytes
 * and assembles the server's replies into complete responses. Bytes land in receiveBuffer via
 * ReceiveData, ReadLine decodes them into pendingText and takes off one line at a time, and
 * ReadResponse runs a state machine over the state field (0 no response started, 1 first line
 * read, 2 inside a multi-line block). activeSocket is the plain socket until Secure makes it the
 * TLS socket. When ReadResponse returns null, the partial response is kept and a later call
 * continues it unless ResetResponse runs first.
 */
namespace Rebex.Net
{
	using Rebex;
	using Rebex.Security.Ssl;
	using System;
	using System.Globalization;
	using System.Net;
	using System.Net.Sockets;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Threading;

	/// <exclude/>
	/// <summary>
	/// An internal class representing an FTP control connection.
	/// </summary>
	/// <remarks>
	/// This class handles the physical network connection and obtains the responses from the server.
	/// </remarks>
	internal class FtpControlConnection
	{
		/// <summary>
		/// Count of bytes in receiveBuffer that have not been decoded yet; ReadLine sets it back to
		/// zero after decoding them.
		/// </summary>
		private int bufferedCount;
		private int state;
		/// <summary>
		/// Set by the first response line ever read, so the SSH banner check runs only once per
		/// connection.
		/// </summary>
		private bool responseReceived;
		private string response;
		/// <summary>
		/// Index of the first CRLF in response; the search for the multi-line terminator starts
		/// here.
		/// </summary>
		private int firstLineLength;
		/// <summary>
		/// CRLF, the code and a space; for code 211 this is "\r\n211 ", which matches only at the
		/// start of a line.
		/// </summary>
		private string multilineTerminator;
		/// <summary>
		/// Environment.TickCount taken at connect time and after every socket receive.
		/// </summary>
		private int lastReceiveTick;
		private FtpResponse currentResponse = new FtpResponse();
		public FtpResponse GetCurrentResponse()
		{
			return this.currentResponse.J();
		}
		private byte[] receiveBuffer = new byte[4096];
		/// <summary>
		/// Decoded text not yet split into lines; it may hold a partial line or several complete
		/// lines.
		/// </summary>
		private string pendingText = "";
		/// <summary>
		/// Kept between reads so that a multi-byte character split across two receives is still
		/// decoded correctly.
		/// </summary>
		private Decoder decoder;
		private Encoding decoderEncoding;
		public bool HasReceivedResponse
		{
			get
			{
				return this.responseReceived;
			}
		}
		public int State
		{
			get
			{
				return this.state;
			}
		}
		public int BufferedCount
		{
			get
			{
				return this.bufferedCount;
			}
		}
		public int LastReceiveTick
		{
			get
			{
				return this.lastReceiveTick;
			}
		}
		public EndPoint LocalEndPoint
		{
			get
			{
				return this.socket.LocalEndPoint;
			}
		}
		public EndPoint RemoteEndPoint
		{
			get
			{
				return this.socket.RemoteEndPoint;
			}
		}
		public ISocket ControlSocket
		{
			get
			{
				return this.socket;
			}
		}
		public TlsSocket SecureSocket
		{
			get
			{
				return this.tlsSocket;
			}
		}
		private bool disposed;
		private Ftp ftp;
		private ISocket socket;
		private bool isSecure;
		private TlsSocket tlsSocket;
		private ISocket activeSocket;
		/// <summary>
		/// Upper bound on pendingText length; ReadLine throws a protocol violation when it is
		/// exceeded.
		/// </summary>
		private const int MaxResponseLength = 65536;
		private const int ReceiveBufferSize = 4096;
		public FtpControlConnection(Ftp ftp, ISocketFactory socketFactory, string host, int port)
			: base()
		{
			if (socketFactory != null)
			{
				this.socket = socketFactory.CreateSocket();
			}
			else
			{
				this.socket = ftp.OX.QT(null, ftp.LogWriter);
			}
			this.activeSocket = this.socket;
			this.ftp = ftp;
			string serverHost = ftp.OX.Host;
			int serverPort = ftp.OX.Port;
			// For the four FTP proxy types, the connection goes to the host and port of ftp.OX;
			// for any other type the constructor arguments are used.
			switch (ftp.OX.ProxyType)
			{
				case FtpProxyType.FtpSite:
				case FtpProxyType.FtpUser:
				case FtpProxyType.FtpOpen:
				case FtpProxyType.FtpDoubleLogin:
					break;
				default:
					serverHost = host;
					serverPort = port;
					break;
			}
			ftp.ZP();
			IPEndPoint endPoint = IJM.NT(serverHost, serverPort);
			// The host is replaced by the endpoint's address text, so Connect gets an address. If
			// IJM.NT gave no endpoint, the name is resolved asynchronously first.
			if (ftp.Settings.AlwaysResolveServerName)
			{
				if (endPoint == null)
				{
					IAsyncResult asyncResult = IJM.B(serverHost, null);
					this.WaitForCompletion(asyncResult);
					IPHostEntry hostEntry = IJM.L(asyncResult);
					endPoint = IJM.NT(hostEntry, serverPort);
				}
				serverHost = endPoint.Address.ToString();
			}
			this.socket.Timeout = ftp.Timeout;
			this.socket.Connect(serverHost, serverPort);
			this.ftp.MI(LogLevel.Debug, "Info", "Connection succeeded.", new object[0]);
			this.lastReceiveTick = Environment.TickCount;
		}
		/// <summary>
		/// The disposed flag makes repeated calls do nothing; when secure, only the TLS socket is
		/// closed.
		/// </summary>
		public void Close()
		{
			if (!this.disposed)
			{
				if (this.isSecure)
				{
					this.tlsSocket.Close();
					this.disposed = true;
					this.isSecure = false;
					GC.SuppressFinalize(this);
				}
				else
				{
					this.socket.Close();
					this.disposed = true;
					GC.SuppressFinalize(this);
				}
			}
		}
		/// <summary>
		/// activeSocket is switched to the TLS socket before Negotiate. If negotiation throws,
		/// isSecure is cleared, the TLS socket is closed and the exception is rethrown.
		/// </summary>
		public void Secure(TlsParameters parameters)
		{
			ILogWriter logWriter = null;
			this.ftp.MI(LogLevel.Debug, "Info", "Upgrading control connection to TLS/SSL.", new object[0]);
			this.tlsSocket = new TlsSocket(this.socket);
			this.activeSocket = this.tlsSocket;
			this.isSecure = true;
			this.tlsSocket.Parameters = parameters;
			this.tlsSocket.Timeout = this.ftp.Timeout;
			logWriter = this.ftp.LogWriter;
			if (logWriter != null)
			{
				this.tlsSocket.LogWriter = new UJ(logWriter, this.ftp.GetType(), this.ftp.QS, null);
			}
			try
			{
				this.tlsSocket.Negotiate();
			}
			catch
			{
				this.isSecure = false;
				this.tlsSocket.Close();
				throw;
			}
			this.ftp.MI(LogLevel.Debug, "Info", "Control connection upgraded to TLS/SSL.", new object[0]);
		}
		/// <summary>
		/// Requires an earlier successful Secure, since tlsSocket is used before it is cleared.
		/// </summary>
		public void Unsecure()
		{
			this.ftp.MI(LogLevel.Debug, "Info", "Downgrading control connection from TLS/SSL.", new object[0]);
			this.isSecure = false;
			this.tlsSocket.Timeout = this.ftp.Timeout;
			this.tlsSocket.Unprotect();
			this.tlsSocket = null;
			this.ftp.MI(LogLevel.Debug, "Info", "Control connection downgraded.", new object[0]);
		}
		/// <summary>
		/// Busy-waits in 1 ms sleeps and calls ftp.FP on every pass until the asynchronous
		/// operation completes.
		/// </summary>
		private void WaitForCompletion(IAsyncResult asyncResult)
		{
			while (!asyncResult.IsCompleted)
			{
				this.ftp.FP();
				Thread.Sleep(1);
			}
		}
		private static readonly byte[] AbortCommand = new byte[]
		{
			255,
			244,
			255,
			242,
			65,
			66,
			79,
			82,
			13,
			10
		};
		/// <summary>
		/// With sendUrgent on a plain connection, the first four bytes of AbortCommand go out of
		/// band on the raw socket. The last six bytes, from offset 4, always go normally over
		/// activeSocket. Over TLS the out-of-band part is skipped.
		/// </summary>
		public void SendAbort(bool sendUrgent)
		{
			int num;
			if (sendUrgent && !this.isSecure)
			{
				num = this.socket.Send(FtpControlConnection.AbortCommand, 0, 4, SocketFlags.OutOfBand);
				this.ftp.MI(LogLevel.Verbose, "Info", "Sent data over control connection: ", FtpControlConnection.AbortCommand, 0, 4);
			}
			num = this.activeSocket.Send(FtpControlConnection.AbortCommand, 4, 6, SocketFlags.None);
			this.ftp.MI(LogLevel.Verbose, "Info", "Sent data over control connection: ", FtpControlConnection.AbortCommand, 4, 6);
		}
		private static readonly byte[] NoopCommand = new byte[]
		{
			78,
			79,
			79,
			80,
			13,
			10
		};
		public void SendNoop()
		{
			int num = this.activeSocket.Send(FtpControlConnection.NoopCommand, 0, 6, SocketFlags.None);
			this.ftp.MI(LogLevel.Verbose, "Info", "Sent data over control connection: ", FtpControlConnection.NoopCommand, 0, 6);
		}
		/// <summary>
		/// Drops progress on a partly read response so the next ReadResponse starts fresh;
		/// pendingText and buffered bytes are kept.
		/// </summary>
		public void ResetResponse()
		{
			this.state = 0;
			this.currentResponse.I();
		}
		/// <summary>
		/// Appends at bufferedCount. It returns true without reading when the buffer is full, and
		/// false when Receive returns 0 because the peer closed the connection.
		/// </summary>
		private bool ReceiveData()
		{
			int num = this.receiveBuffer.Length - this.bufferedCount;
			if (num == 0)
			{
				return true;
			}
			int num2 = this.activeSocket.Receive(this.receiveBuffer, this.bufferedCount, num, SocketFlags.None);
			this.lastReceiveTick = Environment.TickCount;
			if (num2 == 0)
			{
				this.ftp.MI(LogLevel.Debug, "Info", "Control connection closed.", new object[0]);
				return false;
			}
			this.ftp.MI(LogLevel.Verbose, "Info", "Received data over control connection: ", this.receiveBuffer, this.bufferedCount, num2);
			this.bufferedCount += num2;
			return true;
		}
		/// <summary>
		/// With flushing enabled, a read with the shorter 50000 timeout runs first to take any
		/// unread reply, and its result is discarded.
		/// </summary>
		public void Send(byte[] data)
		{
			if (this.ftp.Settings.EnableControlConnectionFlushing)
			{
				this.ReadResponse(50000);
			}
			int num = this.activeSocket.Send(data, 0, data.Length, SocketFlags.None);
			this.ftp.MI(LogLevel.Verbose, "Info", "Sent data over control connection: ", data, 0, data.Length);
		}
		/// <summary>
		/// Returns the buffered byte count, where 0 means nothing arrived within the timeout. Data
		/// already buffered forces a zero-timeout poll, and a TLS receive failure becomes a
		/// ConnectionClosed FtpException.
		/// </summary>
		private int ReadAvailable(int timeout)
		{
			try
			{
				if (this.bufferedCount > 0)
				{
					timeout = 0;
				}
				if (this.PollSocket(timeout))
				{
					if (!this.ReceiveData())
					{
						throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
					}
					if (this.bufferedCount == 0)
					{
						this.ftp.MI(LogLevel.Verbose, "Info", "No response available on control connection.", new object[0]);
					}
				}
				return this.bufferedCount;
			}
			catch (TlsException ex)
			{
				if (ex.Status == NetworkSessionExceptionStatus.ReceiveFailure)
				{
					this.ftp.MI(LogLevel.Debug, "Info", "Control connection was forcibly closed.", new object[0]);
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
		}
		private bool PollSocket(int timeout)
		{
			ISocket iSocket = this.socket;
			if (this.isSecure)
			{
				iSocket = this.tlsSocket;
			}
			return iSocket.Poll(timeout, SocketSelectMode.SelectRead);
		}
		/// <summary>
		/// Returns true without polling when decoded text is already waiting.
		/// </summary>
		public bool IsResponseAvailable(int timeout)
		{
			try
			{
				if (this.pendingText.Length > 0)
				{
					return true;
				}
				return this.PollSocket(timeout);
			}
			catch (TlsException ex)
			{
				if (ex.Status == NetworkSessionExceptionStatus.ReceiveFailure)
				{
					this.ftp.MI(LogLevel.Debug, "Info", "Control connection was forcibly closed.", new object[0]);
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
		}
		/// <summary>
		/// Takes one line from pendingText, drops a CR before the LF, hands it to ftp and appends
		/// it with CRLF to responseText. For "220 Ready\r\n230 X", the line is "220 Ready" and "230
		/// X" stays pending. It returns false when no data arrives within the timeout.
		/// </summary>
		private bool ReadLine(ref string responseText, int timeout)
		{
			for (; ; )
			{
				if (this.pendingText.Length > 0)
				{
					int num = this.pendingText.IndexOf('\n');
					if (num >= 0)
					{
						string text;
						if (num == 0)
						{
							text = "";
						}
						else if (this.pendingText[num - 1] == '\r')
						{
							text = this.pendingText.Substring(0, num - 1);
						}
						else
						{
							text = this.pendingText.Substring(0, num);
						}
						// When ftp.EP returns true, the possibly changed text is split on LF and
						// each part goes to ftp.DP separately.
						if (this.ftp.EP(ref text))
						{
							text = text.Replace("\r", "");
							string[] array = text.Split(new char[]
							{
								'\n'
							});
							for (int i = 0; i < array.Length; i++)
							{
								this.ftp.DP(array[i]);
							}
						}
						else
						{
							this.ftp.DP(text);
						}
						responseText = responseText + text + "\r\n";
						this.pendingText = this.pendingText.Substring(num + 1);
						// Only 0 moves to 1, so state 2 survives while the lines of a multi-line
						// block are read.
						if (this.state == 0)
						{
							this.state = 1;
						}
						return true;
					}
				}
				int num2 = this.ReadAvailable(timeout);
				if (num2 == 0)
				{
					return false;
				}
				this.pendingText += this.DecodeReceived(num2);
				// Every buffered byte was just decoded, so the whole buffer is free again.
				this.bufferedCount = 0;
				if (this.pendingText.Length > MaxResponseLength)
				{
					throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
				}
			}
		}
		private string DecodeReceived(int count)
		{
			Encoding encoding = this.ftp.VX();
			// A new decoder is made when ftp.VX returns a different encoding, which drops any
			// partial character state.
			if (this.decoder == null || !encoding.Equals(this.decoderEncoding))
			{
				this.decoderEncoding = encoding;
				this.decoder = encoding.GetDecoder();
			}
			char[] chars = new char[this.decoder.GetCharCount(this.receiveBuffer, 0, count)];
			int charCount = this.decoder.GetChars(this.receiveBuffer, 0, count, chars, 0);
			return new string(chars, 0, charCount);
		}
		public FtpResponse ReadResponse()
		{
			return this.ReadResponse(1000000);
		}
		/// <summary>
		/// Example: "211-Features\r\n X\r\n211 End\r\n". The fourth character '-' sets the
		/// terminator to "\r\n211 " and state 2, and Q then gets the index where the final line
		/// starts. A ReadLine timeout returns null with the state kept.
		/// </summary>
		private FtpResponse ReadResponse(int timeout)
		{
			if (this.state == 0)
			{
				this.response = "";
				this.firstLineLength = 0;
				this.multilineTerminator = null;
				this.currentResponse.I();
			}
			for (; ; )
			{
				if (!this.ReadLine(ref this.response, timeout))
				{
					return null;
				}
				if (this.state == 1)
				{
					this.firstLineLength = this.response.IndexOf("\r\n", StringComparison.Ordinal);
					// Fewer than four characters cannot hold a three-digit code plus a separator.
					if (this.firstLineLength < 4)
					{
						throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Invalid FTP response ({0}).", new object[]
						{
							"B" + this.firstLineLength
						}), FtpExceptionStatus.ServerProtocolViolation);
					}
					if (!this.responseReceived)
					{
						this.responseReceived = true;
						if (this.response.StartsWith("SSH-", StringComparison.Ordinal))
						{
							throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
						}
					}
					switch (this.response[3])
					{
					case '-':
						this.currentResponse.M(this.response, this.firstLineLength);
						this.multilineTerminator = "\r\n" + this.currentResponse.Code + " ";
						this.state = 2;
						break;
					case ' ':
						this.currentResponse.M(this.response, this.firstLineLength);
						this.state = 0;
						return this.currentResponse.J();
					default:
						// A line starting with "27 Entering", which has a fourth character of 'E',
						// is taken as a 227 reply.
						if (this.response[3] == 'E' && this.response.StartsWith("27 Entering", StringComparison.Ordinal))
						{
							this.currentResponse.Q(this.response, -1);
							this.currentResponse.O(227);
							this.state = 0;
							return this.currentResponse.J();
						}
						throw new FtpException(string.Format(CultureInfo.InvariantCulture, "Invalid FTP response ({0}).", new object[]
						{
							"A"
						}), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				if (this.state == 2)
				{
					int num = this.response.IndexOf(this.multilineTerminator, this.firstLineLength, StringComparison.Ordinal);
					if (num >= 0)
					{
						this.state = 0;
						this.currentResponse.Q(this.response, num + 2);
						return this.currentResponse.J();
					}
				}
			}
		}
	}
}
