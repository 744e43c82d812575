using System;
using System.IO;
using System.Net;
using System.Threading;
using Rebex;
using Rebex.Net;
using PrefixedLogging;

namespace Ftp.Internal
{
	/// <summary>
	/// Base class for FTP transfer streams.
	/// </summary>
	internal abstract class DataConnectionStream : Stream
	{
		/// <summary>
		/// Max Block Size
		/// </summary>
		protected const int MaxBlockSize = 16384;

		/// <summary>
		/// Transfer disposed
		/// </summary>
		protected bool _disposed;

		/// <summary>
		/// FTP
		/// </summary>
		protected Rebex.Net.Ftp _ftp;

		/// <summary>
		/// Socket
		/// </summary>
		protected FtpDataSocket _socket;

		/// <summary>
		/// Last recieved FTP Response.
		/// </summary>
		protected FtpResponse _response;

		/// <summary>
		/// Total bytes transfered
		/// </summary>
		protected long _total;

		/// <summary>
		/// Last executed FTP command.
		/// </summary>
		protected string _command;

		/// <summary>
		/// REST offset - used by Repeater
		/// </summary>
		protected long _serverOffset;

		/// <summary>
		/// Remote path used by Repeater.
		/// </summary>
		protected string _remotePath;

		/// <summary>
		/// The Transfer Mode of the last Transfer
		/// </summary>
		protected FtpTransferMode _transferMode;

		/// <summary>
		/// SecureTransferEnabled of the last Transfer
		/// </summary>
		protected YesNoUnknown _secureTransfersEnabled;

		/// <summary>
		/// The Tick Count of the last Transfer's Done
		/// </summary>
		protected int _lastUsed;

		/// <summary>
		/// Byte buffer
		/// </summary>
		protected byte[] _buffer;

		/// <summary>
		/// SSL/TLS socket used for encrypted data transfer.
		/// </summary>
		protected TlsSocket Tls;

		/// <summary>
		/// True when close on transfer should wait for the connection to be closed by the server.
		/// </summary>
		protected bool _pauseBeforeClose;


		private TlsSessionInformation _session;
		private FtpTlsDebugEventHandler _tlsDebugEvent;
		private TlsDebugEventHandler _tlsCallback;
		
		#region Stream class overrides

		/// <summary>
		/// 1. Methods not to be overriden (by default)
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count) 
		{ 
			throw new NotSupportedException("This stream does not support reading.");
		}

		public override void Write(byte[] buffer, int offset, int count) 
		{ 
			throw new NotSupportedException("This stream does not support writing.");
		}

		/// <summary>
		/// 2. Properties (by default)
		/// </summary>
		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return false; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		/// <summary>
		/// 3. Methods not implemented
		/// </summary>
		public override long Length
		{
			get { throw new NotSupportedException("This stream does not support seek operations."); }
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

		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}


		/// <summary>
		/// 4. Methods needing own implementation if necessary
		/// </summary>
		public override void Flush() { }
		#endregion

		/// <summary>
		/// Determines whether current socket can be reused for next transfer
		/// </summary>
		/// <param name="transferMode">Transfer mode used in current transfer</param>
		/// <param name="factory">Socket factory</param>
		/// <param name="secure">Secure transfer flag</param>
		/// <returns></returns>
		public bool ReuseOrCreateSocket(FtpTransferMode transferMode, ISocketFactory factory, YesNoUnknown secure)
		{
			// Only an unencrypted-or-encrypted connection of the same mode in Block mode is
			// reused, and only if it is still connected and was used within the last 300 seconds.
			if (_transferMode == transferMode && 
				_secureTransfersEnabled == secure && 
				_transferMode == FtpTransferMode.Block)
			{
				// same tranfer mode
				int timeSinceTransfer = Environment.TickCount - _lastUsed;
				if (_socket.GetConnectionState() == SocketState.Connected && timeSinceTransfer < 300*1000) 
				{
					return true;
				}
			}

			// Closing the TLS socket also closes the socket beneath it, so only one of the two is
			// closed.
			if (Tls != null)
			{
				Tls.Close();
				Tls = null;
				_socket = null;
			}
			else if (_socket != null)
			{
				_socket.Close();
				_socket = null;
			}

			_transferMode = transferMode;
			_secureTransfersEnabled = secure;

			if (factory != null)
			{
				_socket = (FtpDataSocket)factory.CreateSocket();
			}
			else
			{
				_socket = _ftp.DataSocketFactory.CreateSocket(_ftp.DataPortRange);
			}

			if (_transferMode == FtpTransferMode.Block && _buffer == null)
			{
				// we will not use buffer if there is only stream transfer mode
				_buffer = new byte[MaxBlockSize+3];
			}

			return false;
		}

		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.All;

