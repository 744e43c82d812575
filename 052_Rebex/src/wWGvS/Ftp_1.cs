/*
 * Implements write-only data-connection streams for an FTP client. FtpDataStream owns the data
 * socket and an optional TlsSocket wrapped around it. PrepareSocket keeps or replaces the socket,
 * Connect, or Listen followed by BeginAccept and EndAccept, establishes it, UpgradeToTls secures
 * it, and CloseConnection tears it down once. A new stream built from the previous one takes over
 * a still-connected socket, TLS wrapper and buffer. FtpUploadDataStream sends bytes raw or as
 * block-mode frames and checks the control connection for early replies. On Close it either ends
 * the block-mode stream and keeps the socket open, or closes the connection; in both cases it then
 * reports the final offset through _ftp.AwjivcZ.
 */
namespace wWGvS {
    using System;
    using System.IO;
    using System.Threading;
	using System.Net;
 	using System.Net.Sockets;
	using System.Security;
	using System.Security.Cryptography;

	using Rebex;
	using Rebex.Net;

    using wWGvS.cfDEPv;

	/// <summary>
	/// Every read, seek and length member throws, and CanWrite is false, so a derived class must
	/// enable writing itself.
	/// </summary>
	internal abstract class FtpDataStream : Stream  , IDisposable
    {

        /// <summary>
        /// Largest payload per block-mode block. _buffer holds this payload plus a 3-byte header
        /// whose 16-bit count field can carry values up to 65535, so 16384 fits.
        /// </summary>
        protected const int MaxBlockSize = 16 * 1024;

		protected bool _disposed;
		protected Ftp _ftp;
		protected ISocket _socket;
		protected FtpResponse _response;
		/// <summary>
		/// Counts every byte handed to SendData, including the 3-byte block headers, so in block
		/// mode it exceeds the payload by 3 per block.
		/// </summary>
		protected long _total;

		protected string _command;
		protected long _serverOffset;
		protected string _remotePath;

		protected FtpTransferMode _transferMode;
		protected cjzmVBZ _secureTransfersEnabled;

		/// <summary>
		/// Environment.TickCount at the moment a block-mode upload last ended; PrepareSocket
		/// measures idle time from it.
		/// </summary>
		protected int _lastUsed;
		protected byte[] _buffer;
        private TlsSession _session;

        protected TlsSocket _tls;

        protected bool _pauseBeforeClose;

