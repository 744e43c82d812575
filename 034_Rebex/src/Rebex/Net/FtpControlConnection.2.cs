using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net;
using LOG = Rebex.LogLevel;

namespace Rebex.Net
{
	// class representing FTP control connection
	internal class FtpControlConnection
	{
		private bool IsClosed;
		private Ftp ftp;
		private ISocket baseControlStream;
		private string buffer = "";
		private bool isGreetingChecked;
		private const int BufferLength = 65536;
		private const int ReceiveBufferLength = 4096;
		private FtpResponse response = new FtpResponse();
		private TlsSocket tlsControlStream;
		// control connection (if TLS is used, it is TLS socket)
		private ISocket controlStream;
		private bool IsConnectionUpgraded;
		private byte[] data = new byte[4096];
		private Decoder decoder;
		private Encoding decoderEncoding;
		private string accmult;
		private int firstLineEnd;
		private string multilineTerminator;
		private int dataavail;
		private int lastActivity;
		private int bufferOffset;
		private FtpTlsDebugEventHandler tlsDebugHandler;
		private TlsDebugEventHandler DebugEvent;
		private TlsDebugLevel debugLevel = TlsDebugLevel.Message;

		/// <summary>
		/// Opens the command channel on construction; for any proxy type other than the FTP-level
		/// ones the socket connects to the proxy host and port instead of the server.
		/// </summary>
		public FtpControlConnection(Ftp ftp, ISocketFactory socketFactory, string proxyHost, int proxyPort)
		{
			if (socketFactory != null)
			{
				baseControlStream = socketFactory.CreateSocket();
			}
			else
			{
				baseControlStream = ftp.VR.L(null, ftp.LogWriter);
			}
			controlStream = baseControlStream;
			this.ftp = ftp;
			string host = ftp.VR.Host;
			int port = ftp.VR.Port;

			switch (ftp.VR.ProxyType)
			{
				// These proxy types are handled by FTP commands after connecting, so the socket
				// still goes straight to the configured host and port.
				case FtpProxyType.FtpSite:
				case FtpProxyType.FtpUser:
				case FtpProxyType.FtpOpen:
				case FtpProxyType.FtpDoubleLogin:
					break;

				default:
					host = proxyHost;
					port = proxyPort;
					break;
			}

			int token = ftp.OD();
			IPEndPoint ipEp = SOM.PE(host, port);
			// When name resolution is forced, a host that is not already a literal address is
			// resolved first and the connection is made to the resulting address text.
			if (ftp.Settings.AlwaysResolveServerName)
			{
				if (ipEp == null)
				{
					var aResult = SOM.C(host, null);
					// Resolution runs asynchronously, but this waits for it while still letting
					// the owning client run its periodic work.
					WaitForCompletion(aResult);
					var ipHost = SOM.J(aResult);
					ipEp = SOM.PE(ipHost, port);
				}
				host = ipEp.Address.ToString();
			}
			baseControlStream.Timeout = ftp.Timeout;
			baseControlStream.Connect(host, port);

			this.ftp.LQ(LOG.Info, "Info", "Connection succeeded.");
			// Reset on connect so keep-alive timing starts from now.
			lastActivity = Environment.TickCount;
		}

		/// <summary>
		/// The first four bytes are telnet IP and Sync, sent as urgent data; bytes 4 to 9 are the
		/// plain "ABOR" line.
		/// </summary>
		private static readonly byte[] AbortCommand = new byte[] { 255, 244 , // telnet IP (Interrupt Process)
					255, 242 ,      // telnet DataMark (Sync)
					065, 066, 079, 082, 13, 10, // "ABOR"
		};

		private static readonly byte[] NoopCommand = new byte[] { 
					078, 079, 079, 080, 13, 10, // "NOOP"
		};

		// Return response
		public FtpResponse GetResponse()
		{
			return response.I();
		}

		public bool IsGreetingChecked
		{
			get { return isGreetingChecked; }
		}

		public int ResponseState
		{
			get { return dataavail; }
		}

		public int BufferedLength
		{
			get { return bufferOffset; }
		}

		public int LastActivity
		{
			get { return lastActivity; }
		}

		public EndPoint LocalEndPoint
		{
			get { return baseControlStream.LocalEndPoint; }
		}

		public EndPoint RemoteEndPoint
		{
			get { return baseControlStream.RemoteEndPoint; }
		}

		public ISocket BaseSocket
		{
			get { return baseControlStream; }
		}

