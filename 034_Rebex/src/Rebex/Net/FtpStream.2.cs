/*
 * Holds the shared state of an FTP data connection: the socket, an optional TLS layer, the
 * transfer mode and the server reply. A new stream can take over the open connection of the
 * previous one. TryReuse either keeps a connected block-mode socket or replaces it with a fresh
 * one. Connect, or Listen with BeginAccept and EndAccept, then sets up the connection, and Upgrade
 * can wrap it in TLS. Subclasses implement Read or Write and OnClosing. Dispose runs OnClosing and
 * then Shutdown, which closes the TLS layer or the socket only once.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// Base stream for FTP data transmission.
	/// </summary>
	internal abstract class FtpStream : StreamExt
	{
		private TlsSession _session;
		/// <summary>
		/// Largest payload per block. It fits the 16-bit length field, and _buffer holds it plus
		/// the 3-byte header.
		/// </summary>
		protected const int MaxBlockSize = 16384;
		/// <summary>
		/// Set once the socket is closed or handed to another stream; after that, Shutdown returns
		/// without closing anything.
		/// </summary>
		protected bool _disposed;
		protected bool _locking;
		protected Ftp _ftp;
		protected ISocket _socket;
		protected FtpResponse _response;
		protected long _total;
		protected string _command;
		protected long _serverOffset;
		protected string _remotePath;
		protected FtpTransferMode _transferMode;
		protected ThreeState _secureTransfersEnabled;
		/// <summary>
		/// Tick count at which a block-mode transfer finished; TryReuse compares it with the
		/// current time to reject idle connections.
		/// </summary>
		protected int _lastUsed;
		/// <summary>
		/// Block-mode send buffer of MaxBlockSize + 3 bytes. It is passed on with the socket to the
		/// next stream.
		/// </summary>
		protected byte[] _buffer;
		protected TlsSocket _tls;
		private FtpTlsDebugEventHandler _tlsDebugEvent;
		private TlsDebugEventHandler _tlsCallback;
		/// <summary>
		/// Kept even without TLS, so that a later Upgrade can apply it through SetDebug.
		/// </summary>
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Error;

		#region implemented members

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support reading.");
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("This stream does not support writing.");
		}

		#endregion

		#region unimplemented members

		public override bool CanRead => false;
		public override bool CanWrite => false;
		public override bool CanSeek => false;

		public override long Length => throw new NotSupportedException("This stream does not support seek operations.");

		public override long Position
		{
			get => throw new NotSupportedException("This stream does not support seek operations.");
			set => throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override void SetLength(long length)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException("This stream does not support seek operations.");
		}

		public override void Flush()
		{
		}

		#endregion

		/// <summary>
		/// Verifies whether this stream can be reused for the next transfer.
		/// </summary>
		public bool TryReuse(FtpTransferMode transferMode, ISocketFactory factory, ThreeState secureTransfersEnabled)
		{
			// Reuse needs the same mode and security setting, block mode, a connected socket and
			// less than 300000 ticks of idle time. For example, with _lastUsed at 1000000 and a
			// current tick of 1200000, the idle time is 200000 and the stream is reused. The int
			// subtraction also gives the right result when the tick counter wraps.
			if (_transferMode == transferMode && _secureTransfersEnabled == secureTransfersEnabled && _transferMode == FtpTransferMode.Block)
			{
				const int blockStreamTimeout = 300000; // 5 minutes
				var idle = Environment.TickCount - _lastUsed;
				if (_socket.Connected && idle < blockStreamTimeout)
				{
					return true;
				}
			}

			// Otherwise the old connection is dropped, through the TLS layer if there is one, and
			// a new, unconnected socket is created.
			if (_tls != null)
			{
				_tls.Close();
				_tls = null;
				_tlsCallback = null;
			}
			else if (_socket != null)
				_socket.Close();
			_socket = null;

			_transferMode = transferMode;
			_secureTransfersEnabled = secureTransfersEnabled;

			// A supplied factory takes priority. Without one, the socket comes from the Ftp
			// object's active proxy, using its data port range.
			if (factory != null)
				_socket = factory.CreateSocket();
			else
				_socket = _ftp.ActiveProxy.CreateSocket(_ftp.DataPortRange, _ftp.LogWriter);
			_socket.Timeout = _ftp.Timeout;

			// Larger buffers are applied only when the socket is a ProxySocket; other socket types
			// keep their defaults.
			if (_ftp.Settings.UseLargeBuffers)
			{
				if (_socket is ProxySocket ps)
				{
					ps.SendBufferSize = 256 * 1024;
					ps.ReceiveBufferSize = 4 * 1024 * 1024;
				}
			}

			if (_transferMode == FtpTransferMode.Block)
			{
				// Allocated once and kept, since the constructor passes it on to later streams.
				if (_buffer == null)
					_buffer = new byte[MaxBlockSize + 3];
			}

			return false;
		}

		public FtpStream(bool locking, Ftp ftp, FtpStream data, string command, long serverOffset, string remotePath)
		{
			_ftp = ftp;
			_locking = locking;
			if (data != null)
			{
				// Takes over a connected socket, its TLS layer, buffer, mode and idle time from
				// the previous stream. The TLS session is not copied, so Session stays null until
				// Upgrade runs.
				if ((data._socket != null) && data._socket.Connected)
				{
					// reuse
					_lastUsed = data._lastUsed;
					_transferMode = data._transferMode;
					_buffer = data._buffer;
					_secureTransfersEnabled = data._secureTransfersEnabled;
					_socket = data._socket;
					data._socket = null;
					_tls = data._tls;
					data._tls = null;
					// Clearing the old stream's references and marking it disposed keeps its
					// Shutdown from closing the connection that was handed over.
					data._disposed = true;
				} else
				{
					// A previous stream whose socket is not connected is closed, not reused.
					data.Shutdown(ShutdownReason.BlockModeShutdown);
				}
			}
			_command = command;
			_serverOffset = serverOffset;
			_remotePath = remotePath;
		}

		/// <summary>
		/// Enables or disables transfer debugging. Optimized for TLS transfers.
		/// </summary>
		public void SetDebug(TlsDebugLevel debugLevel, FtpTlsDebugEventHandler debugEvent)
		{
			// The handler and level are always stored, even without a TLS layer, so that Upgrade
			// can attach them later.
			_tlsDebugEvent = debugEvent;
			_tlsDebugLevel = debugLevel;
			if (_tls == null)
				return;

			// Attaches DebugCallback at most once, updates the level when a handler is still set,
			// and detaches it when the handler is cleared.
			if (_tlsCallback == null)
			{   // not using debugging, but now set
				if (debugEvent == null)
					return;
				_tlsCallback = DebugCallback;
				_tls.DebugLevel = debugLevel;
				_tls.Debug += _tlsCallback;
			}
			else
			{   // using debugging, maybe set debug level or disable
				if (debugEvent != null)
				{   // maybe only changing debug level
					_tls.DebugLevel = debugLevel;
				}
				else
				{   // disable debug callback
					_tls.DebugLevel = TlsDebugLevel.None;
					_tls.Debug -= _tlsCallback;
					_tlsCallback = null;
				}
			}
		}

		/// <summary>
		/// Handles debugging events on internal low-level TLS connection.
		/// </summary>
		private void DebugCallback(object sender, TlsDebugEventArgs e)
		{
			// Reading the field once means a concurrent SetDebug that clears it cannot cause a
			// call on null.
			var debugHandler = _tlsDebugEvent;   // atomic
			if (debugHandler == null)
				return;

			// raw protocol data
			var rawData = e.GetRawData();
			var args = rawData == null ? new FtpTlsDebugEventArgs(FtpConnection.Data, e) : new FtpTlsDebugEventArgs(FtpConnection.Data, e, rawData);
			debugHandler(_ftp, args);
		}

		/// <summary>
		/// Gets the TLS session used by this channel when data are transferred (<see langword="null"/> if not in use).
		/// </summary>
		public TlsSession Session => _session;

		public virtual void Upgrade(TlsParameters parameters, TlsSession session, FtpTransferState transfer, bool pauseBeforeUploadClose)
		{
			_ftp.Log(LogLevel.Info, "Info", "Upgrading data connection to TLS/SSL.");

			_tls = new TlsSocket(_socket);
			SetDebug(_tlsDebugLevel, _tlsDebugEvent);

			_tls.Parameters = parameters;
			// The previous session is offered for resumption only if the parameters allow it and
			// the Ftp settings enable session reuse.
			if (((parameters.Options & TlsOptions.DoNotReuseSessions) == 0) && _ftp.Settings.SslReuseSessions)
				_tls.Parameters.Session = session;

			// When false, Session is set to null after the handshake, so that no session from this
			// connection is offered for resumption later.
			var trackSession = true;
			switch (_ftp.ServerType)
			{
				case FtpServerType.Servu:
					// Serv-U workaround
					_tls.Parameters.Options |= TlsOptions.DataEncryption;
					break;

				case FtpServerType.VsFtpd:
					// version 2.0.x needs server session
					if (_ftp.ServerVersion <= 20)
						trackSession = false;
					break;

				default:
					break;
			}
			_tls.Timeout = _ftp.Timeout;
			var logWriter = _ftp.LogWriter;
			if (logWriter != null)
				_tls.LogWriter = new PrefixLogWriter(logWriter, _ftp.GetType(), _ftp.Id, "Data connection: ");
			try
			{
				_tls.Negotiate();
				if (trackSession)
					_session = _tls.Session;
				else
					_session = null;
			} catch
			{
				// On a failed handshake the TLS layer is closed and cleared before the exception
				// is rethrown.
				_tls.Close();
				_tls = null;
				throw;
			}

			_ftp.Log(LogLevel.Info, "Info", "Data connection upgraded to TLS/SSL.");
		}

		protected void WaitForCompletion(IAsyncResult result, int tick)
		{
			// Polls for completion, sleeping tick milliseconds between checks, and calls
			// CheckTimeout on each pass so an overall timeout can end the wait.
			while (!result.IsCompleted)
			{
				_ftp.CheckTimeout();
				System.Threading.Thread.Sleep(tick);
			}
		}

		public void Connect(IPEndPoint remote)
		{
			_ftp.Log(LogLevel.Info, "Info", "Establishing data connection to {0}.", remote.Address != IPAddress.None ? remote.ToString() : "'" + _ftp.ServerName + "'");
			_ftp.ResetTimeout();
			try
			{
				_socket.Timeout = _ftp.Timeout;
				// IPAddress.None means there is no usable address, so the stream connects to the
				// control connection's server name on the given port.
				if (remote.Address != IPAddress.None)
				{
					_socket.Connect(remote);
				} else
				{
					_socket.Connect(_ftp.ServerName, remote.Port);
				}
			} catch (ProxySocketException e)
			{
				// On any connect failure the socket is closed; proxy errors are rethrown as
				// FtpException with status ConnectFailure.
				_socket.Close();
				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			} catch
			{
				_socket.Close();
				throw;
			}
			_ftp.Log(LogLevel.Info, "Info", "Established data connection from {0}.", _socket.LocalEndPoint);
		}

		public EndPoint Listen(ISocket controlSocket)
		{
			var socket = _socket as ISocketExt;
			if (socket == null)
			{
				throw new FtpException(FtpStrings.PassiveModeNotSupported, FtpExceptionStatus.OperationFailure);
			}

			_ftp.ResetTimeout();
			// Starts listening in relation to the control socket and returns the endpoint the
			// server must connect to. Sockets without ISocketExt cannot listen.
			var result = socket.BeginListen(controlSocket, null, null);
			EndPoint endPoint;
			try
			{
				WaitForCompletion(result, 1);
				endPoint = socket.EndListen(result);
			} catch (ProxySocketException e)
			{
				socket.Close();
				throw new FtpException(e.Message, e, FtpExceptionStatus.ConnectFailure);
			} catch
			{
				socket.Close();
				throw;
			}
			_ftp.Log(LogLevel.Info, "Info", "Listening for data connection at {0}.", endPoint);
			return endPoint;
		}

		public IAsyncResult BeginAccept()
		{
			var psocket = _socket as ISocketExt;
			if (psocket == null)
			{
				throw new FtpException(FtpStrings.PassiveModeNotSupported, FtpExceptionStatus.OperationFailure);
			}

			var result = psocket.BeginAccept(null, null);
			return result;
		}

		public void EndAccept(IAsyncResult ar, bool cancel)
		{
			var psocket = _socket as ISocketExt;
			if (psocket == null)
			{
				throw new FtpException(FtpStrings.PassiveModeNotSupported, FtpExceptionStatus.OperationFailure);
			}

			try
			{
				if (cancel == false)
				{
					var socket = psocket.EndAccept(ar);
					// The accepted socket replaces the listening socket and carries the data from
					// then on.
					_socket = socket;
					_ftp.Log(LogLevel.Info, "Info", "Accepted data connection from {0}.", socket.RemoteEndPoint);
				}
				else
				{
					// Cancelling closes the listening socket, so no connection is accepted.
					_socket.Close();
					_ftp.Log(LogLevel.Info, "Info", "Data connection not accepted.");
				}
			} catch
			{
				_socket.Close();
				throw;
			}
		}

		internal bool IsPassiveOnly(ISocket controlSocket)
		{
			// True when either socket lacks ISocketExt; Listen and the accept methods would then
			// throw.
			return ((_socket is ISocketExt) == false) || ((controlSocket is ISocketExt) == false);
		}

		public FtpResponse Response => _response;

		internal void SetResponse(FtpResponse response)
		{
			_response = response;
		}

		internal void Shutdown(ShutdownReason reason)
		{
			// Guarded by _disposed, so repeated calls only log and close once. The reason only
			// selects the log message.
			if (_disposed)
				return;

			string message;
			switch (reason)
			{
				case ShutdownReason.ControlConnectionClosed:
					message = "Control connection was closed, closing current data connection as well.";
					break;

				case ShutdownReason.SocketFailure:
				case ShutdownReason.Error:
					message = "Control connection failed, closing current data connection.";
					break;

				case ShutdownReason.AbortFailed:
					message = "Unable to abort, closing data connection instead.";
					break;

				case ShutdownReason.ErrorStartingData:
					message = "Error while initializing data connection.";
					break;

				case ShutdownReason.BlockModeShutdown:
					message = "Closing currently open block mode data connection.";
					break;

				case ShutdownReason.PrematureResponse:
					message = "Premature server response while transfering data. Closing data connection.";
					break;

				case ShutdownReason.UnexpectedResponse:
					message = "Unexpected server response while transfering data. Closing data connection.";
					break;

				case ShutdownReason.ErrorResponse:
					message = "Error received from the server while transfering data. Closing data connection.";
					break;

				case ShutdownReason.Disposing:
				default:
					message = "Closing data connection.";
					break;
			}

			_ftp.Log(LogLevel.Info, "Info", message);
			try
			{
				// When TLS is in use, only the TLS layer is closed here; the raw socket is not
				// closed directly.
				if (_tls != null)
				{
					_tls.Close();
					return;
				}

				_socket?.Close();
			} finally
			{
				// Set even if closing throws, so no later call tries to close the connection
				// again.
				_disposed = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// OnClosing ends the transfer first; Shutdown then closes whatever connection is
				// still held. DisposingData has no case of its own and gets the default message.
				OnClosing();
				Shutdown(ShutdownReason.DisposingData);
			}
		}
	}
}
