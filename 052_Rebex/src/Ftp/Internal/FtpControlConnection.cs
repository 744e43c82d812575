/*
 * Wraps the FTP control channel of an Ftp client. The constructor opens the socket, either to the
 * proxy or to the server. Commands go out through SendData, and SendAbort and SendNoop write their
 * fixed byte sequences. ReadFtpResponse assembles replies from lines that PollResponse cuts out of
 * a decoded text buffer. While _secure is set, every send, receive and poll goes through the
 * TlsSocket, and through the plain socket otherwise, so UpgradeToTls and DowngradeFromTls switch
 * the transport for all later calls. Reading is resumable: _step, _raw, _offset and _codeText hold
 * a partly received reply between calls, and ResetResponse clears that state.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Rebex;
using Rebex.Net;
using PrefixedLogging;

namespace Ftp.Internal
{
	// FTP over Control connection

	internal class FtpControlConnection
	{
		/// <summary>
		/// Size of the shared receive array _array, which every read fills.
		/// </summary>
		private const int ResponseBufferLength = 4096;
		/// <summary>
		/// Upper bound on the unconsumed decoded text held in _buffer; PollResponse throws a
		/// protocol violation once the buffer grows past this many characters.
		/// </summary>
		private const int MaxResponseLength = 65536;
		//   8.3.4. Operation pairs:
		//      The <Telnet-string> is :
		//           <Telnet-abort-string> <Telnet-synch> "ABOR"
		private static readonly byte[] _abort =
		{
			0xFF, 0xF4, 0xFF, 0xF2,
			0x41, 0x42, 0x4F, 0x52, 0x0D, 0x0A
		};
		private static readonly byte[] _noop =
		{
			0x4E, 0x4F, 0x4F, 0x50, 0x0D, 0x0A
		};
		/// <summary>
		/// Set by Close so that any later Close call returns at once.
		/// </summary>
		private bool _disposed;
		private Rebex.Net.Ftp _ftp;
		private ISocket _socket;
		/// <summary>
		/// Every line of the reply being read, each ending in CRLF; cleared only when a new reply
		/// starts at _step 0.
		/// </summary>
		private string _raw;
		private bool _secure;
		private TlsSocket _tls;
		/// <summary>
		/// Becomes true once the first well-formed reply line is parsed; the SSH banner check runs
		/// only before that.
		/// </summary>
		private bool _active;
		/// <summary>
		/// Index of the first CRLF in _raw; the search for a multi-line terminator starts there.
		/// </summary>
		private int _offset;
		/// <summary>
		/// Terminator marker of a multi-line reply: CRLF, the reply code, then a space.
		/// </summary>
		private string _codeText;
		/// <summary>
		/// Reply parsing state: 0 means no reply in progress, 1 means a first line is buffered and
		/// must be parsed, 2 means waiting for the terminating line of a multi-line reply.
		/// </summary>
		private int _step;
		private FtpResponse _response = new FtpResponse();
		private byte[] _array = new byte[ResponseBufferLength];
		/// <summary>
		/// Decoded text received but not yet returned as a line; it may hold several lines or a
		/// partial one.
		/// </summary>
		private string _buffer = "";
		private Decoder _decoder;
		private Encoding _decoderEncoding;
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Normal;
		private FtpTlsDebugEventHandler _tlsDebugEvent = null;
		/// <summary>
		/// Handler attached to _tls.Debug; it is non-null while forwarding is hooked up.
		/// </summary>
		private TlsDebugEventHandler _tlsCallback = null;

		/// <summary>
		/// With an FtpSite, FtpUser or FtpOpen proxy the socket goes to the proxy at
		/// proxySettings.Host/proxySettings.Port. Every other proxy type connects to serverName/serverPort. If the
		/// connect fails, the socket is closed and the exception is rethrown.
		/// </summary>
		public FtpControlConnection(Rebex.Net.Ftp ftp, ISocketFactory factory, string serverName, int serverPort)
		{
			// create socket
			if (factory != null)
				_socket = factory.CreateSocket();
			else
				_socket = ftp.proxySettings.createDefaultSocket( null );
			_ftp = ftp;

			// connect to proxy server
			string host = ftp.proxySettings.Host;
			int port = ftp.proxySettings.Port;
			switch (ftp.proxySettings.ProxyType)
			{
				case FtpProxyType.FtpSite:
				case FtpProxyType.FtpUser:
				case FtpProxyType.FtpOpen:
					break;
				default:
					host = serverName;
					port = serverPort;
					break;
			}
			// Restarting the counter first gives the connect a full timeout period; WaitConnect
			// checks that counter while the connect is pending.
			ftp.RestartTimeoutCounter();
			IAsyncResult ar = ((ISocketExt)_socket).BeginConnect(host, port, null, null);
			try
			{
				WaitConnect(ar);
				((ISocketExt)_socket).EndConnect(ar);
			}
			catch
			{
				_socket.Close();
				throw;
			}
			_ftp.Log(LogLevel.Debug, LogCategory.Info, "Connection succeeded.");
		}

		public FtpResponse GetLastResponse()
		{
			// Hands out CreateCopy of _response, because ReadFtpResponse keeps resetting and
			// refilling that same instance for each new reply.
			return _response.CreateCopy();
		}

		public bool IsActive
		{
			get { return _active; }
		}

		public int ProtocolStep
		{
			get { return _step; }
		}

		public EndPoint LocalEndPoint
		{
			get { return _socket.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return _socket.RemoteEndPoint; }
		}

		public ISocket BaseSocket
		{
			get { return _socket; }
		}

		public TlsSocket SecureSocket
		{
			get { return _tls; }
		}

		public void Close()
		{
			if (_disposed)
				return;

			if (_secure)
			{
				_tls.Close();
				_disposed = true;
				_secure = false;
				GC.SuppressFinalize(this);
			}
			else
			{
				_socket.Close();
				_disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		public void SetTlsDebug(TlsDebugLevel level, FtpTlsDebugEventHandler handler)
		{
			_tlsDebugEvent = handler;
			_tlsDebugLevel = level;

			// On a plain connection only the level and handler are stored; UpgradeToTls calls this
			// method again after setting _secure, and that call hooks them up.
			if (!_secure)
				return;

			// With no callback attached, a null handler needs nothing. Otherwise the callback is
			// attached once, and later calls with a handler only change the level.
			if (_tlsCallback == null) { // (null, X)
				if (handler == null)
					return;

				_tlsCallback = new TlsDebugEventHandler(TlsCallback);
				_tls.DebugLevel = level;
				_tls.Debug += _tlsCallback;

			} else { // (!null, X)
				if (handler != null) {
					_tls.DebugLevel = level;
					return;
				}

				// Removing the handler also drops the TLS level to None before the callback is
				// detached.
				_tls.DebugLevel = TlsDebugLevel.None;
				_tls.Debug -= _tlsCallback;
				_tlsCallback = null;
			}
		}

		private void TlsCallback(object sender, TlsDebugEventArgs e)
		{
			// forward TLS debug event from opened TlsSocket
			FtpTlsDebugEventHandler handler = _tlsDebugEvent;
			if (handler == null)
				return;

			byte[] raw = e.GetRawData();
			FtpTlsDebugEventArgs ea;
			// Raw data is passed on only when the TLS event carries some.
			if (raw == null)
				ea = new FtpTlsDebugEventArgs(FtpConnection.Control, e);
			else
				ea = new FtpTlsDebugEventArgs(FtpConnection.Control, e, raw);
			handler(_ftp, ea);
		}

		public void UpgradeToTls(TlsParameters par)
		{
			_ftp.Log(LogLevel.Debug, LogCategory.Info, "Upgrading control connection to TLS/SSL.");

			_tls = new TlsSocket(_socket);
			// _secure must be true before SetTlsDebug runs, since that method returns early on a
			// plain connection.
			_secure = true;
			SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);
			_tls.Parameters = par;
			_tls.Timeout = _ftp.Timeout;

			ILogWriter logWriter = _ftp.LogWriter;
			if (logWriter != null)
				_tls.LogWriter = new PrefixedLogWriter(logWriter, _ftp.GetType(), _ftp.logKey, null);

			try
			{
				_tls.Negotiate();
			} 
			catch
			{
				// After a failed handshake _secure is cleared, so Poll and the send methods return
				// to the plain socket before the exception propagates.
				_secure = false;
				_tls.Close();
				throw;
			}
			_ftp.Log(LogLevel.Debug, LogCategory.Info, "Control connection upgraded to TLS/SSL.");
		}

		public void DowngradeFromTls()
		{
			_ftp.Log(LogLevel.Debug, LogCategory.Info, "Downgrading control connection from TLS/SSL.");

			_secure = false;
			// The timeout is refreshed before Unprotect. Afterward _tls is dropped, so
			// SecureSocket returns null and all I/O uses the plain socket.
			_tls.Timeout = _ftp.Timeout;
			_tls.Unprotect();

			_tls = null;
			_ftp.Log(LogLevel.Debug, LogCategory.Info, "Control connection downgraded.");
		}

		private void WaitConnect(IAsyncResult ar)
		{
			// wait until connection successfully established
			while (!ar.IsCompleted)
			{
				_ftp.CheckTimeout();
				// Checks for completion, calling CheckTimeout between 1 ms sleeps.
				System.Threading.Thread.Sleep(0x0001);
			}
		}

		public void SendAbort(bool outOfBand)
		{
			if (_secure)
			{
				// Over TLS only the 6 in-band bytes of _abort are sent, whatever outOfBand says;
				// the first 4 bytes are sent only as urgent data on a plain socket.
				_tls.Send(_abort, 4, 6, SocketFlags.None); // !out-of-band
				_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", _abort, 4, 6);
				return;
			} 
			
			if (outOfBand) 
			{
				// (out-of-band) IP, IAC, DM
				_socket.Send(_abort, 0, 4, SocketFlags.OutOfBand);
				_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", _abort, 0, 4);
			}
			_socket.Send(_abort, 4, 6, SocketFlags.None); // !out-of-band
			_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", _abort, 4, 6);
		}

		public void SendNoop()
		{
			if (_secure)
			{
				_tls.Send(_noop, 0, 6, SocketFlags.None);
				_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", _noop, 0, 6);
				return;
			}
			_socket.Send(_noop, 0, 6, SocketFlags.None);
			_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", _noop, 0, 6);
		}

		public void ResetResponse()
		{
			// Setting step 0 makes the next ReadFtpResponse start a fresh reply and discard any
			// partial _raw.
			_step = 0;
			_response.Reset();
		}

		public void ReadPendingData()
		{
			int count;
			for (;;)
			{
				// With a timeout of 1 this reads only what is already waiting, and the loop ends
				// when a poll finds nothing. It reads the socket directly, so lines already in
				// _buffer stay there.
				count = ReceiveData(_array, 1);
				if (count == 0)
					return;

				// codepage
				_ftp.LogRichError(_ftp.GetEncoding().GetString(_array, 0, count));
			}
		}

		public void SendData(byte[] cmd)
		{
			// With flushing enabled, unread server output is logged and discarded before the
			// command is sent, so it cannot be taken as this command's reply.
			if ((_ftp.Options & FtpOptions.EnableControlConnectionFlushing) != 0)
				ReadPendingData();

			if (_secure)
			{
				_tls.Send(cmd);
				_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", cmd, 0, cmd.Length);
				return;
			} 

			_socket.Send(cmd, 0, cmd.Length, SocketFlags.None);
			_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Sent data over control connection: ", cmd, 0, cmd.Length);
		}

		private int ReceiveData(byte[] buffer, int timeout)
		{
			// Returns 0 only when nothing arrives within the timeout; a zero-length read after a
			// successful poll means the peer closed, and it is thrown as ConnectionClosed.
			if (!Poll(timeout))
				return 0;

			int count;
			if (_secure)
			{
				count = _tls.Receive(_array);
			} 
			else 
			{
				count = _socket.Receive(_array, 0, _array.Length, SocketFlags.None);
			}

			if (count == 0)
			{
				_ftp.Log(LogLevel.Debug, LogCategory.Info, "Control connection closed.");
				throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);
			}
			
			_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Received data over control connection: ", _array, 0, count);
			return count;
		}

		public bool Poll(int timeout)
		{
			ISocket s = _socket;
			if (_secure)
				s = _tls;
			return s.Poll(timeout, SocketSelectMode.SelectRead);
		}

		public bool HasDataAvailable(int timeout)
		{
			// Buffered text counts as available even when the socket has nothing to read.
			if (_buffer.Length > 0)
				return true;
			return Poll(timeout);
		}

		private bool PollResponse(ref string clean)
		{
			for(;;)
			{
				// try take from buffer if any
				if (_buffer.Length > 0)
				{
					int idx;
					string line;

					// search for possibly more data in buffer
					idx = _buffer.IndexOf("\n");
					if (idx >= 0)
					{
						// had more than one line
						if (idx == 0)
							line = ""; // empty response
						else
						{
							if (_buffer[idx-1] == '\r')
								line = _buffer.Substring(0, idx-1);
							else
								line = _buffer.Substring(0, idx);
						}

						// codepage
						_ftp.LogRichError(line);
						clean += line + "\r\n";
						_buffer = _buffer.Substring(idx+1);

						// set first parsing step if nothing had been readed earlier
						if (_step == 0) 
							_step = 1;

						// got response line
						return true;
					} 
				} // else read more data

				// read some more data
				int count;
				// Uses a much longer wait than ReadPendingData; false goes back to the caller when
				// the wait runs out with nothing received.
				count = ReceiveData(_array, 1000000);
				if (count == 0)
				{
					_ftp.Log(LogLevel.Verbose, LogCategory.Info, "No response available on control connection.");
					return false;
				}
				_ftp.Log(LogLevel.Verbose, LogCategory.Info, "Response available to be received on control connection.");

				// append data to buffer
				// codepage
				// a decoder keeps a multibyte character split across two receives
				Encoding encoding = _ftp.GetEncoding();
				// A new decoder is created only when the encoding differs from the previous one;
				// replacing it discards any partial character the old decoder held.
				if (_decoder == null || !encoding.Equals(_decoderEncoding))
				{
					_decoderEncoding = encoding;
					_decoder = encoding.GetDecoder();
				}
				char[] chars = new char[_decoder.GetCharCount(_array, 0, count)];
				_buffer += new string(chars, 0, _decoder.GetChars(_array, 0, count, chars, 0));

				// The limit counts only unconsumed text, so a server that keeps sending data
				// without an LF trips it.
				if (_buffer.Length > MaxResponseLength)
					throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
			}
		}

		public FtpResponse ReadFtpResponse()
		{
			// Only a new reply resets _raw, _offset and _codeText; at steps 1 and 2 the call
			// resumes a reply left partial by an earlier null return.
			if (_step == 0)
			{
				_raw = "";
				_offset = 0;
				_codeText = null;
				_response.Reset();
			}

			int index;
			do // read all raw data?
			{
				if (!PollResponse(ref _raw))
					return null; // no response available

				// parse return code (pattern: "c m-response")
				if (_step == 1)
				{
					_offset = _raw.IndexOf("\r\n");
					// The code and separator need 4 characters before the CRLF; "220 Ready\r\n"
					// gives an offset of 9. Shorter lines throw with "B" followed by the offset.
					if (_offset >= 4) // "123 \r\n"
					{
						if (!_active)
						{
							_active = true;
							if (_raw.StartsWith("SSH-"))
								throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
						}
						_response.SetFromLine(_raw, _offset);
						// The fourth character picks the form: a space ends a one-line reply, a
						// dash starts a multi-line one, and anything else is rejected.
						switch (_raw[3])
						{
							case ' ':
								_step = 0;
								return _response.CreateCopy();
							case '-':
								// Code 230 gives "\r\n230 ", so only a later line starting with
								// "230 " ends the reply; "230-" continuation lines and other text
								// do not.
								_codeText = "\r\n" + _response.Code + " ";
								_step = 2;
								break;
							default:
								throw new FtpException(string.Format("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
						}
					} 
					else 
					{
						throw new FtpException(string.Format("Invalid FTP response ({0}).", "B" + _offset), FtpExceptionStatus.ServerProtocolViolation);
					} 
				}

				// wait for terminating response line in system-response or numbered-format response
				if (_step == 2)
				{
					// The search starts at the first CRLF, so the first line itself cannot match;
					// index + 2 is where the terminating line's code begins.
					index = _raw.IndexOf(_codeText, _offset);
					if (index >= 0)
					{
						_step = 0;
						_response.SetMultilineText(_raw, index + 2);
						return _response.CreateCopy();
					}
				}

			} while (true);
		}
	}

	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// Takes the inner exception's message as its own and keeps the inner exception.
		/// </summary>
		public WrappedException(Exception inner) : base(inner.Message, inner)
		{
		}
	}

	internal class InternalFtpException : System.Exception
	{
		public InternalFtpException() : base()
		{
		}
	}
}