		public override int Read( byte[] buffer, int offset, int count )
		{
            throw new NotSupportedException("This stream does not support reading.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("This stream does not support writing.");
        }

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

		public override long Length
		{
			get { throw new NotSupportedException("This stream does not support seek operations."); }
		}

		public override long Position
		{
			get { throw new NotSupportedException("This stream does not support seek operations."); }
			set { throw new NotSupportedException("This stream does not support seek operations."); }
		}

		public override void SetLength( long length )
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override long Seek( long offset, SeekOrigin origin )
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override void Flush()
		{
		}

		/// <summary>
		/// Returns true only when the socket can be kept as is: unchanged mode and TLS setting,
		/// block mode, still connected and idle for under five minutes. Otherwise it closes the old
		/// connection and creates a fresh, unconnected socket, and returns false so the caller must
		/// connect it.
		/// </summary>
		public bool PrepareSocket(FtpTransferMode transferMode, ISocketFactory socketFactory, cjzmVBZ secureTransfersEnabled )
		{
			if ( _transferMode == transferMode
                && _secureTransfersEnabled == secureTransfersEnabled
				&& _transferMode == FtpTransferMode.Block )
			{
				// Int subtraction wraps the same way TickCount does, so the difference stays
				// correct when the counter rolls over.
				int idle = Environment.TickCount - _lastUsed;

				if ( _socket.GetConnectionState() == SocketState.Connected && idle < 5*60*1000 /* 5 minutes */ )
				{
					return true;
				}
			}

			if ( _tls != null )
			{
				_tls.Close();
				_tls = null;
				_socket = null;
			}
			else if ( _socket != null )
			{
				_socket.Close();
				_socket = null;
			}

			_transferMode = transferMode;
			_secureTransfersEnabled = secureTransfersEnabled;

			if ( socketFactory != null )
            {
				_socket = socketFactory.CreateSocket();
            }
            else
            {
				// Without a factory, the socket comes from _ftp.ADMhqaZ.EVQNS, limited to the
				// configured DataPortRange.
				_socket = _ftp.ADMhqaZ.EVQNS( _ftp.DataPortRange );
            }

			// The buffer sizes are applied only when the socket is a ProxySocket; other socket
			// types keep their defaults.
			if ( ( _ftp.Options & FtpOptions.UseLargeBuffers ) != 0 )
			{
				ProxySocket sock = _socket as ProxySocket;
				if ( sock != null )
				{
					sock.SendBufferSize = 256 * 1024;
					sock.ReceiveBufferSize = 4 * 1024 * 1024;
				}
			}

			// Allocated once and then passed on by the constructor, so consecutive block-mode
			// streams share one buffer.
			if ( _transferMode == FtpTransferMode.Block && _buffer == null )
			{
				_buffer = new byte[MaxBlockSize + 3];
			}

			return false;
		}
		private TlsDebugLevel          _tlsDebugLevel = TlsDebugLevel.Info;
		private FtpTlsDebugEventHandler  _tlsDebugEvent;
		private TlsDebugEventHandler     _tlsCallback;

        /// <summary>
        /// The previous connection is taken over only if its socket is still connected. Nulling the
        /// old stream's fields and setting its _disposed flag makes its later CloseConnection or
        /// Dispose a no-op, so it cannot close the socket this stream now owns. A dead connection
        /// is closed with BlockModeShutdown instead. Whether the inherited socket is actually
        /// reused is decided later by PrepareSocket.
        /// </summary>
        public FtpDataStream( Ftp ftp, FtpDataStream data, string command, long serverOffset, string remotePath )
		{
			_ftp = ftp;

			if ( data != null )
			{
                if (data._socket != null && data._socket.GetConnectionState() == SocketState.Connected)
                {
                    _lastUsed = data._lastUsed;

                    _transferMode = data._transferMode;
                    _buffer = data._buffer;

                    _secureTransfersEnabled = data._secureTransfersEnabled;

                    _socket = data._socket;
                    data._socket = null;

                    _tls = data._tls;
                    data._tls = null;

                    data._disposed = true;
                }
                else
                {
                    data.CloseConnection(BeGafc.BlockModeShutdown);
                }
			}

			_command = command;
			_serverOffset = serverOffset;
			_remotePath = remotePath;
		}

		/// <summary>
		/// The level and handler are stored even when there is no TLS yet, so UpgradeToTls can
		/// apply them. With TLS present, the method attaches OnTlsDebug once, only updates the
		/// level on later calls, or detaches it and sets the level to None when the handler is
		/// null.
		/// </summary>
		public void SetTlsDebug( TlsDebugLevel level, FtpTlsDebugEventHandler handler )
		{
			_tlsDebugEvent = handler;
			_tlsDebugLevel = level;

			if ( _tls == null )
			{
				return;
			}

			if ( _tlsCallback == null ) // attaching for the first time
			{
				// rebex callback has not been set

				if ( handler == null )
				{
					// no debug callback need nor has been set
					return;
				}

				// set new function
				_tlsCallback = new TlsDebugEventHandler(OnTlsDebug);

				// reset value
				_tls.DebugLevel = level;

				// attach to rebex event
				_tls.Debug +=  _tlsCallback;
			}
			else
			{
				// there was such callback, so the rebex callback has been set

				if ( handler != null )
				{
					// there is desired function , update only debug level code
					_tls.DebugLevel = level;
				}
				else
				{
					// unset rebex debug event
					_tls.Debug -= _tlsCallback;

					// debug callback is no longer need
					_tlsCallback = null;

					// set debug level to none
					_tls.DebugLevel = TlsDebugLevel.None;
				}
			}
		}

		/// <summary>
		/// The handler is read once into a local, so a concurrent SetTlsDebug with null between the
		/// check and the call cannot invoke null. Events are re-raised as data-connection events
		/// with _ftp as the sender, and raw bytes are included when present.
		/// </summary>
		private void OnTlsDebug( object sender, TlsDebugEventArgs e )
		{
			FtpTlsDebugEventHandler handler = _tlsDebugEvent;
			if ( handler == null )
			{
				return;
			}

			byte[] rawData = e.GetRawData();
			FtpTlsDebugEventArgs args;

			if ( rawData == null )
			{
				args = new FtpTlsDebugEventArgs(FtpConnection.Data, e);
			}
			else
			{
				args = new FtpTlsDebugEventArgs(FtpConnection.Data, e, rawData);
			}

            handler.Invoke(_ftp, args);
        }

        public TlsSession Session
		{
			get { return _session; }
		}

		/// <summary>
		/// Wraps the current _socket and applies the parameters. It also sets the given session so
		/// the data connection can resume the control connection's TLS session. On a failed
		/// negotiation only the TLS wrapper is closed and cleared before rethrowing; _socket stays
		/// assigned.
		/// </summary>
		public void UpgradeToTls( TlsParameters parameters, TlsSession session,
			FtpOptions options, FtpTransferState state )
		{
			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Upgrading data connection to TLS/SSL." );

			_tls = new TlsSocket( _socket );

			SetTlsDebug( _tlsDebugLevel, _tlsDebugEvent );

			_tls.Parameters = parameters;

			_tls.Parameters.Session = session;

			// we have to store whether the session of the data connection may be remembered
			bool CachedEnabled = true;

			// Per-server adjustments: Servu is limited to cached sessions, and for VsFtpd with
			// DwGsZ at most 20 the negotiated session is not kept in _session.
			switch ( _ftp.CkCLWHZ )
			{
				case bveeVAZ.Servu:
					_tls.Parameters.Options |= TlsOptions.ClientCachedSessionOnly;
					break;
				case bveeVAZ.VsFtpd:
					if ( (_ftp.DwGsZ <= 20) )
					{
						CachedEnabled = false;
					}

					break;
			}

			_tls.Timeout = _ftp.Timeout;

			ILogWriter logWriter = _ftp.LogWriter;
			if ( logWriter != null )
				_tls.LogWriter = new bPzJACZ(logWriter, _ftp.GetType(), _ftp.TGOUW, "Data connection: ");

			try
			{
				_tls.Negotiate();

				// set SessionID - we need to store the Session ID that is used
				// by Data connection, so we can force our servers to reuse it
				if ( CachedEnabled )
					_session = _tls.Session;
                else
                    _session = null;

				// For uploads, the pause-before-close choice comes from PauseBeforeUploadClose.
				// GlobalScape and Nofeel servers get a 500 ms wait after negotiation, before any
				// data is sent.
				if ( state == FtpTransferState.Uploading )
				{
					_pauseBeforeClose = !( ( options & FtpOptions.PauseBeforeUploadClose ) == 0 );

					bveeVAZ serverType = _ftp.CkCLWHZ;
					if ( serverType == bveeVAZ.GlobalScape || serverType == bveeVAZ.Nofeel )
					{
						Thread.Sleep( 500 );
					}
				}
			}
			catch
			{
				_tls.Close();
				_tls = null;
				throw;
			}

			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Data connection upgraded to TLS/SSL." );
        }

        /// <summary>
        /// Blocks the calling thread, polling every tick milliseconds and calling _ftp.QztfFZ on
        /// each round; it has no timeout of its own.
        /// </summary>
        protected void WaitForCompletion(IAsyncResult result, int tick)
        {
            while (!result.IsCompleted)
            {
                _ftp.QztfFZ();

                Thread.Sleep(tick);
            }
        }

		/// <summary>
		/// On any failure the socket is closed. ProxySocketException is turned into an FtpException
		/// with ConnectFailure status, and any other exception is rethrown unchanged.
		/// </summary>
		public void Connect( EndPoint remoteEndPoint )
		{
			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Establishing data connection to {0}.", remoteEndPoint );

			_ftp.BpyLecZ();

            IAsyncResult result = _socket.BeginConnect( remoteEndPoint, null, null );

			try 
			{
                this.WaitForCompletion(result, 1);
				_socket.EndConnect(result);
			}
			catch ( ProxySocketException ex )
			{
				_socket.Close();
				throw new FtpException( ex.Message, ex, FtpExceptionStatus.ConnectFailure );
			}
			catch
			{
                _socket.Close();
				throw;
			}
		}

		/// <summary>
		/// Returns the endpoint that EndListen reports, with the same close-and-wrap error handling
		/// as Connect.
		/// </summary>
		public EndPoint Listen( ISocket controlSocket )
		{
			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Accepting data connection." );

			_ftp.BpyLecZ();

            IAsyncResult result = _socket.BeginListen(controlSocket, null, null);

			try {
                this.WaitForCompletion(result, 1);
				return _socket.EndListen(result);
			}
			catch ( ProxySocketException ex )
			{
				_socket.Close();
				throw new FtpException(ex.Message, ex, FtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				_socket.Close();
				throw;
			}
		}

		public IAsyncResult BeginAccept()
		{
            return _socket.BeginAccept(null, null);
		}

        /// <summary>
        /// On success the listening socket is closed and replaced by the accepted one. With cancel
        /// set, the listener is closed without calling EndAccept. Any exception closes whatever
        /// _socket holds at that moment.
        /// </summary>
        public void EndAccept(IAsyncResult result, bool cancel)
        {
            try
            {
                if (cancel)
                {
                    _socket.Close();
                    _ftp.BYnLei(LogLevel.Info, AhrUZIZ.Info, "Data connection not accepted.");
                }
                else
                {
                    ISocket accepted = _socket.EndAccept(result);
                    _socket.Close();
                    _socket = accepted;

                    _ftp.BYnLei(LogLevel.Info, AhrUZIZ.Info, "Data connection accepted from {0}.", _socket.RemoteEndPoint);
                }
            }
            catch
            {
                _socket.Close();
                throw;
            }
        }

        public FtpResponse Response
        {
			get { return _response; }
		}

		internal void SetResponse( FtpResponse response )
		{
			_response = response;
		}

        /// <summary>
        /// Runs at most once, because _disposed is checked first and set in finally, so even a
        /// close that throws is not retried. Reasons not listed in the switch fall through to the
        /// generic message. The TLS wrapper is closed in preference to the raw socket.
        /// </summary>
        internal void CloseConnection(BeGafc reason)
		{
			if ( _disposed )
			{
				return;
			}

			string message;

			switch ( reason )
			{
				case BeGafc.ControlConnectionClosed:
					message = "Control connection was closed, closing current data connection as well.";
					break;
				case BeGafc.SocketFailure:
				case BeGafc.Error:
					message = "Control connection failed, closing current data connection.";
					break;
				case BeGafc.AbortFailed:
					message = "Unable to abort, closing data connection instead.";
					break;
				case BeGafc.ErrorStartingData:
					message = "Error while initializing data connection.";
					break;
				case BeGafc.BlockModeShutdown:
					message = "Closing currently open block mode data connection.";
					break;
				case BeGafc.PrematureResponse:
					message = "Premature server response while transfering data. Closing data connection.";
					break;
				case BeGafc.UnexpectedResponse:
					message = "Unexpected server response while transfering data. Closing data connection.";
					break;
				case BeGafc.ErrorResponse:
					message = "Error received from the server while transfering data. Closing data connection.";
					break;
				case BeGafc.Disposing:
				default:
					message = "Closing data connection.";
					break;
			}

			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, message );

			try
			{
				if ( _tls != null )
				{
					_tls.Close();
				}
				else if ( _socket != null )
				{
					_socket.Close();
				}
			}
			finally
			{
				_disposed = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );

			if ( disposing )
			{
				CloseConnection( BeGafc.DisposingData );
			}
		}
	}