		/// <summary>
		/// Initializes an uninitialized instance of DataConnectionStream class.
		/// </summary>
		/// <param name="ftp">Ftp instance</param>
		/// <param name="data">The last used active DataConnectionStream.</param>
		/// <param name="command">Last executed FTP command.</param>
		/// <param name="serverOffset">Offset confirmed by FTP server.</param>
		/// <param name="remotePath">Remote filename this data connection is working with.</param>
		public DataConnectionStream(Rebex.Net.Ftp ftp, DataConnectionStream data, string command, long serverOffset, string remotePath) : base()
		{
			_ftp = ftp;

			if (data != null)
			{
				// Ownership of a live socket, TLS layer and buffer moves to the new stream; the
				// old stream is marked disposed so its own cleanup cannot close them.
				if (data._socket != null && data._socket.GetConnectionState() == SocketState.Connected)
				{
					// steal the connection
					_lastUsed = data._lastUsed;
					_transferMode = data._transferMode;
					_buffer = data._buffer;
					_secureTransfersEnabled = data._secureTransfersEnabled;
					_socket = data._socket;
					data._socket = null;
					Tls = data.Tls;
					data.Tls = null;
					// kill previous from recycling it in destructor
					data._disposed = true;
				} 
				else
				{
					// close the connection
					data.CloseConnection();
				}
			}

			_command = command;
			_serverOffset = serverOffset;
			_remotePath = remotePath;
		}

		/// <summary>
		/// Enables TLS debugging
		/// </summary>
		/// <param name="level">Debug level</param>
		/// <param name="eventHandler">Debug event handler</param>
		public void SetTlsDebug(TlsDebugLevel level, FtpTlsDebugEventHandler eventHandler)
		{
			// store for future use
			_tlsDebugEvent = eventHandler;
			_tlsDebugLevel = level;

			// apply to existing TlsSocket
			if (Tls == null)
				return;

			// The callback is attached once and detached when the handler is cleared, so repeated
			// calls never subscribe twice.
			if (_tlsCallback == null)
			{
				if (eventHandler == null)
					return;

				_tlsCallback = new TlsDebugEventHandler(OnTlsDebug);
				Tls.DebugLevel = level;
				Tls.Debug += _tlsCallback;
			}
			else
			{
				if (eventHandler != null)
				{
					Tls.DebugLevel = level;
				}
				else
				{
					Tls.DebugLevel = TlsDebugLevel.None;
					Tls.Debug -= _tlsCallback;
					_tlsCallback = null;
				}
			}
		}


		private void OnTlsDebug(object sender, TlsDebugEventArgs args)
		{
			// The handler is copied to a local so a concurrent SetTlsDebug cannot null it between
			// the check and the call.
			FtpTlsDebugEventHandler handler = _tlsDebugEvent;
			if (handler == null)
				return;

			byte[] debugData = args.GetRawData();
			FtpTlsDebugEventArgs args2;
			if (debugData == null)
				args2 = new FtpTlsDebugEventArgs(FtpConnection.Data, args);
			else
				args2 = new FtpTlsDebugEventArgs(FtpConnection.Data, args, debugData);

			handler(_ftp, args2);
		}


		/// <summary>
		/// Returns the negotiated session of the last SSL/TLS negotiation or null.
		/// </summary>
		public TlsSessionInformation Session
		{
			get { return _session; }
		}

		/// <summary>
		/// Secures the data connection by upgrading it to TLS/SSL connection.
		/// </summary>
		/// <param name="parameters">TLS/SSL negotiation parameters</param>
		/// <param name="session">Session to be resumed if any</param>
		/// <param name="options">Ftp options</param>
		/// <param name="transferState">Transfer state</param>
		public void UpgradeToTls(TlsParameters parameters, TlsSessionInformation session, FtpOptions options, FtpTransferState transferState)
		{
			_ftp.DebugInfo(LogLevel.Info, LogCategory.Info, "Upgrading data connection to TLS/SSL.");

			// upgrade to tls connection
			Tls = new TlsSocket(_socket);
			SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);

			// negotiation parameters
			Tls.Parameters = parameters;
			Tls.Parameters.Session = session;

			bool saveSession = true;

			switch (_ftp.serverType)
			{
				case FtpServerType.Servu:
					// Serv-U does not handle empty fragments
					Tls.Parameters.Options |= TlsOptions.DoNotInsertEmptyFragments;
					break;
				case FtpServerType.VsFtpd:
					// vsFTPd (various flavors) versions <= 2.0.5 contain session resumption handling bug
					if (_ftp.serverVersion <= 20)
					{
						saveSession = false;
					}
					break;
			}

			Tls.Timeout = _ftp.Timeout;
			ILogWriter logger = _ftp.LogWriter;
			if (logger != null)
			{
				Tls.LogWriter = new PrefixedLogWriter(logger, _ftp.GetType(), _ftp.logKey, "Data connection: ");
			}
			
