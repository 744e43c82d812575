/*
 * Runs the FTP control channel: it connects to the server or an FTP proxy, optionally upgrades the
 * link to TLS, sends commands, and reads replies. Raw bytes go from ReceiveData into a fixed
 * buffer. ReadLine decodes them into pendingText and hands out complete lines, and ReadResponse
 * assembles those lines into one reply. The field state carries a partly read reply across calls
 * that time out. Its values are 0 between replies, 1 once a first line arrived, and 2 while
 * waiting for the last line of a multi-line reply. After Secure, reads and sends go through the
 * TLS socket held in activeSocket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using idwzl;

namespace Rebex.Net
{
	internal class FtpControlConnection
	{
		/// <summary>
		/// Caps, in characters, the decoded text that ReadLine lets build up without finding a line
		/// end.
		/// </summary>
		private const int MaxResponseLength = 65536;
		private const int BufferSize = 4096;

		private bool disposed;

		private readonly Ftp ftp;
		private readonly ISocket socket;

		public FtpResponse GetLastResponse()
		{
			return response.kinsj();
		}

		public bool GreetingReceived
		{
			get
			{
				return greetingReceived;
			}
		}

		public int State
		{
			get
			{
				return state;
			}
		}

		public int BufferedCount
		{
			get
			{
				return bufferedCount;
			}
		}

		public int LastActivity
		{
			get
			{
				return lastActivity;
			}
		}

		public System.Net.EndPoint LocalEndPoint
		{
			get
			{
				return socket.LocalEndPoint;
			}
		}

		public System.Net.EndPoint RemoteEndPoint
		{
			get
			{
				return socket.RemoteEndPoint;
			}
		}

		public ISocket ControlSocket
		{
			get
			{
				return socket;
			}
		}

		public TlsSocket SecureSocket
		{
			get
			{
				return tlsSocket;
			}
		}

		/// <summary>
		/// This flag is set by the first reply ever read, which lets ReadResponse check the
		/// greeting once.
		/// </summary>
		private bool greetingReceived;
		private byte[] buffer = new byte[4096];

		/// <summary>
		/// Index of the first CRLF in responseText. The search for a multi-line terminator starts
		/// there.
		/// </summary>
		private int firstLineEnd;
		/// <summary>
		/// Holds text that was decoded but not yet returned as a line. It survives between replies,
		/// so data after one reply is kept for the next.
		/// </summary>
		private string pendingText = "";
		private Decoder decoder;
		private Encoding decoderEncoding;

		private bool isSecure;

		private TlsSocket tlsSocket;
		/// <summary>
		/// Starts as the plain socket and is switched to the TLS socket by Secure.
		/// </summary>
		private ISocket activeSocket;
		/// <summary>
		/// CRLF, the reply code and a space. Finding it marks the start of the closing line of a
		/// multi-line reply.
		/// </summary>
		private string multilineTerminator;
		private string responseText;
		private FtpResponse response = new FtpResponse();
		/// <summary>
		/// The values are 0 for no reply in progress, 1 for a first line read, and 2 for a
		/// multi-line reply awaiting its closing line.
		/// </summary>
		private int state;
		private int bufferedCount;
		/// <summary>
		/// Holds Environment.TickCount from the connect and from each receive. It is in
		/// milliseconds and wraps, so compare it by difference.
		/// </summary>
		private int lastActivity;

		public FtpControlConnection(Ftp owner)
		{
            // The socket is created by the owner. The control connection keeps it for its whole
            // life and closes it in Close.
            this.socket = owner.wtcpp(null, null);
            this.activeSocket = this.socket;
            this.ftp = owner;
		}

		public void Connect(string serverName, int serverPort)
		{
            string host = this.ftp.dylnb.Host;
			int port = this.ftp.dylnb.Port;
			FtpProxyType proxyType = this.ftp.dylnb.ProxyType;
			// With any of the four FTP proxy types, the connection goes to the proxy's host and
			// port. Only other proxy types connect straight to serverName and serverPort.
			switch (proxyType)
			{
				case FtpProxyType.FtpSite:
					break;
				case FtpProxyType.FtpUser:
					break;
				case FtpProxyType.FtpOpen:
					break;
                case FtpProxyType.FtpDoubleLogin:
                    break;
				default:
					host = serverName;
					port = serverPort;
					break;
			}
			this.ftp.loamy();
			IPEndPoint endPoint = aiayt.xtxua(host, port);
			// When resolution is required and the first attempt gives no endpoint, an asynchronous
			// lookup is started and polled until it completes. The host is then replaced by the
			// resolved address text.
			bool alwaysResolve = this.ftp.Settings.AlwaysResolveServerName;
			if (alwaysResolve)
			{
				if (endPoint == null)
				{
					System.IAsyncResult lookup = aiayt.knzzf(host, null);
					this.WaitForCompletion(lookup);
					IPHostEntry hostEntry = aiayt.tlvan(lookup);
					endPoint = aiayt.zgtar(hostEntry, port);
				}
				host = endPoint.Address.ToString();
			}
			// The timeout is set before Connect so that it also bounds the connection attempt.
			this.socket.Timeout = this.ftp.Timeout;
			this.socket.Connect(host, port);
			this.ftp.impcu(Rebex.LogLevel.Info, "Info", "Connection succeeded.");
			this.lastActivity = System.Environment.TickCount;
		}

	    public void Close()
		{
			// Repeated calls do nothing. When TLS is active, only the TLS socket is closed, and
			// otherwise the plain socket is closed.
			if (this.disposed)
			{
				return;
			}
			if (this.isSecure)
			{
				this.tlsSocket.Close();
				this.disposed = true;
				this.isSecure = false;
				GC.SuppressFinalize(this);
				return;
			}
			this.socket.Close();
			this.disposed = true;
			GC.SuppressFinalize(this);
		}

	    public void Secure(TlsParameters parameters)
		{
			this.ftp.uxehy(Rebex.LogLevel.Info, "Info", "Upgrading control connection to {0}.", new object[]
			{
				parameters.fousj()
			});
			bool flag = this.ftp.snlzv == idqbk.eieul;
			if (flag)
			{
				parameters.nytdo = true;
			}
			// The TLS socket wraps the plain socket, and activeSocket is switched before
			// negotiation. From here on, sends and reads go through TLS.
			this.tlsSocket = TlsSocket.slpdp(this.socket, false);
			this.activeSocket = this.tlsSocket;
			this.isSecure = true;
			this.tlsSocket.Parameters = parameters;
			this.tlsSocket.Timeout = this.ftp.Timeout;
			this.tlsSocket.LogWriter = this.ftp.jxefu;
			try
			{
				this.tlsSocket.Negotiate();
			}
			catch
			{
				// If negotiation fails, isSecure is cleared and the TLS socket is closed before
				// the original exception is rethrown to the caller.
				this.isSecure = false;
				this.tlsSocket.Close();
				throw;
			}
			this.ftp.uxehy(Rebex.LogLevel.Info, "Info", "Control connection upgraded to {0}.", new object[]
			{
				TlsCipher.myzzt(this.tlsSocket.Cipher.Protocol)
			});
		}

        /// <summary>
        /// TLS must be active, because tlsSocket is dereferenced first. After Unprotect, the
        /// reference is dropped and isSecure cleared, so PollRead goes back to the plain socket.
        /// </summary>
        public void Unsecure()
		{
			this.ftp.uxehy(Rebex.LogLevel.Info, "Info", "Downgrading control connection from {0}.", new object[]
			{
				TlsCipher.myzzt(this.tlsSocket.Cipher.Protocol)
			});
			this.isSecure = false;
			this.tlsSocket.Timeout = this.ftp.Timeout;
			this.tlsSocket.Unprotect();
			this.tlsSocket = null;
			this.ftp.impcu(Rebex.LogLevel.Info, "Info", "Control connection downgraded.");
		}

		/// <summary>
		/// The first four bytes are the part that SendAbort can send out of band. The last six are
		/// always sent in band.
		/// </summary>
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

		private static readonly byte[] NoopCommand = new byte[]
		{
			78,
			79,
			79,
			80,
			13,
			10
		};

        /// <summary>
        /// Busy-waits in 1 ms sleeps, calling the owner on each turn, until the asynchronous
        /// operation reports completion.
        /// </summary>
        private void WaitForCompletion(System.IAsyncResult result)
        {
            while (!result.IsCompleted)
            {
                this.ftp.llmig();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// With urgent set, the first four bytes go out of band on the plain socket, which happens
        /// only when TLS is off. The remaining six bytes always go through activeSocket.
        /// </summary>
        public void SendAbort(bool urgent)
		{
			// On Windows CE the urgent flag is ignored, so nothing is sent out of band there.
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				urgent = false;
			}
			if (urgent && !this.isSecure)
			{
				this.socket.Send(FtpControlConnection.AbortCommand, 0, 4, SocketFlags.OutOfBand);
				this.ftp.sccec(Rebex.LogLevel.Debug, "Info", "Sent data over control connection: ", FtpControlConnection.AbortCommand, 0, 4);
			}
			this.activeSocket.Send(FtpControlConnection.AbortCommand, 4, 6, SocketFlags.None);
			this.ftp.sccec(Rebex.LogLevel.Debug, "Info", "Sent data over control connection: ", FtpControlConnection.AbortCommand, 4, 6);
		}

        public void SendNoop()
		{
			this.activeSocket.Send(FtpControlConnection.NoopCommand, 0, 6, SocketFlags.None);
			this.ftp.sccec(Rebex.LogLevel.Debug, "Info", "Sent data over control connection: ", FtpControlConnection.NoopCommand, 0, 6);
		}

        /// <summary>
        /// Setting state to 0 makes the next ReadResponse discard any partial reply text and start
        /// fresh. pendingText is left as it is.
        /// </summary>
        public void ResetResponse()
		{
			this.state = 0;
			this.response.cgeir();
		}

		/// <summary>
		/// Returns false if the socket is not connected. It returns true if nothing is readable
		/// within the poll time. Otherwise it reads, which returns false when the server closed the
		/// connection.
		/// </summary>
		public bool CheckConnection()
		{
			if (valxe.utmvd(this.socket) != SocketState.Connected)
			{
				return false;
			}
			if (!this.socket.Poll(1000, SocketSelectMode.SelectRead))
			{
				return true;
			}
			return this.ReceiveData();
		}

        /// <summary>
        /// Reads into the free space after bufferedCount. A full buffer reports success without
        /// reading, and a zero-byte receive means the peer closed the connection and gives false.
        /// </summary>
        private bool ReceiveData()
		{
			int num = this.buffer.Length - this.bufferedCount;
			bool flag = num == 0;
			bool result;
			if (flag)
			{
				result = true;
			}
			else
			{
				int num2 = this.activeSocket.Receive(this.buffer, this.bufferedCount, num, SocketFlags.None);
				this.lastActivity = System.Environment.TickCount;
				bool flag2 = num2 == 0;
				if (flag2)
				{
					this.ftp.impcu(Rebex.LogLevel.Info, "Info", "Control connection closed.");
					result = false;
				}
				else
				{
					this.ftp.sccec(Rebex.LogLevel.Debug, "Info", "Received data over control connection: ", this.buffer, this.bufferedCount, num2);
					this.bufferedCount += num2;
					result = true;
				}
			}
			return result;
		}

        /// <summary>
        /// With flushing enabled, any reply already waiting is read first, with a short timeout,
        /// and thrown away. Without this, a stray reply could be taken as the answer to this
        /// command.
        /// </summary>
        public void SendCommand(byte[] command)
		{
			bool enableControlConnectionFlushing = this.ftp.Settings.EnableControlConnectionFlushing;
			if (enableControlConnectionFlushing)
			{
				this.ReadResponse(50000);
			}
            this.activeSocket.Send(command, 0, command.Length, SocketFlags.None);
            this.ftp.sccec(Rebex.LogLevel.Debug, "Info", "Sent data over control connection: ", command, 0, command.Length);
		}

        /// <summary>
        /// Returns the number of buffered bytes, and 0 means nothing arrived within the timeout.
        /// Bytes already buffered force a zero timeout, so no wait happens. A TLS receive failure
        /// is reported as the server closing the connection.
        /// </summary>
        private int ReadAvailable(int timeout)
		{
			int result;
			try
			{
				bool flag = this.bufferedCount > 0;
				if (flag)
				{
					timeout = 0;
				}
				bool flag2 = this.PollRead(timeout);
				if (flag2)
				{
					bool flag3 = !this.ReceiveData();
					if (flag3)
					{
						throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
					}
					bool flag4 = this.bufferedCount == 0;
					if (flag4)
					{
						this.ftp.impcu(Rebex.LogLevel.Debug, "Info", "No response available on control connection.");
					}
				}
				result = this.bufferedCount;
			}
			catch (TlsException ex)
			{
				bool flag5 = ex.Status == NetworkSessionExceptionStatus.ReceiveFailure;
				if (flag5)
				{
					this.ftp.impcu(Rebex.LogLevel.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
			return result;
		}

        /// <summary>
        /// Polls the TLS socket while TLS is active, and the plain socket otherwise.
        /// </summary>
        private bool PollRead(int timeout)
		{
			ISocket current = this.socket;
			bool flag = this.isSecure;
			if (flag)
			{
				current = this.tlsSocket;
			}
			return current.Poll(timeout, SocketSelectMode.SelectRead);
		}

        /// <summary>
        /// Decoded text still waiting in pendingText counts as an available reply without any
        /// socket poll.
        /// </summary>
        public bool IsResponseAvailable(int timeout)
		{
			bool result;
			try
			{
				bool flag = this.pendingText.Length > 0;
				if (flag)
				{
					result = true;
				}
				else
				{
					result = this.PollRead(timeout);
				}
			}
			catch (TlsException ex)
			{
				bool flag2 = ex.Status == NetworkSessionExceptionStatus.ReceiveFailure;
				if (flag2)
				{
					this.ftp.impcu(Rebex.LogLevel.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
			return result;
		}

        /// <summary>
        /// Appends one line to text, normalised to end in CRLF, whether the server sent LF or CRLF.
        /// It returns false if no data arrives within the timeout. Bytes are decoded in
        /// whole-buffer chunks by one decoder, which keeps a multi-byte character split across
        /// reads until its last byte arrives.
        /// </summary>
        private bool ReadLine(ref string text, int timeout)
        {
            do
            {
                bool flag = this.pendingText.Length > 0;
                if (flag)
                {
                    int num = this.pendingText.IndexOf('\n');
                    bool flag2 = num >= 0;
                    if (flag2)
                    {
                        string line;
                        bool flag3 = num == 0;
                        if (flag3)
                        {
                            line = "";
                        }
                        else
                        {
                            // Both LF and CRLF endings are accepted. The '\r' is dropped here, and
                            // the line is then re-terminated with CRLF.
                            bool flag4 = this.pendingText[num - 1] == '\r';
                            if (flag4)
                            {
                                line = this.pendingText.Substring(0, num - 1);
                            }
                            else
                            {
                                line = this.pendingText.Substring(0, num);
                            }
                        }
                        this.ftp.mrklw(line);
                        text = text + line + "\r\n";
                        this.pendingText = this.pendingText.Substring(num + 1);
                        // The first line of a reply moves state from 0 to 1, which ReadResponse
                        // then checks to parse the reply code.
                        bool flag5 = this.state == 0;
                        if (flag5)
                        {
                            this.state = 1;
                        }
                        return true;
                    }
                }
                int num2 = this.ReadAvailable(timeout);
                bool flag6 = num2 == 0;
                if (flag6)
                {
                    return false;
                }
                // The decoder is rebuilt only when the owner's encoding changes. Keeping one
                // decoder otherwise lets a character whose bytes span two reads be decoded whole.
                Encoding encoding = this.ftp.qibrl();
                if (this.decoder == null || !encoding.Equals(this.decoderEncoding))
                {
                    this.decoderEncoding = encoding;
                    this.decoder = encoding.GetDecoder();
                }
                char[] chars = new char[this.decoder.GetCharCount(this.buffer, 0, num2)];
                this.pendingText += new string(chars, 0,
                    this.decoder.GetChars(this.buffer, 0, num2, chars, 0));
                // The whole buffer is decoded at once, so it is emptied before the next read fills
                // it from the start.
                this.bufferedCount = 0;
            }
            while (this.pendingText.Length <= MaxResponseLength);
            // This is reached only when more than MaxResponseLength characters build up without
            // any line end.
            throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
        }

		public FtpResponse ReadResponse()
		{
			return this.ReadResponse(1000000);
		}

        /// <summary>
        /// Returns null if a line does not arrive within the timeout. The state and partial text
        /// are kept, so the next call continues the same reply.
        /// </summary>
        private FtpResponse ReadResponse(int timeout)
        {
            // Per-reply data is reset only when no reply is in progress, so a reply interrupted by
            // a timeout is not lost.
            bool flag = this.state == 0;
            if (flag)
            {
                this.responseText = "";
                this.firstLineEnd = 0;
                this.multilineTerminator = null;
                this.response.cgeir();
            }
            int terminatorIndex;
            while (true)
            {
                if (!this.ReadLine(ref this.responseText, timeout))
                {
                    return null;
                }
                if (this.state == 1)
                {
                    this.firstLineEnd = this.responseText.IndexOf("\r\n", StringComparison.Ordinal);
                    // The first line must have at least four characters, the code and a marker,
                    // before its CRLF. The index is added to the error text.
                    if (this.firstLineEnd < 4)
                    {
                        throw new FtpException(buqhy.hzwmp("Invalid FTP response ({0}).", "B" + this.firstLineEnd), FtpExceptionStatus.ServerProtocolViolation);
                    }
                    if (!this.greetingReceived)
                    {
                        this.greetingReceived = true;
                        // A greeting beginning with "SSH-" means the server speaks SSH, not FTP,
                        // so the connection is rejected at once.
                        if (this.responseText.StartsWith("SSH-", StringComparison.Ordinal))
                        {
                            throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
                        }
                    }
                    char marker = this.responseText[3];
                    // The fourth character decides the shape of the reply. A '-' starts a
                    // multi-line reply that ends at a line with the same code and a space, and a
                    // space ends a single-line reply.
                    if (marker == '-')
                    {
                        this.response.rueii(this.responseText, this.firstLineEnd);
                        this.multilineTerminator = "\r\n" + this.response.Code + " ";
                        this.state = 2;
                    }
                    else if (marker == ' ')
                    {
                        this.response.rueii(this.responseText, this.firstLineEnd);
                        this.state = 0;
                        return this.response.kinsj();
                    }
                    else if (marker == 'E' && this.responseText.StartsWith("27 Entering", StringComparison.Ordinal))
                    {
                        // A first line starting "27 Entering" is accepted as a complete reply, and
                        // its code is set to 227.
                        this.response.nitzn(this.responseText, -1, idqbk.ojoxy);
                        this.response.rlzxx(227);
                        this.state = 0;
                        return this.response.kinsj();
                    }
                    else
                    {
                        throw new FtpException(buqhy.hzwmp("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
                    }
                }
                if (this.state == 2)
                {
                    // The search starts at the first line's own CRLF. So in "230-Hi\r\n230
                    // Done\r\n" the terminator is found at 6, and the closing line starts at 8.
                    terminatorIndex = this.responseText.IndexOf(this.multilineTerminator, this.firstLineEnd, StringComparison.Ordinal);
                    if (terminatorIndex >= 0)
                    {
                        break;
                    }
                }
            }
            this.state = 0;
            // terminatorIndex + 2 skips the CRLF and points at the start of the closing line.
            this.response.nitzn(this.responseText, terminatorIndex + 2, this.ftp.snlzv);
            return this.response.kinsj();
        }
	}
}
