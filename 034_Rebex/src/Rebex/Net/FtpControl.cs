using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents FTP control connection.
	/// </summary>
	internal class FtpControl
	{
		/// <summary>
		/// Returns a copy so the caller cannot alter the response still being assembled.
		/// </summary>
		public FtpResponse GetPartialResponse()
		{
			return _response.Clone();
		}

		public bool Active
		{
			get { return _active; }
		}

		public int Step
		{
			get { return _step; }
		}

		public int Available
		{
			get { return _receivedCount; }
		}

		public int LastResponse
		{
			get { return _lastResponse; }
		}

		public EndPoint LocalEndPoint
		{
			get { return _socket.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return _socket.RemoteEndPoint; }
		}

		public ISocket ControlSocket
		{
			get { return _socket; }
		}

		public TlsSocket SecureSocket
		{
			get { return _tls; }
		}

		#region Constructor/Destructor

		/// <summary>
		/// Connect group - creates a new instance of the FtpControl class.
		/// </summary>
		public FtpControl(Ftp ftp, ISocketFactory factory, string serverName, int serverPort)
		{
			if (factory != null)
			{
				_socket = factory.CreateSocket();
			}
			else
			{
				_socket = ftp.ActiveProxy.CreateSocket(null, ftp.LogWriter);
			}
			// Until Upgrade runs, commands go straight over the plain socket.
			_control = _socket;
			_ftp = ftp;

			// determine proxy parameters (or server name and port if no proxy)
			string proxyName = ftp.ActiveProxy.Host;
			int proxyPort = ftp.ActiveProxy.Port;
			// Only the FTP-level proxy types connect to the proxy itself; every other type
			// connects to the server name and port.
			switch (ftp.ActiveProxy.ProxyType)
			{
				case FtpProxyType.FtpSite:
				case FtpProxyType.FtpUser:
				case FtpProxyType.FtpOpen:
				case FtpProxyType.FtpDoubleLogin:
					break;
				default:
					proxyName = serverName;
					proxyPort = serverPort;
					break;
			}

			// force resolution of remote server if required
			ftp.ResetTimeout();

			var ep = NetworkUtil.ToEndPoint(proxyName, proxyPort);
			if (ftp.Settings.AlwaysResolveServerName)
			{
				// ToEndPoint returns null when the name is not a literal address, so a DNS lookup
				// runs, polling the FTP timeout while it waits.
				if (ep == null)
				{
					var result = NetworkUtil.BeginGetHostEntry(proxyName, null);
					WaitForCompletion(result);
					var entry = NetworkUtil.EndGetHostEntry(result);
					ep = NetworkUtil.ToEndPoint(entry, proxyPort);
				}
				proxyName = ep.Address.ToString();
			}

			// connect
			_socket.Timeout = ftp.Timeout;
			_socket.Connect(proxyName, proxyPort);
			_ftp.Log(LogLevel.Info, "Info", "Connection succeeded.");
			// Stamps the last activity time so idle tracking starts from the moment of connecting.
			_lastResponse = Environment.TickCount;
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			// A second call does nothing.
			if (_disposed) return;

			// Closing the TLS socket is enough when secure, so the plain socket is not closed
			// here.
			if (_secure)
			{
				_tls.Close();
				_disposed = true;
				_secure = false;
				GC.SuppressFinalize(this);
				return;
			}

			_socket.Close();
			_disposed = true;
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Common abort sequence for the control connection.
		/// </summary>
		private static readonly byte[] _abort =
		{
			255, 244, 255, 242, 65, 66, 79, 82, 13, 10
		};

		/// <summary>
		/// NOOP - dummy command used when sending ABORT while in data transfer.
		/// </summary>
		private static readonly byte[] _noop =
		{
			78, 79, 79, 80, 13, 10
		};

		private const int MaxResponseLength = 65536; // 64kB

		private bool _disposed;
		private Ftp _ftp;
		private ISocket _socket;
		private string _raw;
		private bool _secure;
		private TlsSocket _tls;
		private ISocket _control;
		private bool _active;
		private int _offset;
		private string _codeText;
		private int _step;
		private int _receivedCount;
		private int _lastResponse;
		private FtpTlsDebugEventHandler _tlsDebugEvent;
		private TlsDebugEventHandler _tlsCallback;
		private byte[] _received = new byte[ResponseBufferLength];
		private string _buffer = "";
		private Decoder _decoder;
		private Encoding _decoderEncoding;
		private FtpResponse _response = new FtpResponse();
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Normal;

		#endregion

		#region Private Methods

		private const int ResponseBufferLength = 4096; // 4kB

		/// <summary>
		/// Sets debugging level.
		/// </summary>
		public void SetDebug(TlsDebugLevel debugLevel, FtpTlsDebugEventHandler debugEvent)
		{
			_tlsDebugEvent = debugEvent;
			_tlsDebugLevel = debugLevel;

			// Only the level and handler are stored while plain; Upgrade calls this again to
			// attach them to the TLS socket.
			if (!_secure)
				return;

			// Subscribes at most once; a null handler on a later call unsubscribes and resets the
			// level to 0.
			if (_tlsCallback == null)
			{
				if (debugEvent == null)
					return;

				_tlsCallback = DebugCallback;
				_tls.DebugLevel = debugLevel;
				_tls.Debug += _tlsCallback;
				return;
			}

			if (debugEvent != null)
			{
				_tls.DebugLevel = debugLevel;
				return;
			}

			_tls.DebugLevel = 0;
			_tls.Debug -= _tlsCallback;
			_tlsCallback = null;
		}


		private void DebugCallback(object sender, TlsDebugEventArgs e)
		{
			// Reads the handler into a local once so a concurrent SetDebug cannot null it between
			// the check and the call.
			var debugEvent = _tlsDebugEvent;
			if (debugEvent == null)
				return;

			var data = e.GetRawData();
			FtpTlsDebugEventArgs debugEventArgs;
			if (data == null)
			{
				debugEventArgs = new FtpTlsDebugEventArgs(FtpConnection.Control, e);
			}
			else
			{
				debugEventArgs = new FtpTlsDebugEventArgs(FtpConnection.Control, e, data);
			}
			debugEvent(_ftp, debugEventArgs);
		}

		/// <summary>
		/// Negotiates SSL handshake.
		/// </summary>
		public void Upgrade(TlsParameters parameters)
		{
			_ftp.Log(LogLevel.Info, "Info", "Upgrading control connection to TLS/SSL.");
			_tls = new TlsSocket(_socket);
			_control = _tls;
			_secure = true;

			// Must run after _secure is set, or SetDebug returns before attaching the callback.
			SetDebug(_tlsDebugLevel, _tlsDebugEvent);
			_tls.Parameters = parameters;
			_tls.Timeout = _ftp.Timeout;
			var logWriter = _ftp.LogWriter;
			if (logWriter != null)
			{
				_tls.LogWriter = new PrefixLogWriter(logWriter, _ftp.GetType(), _ftp.Id, null);
			}

			try
			{
				_tls.Negotiate();
			}
			catch
			{
				// On a failed handshake the flag is cleared before rethrowing, but _control still
				// points at the TLS socket.
				_secure = false;
				_tls.Close();
				throw;
			}
			_ftp.Log(LogLevel.Info, "Info", "Control connection upgraded to TLS/SSL.");
		}

		/// <summary>
		/// Clears secure session.
		/// </summary>
		public void Downgrade()
		{
			_ftp.Log(LogLevel.Info, "Info", "Downgrading control connection from TLS/SSL.");
			_secure = false;
			_tls.Timeout = _ftp.Timeout;
			// The plain socket stays open for further commands; _control is not reset here.
			_tls.Unprotect();
			_tls = null;
			_ftp.Log(LogLevel.Info, "Info", "Control connection downgraded.");
		}


		private void WaitForCompletion(IAsyncResult result)
		{
			// Busy-waits in 1 ms steps so CheckTimeout can throw while the lookup is pending.
			while (!result.IsCompleted)
			{
				_ftp.CheckTimeout();
				System.Threading.Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Aborts the control connection.
		/// </summary>
		public void Abort(bool sendSignals)
		{
			// The first 4 bytes of _abort go out as urgent data only on a plain connection;
			// through TLS only the last 6 bytes are sent.
			if (sendSignals && !_secure)
			{
				_socket.Send(_abort, 0, 4, System.Net.Sockets.SocketFlags.OutOfBand);
				_ftp.Log(LogLevel.Debug, "Info", "Sent data over control connection: ", _abort, 0, 4);
			}
			_control.Send(_abort, 4, 6, SocketFlags.None);
			_ftp.Log(LogLevel.Debug, "Info", "Sent data over control connection: ", _abort, 4, 6);
		}

		/// <summary>
		/// Sends NOOP.
		/// </summary>
		public void Noop()
		{
			_control.Send(_noop, 0, 6, SocketFlags.None);
			_ftp.Log(LogLevel.Debug, "Info", "Sent data over control connection: ", _noop, 0, 6);
		}

		public void Reset()
		{
			_step = 0;
			_response.Reset();
		}

		/// <summary>
		/// Determines if connection can still be used.
		/// </summary>
		public bool IsConnected()
		{
			// the main criterion: local state
			if (NetworkUtilExt.GetConnectionState(_socket) != SocketState.Connected)
				return false;

			// does not poll available 
			if (!_socket.Poll(1000, SocketSelectMode.SelectRead))
				return true;

			// do it the hard way
			return Receive();
		}


		private bool Receive()
		{
			// When the 4096-byte buffer is full nothing is read, yet the connection is reported
			// alive.
			int space = _received.Length - _receivedCount;
			if (space == 0)
				return true;

			int size = _control.Receive(_received, _receivedCount, space, SocketFlags.None);
			_lastResponse = Environment.TickCount;
			// A zero-byte read means the peer closed the connection.
			if (size == 0)
			{
				_ftp.Log(LogLevel.Info, "Info", "Control connection closed.");
				return false;
			}

			_ftp.Log(LogLevel.Debug, "Info", "Received data over control connection: ", _received, _receivedCount, size);
			_receivedCount += size;
			return true;
		}

		/// <summary>
		/// Sends a command.
		/// </summary>
		public void Write(byte[] command)
		{
			if (_ftp.Settings.EnableControlConnectionFlushing)
			{
				// Drains any pending reply (50 ms wait) before sending so stale replies don't pair
				// with the new command.
				Read(50000);
			}

			_control.Send(command, 0, command.Length, SocketFlags.None);
			_ftp.Log(LogLevel.Debug, "Info", "Sent data over control connection: ", command, 0, command.Length);
		}

		/// <summary>
		/// Tries to receive data and optionally wait for incoming data.
		/// </summary>
		private int Receive(int microSecondTimeout)
		{
			try
			{
				// make sure there is no data to receive if receive buffer holds some data
				if (_receivedCount > 0)
					microSecondTimeout = 0;

				// maybe there is something to process
				if (Poll(microSecondTimeout))
				{
					var ret = Receive();
					if (!ret)
					{
#pragma warning disable CS0618 // Type or member is obsolete
						throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
#pragma warning restore CS0618 // Type or member is obsolete
					}

					// Poll reported readable, but no bytes were read.
					if (_receivedCount == 0)
						_ftp.Log(LogLevel.Debug, "Info", "No response available on control connection.");
				}
				return _receivedCount;
			}
			catch (TlsException e)
			{
				// server forcibly closed the socket w/o closing the TLS channel properly
				if (e.Status == NetworkSessionExceptionStatus.ConnectionClosed)
				{
					_ftp.Log(LogLevel.Info, "Info", "Control connection was forcibly closed.");
#pragma warning disable CS0618 // Type or member is obsolete
					throw new FtpException("The server has closed the connection.", e, FtpExceptionStatus.ConnectionClosed);
#pragma warning restore CS0618 // Type or member is obsolete
				}
				throw;
			}
		}

		/// <summary>
		/// Determines whether there is data waiting to be read, possibly waiting for up to the specified timeout.
		/// </summary>
		private bool Poll(int microSeconds)
		{
			ISocket s = _socket;
			if (_secure)
				s = _tls;
			return s.Poll(microSeconds, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Determines whether there is data waiting to be read, possibly waiting for up to the specified timeout.
		/// </summary>
		public bool IsResponseAvailable(int microSeconds)
		{
			try
			{
				// data is ready for reading if data in buffer or on socket (depending on timeout)
				if (_buffer.Length > 0)
					return true;

				return Poll(microSeconds);
			}
			catch (TlsException e)
			{
				// server forcibly closed the socket w/o closing the TLS channel properly
				if (e.Status == NetworkSessionExceptionStatus.ConnectionClosed)
				{
					_ftp.Log(LogLevel.Info, "Info", "Control connection was forcibly closed.");
#pragma warning disable CS0618 // Type or member is obsolete
					throw new FtpException("The server has closed the connection.", e, FtpExceptionStatus.ConnectionClosed);
#pragma warning restore CS0618 // Type or member is obsolete
				}
				throw;
			}
		}


		/// <summary>
		/// Returns true if line is available..
		/// </summary>
		private bool ReadLine(ref string response, int microSecondTimeout)
		{
			// receive all
			while (true)
			{
				int len;

				// empty the buffer first
				if (_buffer.Length > 0)
				{
					// check for LF in buffer
					int n = _buffer.IndexOf('\n');
					if (n >= 0)
					{
						// retrieve LF-terminated string
						string str;
						// Lines ending in CRLF or bare LF both lose their terminator; a lone LF
						// gives an empty line.
						if (n == 0)
							str = "";
						else if (_buffer[n - 1] == '\r')
							str = _buffer.Substring(0, n - 1);
						else
							str = _buffer.Substring(0, n);

						// process line
						if (_ftp.TransformLine(ref str))
						{
							// TransformLine may expand one line into several; each is reported
							// separately, while the response gets the whole text.
							str = str.Replace("\r", "");
							var lines = str.Split('\n');
							for (int i = 0; i < lines.Length; i++)
								_ftp.ReportResponseRead(lines[i]);
						}
						else
						{
							_ftp.ReportResponseRead(str);
						}

						response += str + "\r\n";

						// remove line from buffer
						_buffer = _buffer.Substring(n + 1);

						// make sure GetItem actually receives something
						if (_step == 0)
							_step = 1;
						return true;
					}
				}
				len = Receive(microSecondTimeout);
				if (len == 0)
				{
					// response is not available
					return false;
				}

				// add received data; a decoder keeps a multibyte character split across two
				// receives
				Encoding encoding = _ftp.GetEncoding();
				if (_decoder == null || !encoding.Equals(_decoderEncoding))
				{
					_decoderEncoding = encoding;
					_decoder = encoding.GetDecoder();
				}
				char[] chars = new char[_decoder.GetCharCount(_received, 0, len)];
				_buffer += new string(chars, 0, _decoder.GetChars(_received, 0, len, chars, 0));
				// All received bytes were moved into _buffer, so the byte buffer starts empty
				// again.
				_receivedCount = 0;

				// Caps unterminated input at 64k characters so a server cannot grow the buffer
				// without end.
				if (_buffer.Length > MaxResponseLength)
				{
#pragma warning disable CS0618 // Type or member is obsolete
					throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
				}
			}
		}

		#endregion

		#region Read Methods

		/// <summary>
		/// Reads single FTP response.
		/// </summary>
		public FtpResponse Read()
		{
			return Read(1000000);
		}

		/// <summary>
		/// Reads single FTP response.
		/// </summary>
		private FtpResponse Read(int microSecondTimeout)
		{
			// Step 0 starts a new reply; a nonzero step resumes a partial one after a previous
			// call returned null.
			if (_step == 0)
			{
				_raw = "";
				_offset = 0;
				_codeText = null;
				_response.Reset();
			}

			while (true)
			{
				if (!ReadLine(ref _raw, microSecondTimeout))
				{
					// response not available
					return null;
				}

				// read first part of response
				if (_step == 1)
				{
					_offset = _raw.IndexOf("\r\n", StringComparison.Ordinal);
					// A reply line needs at least a 3-digit code plus a separator before CRLF,
					// e.g. "220 x".
					if (_offset >= 4)
					{
						// The first line ever received is checked once for an SSH banner.
						if (!_active)
						{
							// check for multiple response to the session initialization
							_active = true;

							// check for non-supported SSH protocol support
							if (_raw.StartsWith("SSH-", StringComparison.Ordinal))
							{
#pragma warning disable CS0618 // Type or member is obsolete
								throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.",
									FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
							}
						}

						// the first response returned
						switch (_raw[3])
						{
							// multi-line response
							case '-':
								_response.SetMessage(_raw, _offset);
								// A multi-line reply ends at a line that starts with the same code
								// plus a space, e.g. "\r\n230 ".
								_codeText = "\r\n" + _response.Code + " ";
								_step = 2;
								break;

							// single-line response
							case ' ':
								_response.SetMessage(_raw, _offset);
								_step = 0;
								return _response.Clone();

							// corrupted proxy response
							case 'E' when _raw.StartsWith("27 Entering", StringComparison.Ordinal):
								// entering passive mode
								_response.SetRaw(_raw, -1);
								// A proxy that lost the leading "2" of "227 Entering..." is
								// treated as a passive-mode reply.
								_response.SetCode(227);
								_step = 0;
								return _response.Clone();

							default:
#pragma warning disable CS0618 // Type or member is obsolete
								throw new FtpException(string.Format("Invalid FTP response ({0}).", "A"),
									FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
						}
					}
					else
					{
#pragma warning disable CS0618 // Type or member is obsolete
						throw new FtpException(string.Format("Invalid FTP response ({0}).", "B" + _offset),
							FtpExceptionStatus.ServerProtocolViolation);
#pragma warning restore CS0618 // Type or member is obsolete
					}
				}

				// read rest of multi-line response
				if (_step == 2)
				{
					// Searches only past the first line, so the opening "230-" line cannot end the
					// reply.
					var n = _raw.IndexOf(_codeText, _offset, StringComparison.Ordinal);
					if (n >= 0)
					{
						_step = 0;
						// n + 2 skips the CRLF so the raw offset points at the final line.
						_response.SetRaw(_raw, n + 2);
						return _response.Clone();
					}
				}
			}
		}

		#endregion
	}
}
