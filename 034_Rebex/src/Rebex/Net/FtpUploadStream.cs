using System;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// FTP - uploading data stream (send).
	/// </summary>
	internal class FtpUploadStream : FtpStream
	{
		/// <summary>
		/// Set by Upgrade during uploads; OnClosing then waits 500 ms before disconnecting.
		/// </summary>
		private bool _pauseBeforeClose;
		/// <summary>
		/// True once EndTransfer has run or block mode has finished, so OnClosing never ends the
		/// transfer twice.
		/// </summary>
		private bool _ended;
		private int _lastResponseCheck;

		public FtpUploadStream(bool locking, Ftp ftp, FtpStream data, string command, long serverOffset, string remotePath) : base(locking, ftp, data, command, serverOffset, remotePath)
		{
		}

		public override bool CanWrite => true;

		public override void Upgrade(TlsParameters parameters, TlsSession session, FtpTransferState transfer, bool pauseBeforeUploadClose)
		{
			base.Upgrade(parameters, session, transfer, pauseBeforeUploadClose);

			// The cipher protocol is known only after negotiation, so this check must follow the
			// base Upgrade.
			if ((_ftp.ServerType == FtpServerType.MsFtp7) && (_tls.Cipher.Protocol == TlsProtocol.Tls11))
			{
				// turn off close notify for MS-FTP Service 7 on TLS 1.1
				_tls.Parameters.Options |= TlsOptions.DoNotSendCloseNotify;
			}

			// once TLS connection is established, apply server-specific workarounds:
			if (transfer == FtpTransferState.Uploading)
			{
				this._pauseBeforeClose = pauseBeforeUploadClose;

				switch (_ftp.ServerType)
				{
					case FtpServerType.GlobalScape:
						// GlobalScape Secure FTP Server needs an empty send before the client starts
						// sending data.
						_tls.Send(new byte[0]);
						break;

					case FtpServerType.Nofeel:
						// this server may need some quiet time right after the TLS session is established
						Thread.Sleep(500);
						break;
				}
			}
		}

		private void Send(byte[] buffer, int offset, int count)
		{
			if (_socket == null)
				throw new ObjectDisposedException("FtpStream");

			try
			{
				if (_tls != null)
				{
					// Check incoming data. Responses are the only expected traffic.
					const int bufferSize = 1024;

					// Over TLS, unread incoming data would otherwise pile up unseen, so any
					// pending bytes are drained before each send.
					if (_socket.Poll(1, SocketSelectMode.SelectRead))
					{
						var tmp = new byte[bufferSize];
						var read = _tls.Receive(tmp, 0, tmp.Length, true);
						if (read > 0)
						{
							_ftp.Log(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", tmp, 0, read);

							// A full buffer of incoming data is most likely not an ordinary
							// FTP response, so abort the operation.
							if (read >= bufferSize)
								throw new FtpException(FtpStrings.IncomingDataOnUpload, FtpExceptionStatus.SocketError);
						}
					}

					_tls.Send(buffer, offset, count, SocketFlags.None);
				} else
				{
					_socket.Send(buffer, offset, count, SocketFlags.None);
				}
				_total += count;
				_ftp.ResetTimeout();
			} catch (SocketException e)
			{
				var err = NetworkUtil.GetErrorCode(e);
				// The peer closing the connection ends the transfer instead of failing it. Write
				// then returns normally, and later OnClosing skips the shutdown because _ended is
				// set.
				if ((err == 10054) || (err == 10053)) // WSAECONNRESET, WSAECONNABORTED
				{
					_ftp.Log(LogLevel.Info, "Info", "Data connection closed: {0}", e);
					_socket.Close();
					_socket = null;
					_ended = true;
					_ftp.EndTransfer(this, _response, _command, _total + _serverOffset, _remotePath, true, _locking);
				} else
				{
					_socket.Close();
					_socket = null;
					throw;
				}
			}
		}

		private void ProcessResponse()
		{
			// The control connection is checked at most every 5 seconds; a negative difference
			// covers TickCount wraparound.
			const int pollInterval = 5000;
			var time = Environment.TickCount;
			var diff = time - _lastResponseCheck;
			if ((diff < 0) || (diff > pollInterval))
			{
				_lastResponseCheck = time;
				var response = _ftp.RunTransfer(true);
				if (response != null)
				{
					Shutdown(ShutdownReason.PrematureResponse);

					// A 2xx reply mid-upload means the server finished early, which is still an
					// error for the data being written.
					if (response.Group == 2)
					{
						throw new FtpException(FtpStrings.PrematureResponse, FtpExceptionStatus.OperationFailure);
					} else
					{
						throw new FtpException(response);
					}
				}
			}
		}

		#region implemented members

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer), "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException(nameof(offset), offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException(nameof(count), count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.", nameof(offset));

			try
			{
				if (_transferMode == FtpTransferMode.Block)
				{
					while (count > 0)
					{
						// Example: writing 40000 bytes sends blocks of 16384, 16384 and 7232, each
						// with a header of 0x00 and a big-endian length.
						var bytes = Math.Min(count, MaxBlockSize);
						_buffer[0] = 0x00;
						_buffer[1] = (byte)((bytes >> 8) & 0xFF);
						_buffer[2] = (byte)(bytes & 0xFF);
						Array.Copy(buffer, offset, _buffer, 3, bytes);
						Send(_buffer, 0, bytes + 3);
						_ftp.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", bytes + 3);

						count -= bytes;
						offset += bytes;

						ProcessResponse();
					}
				} else
				{
					Send(buffer, offset, count);
					_ftp.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", count);

					ProcessResponse();
				}
			} catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while writing data: {0}", e);

				throw;
			}
		}

		#endregion

		protected override void OnClosing()
		{
			base.OnClosing();

			// socket is already closed when server prematurely disconnects
			if (_ended)
				return;

			_ftp.Log(LogLevel.Info, "Info", "Closing uploading data connection.");
			try
			{
				// always end the transfer eventually
				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// Descriptor 0x40 with length zero marks end of file, which keeps the
						// connection open for reuse.
						_buffer[0] = 0x40;
						_buffer[1] = 0x00;
						_buffer[2] = 0x00;
						Send(_buffer, 0, 3);
						_lastUsed = Environment.TickCount;

						// block mode is finished at this point (additional responses are not expected)
						_ended = true;
						return;
					}

					try
					{
						if ((_tls != null) && (_ftp.ServerType == FtpServerType.GlobalScape))
						{
							// GlobalScape Secure FTP Server needs an empty send to identify the
							// end of the data stream.
							_tls.Send(new byte[0]);
						}
						if (_pauseBeforeClose)
						{
							// pause a bit before disconnecting when requested
							Thread.Sleep(500);
						}
						if ((_tls == null) && (_socket != null))
						{
							// The client must shutdown the socket to send EOF.
							_socket.Shutdown(SocketShutdown.Send);
						}
					} catch (Exception e)
					{
						_ftp.Log(LogLevel.Debug, "Info", "Error while closing data connection: {0}", e);
					}

					if (_tls != null)
					{
						_tls.Close();
						_tls = null;
						_socket = null;
					} else if (_socket != null)
					{
						_socket.Close();
						_socket = null;
					}
					_disposed = true;
				} finally
				{
					_ended = true;
					// Runs even if closing failed, so the control connection always reads the
					// final transfer reply.
					_ftp.EndTransfer(this, _response, _command, _total + _serverOffset, _remotePath, false, _locking);
				}
				_ftp.Log(LogLevel.Info, "Info", "Data connection closed.");
			} catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while closing data connection: {0}", e);

				throw;
			}
		}
	}
}
