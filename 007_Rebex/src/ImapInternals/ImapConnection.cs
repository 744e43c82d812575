using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Rebex;
using Rebex.Net;

namespace ImapInternals
{
	using Imap = Rebex.Net.Imap;
	// COMPRESS=DEFLATE on 036's built deflate (its compressor) and 038's inflater
	using Compressor = Rebex.IO.Compression.DeflateCompressor;
	using FlushType = Rebex.IO.Compression.BlockFlag;
	using ProcessingState = Rebex.IO.Compression.CompressorState;

	/// <summary>
	/// Owns one server connection: the plain socket, an optional TLS layer over it and an optional
	/// compression layer, plus a growing buffer of received bytes not yet handed out.
	/// </summary>
	internal class ImapConnection
	{
		#region Constants, fields, properties, types etc.

		// buffer properties
		private const int ResponseBufferInitialLength = 32768;

		/// <summary>
		/// Gets the underlying network (or non-TLS) socket instance.
		/// </summary>
		/// <value>Network socket.</value>
		public ISocket NetworkSocket
		{
			get
			{
				return this._socket;
			}
		}

		/// <summary>
		/// Gets the local end point of the connection.
		/// </summary>
		/// <value>Local end point.</value>
		public EndPoint LocalEndPoint
		{
			get
			{
				return this._socket.LocalEndPoint;
			}
		}

		/// <summary>
		/// Gets the remote end point of the connection.
		/// </summary>
		/// <value>Remote end point.</value>
		public EndPoint RemoteEndPoint
		{
			get
			{
				return this._remoteEndPoint;
			}
		}

        public TlsSocket Tls
        {
            get
            {
                return this._tls;
            }
        }

		private bool _disposed;
		private ISocket _socket;
		private EndPoint _remoteEndPoint;
		/// <summary>
		/// Holds received bytes not yet consumed; only the first _bufferLength bytes are valid and
		/// ReadLine doubles the array when a line does not fit.
		/// </summary>
		private byte[] _buffer = new byte[ResponseBufferInitialLength];
		private int _bufferLength;
		private Imap _imap;
        private TlsSocket _tls;
        private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Info;
        private TlsDebugEventHandler _tlsDebugEvent;
        private TlsDebugEventHandler _tlsCallback;

        private Compressor _compressor;
        private przdo.gzyvs _decompressor;
        private byte[] _decompressorBuffer;
        private byte[] _compressorBuffer;

		#endregion


		#region Constructor

		/// <summary>
		/// Creates a connection to the server.
		/// </summary>
		/// <param name="imap">The caller class.</param>
		/// <param name="factory">Socket factory, or null to use the default one.</param>
		/// <param name="serverName">Server name or address.</param>
		/// <param name="serverPort">Server port.</param>
		public ImapConnection(Imap imap, ISocketFactory factory, string serverName, int serverPort)
		{
			// create default factory
			if (factory == null) factory = new Proxy();

			_imap = imap;

			// create socket and connect
			ISocket socket = factory.CreateSocket();
			// Connects asynchronously so Pending can run the timeout check while waiting; a
			// timeout surfaces as an exception that closes the socket below.
			IAsyncResult ar = ((ISocketExt)socket).BeginConnect(serverName, serverPort, null, null);
			try
			{
				// wait for connection completion
				Pending(ar);
				((ISocketExt)socket).EndConnect(ar);

				// get end point on which socket is connected to store it
				this._remoteEndPoint = socket.RemoteEndPoint;

				// create socket wrapper
				_socket = socket;
			}
			catch
			{
				// The socket is closed on any failure so a half-open connection never remains; the
				// exception is rethrown unchanged.
				socket.Close();
				throw;
			}

			_imap.Log(LogLevel.Info, "Info", "Connection succeeded.");
		}

		#endregion


		#region Functions

		/// <summary>
		/// Dispose the connection.
		/// </summary>
		public void Dispose()
		{
			if (_disposed) return;

			// Closing the TLS layer is preferred when present, since it wraps the network socket.
			if (_tls != null)
			{
				_tls.Close();
				_disposed = true;

				GC.SuppressFinalize(this);
			}
			else
			{
				_socket.Close();
				_disposed = true;

				GC.SuppressFinalize(this);
			}
		}

        /// <summary>
        /// The level and handler are always stored, so a TLS layer created later by UpgradeToTls
        /// picks them up; with TLS active, the branches below add, update or remove the single
        /// forwarding handler.
        /// </summary>
        public void SetTlsDebug(TlsDebugLevel level, TlsDebugEventHandler callback)
        {
            _tlsDebugEvent = callback;
            _tlsDebugLevel = level;

            if (_tls == null) return;

            if (_tlsCallback == null)
            {
                // NULL, NULL -> NULL (no change)
                if (callback == null) return;

                // NULL, !NULL -> !NULL (create ssl debug info handler)
                _tlsCallback = new TlsDebugEventHandler(TlsCallback);
                _tls.DebugLevel = level;
                _tls.Debug += _tlsCallback;
            }
            else
            {
                if (callback != null)
                {
                    // !NULL, !NULL -> !NULL (set new level)
                    _tls.DebugLevel = level;
                }
                else
                {
                    // !NULL, NULL -> NULL (remove debug from ssl and set level to None)
                    _tls.Debug -= _tlsCallback;
                    _tlsCallback = null;
                    _tls.DebugLevel = TlsDebugLevel.None;
                }
            }
        }