			try
			{
				// negotiate
				Tls.Negotiate();

				// remember the session
				if (saveSession)
				{
					_session = Tls.Session;
				}
				else
				{
					_session = null;
				}

				if (transferState == FtpTransferState.Uploading)
				{
					this._pauseBeforeClose = (options & FtpOptions.PauseBeforeUploadClose) != 0;

					switch (_ftp.serverType)
					{
						case FtpServerType.GlobalScape:
						case FtpServerType.Nofeel:
							// GlobalSCAPE & NoFeel
							// automatically closing the socket after the file upload
							// sometimes results in server reporting "Aborted by client."
							Thread.Sleep(500);
							break;
					}
				}
			}
			catch
			{
				Tls.Close();
				Tls = null;
				throw;
			}

			_ftp.DebugInfo(LogLevel.Info, LogCategory.Info, "Data connection upgraded to TLS/SSL.");
		}


		/// <summary>
		/// Until async operation is finished, it keeps notifying about connection progress.
		/// And meanwhile does not blocks as static function would.
		/// </summary>
		protected void WaitForCompletion(IAsyncResult result, int tick)
		{
			// Polls every tick milliseconds so the Ftp instance can run its periodic work while
			// the asynchronous call is pending.
			while (!result.IsCompleted)
			{
				_ftp.DoEveryTick();
				Thread.Sleep(tick);
			}
		}

		/// <summary>
		/// Establishes a data connection to the specified destination.
		/// </summary>
		/// <param name="endPoint">A destination EndPoint.</param>
		public void Connect(EndPoint endPoint)
		{
			_ftp.DebugInfo(LogLevel.Info, LogCategory.Connection, "Establishing data connection to {0}.", endPoint);

			// notify about connection initialization
			_ftp.ReportIdle();

			IAsyncResult result = _socket.BeginConnect(endPoint, null, null);
			try
			{
				WaitForCompletion(result, 1);
				// EndConnect rethrows any connection error; the socket is closed before the error
				// propagates, with proxy errors reported as connect failures.
				_socket.EndConnect(result);
			}
			catch(ProxySocketException e)
			{
				_socket.Close();
				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		/// <summary>
		/// After successful return, your class has socket that is connected to a FTP server or throws exception.
		/// </summary>
		/// <returns></returns>
		public EndPoint AcceptConnection(ISocket listenerSocket)
		{
			_ftp.DebugInfo(LogLevel.Info, LogCategory.Info, "Accepting data connection.");

			// notify about connection initialization
			_ftp.ReportIdle();

			IAsyncResult result = _socket.BeginListen(listenerSocket, null, null);
			try
			{
				WaitForCompletion(result, 1);
				return _socket.EndListen(result);
			}
			catch(ProxySocketException e)
			{
				_socket.Close();
				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		/// <summary>
		/// Starts the Accept operation on the socket instance.
		/// </summary>
		/// <returns></returns>
		public IAsyncResult BeginAcceptConnection()
		{
			return _socket.BeginAccept(null, null);
		}

		/// <summary>
		/// Completes an asynchronous Accept operation and replaces transfer's socket with accepted one.
		/// </summary>
		public void EndAcceptConnection(IAsyncResult result, bool abort)
		{
			try
			{
				if (abort)
				{
					// abort command has been executed, this connection will not be accepted
					_socket.Close();
					_ftp.DebugInfo(LogLevel.Info, LogCategory.Info, "Data connection not accepted.");
				}
				else
				{
					// accept connection					
					FtpDataSocket socket = _socket.EndAccept(result);
					// The listening socket is replaced by the accepted one and closed, so the
					// stream only keeps the data connection.
					_socket.Close();
					_socket = socket;

					_ftp.DebugInfo(LogLevel.Info, LogCategory.Connection, "Data connection accepted from {0}.", this._socket.RemoteEndPoint);
				}
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		/// <summary>
		/// Reply to catch. (for "receive" and "stor").
		/// </summary>
		public FtpResponse LastResponse
		{
			get 
			{
				return _response;
			}
		}

		/// <summary>
		/// Sets the last response.
		/// </summary>
		internal void SetResponse(FtpResponse response)
		{
			_response = response;
		}

		/// <summary>
		/// Closes connection safely.
		/// </summary>
		internal void CloseConnection()
		{
			// Closing twice is a no-op; _disposed is set even when Close throws.
			if (_disposed)
				return;

			_ftp.DebugInfo(LogLevel.Info, LogCategory.Info, "Closing data connection.");

			try
			{
				if (Tls != null)
				{
					Tls.Close();
				}
				else if (_socket != null)
				{
					_socket.Close();
				}
			}
			finally
			{
				// ensure this is disposed no matter what happend
				_disposed = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);

			if (disposing)
				CloseConnection();
		}
	}
}