		public TlsSocket TlsControlSocket
		{
			get { return tlsControlStream; }
		}
		/// <summary>
		/// Closes the TLS layer when one is active, otherwise the plain socket; calling it again
		/// does nothing.
		/// </summary>
		public void Close()
		{
			if (IsClosed)
				return;

			if (IsConnectionUpgraded)
			{
				tlsControlStream.Close();
				IsClosed = true;
				IsConnectionUpgraded = false;
				GC.SuppressFinalize(this);
			}
			else
			{
				baseControlStream.Close();
				IsClosed = true;
				GC.SuppressFinalize(this);
			}
		}
		/// <summary>
		/// Stores the level and handler even before TLS is active, so UpgradeToTls can register
		/// them later; the subscription is added once and removed only when the handler is cleared.
		/// </summary>
		public void SetTlsDebug(TlsDebugLevel debugLevel, FtpTlsDebugEventHandler handler)
		{
			this.tlsDebugHandler = handler;
			this.debugLevel = debugLevel;

			if (!IsConnectionUpgraded)
				return;

			if (DebugEvent == null)
			{
				// nothing registered yet and nothing to register
				if (handler == null)
					return;

				DebugEvent = OnTlsDebug;
				tlsControlStream.DebugLevel = debugLevel;
				tlsControlStream.Debug += DebugEvent;

				return;
			}
			// registering, but there is already some handler registered
			if (handler != null)
			{
				// The existing subscription reads the handler field at event time, so only the
				// level needs updating.
				tlsControlStream.DebugLevel = debugLevel;
				return;
			}

			// unregistering
			tlsControlStream.DebugLevel = TlsDebugLevel.None;
			tlsControlStream.Debug -= DebugEvent;
			DebugEvent = null;
		}

		void OnTlsDebug(object sender, TlsDebugEventArgs e)
		{
			FtpTlsDebugEventHandler handler = tlsDebugHandler;
			if (handler == null)
				return;

			byte[] raw = e.GetRawData();
			FtpTlsDebugEventArgs args;
			if (raw == null)
				args = new FtpTlsDebugEventArgs(FtpConnection.Control, e);
			else
				args = new FtpTlsDebugEventArgs(FtpConnection.Control, e, raw);

			handler(ftp, args);
		}

		public void UpgradeToTls(TlsParameters parameters)
		{
			ftp.LQ(LOG.Info, "Info", "Upgrading control connection to TLS/SSL.");

			// The TLS socket wraps the plain one, and controlStream is switched so later sends and
			// reads go through TLS.
			tlsControlStream = new TlsSocket(baseControlStream);
			controlStream = tlsControlStream;
			IsConnectionUpgraded = true;

			// if there is a debug handler waiting, register it
			SetTlsDebug(debugLevel, tlsDebugHandler);

			// prepare parameters
			tlsControlStream.Parameters = parameters;
			tlsControlStream.Timeout = ftp.Timeout;

			Rebex.ILogWriter LogWriter = ftp.LogWriter;
			if (LogWriter != null)
				tlsControlStream.LogWriter = new Rebex.VO(LogWriter, ftp.GetType(), ftp.FO, null);

			// execute the negotiation (after this block, the TLS control channel is established)
			try
			{
				tlsControlStream.Negotiate();
			}
			catch
			{
				// On a failed negotiation the flag is cleared so Close and PollRead do not use the
				// broken TLS socket.
				IsConnectionUpgraded = false;
				tlsControlStream.Close();
				throw;
			}
			ftp.LQ(LOG.Info, "Info", "Control connection upgraded to TLS/SSL.");
		}

		/// <summary>
		/// Ends TLS protection but keeps the underlying connection; sends then go through
		/// controlStream, which is left unchanged here.
		/// </summary>
		public void DowngradeFromTls()
		{
			ftp.LQ(LOG.Info, "Info", "Downgrading control connection from TLS/SSL.");

			IsConnectionUpgraded = false;
			tlsControlStream.Timeout = ftp.Timeout;
			tlsControlStream.Unprotect();
			tlsControlStream = null;

			ftp.LQ(LOG.Info, "Info", "Control connection downgraded.");
		}