        /// <summary>
        /// Forwards TLS debug events with the Imap object as sender; the handler is read into a
        /// local once, so a concurrent change cannot null it between the check and the call.
        /// </summary>
        private void TlsCallback(object sender, TlsDebugEventArgs e)
        {
            TlsDebugEventHandler handler = this._tlsDebugEvent;

            if (handler == null) return;

            handler(this._imap, e);
        }

        /// <summary>
        /// Busy-waits in 1 ms sleeps so the timeout check runs while the connect is pending.
        /// </summary>
        private void Pending(IAsyncResult result)
        {
            while (!result.IsCompleted)
            {
                _imap.TimeoutCheck();

                // yield
                Thread.Sleep(1);
            }
        }

		/// <summary>
		/// Upgrades unsecured connection to SSL or TLS connection (STARTTLS).
		/// </summary>
        /// <param name="tlsParameters">Parameters of the TLS/SSL connection.</param>
        public void UpgradeToTls(TlsParameters tlsParameters)
		{
			_imap.Log(LogLevel.Info, "Info", "Upgrading connection to TLS/SSL.");

			// create ssl protocol connection wrapper
			_tls = new TlsSocket(this._socket);

            // Reapplies debug settings given before the upgrade to the new TLS layer.
            SetTlsDebug(_tlsDebugLevel, _tlsDebugEvent);

			_tls.Parameters = tlsParameters;
			_tls.Timeout = _imap.Timeout;

			// wire up logging
			ILogWriter logWriter = _imap.LogWriter;
			if (logWriter != null)
			{
				_tls.LogWriter = new global::Helpers.PrefixLogWriter(logWriter, this._imap.GetType(), _imap.InstanceId, null);
			}

			try
			{
				// perform handshake
				_tls.Negotiate();
			}
			catch
			{
				// close the connection
				_tls.Close();
				// Cleared so later reads and writes fall back to the raw socket, not a failed TLS
				// layer.
				_tls = null;

				// pass exception up
				throw;
			}

			_imap.Log(LogLevel.Info, "Info", "Connection upgraded to TLS/SSL.");
		}

