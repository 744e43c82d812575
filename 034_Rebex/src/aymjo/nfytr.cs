/*
 * Runs one FTP control connection for the given Ftp client: connecting, switching TLS on and off,
 * sending raw command bytes through channel and reading replies. Bytes go from receiveBuffer
 * through a decoder into pendingText, ReadLine splits that into lines, and ReadResponse assembles
 * them into the shared response object. readState keeps a partly read reply across calls (0 before
 * a reply, 1 after its first line, 2 while awaiting a multi-line reply's last line), so a
 * timed-out read resumes where it stopped.
 */
using Rebex;
using Rebex.Net;
using Rebex.IO;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace aymjo
{
	internal class nfytr
	{
		private const int MaxResponseLength = 65536;

		private const int ReceiveBufferSize = 4096;

		private bool closed;

		private readonly Ftp client;

		private readonly ISocket socket;

		/// <summary>
		/// Every line of the reply being read, each ending in CRLF; it is kept across calls and
		/// cleared only when a new reply starts.
		/// </summary>
		private string responseText;

		/// <summary>
		/// True from kjhlx until a failed negotiation, dvgxq or oeeju; it picks the socket that
		/// PollReadable and oeeju use, and blocks the out-of-band send in rridu.
		/// </summary>
		private bool secured;

		private TlsSocket tlsSocket;

		/// <summary>
		/// Socket that all sends and receives use: the plain socket at first, replaced by the
		/// TlsSocket in kjhlx and not reassigned by dvgxq.
		/// </summary>
		private ISocket channel;

		private bool greetingReceived;

		/// <summary>
		/// Index of the first CRLF in responseText, which is the first line's length; the search
		/// for the last line starts here.
		/// </summary>
		private int firstLineLength;

		/// <summary>
		/// CRLF, then the reply code and a space, such as CRLF followed by "211 "; finding it after
		/// the first line marks a multi-line reply's last line.
		/// </summary>
		private string lastLinePrefix;

		private int readState;

		/// <summary>
		/// Bytes held in receiveBuffer that are not yet decoded; ReadLine resets it to 0 once it
		/// has decoded them.
		/// </summary>
		private int receivedCount;

		private int lastActivity;

		private byte[] receiveBuffer = new byte[4096];

		/// <summary>
		/// Decoded text not yet split into lines; it survives between calls, so a line that arrives
		/// over several receives is joined before ReadLine returns it.
		/// </summary>
		private string pendingText = "";

		private Decoder decoder;

		private Encoding decoderEncoding;

		private FtpResponse response = new FtpResponse();

		/// <summary>
		/// Sent in two parts by rridu: bytes 0 to 3 go out-of-band on the raw socket only when
		/// urgent and not secured, then bytes 4 to 9 go through channel.
		/// </summary>
		private static readonly byte[] abortCommand = new byte[]
		{
			byte.MaxValue,
			244,
			byte.MaxValue,
			242,
			65,
			66,
			79,
			82,
			13,
			10
		};

		private static readonly byte[] noopCommand = new byte[]
		{
			78,
			79,
			79,
			80,
			13,
			10
		};

		public FtpResponse uvrki()
		{
			return this.response.pvdst();
		}

		public bool yauzm
		{
			get
			{
				return this.greetingReceived;
			}
		}

		public int xyhxn
		{
			get
			{
				return this.readState;
			}
		}

		public int ouvhm
		{
			get
			{
				return this.receivedCount;
			}
		}

		public int yxeyt
		{
			get
			{
				return this.lastActivity;
			}
		}

		public EndPoint grgik
		{
			get
			{
				return this.socket.LocalEndPoint;
			}
		}

		public EndPoint pacfw
		{
			get
			{
				return this.socket.RemoteEndPoint;
			}
		}

		public ISocket ycfkx
		{
			get
			{
				return this.socket;
			}
		}

		public TlsSocket mxsql
		{
			get
			{
				return this.tlsSocket;
			}
		}

		public nfytr(Ftp ftp)
		{
			this.socket = ftp.wexbg(null, null);
			this.channel = this.socket;
			this.client = ftp;
		}

		/// <summary>
		/// For the proxy types FtpSite, FtpUser, FtpOpen and FtpDoubleLogin it connects to knupy's
		/// Host and Port; for any other type it connects to host and port. With
		/// AlwaysResolveServerName, the name is replaced by its IP address text before Connect.
		/// </summary>
		public void fwtky(string host, int port)
		{
			string serverName = this.client.knupy.Host;
			int serverPort = this.client.knupy.Port;
			FtpProxyType ftpProxyType = this.client.knupy.ProxyType;
			switch (ftpProxyType)
			{
			case FtpProxyType.FtpSite:
			case FtpProxyType.FtpUser:
			case FtpProxyType.FtpOpen:
			case FtpProxyType.FtpDoubleLogin:
				break;
			default:
				serverName = host;
				serverPort = port;
				break;
			}
			this.client.kpjhg();
			IPEndPoint iPEndPoint = pirap.nxntt(serverName, serverPort);
			if (this.client.Settings.AlwaysResolveServerName)
			{
				// When nxntt yields no endpoint, a lookup is started with ywfjw and polled until
				// done by WaitForCompletion, and its obdcn result is joined with serverPort by
				// etuee.
				if (iPEndPoint == null)
				{
					IAsyncResult ar = pirap.ywfjw(serverName, null);
					this.WaitForCompletion(ar);
					iPEndPoint = pirap.etuee(pirap.obdcn(ar), serverPort);
				}
				serverName = iPEndPoint.Address.ToString();
			}
			this.socket.Timeout = this.client.Timeout;
			this.socket.Connect(serverName, serverPort);
			this.client.rdovz(LogLevel.Info, "Info", "Connection succeeded.");
			this.lastActivity = Environment.TickCount;
		}

		public void oeeju()
		{
			if (this.closed)
			{
				return;
			}
			if (this.secured)
			{
				this.tlsSocket.Close();
				this.closed = true;
				this.secured = false;
			}
			else
			{
				this.socket.Close();
				this.closed = true;
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Wraps the plain socket in a TlsSocket, makes it the channel and negotiates;
		/// parameters.jlasu is set only when client.uywcd equals qksqb.mwmwf.
		/// </summary>
		public void kjhlx(TlsParameters parameters)
		{
			this.client.bctxa(LogLevel.Info, "Info", "Upgrading control connection to {0}.", new object[]
			{
				parameters.iykcq()
			});
			if (this.client.uywcd == qksqb.mwmwf)
			{
				parameters.jlasu = true;
			}
			this.tlsSocket = TlsSocket.bvkxu(this.socket, false);
			this.channel = this.tlsSocket;
			this.secured = true;
			this.tlsSocket.Parameters = parameters;
			this.tlsSocket.Timeout = this.client.Timeout;
			this.tlsSocket.LogWriter = this.client.potyi;
			try
			{
				this.tlsSocket.Negotiate();
			}
			catch
			{
				// On failure, secured is cleared and the TLS socket closed before rethrowing, so
				// PollReadable and oeeju return to the plain socket.
				this.secured = false;
				this.tlsSocket.Close();
				throw;
			}
			this.client.bctxa(LogLevel.Info, "Info", "Control connection upgraded to {0}.", new object[]
			{
				TlsCipher.elhvk(this.tlsSocket.Cipher.Protocol)
			});
		}

		/// <summary>
		/// Needs an active tlsSocket, whose Cipher is read for the log; after Unprotect the field
		/// is cleared, but channel still holds the same TlsSocket object.
		/// </summary>
		public void dvgxq()
		{
			this.client.bctxa(LogLevel.Info, "Info", "Downgrading control connection from {0}.", new object[]
			{
				TlsCipher.elhvk(this.tlsSocket.Cipher.Protocol)
			});
			this.secured = false;
			this.tlsSocket.Timeout = this.client.Timeout;
			this.tlsSocket.Unprotect();
			this.tlsSocket = null;
			this.client.rdovz(LogLevel.Info, "Info", "Control connection downgraded.");
		}

		private void WaitForCompletion(IAsyncResult asyncResult)
		{
			while (!asyncResult.IsCompleted)
			{
				this.client.klemx();
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// The out-of-band part is skipped while secured, because it would be written to the raw
		/// socket underneath TLS; the other six bytes always go through channel.
		/// </summary>
		public void rridu(bool urgent)
		{
			if (urgent)
			{
				if (!this.secured)
				{
					this.socket.Send(nfytr.abortCommand, 0, 4, SocketFlags.OutOfBand);
					this.client.asher(LogLevel.Debug, "Info", "Sent data over control connection: ", nfytr.abortCommand, 0, 4);
				}
			}
			this.channel.Send(nfytr.abortCommand, 4, 6, SocketFlags.None);
			this.client.asher(LogLevel.Debug, "Info", "Sent data over control connection: ", nfytr.abortCommand, 4, 6);
		}

		public void cnuat()
		{
			this.channel.Send(nfytr.noopCommand, 0, 6, SocketFlags.None);
			this.client.asher(LogLevel.Debug, "Info", "Sent data over control connection: ", nfytr.noopCommand, 0, 6);
		}

		/// <summary>
		/// Drops any partly read reply: with readState at 0, the next ReadResponse clears
		/// responseText and its markers, while pendingText and undecoded bytes are kept.
		/// </summary>
		public void drzfu()
		{
			this.readState = 0;
			this.response.ttzec();
		}

		/// <summary>
		/// Returns false if laesw.fdder reports a state other than ClientOpen or the server has
		/// closed, and true if the raw socket shows nothing readable within the 1000 poll timeout;
		/// otherwise it reads what is available into receiveBuffer.
		/// </summary>
		public bool fxuik()
		{
			SocketState socketState = laesw.fdder(this.socket);
			if (socketState != SocketState.ClientOpen)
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
		/// Appends after receivedCount: with 4000 bytes held, at most 96 more are read. A full
		/// buffer reads nothing and returns true, and a receive of 0 bytes means the server closed.
		/// </summary>
		private bool ReceiveData()
		{
			int available = this.receiveBuffer.Length - this.receivedCount;
			if (available != 0)
			{
				int received = this.channel.Receive(this.receiveBuffer, this.receivedCount, available, SocketFlags.None);
				this.lastActivity = Environment.TickCount;
				if (received == 0)
				{
					this.client.rdovz(LogLevel.Info, "Info", "Control connection closed.");
					return false;
				}
				this.client.asher(LogLevel.Debug, "Info", "Received data over control connection: ", this.receiveBuffer, this.receivedCount, received);
				this.receivedCount += received;
			}
			return true;
		}

		/// <summary>
		/// With EnableControlConnectionFlushing set, any reply already pending is read and
		/// discarded, waiting up to 50000, before the whole data array is sent.
		/// </summary>
		public void ahgqp(byte[] data)
		{
			if (this.client.Settings.EnableControlConnectionFlushing)
			{
				this.ReadResponse(50000);
			}
			this.channel.Send(data, 0, data.Length, SocketFlags.None);
			this.client.asher(LogLevel.Debug, "Info", "Sent data over control connection: ", data, 0, data.Length);
		}

		/// <summary>
		/// Returns receivedCount, which is 0 when nothing arrived in time; a server close or a TLS
		/// ReceiveFailure becomes an FtpException with ConnectionClosed.
		/// </summary>
		private int FillBuffer(int timeout)
		{
			int result;
			try
			{
				if (this.receivedCount > 0)
				{
					timeout = 0;
				}
				if (this.PollReadable(timeout))
				{
					if (!this.ReceiveData())
					{
						throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
					}
					if (this.receivedCount == 0)
					{
						this.client.rdovz(LogLevel.Debug, "Info", "No response available on control connection.");
					}
				}
				result = this.receivedCount;
			}
			catch (TlsException ex)
			{
				if (((NetworkSessionException)ex).Status == NetworkSessionExceptionStatus.ReceiveFailure)
				{
					this.client.rdovz(LogLevel.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
			return result;
		}

		private bool PollReadable(int timeout)
		{
			ISocket iSocket;
			if (this.secured)
			{
				iSocket = this.tlsSocket;
			}
			else
			{
				iSocket = this.socket;
			}
			return iSocket.Poll(timeout, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Text already waiting in pendingText counts as readable at once, because a socket poll
		/// cannot see it.
		/// </summary>
		public bool llzdh(int timeout)
		{
			bool result;
			try
			{
				if (this.pendingText.Length > 0)
				{
					result = true;
				}
				else
				{
					result = this.PollReadable(timeout);
				}
			}
			catch (TlsException ex)
			{
				if (((NetworkSessionException)ex).Status == NetworkSessionExceptionStatus.ReceiveFailure)
				{
					this.client.rdovz(LogLevel.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				throw;
			}
			return result;
		}

		/// <summary>
		/// Takes one line from pendingText, strips the LF and any CR before it, passes it to
		/// client.ceqtl and appends it to text with CRLF. For example, "220 Ready\r\n230" yields
		/// "220 Ready" and leaves "230". If there is no full line and FillBuffer returns 0, it
		/// returns false and keeps the partial text for later.
		/// </summary>
		private bool ReadLine(ref string text, int timeout)
		{
			while (true)
			{
				if (this.pendingText.Length > 0)
				{
					int lineEnd = this.pendingText.IndexOf('\n');
					if (lineEnd >= 0)
					{
						string line;
						if (lineEnd == 0)
						{
							line = "";
						}
						else if (this.pendingText[lineEnd - 1] == '\r')
						{
							line = this.pendingText.Substring(0, lineEnd - 1);
						}
						else
						{
							line = this.pendingText.Substring(0, lineEnd);
						}
						this.client.ceqtl(line);
						text = text + line + "\r\n";
						this.pendingText = this.pendingText.Substring(lineEnd + 1);
						if (this.readState == 0)
						{
							this.readState = 1;
						}
						return true;
					}
				}
				int count = this.FillBuffer(timeout);
				if (count == 0)
				{
					return false;
				}
				// One decoder keeps a multi-byte character split across two receives.
				Encoding encoding = this.client.kqtwo();
				if (this.decoder == null || !encoding.Equals(this.decoderEncoding))
				{
					this.decoderEncoding = encoding;
					this.decoder = encoding.GetDecoder();
				}
				char[] chars = new char[this.decoder.GetCharCount(this.receiveBuffer, 0, count)];
				this.pendingText += new string(chars, 0,
					this.decoder.GetChars(this.receiveBuffer, 0, count, chars, 0));
				this.receivedCount = 0;
				if (this.pendingText.Length > 65536)
				{
					throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
				}
			}
		}

		public FtpResponse eelup()
		{
			return this.ReadResponse(1000000);
		}

		private FtpResponse ReadResponse(int timeout)
		{
			if (this.readState == 0)
			{
				this.responseText = "";
				this.firstLineLength = 0;
				this.lastLinePrefix = null;
				this.response.ttzec();
			}
			int lastLineStart;
			while (true)
			{
				// A timeout returns null and leaves readState, responseText and pendingText as
				// they are, so the next call continues this reply.
				if (!this.ReadLine(ref this.responseText, timeout))
				{
					return null;
				}
				if (this.readState == 1)
				{
					this.firstLineLength = this.responseText.IndexOf("\r\n", StringComparison.Ordinal);
					// A first line needs a three-character code plus a fourth character; "22\r\n"
					// gives 2 and is rejected.
					if (this.firstLineLength < 4)
					{
						throw new FtpException(yvbhm.qjjot("Invalid FTP response ({0}).", "B" + this.firstLineLength.ToString()), FtpExceptionStatus.ServerProtocolViolation);
					}
					if (!this.greetingReceived)
					{
						this.greetingReceived = true;
						if (this.responseText.StartsWith("SSH-", StringComparison.Ordinal))
						{
							throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
						}
					}
					char c = this.responseText[3];
					switch (c)
					{
					case '-':
						this.response.dugcx(this.responseText, this.firstLineLength);
						this.lastLinePrefix = "\r\n" + this.response.Code.ToString() + " ";
						this.readState = 2;
						break;
					case ' ':
						this.response.dugcx(this.responseText, this.firstLineLength);
						this.readState = 0;
						return this.response.pvdst();
					default:
						// A line starting "27 Entering" is accepted and given code 227 after dlwwm
						// parses it with qksqb.fiyjs.
						if (c == 'E' && this.responseText.StartsWith("27 Entering", StringComparison.Ordinal))
						{
							this.response.dlwwm(this.responseText, -1, qksqb.fiyjs);
							this.response.gjlxw(227);
							this.readState = 0;
							return this.response.pvdst();
						}
						throw new FtpException(yvbhm.qjjot("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				if (this.readState == 2)
				{
					// The search starts at the CRLF that ends the first line, so the first line
					// never matches. For "211-Features\r\n SIZE\r\n211 End\r\n", firstLineLength
					// is 12, the prefix is found at 19, and 19 + 2 = 21 is where "211 End" begins.
					lastLineStart = this.responseText.IndexOf(this.lastLinePrefix, this.firstLineLength, StringComparison.Ordinal);
					if (lastLineStart >= 0)
					{
						break;
					}
				}
			}
			this.readState = 0;
			this.response.dlwwm(this.responseText, lastLineStart + 2, this.client.uywcd);
			return this.response.pvdst();
		}
	}
}