		private void WaitForCompletion(IAsyncResult asyncResult)
		{
			while (!asyncResult.IsCompleted)
			{
				ftp.DD();
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Urgent data cannot travel inside a TLS record, so on an upgraded channel only the "ABOR"
		/// line is sent.
		/// </summary>
		public void SendAbort(bool SendOutOfBand)
		{
			// telnet IP and Sync are sent as urgent data over a plain connection only
			if (SendOutOfBand)
			{
				if (!IsConnectionUpgraded)
				{
					int _t = baseControlStream.Send(AbortCommand, 0, 4, SocketFlags.OutOfBand);
					ftp.LQ(LOG.Debug, "Info", "Sent data over control connection: ", AbortCommand, 0, 4);
				}
			}

			int t = controlStream.Send(AbortCommand, 4, 6, SocketFlags.None);
			ftp.LQ(LOG.Debug, "Info", "Sent data over control connection: ", AbortCommand, 4, 6);
		}

		public void SendNoop()
		{
			controlStream.Send(NoopCommand, 0, 6, SocketFlags.None);
			ftp.LQ(LOG.Debug, "Info", "Sent data over control connection: ", NoopCommand, 0, 6);
		}

		public void ResetResponse()
		{
			this.dataavail = 0;
			this.response.Q();
		}

		/// <summary>
		/// Returns false if the socket is not connected or the server closed it; pending data found
		/// by the one-millisecond poll is read into the buffer so it is not lost.
		/// </summary>
		public bool CheckConnection()
		{
			if (QOM.M(baseControlStream) != SocketState.Connected)
				return false;

			if (!baseControlStream.Poll(1000, SocketSelectMode.SelectRead))
				return true;

			return ReceiveData();
		}


		/// <summary>
		/// Appends at bufferOffset; when the 4096-byte receive buffer is full nothing is read and
		/// true is returned. A zero-byte read means the peer closed.
		/// </summary>
		private bool ReceiveData()
		{
			int _dataLen = data.Length - bufferOffset;
			if (_dataLen == 0)
				return true;

			var _readBytes = controlStream.Receive(data, bufferOffset, _dataLen, SocketFlags.None);
			lastActivity = Environment.TickCount;
			if (_readBytes == 0)
			{
				ftp.LQ(LOG.Info, "Info", "Control connection closed.");
				return false;
			}

			ftp.LQ(LOG.Debug, "Info", "Received data over control connection: ", data, bufferOffset, _readBytes);
			bufferOffset += _readBytes;

			return true;
		}

		public void SendCommand(byte[] command)
		{
			if (ftp.Settings.EnableControlConnectionFlushing)
			{
				// With flushing on, any stale reply waiting up to 50 ms is consumed first so it is
				// not mistaken for the answer to this command.
				ReadResponse(50000);
			}

			controlStream.Send(command, 0, command.Length, SocketFlags.None);
			ftp.LQ(LOG.Debug, "Info", "Sent data over control connection: ", command, 0, command.Length);
		}

		/// <summary>
		/// Receives data into the buffer if they arrive within the given time.
		/// </summary>
		/// <param name="microseconds">max time to wait for data [us]</param>
		/// <returns>number of bytes in the buffer.</returns>
		private int ReceiveData(int microseconds)
		{
			try
			{
				// is there a data in the response buffer?
				if (bufferOffset > 0)
				{
					// poll ignored since data are in buffer and waiting
					microseconds = 0;
				}

				if (PollRead(microseconds))
				{
					bool r = ReceiveData();
					if (r == false)
						throw new FtpException("The server has closed the connection.", FtpExceptionStatus.ConnectionClosed);

					if (bufferOffset == 0)
						ftp.LQ(LOG.Debug, "Info", "No response available on control connection.");
				}

				return this.bufferOffset;
			}
			catch (TlsException ex)
			{
				if (ex.Status == NetworkSessionExceptionStatus.ForciblyClosed)
				{
					ftp.LQ(LOG.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				else
					throw;
			}
		}

		private bool PollRead(int microseconds)
		{
			ISocket socket = baseControlStream;
			// Polls the TLS socket when active because it may hold decrypted data that the raw
			// socket no longer reports.
			if (IsConnectionUpgraded)
				socket = tlsControlStream;

            return socket.Poll(microseconds, SocketSelectMode.SelectRead);
		}

		public bool IsDataAvailable(int microseconds)
		{
			try
			{
				// is there still some data (not processed)?
				if (buffer.Length > 0)
					return true;

				return PollRead(microseconds);
			}
			catch (TlsException ex)
			{
				if (ex.Status == NetworkSessionExceptionStatus.ForciblyClosed)
				{
					ftp.LQ(LOG.Info, "Info", "Control connection was forcibly closed.");
					throw new FtpException("The server has closed the connection.", ex, FtpExceptionStatus.ConnectionClosed);
				}
				else
					throw;
			}
		}

		/// <summary>
		/// Appends one line with CRLF to responseText and returns true, or returns false if no full
		/// line arrives in time; more than 65536 unprocessed characters is a protocol violation.
		/// </summary>
		private bool ReadLine(ref string responseText, int microseconds)
		{
			do
			{
				// is a whole line in the buffer?
				if (buffer.Length > 0)
				{
					int e_idx = buffer.IndexOf('\n');
					if (e_idx >= 0)
					{
						// extract line from buffer (without CRLF or LF)
						string s;

						if (e_idx == 0)
							s = "";
						else if (buffer[e_idx - 1] == 13)
							s = buffer.Substring(0, e_idx - 1);
						else
							s = buffer.Substring(0, e_idx);

						// EC may rewrite the line; each resulting line is reported on its own.
						if (ftp.EC(ref s))
						{
							// the modified line may contain several lines
							s = s.Replace("\r", "");
							string[] ss = s.Split('\n');
							for (int x = 0; x < ss.Length; x++)
								ftp.XD(ss[x]);
						}
						else
						{
							ftp.XD(s);
						}

						responseText += s + "\r\n";

						// remove line from buffer (with CRLF)
						buffer = buffer.Remove(0, e_idx + 1);

						// set 1st line indicator
						if (dataavail == 0)
							dataavail = 1;

						return true;
					}
				}

				// not in buffer - read new data
				int _retVal = ReceiveData(microseconds);
				if (_retVal == 0)
					return false;

				// Received bytes are decoded into the text buffer by one decoder, which keeps a
				// multibyte character split across two receives; the byte buffer starts over from
				// offset zero.
				Encoding encoding = ftp.RR();
				if (decoder == null || !encoding.Equals(decoderEncoding))
				{
					decoderEncoding = encoding;
					decoder = encoding.GetDecoder();
				}
				char[] chars = new char[decoder.GetCharCount(data, 0, _retVal)];
				buffer += new string(chars, 0, decoder.GetChars(data, 0, _retVal, chars, 0));
				bufferOffset = 0;
			}
			while (buffer.Length <= BufferLength);

			throw new FtpException("FTP response is too long.", FtpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// retrieves response from server, waiting reasonable time for it to complete
		/// </summary>
		/// <returns>null if no response available, response otherwise</returns>
		public FtpResponse ReadResponse()
		{
			return this.ReadResponse(1000000);
		}
		/// <summary>
		/// retrieves response from server
		/// </summary>
		/// <param name="microseconds">max time to wait for response [us]</param>
		/// <returns>null if no response available, response otherwise</returns>
		private FtpResponse ReadResponse(int microseconds)
		{
			// Init response state
			if (dataavail == 0)
			{
				this.accmult = "";
				this.firstLineEnd = 0;
				this.multilineTerminator = null;
				response.Q();
			}

			int j;
			do
			{
				// Data is still not available?
				if (!ReadLine(ref this.accmult, microseconds))
				{
					// no whole line received yet
					return null;
				}

				// First line?
				if (dataavail == 1)
				{
					// Find new line (\r\n)
					this.firstLineEnd = accmult.IndexOf("\r\n", StringComparison.Ordinal);
					// Protection against too short response
					if (this.firstLineEnd < 4)
					{
						// A first line needs at least a three-digit code and a separator, so ends
						// before index 4 are rejected.
						throw new FtpException(string.Format("Invalid FTP response ({0}).", "B" + this.firstLineEnd), FtpExceptionStatus.ServerProtocolViolation);
					}

					if (!isGreetingChecked)
					{
						isGreetingChecked = true;

						// crude protection against connecting to server in wrong port (linux sshd reply to connect is 'SSH-2.0-OpenSSH_6.7p1 Debian-5+deb8u3')
						if (accmult.StartsWith("SSH-", StringComparison.Ordinal))
						{
							throw new FtpException("Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.", FtpExceptionStatus.ServerProtocolViolation);
						}
					}

					// Multiline response?
					switch (accmult[3])
					{
						case '-':
							response.N(accmult, this.firstLineEnd);
							// A multiline reply ends at a line that starts with the same code
							// followed by a space, e.g. "\r\n211 ".
							multilineTerminator = string.Concat("\r\n", this.response.Code, " ");
							dataavail = 2;
							break;

						case ' ':
							response.N(accmult, this.firstLineEnd);
							dataavail = 0;
							return response.I();

						// passive mode response with the first digit of its code missing
						case 'E':
							// Accepts a PASV reply whose leading "2" was lost and treats it as
							// code 227.
							if (accmult.StartsWith("27 Entering", StringComparison.Ordinal))
							{
								response.U(accmult, -1);
								response.M(227);
								dataavail = 0;
								return response.I();
							}
							goto default;

						default:
							throw new FtpException(string.Format("Invalid FTP response ({0}).", "A"), FtpExceptionStatus.ServerProtocolViolation);
					}

				}

				// Multiline response?
				if (dataavail == 2)
				{
					// Find response end (line starting with the response code and a space)
					j = accmult.IndexOf(multilineTerminator, this.firstLineEnd, StringComparison.Ordinal);
					if (j >= 0)
						break;
				}
			}
			while (true);

			// whole response received - return it
			dataavail = 0;
			// j points at the CRLF before the closing line, so j + 2 is where that line starts.
			response.U(accmult, j + 2);
			return response.I();
		}

	}
}