		/// <summary>
		/// Polls whichever layer is on top, so data buffered inside TLS is seen as readable.
		/// </summary>
		internal bool Poll(int microseconds)
		{
			ISocket socket;
			if (_tls != null)
				socket = _tls;
			else
				socket = _socket;

			return socket.Poll(microseconds, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Returns one line without its CR LF and keeps any bytes after it in the buffer for the
		/// next call; count reports how many bytes came from the network in this call, 0 when the
		/// line was already buffered.
		/// </summary>
		public string ReadLine(out int count)
		{
			count = 0;
			int delimiter = FindDelimiter(this._buffer, 0, this._bufferLength);
			int bytes;

			// find delimiter in response and read data
			while (delimiter < 0)
			{
				// no delimiter was found, read data
				bytes = ReadData(this._buffer, this._bufferLength, this._buffer.Length - this._bufferLength);
				this._bufferLength += bytes;
				count = count + bytes;

				delimiter = FindDelimiter(this._buffer, 0, this._bufferLength);

				if (delimiter >= 0)
					break;

				// The buffer is full with no CR LF yet, so it doubles, e.g. 32768 to 65536, and
				// the copy keeps bytes already read.
				if (this._bufferLength >= this._buffer.Length)
				{
					// no delimiter was found, extend the buffer and continue
					var newBuffer = new byte[this._buffer.Length * 2];
					this._buffer.CopyTo(newBuffer, 0);
					this._buffer = newBuffer;
				}
			}

			// convert delimited data to response
			string response = _imap.Encoding.GetString(this._buffer, 0, delimiter - 2);

			// delete delimited data
			_bufferLength -= delimiter;
			// Shifts leftover bytes to the start so the buffer always begins at the next unread
			// byte.
			Array.Copy(_buffer, delimiter, _buffer, 0, _bufferLength);
			return response;
		}

		/// <summary>
		/// Buffered bytes are served first and no socket read happens while any remain, so a call
		/// may return fewer bytes than asked for.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			int result = Math.Min(count, this._bufferLength);

			// copy data from buffer to the array
			if (result > 0)
			{
				// copy from buffer to the output array
				Array.Copy(_buffer, 0, buffer, offset, result);

				// delete moved data
				_bufferLength -= result;
				Array.Copy(_buffer, result, _buffer, 0, _bufferLength);
				return result;
			}

			// we have to manually read data from socket or ssl socket wrapper
			return ReadData(buffer, offset, count);
		}

		public void StartCompression()
		{
			_compressor = new Compressor();
			_decompressor = new przdo.gzyvs();

			// Inflate output can be much larger than its input, so received compressed data goes
			// into a separate receive buffer and is inflated into the caller's buffer.
			_decompressorBuffer = new byte[4096 * 12];
			_compressorBuffer = new byte[4096];
		}

        public void Write(byte[] buffer, int offset, int count)
        {
            if (_compressor == null)
            {
                // compressor is not running
                SocketWriteInternal(buffer, offset, count);
                return;
            }

            // synchronize flush
            _compressor.SetInput(buffer, offset, count, FlushType.FlushBlock);
            while (_compressor.State == ProcessingState.MoreOutput)
            {
                int actualcount = _compressor.Process(_compressorBuffer, 0, _compressorBuffer.Length);
                SocketWriteInternal(_compressorBuffer, 0, actualcount);
            }
        }

		/// <summary>
		/// Returns at least one byte or throws when the connection is closed; with compression it
		/// receives and inflates until output is ready.
		/// </summary>
		private int ReadData(byte[] buffer, int offset, int count)
		{
			int actualcount;
			bool poll;

			while (true)
			{
				// Polling is skipped while the decompressor still holds output, since that data
				// needs no socket read and a poll would block on it.
				if (_decompressor == null || _decompressor.State != ProcessingState.MoreOutput)
				{
					while (true)
					{
						// Polls in one-second steps so the timeout check runs between them.
						poll = Poll(1000000);
						if (poll) break;

						// check for timeout
						_imap.TimeoutCheck();
					}
				}

				if (_decompressor == null)
				{
					if (_tls != null)
					{
						actualcount = _tls.Receive(buffer, offset, count, SocketFlags.None);
					}
					else
					{
						actualcount = _socket.Receive(buffer, offset, count, SocketFlags.None);
					}

					if (actualcount > 0)
					{
						// log and return
						_imap.Log(LogLevel.Debug, "Info", "Received data: ", buffer, offset, actualcount);
					}

					break;
				}

				if (_decompressor.State == ProcessingState.NewInput)
				{
					while (true)
					{
						if (_tls != null)
						{
                            actualcount = _tls.Receive(_decompressorBuffer, 0, _decompressorBuffer.Length, SocketFlags.None);
						}
						else
						{
                            actualcount = _socket.Receive(_decompressorBuffer, 0, _decompressorBuffer.Length, SocketFlags.None);
						}

                        // A zero-byte receive means the peer closed; the NewInput state left below
                        // reports it as closed.
                        if (actualcount == 0)
						{
							break;
						}

                        _decompressor.SetInput(_decompressorBuffer, 0, actualcount, FlushType.None);
						if (_decompressor.State != ProcessingState.NewInput)
						{
							break;
						}

						// check for timeout
						_imap.TimeoutCheck();
					}
				}

				ProcessingState state = _decompressor.State;

				if (state == ProcessingState.MoreOutput)
				{
					actualcount = _decompressor.Process(buffer, offset, count);
					break;
				}

				if (state == ProcessingState.NewInput)
				{
					// no more input data (socket closed)
					actualcount = 0;
					break;
				}

				// decompression finished, continue without decompressor
				_decompressor.Finish();
				_decompressor = null;
			}

			// Zero bytes is always treated as closed, so callers never get a 0 return.
			if (actualcount == 0)
			{
				// socket closed
				_imap.Log(LogLevel.Info, "Info", "Connection closed.");
				throw new ImapException(ErrorMessages.ConnectionClosed, ImapExceptionStatus.ConnectionClosed);
			}

			return actualcount;
		}

		private void SocketWriteInternal(byte[] buffer, int offset, int count)
		{
			int bytes;

			// Send may write only part of the data, so the loop repeats until all count bytes are
			// sent.
			while (count > 0)
			{
                if (_tls != null)
                {
                    bytes = _tls.Send(buffer, offset, count, SocketFlags.None);
                }
				else
                {
                    bytes = _socket.Send(buffer, offset, count, SocketFlags.None);
                }

				// log
				_imap.Log(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, bytes);

				offset += bytes;
				count -= bytes;
			}
		}

		/// <summary>
		/// Finds the IMAP response's first occurrence of delimiter characters.
		/// </summary>
		/// <param name="array">The array of <see cref="Byte"/> values to be searched for the delimiter.</param>
		/// <param name="offset">At which index of the array searching for the delimiter will start at.</param>
		/// <param name="count">How many characters the search will check starting from the offset index.</param>
		/// <returns>The index after the first occurrence of the IMAP delimiter characters in the array.</returns>
		private static int FindDelimiter(byte[] array, int offset, int count)
		{
			int end = offset + count;

			// Starts at offset + 1 so array[i - 1] stays in range; a CR at the end of the data
			// waits for the LF in the next read.
			for (int i = offset + 1; i < end; i++)
			{
				// delimiter is composed from two characters <CR><LF> [0x0a|LF , 0x0d|CR]
				if (array[i] == 0x0a && array[i - 1] == 0x0d)
				{
					// return index after delimiter
					return i + 1;
				}
			}

			// delimiter not found
			return -1;
		}

		#endregion
	}
}