	internal class FtpUploadDataStream : FtpDataStream
	{
		/// <summary>
		/// Set once the upload has ended, whether through the end-of-file block, a full close or a
		/// reset by the server; Close then returns at once.
		/// </summary>
		private bool _ended;
		/// <summary>
		/// TickCount of the last control-connection check; it starts at 0.
		/// </summary>
		private int _lastResponseCheck;

		public FtpUploadDataStream( Ftp ftp, FtpDataStream data, string command, long serverOffset, string remotePath )
            : base(ftp, data, command, serverOffset, remotePath)
		{
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// With TLS, each send is followed by a 1-microsecond read poll, and any readable decrypted
		/// data counts as the server refusing the upload.
		/// </summary>
		private void SendData( byte[] buffer, int offset, int count )
		{
			if ( _socket == null )
				throw new ObjectDisposedException( "FtpStream" );

			try
			{
				if ( _tls != null )
				{
					_tls.Send(buffer, offset, count, SocketFlags.None);

					// incoming data on the data connection during an upload means the server
					// is no longer accepting the data
					if ( _socket.Poll(1, SocketSelectMode.SelectRead) && _tls.Available > 0 ) 
					{
						throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
					}
				}
				else
				{
					_socket.Send(buffer, offset, count, SocketFlags.None);
				}
				_total += count;

				_ftp.BpyLecZ();
			}
			catch ( SocketException ex )
			{
				// A reset (10054) or abort (10053) ends the upload without an exception: the
				// socket is dropped, _ended is set and AwjivcZ is called with true. A later call
				// then finds _socket null and throws ObjectDisposedException. Other socket errors
				// close the socket and propagate.
				if ( ex.ErrorCode == 10054 /* WSAECONNRESET */ || ex.ErrorCode == 10053 /* WSAECONNABORTED */ )
				{
					_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Data connection closed: {0}", ex );
					_socket.Close();
					_socket = null;

					_ended = true;
					_ftp.AwjivcZ( this, _response, _command, _total + _serverOffset, _remotePath, true );
				}
				else
				{
					_socket.Close();
					_socket = null;

					throw;
				}
			}
		}

		/// <summary>
		/// Checks at most once every 5 seconds; a negative elapsed value, as after TickCount wraps,
		/// forces a check. For example, at TickCount 12000 with a last check at 0, elapsed is 12000
		/// &gt; 5000, so _ftp.baTZwi(true) is consulted.
		/// </summary>
		private void CheckPrematureResponse()
		{
			int now = Environment.TickCount;
			int elapsed = now - _lastResponseCheck;

			if ( elapsed < 0 || elapsed > 5 * 1000 )
			{
				_lastResponseCheck = now;

				FtpResponse response = _ftp.baTZwi( true );
				// Any reply during an upload closes the data connection. A 2xx reply gets its own
				// message, and other replies become an FtpException built from the response.
				if ( response != null )
				{
					CloseConnection( BeGafc.PrematureResponse );

					if ( response.Group == 2 )
					{
						throw new FtpException( "Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure );
					}
					else
					{
						throw new FtpException( response );
					}
				}
			}
		}

		public override void Write( byte[] buffer, int offset, int count )
		{
			if ( buffer == null )
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}

			if ( offset < 0 )
			{
				throw CFNjYx.CqgYAsZ("offset", offset, "Argument is out of range of valid values.");
			}

			if ( count < 0 )
			{
				throw CFNjYx.CqgYAsZ("count", count, "Argument is out of range of valid values.");
			}

			if ( buffer.Length - offset < count )
			{
				throw new ArgumentException("Invalid offset.", "offset");
			}

			try
			{
	            if (_transferMode == FtpTransferMode.Block)
	            {
	                // Splits the data into blocks of at most 16384 bytes; for example, 40000 bytes
	                // go out as 16384, 16384 and 7232.
	                while (count > 0)
	                {
	                    int n = Math.Min(count, MaxBlockSize);

	                    // Header: descriptor 0, then the count high byte first; 7232 (0x1C40)
	                    // becomes bytes 28 and 64.
	                    _buffer[0] = 0;
	                    _buffer[1] = (byte)((n >> 8) & 0xff);
	                    _buffer[2] = (byte)(n & 0xff);

	                    Array.Copy(buffer, offset, _buffer, 3, n);

	                    SendData(_buffer, 0, n + 3);

						_ftp.BYnLei( LogLevel.Debug, AhrUZIZ.Info, 
							"Sent {0} bytes of data through data connection.", (n + 3) );

	                    count -= n;
	                    offset += n;

						CheckPrematureResponse();
	                }
	            }
	            else
	            {
					SendData(buffer, offset, count);

					_ftp.BYnLei( LogLevel.Debug, AhrUZIZ.Info, 
						"Sent {0} bytes of data through data connection.", count );

					CheckPrematureResponse();
	            }
			}
			catch ( Exception ex )
			{
				_ftp.BYnLei( LogLevel.Error, AhrUZIZ.Info, "Error while writing data: {0}", ex );
				throw;
			}
		}

		/// <summary>
		/// Does nothing after the upload has already ended.
		/// </summary>
		public override void Close()
		{
			if ( _ended )
			{
				return;
			}

			_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Closing uploading data connection." );

			try
			{
				try
				{
					// Block mode ends the transfer with descriptor 64 and a zero count, leaving
					// the socket open for the next stream. The return still runs the outer
					// finally, so AwjivcZ is called here as well.
					if ( _transferMode == FtpTransferMode.Block )
					{
						_buffer[0] = 64;
						_buffer[1] = 0;
						_buffer[2] = 0;

						SendData( _buffer, 0, 3 );

						_lastUsed = Environment.TickCount;
						_ended = true;
						return;
					}

					try
					{
						// Without TLS, the send side is half-closed, after an optional 500 ms
						// pause; errors at this step are only logged so the full close below still
						// happens.
						if ( _tls == null )
						{
							if ( _pauseBeforeClose )
							{
								Thread.Sleep( 500 );
							}

							if ( _socket != null )
							{
								_socket.Shutdown( SocketShutdown.Send );
							}
						}
					}
					catch ( Exception ex )
					{
						_ftp.BYnLei( LogLevel.Debug, AhrUZIZ.Info, 
							"Error while closing data connection: {0}", ex );
					}

					if ( _tls != null )
					{
						_tls.Close();
						_tls = null;
						_socket = null;
					}
					else if ( _socket != null )
					{
						_socket.Close();
						_socket = null;
					}

					_disposed = true;
				}
				finally
				{
					// Runs even when closing throws, so the final offset (_total + _serverOffset)
					// is always reported with false.
					_ended = true;
					_ftp.AwjivcZ( this, _response, _command, _total + _serverOffset, _remotePath, false );
				}

				_ftp.BYnLei( LogLevel.Info, AhrUZIZ.Info, "Data connection closed." );
			}
			catch ( Exception ex )
			{
				_ftp.BYnLei( LogLevel.Error, AhrUZIZ.Info, 
					"Error while closing data connection: {0}", ex );
				throw;
			}
		}
	}
}
