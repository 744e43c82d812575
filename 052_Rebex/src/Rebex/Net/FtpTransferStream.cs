using System;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Provides <see cref="System.IO.Stream"/>-based access to a FTP transfer connection.
	/// </summary>
	internal class FtpUploadStream : FtpStream
	{
		private bool _ended;
		int _lastResponseCheck;

		public FtpUploadStream(Ftp ftp, FtpStream data, string command, long serverOffset, string remotePath)
			: base(ftp, data, command, serverOffset, remotePath)
		{
		}

		public override bool CanWrite
		{
			get
			{
				return true;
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
					_tls.Send(buffer, offset, count, SocketFlags.None);
					// A TLS data channel should carry nothing inbound during an upload. Readable
					// data here is treated as a protocol error.
					if (_socket.Poll(1, SocketSelectMode.SelectRead))
					{
						if (_tls.Available > 0)
						{
							// this is never supposed to happen
							throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
						}
					}
				}
				else
				{
					_socket.Send(buffer, offset, count, SocketFlags.None);
				}
				_total += count;
				_ftp.ResetTimeout();
			}
			catch (SocketException e)
			{
				// A reset or abort by the peer ends the transfer instead of failing, since the
				// server may close the connection once it has all the data. The exception is
				// swallowed and EndTransfer reads the final reply.
				if (e.ErrorCode == (int)SocketError.ConnectionReset || e.ErrorCode == (int)SocketError.ConnectionAborted)
				{
					_ftp.Log(LogLevel.Normal, LogArea.Info, "Data connection closed: {0}", e);

					_socket.Close();
					_socket = null;
					_ended = true;

					// The offset reported is the bytes sent in this session plus the starting
					// server offset. Example: 100 sent after offset 900 gives 1000.
					_ftp.EndTransfer(this, _response, _command, _total + _serverOffset, _remotePath, true);
				}
				else
				{
					_socket.Close();
					_socket = null;
					throw;
				}
			}
		}

		private void ProcessResponse()
		{
			int now = Environment.TickCount;
			int delta = now - this._lastResponseCheck;
			// TickCount wraps around, so a negative delta also forces a check. Otherwise the
			// control channel is polled at most once every 5 seconds to limit overhead.
			if (delta < 0 || delta > 5000)
			{
				this._lastResponseCheck = now;
				FtpResponse resp = _ftp.RunTransfer(true);
				if (resp != null)
				{
					// Any control reply before the upload ends means the server has stopped
					// accepting data. Even a success reply is treated as an error, because the
					// remaining bytes would be lost.
					Shutdown(ShutdownReason.PrematureResponse);
					if (resp.Group == FtpResponse.Success)
						throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
					else throw new FtpException(resp);
				}
			}
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">An array of bytes. This method copies count bytes from buffer to the current stream.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		/// <exception cref="ArgumentNullException">buffer is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">offset or count is negative.</exception>
		/// <exception cref="ObjectDisposedException">The stream is closed.</exception>
		/// <exception cref="FtpException">Invalid offset length.</exception>
		/// <exception cref="FtpException">FTP protocol error.</exception>
		/// <exception cref="IOException">Other input-output error.</exception>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.", "offset");

			try
			{
				if (_transferMode == FtpTransferMode.Block)
				{
					while (count > 0)
					{
						// Each block carries at most MaxBlockSize bytes, and _buffer must hold
						// MaxBlockSize + 3 bytes for the header plus payload.
						int size = Math.Min(count, MaxBlockSize);

						// Block mode frames each chunk with a 3-byte header: descriptor, then a
						// 16-bit big-endian length. Example: 1000 bytes gives 0x00, 0x03, 0xE8.
						_buffer[0] = 0x00; // data block
						_buffer[1] = (byte)((size >> 8) & 0xFF); // count, MSB
						_buffer[2] = (byte)(size & 0xFF); // count, LSB

						Array.Copy(buffer, offset, _buffer, 3, size);

						Send(_buffer, 0, size + 3);
						_ftp.Log(LogLevel.Debug, LogArea.Info, "Sent {0} bytes of data through data connection.", size + 3);
						count -= size;
						offset += size;

						ProcessResponse();
					}
				}
				else
				{
					Send(buffer, offset, count);
					_ftp.Log(LogLevel.Debug, LogArea.Info, "Sent {0} bytes of data through data connection.", count);
					ProcessResponse();
				}
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, LogArea.Info, "Error while writing data: {0}", e);
				throw;
			}
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		public override void Close()
		{
			if (_ended) return;
			_ftp.Log(LogLevel.Normal, LogArea.Info, "Closing uploading data connection.");

			try
			{
				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// An end-of-data block has descriptor 0x40 and zero length. The control
						// reply is left for EndTransfer to read later, so the socket is not closed
						// here.
						_buffer[0] = 0x40; // EOD descriptor
						_buffer[1] = 0x00; // length, always zero
						_buffer[2] = 0x00; // length, always zero

						Send(_buffer, 0, 3);
						_lastUsed = Environment.TickCount;
						_ended = true;
						// _ended stops a second Close from sending another end-of-data block.
						return; // the real response is received later
					}

					try
					{
						// shutdown (send)
						if (_tls == null)
						{
							// This adds a half-second pause before the send shutdown, and only on
							// plain sockets.
							if (_pauseBeforeClose)
							{
								// The following sleep statement is an attempt to minimize the frequency of crashes of
								// certain buggy clients.
								System.Threading.Thread.Sleep(500);
							}
							// On plain sockets, shutting down the send side signals end of file to
							// the server before close. TLS connections are closed through _tls
							// instead.
							if (_socket != null)
							{
								_socket.Shutdown(SocketShutdown.Send);
							}
						}
					}
					catch (Exception e)
					{
						_ftp.Log(LogLevel.Debug, LogArea.Info, "Error while closing data connection: {0}", e);
					}

					// close
					if (_tls != null)
					{
						_tls.Close();
						_tls = null;
						_socket = null;
					}
					else if (_socket != null)
					{
						_socket.Close();
						_socket = null;
					}

					_disposed = true;
				}
				finally
				{
					// EndTransfer runs even if closing the socket throws, so the control
					// connection is always brought back to a ready state.
					_ended = true;
					_ftp.EndTransfer(this, _response, _command, _total + _serverOffset, _remotePath, false);
				}
				_ftp.Log(LogLevel.Normal, LogArea.Info, "Data connection closed.");
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, LogArea.Info, "Error while closing data connection: {0}", e);
				throw;
			}
		}
	}







	/// <summary>
	/// Provides <see cref="System.IO.Stream"/>-based access to a FTP transfer connection.
	/// </summary>
	internal class FtpDownloadStream : FtpStream
	{
		bool _done;
		bool _ended;
		bool _receiveError;

		Exception _error;

		public FtpDownloadStream(Ftp ftp, FtpStream data, string command, long serverOffset)
			: base(ftp, data, command, serverOffset, null)
		{
		}

		private int _outstanding;
		private bool _eofBlock; // current block carries the end-of-file descriptor
		private int _lastResponseCheck;

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		private void ProcessResponse()
		{
			// check response for failures

			FtpResponse resp = _ftp.RunTransfer(true);
			if (resp != null)
			{
				// A reply while the original reply is no longer in the Connect group means the
				// data connection is already finished. Any further reply is unexpected.
				if (_response.Group != FtpResponse.Connect)
				{
					// cannot use the data socket anymore, because the connection has already been closed
					_response = resp;
					Shutdown(ShutdownReason.UnexpectedResponse);
					throw new FtpException(_response);
				}
				else
				{
					_response = resp;
					// While still in the Connect group, a further Connect or Success reply is
					// tolerated. Any other group aborts the download.
					if (_response.Group != FtpResponse.Connect && _response.Group != FtpResponse.Success)
					{
						Shutdown(ShutdownReason.ErrorResponse);
						throw new FtpException(_response);
					}
				}
			}
		}

		internal int Receive(byte[] buffer, int offset, int count)
		{
			try
			{
				if (_socket == null)
					throw new ObjectDisposedException("FtpStream");

				if (_done)
					return 0;

				ISocket socket = _socket;
				if (_tls != null) socket = _tls; // use the secure socket when present

				// receive the data SYNC!

				_ftp.Log(LogLevel.Debug, LogArea.Info, "Checking incoming data.");

				int now = _ftp.ResetTimeout();

				// to minimize overhead, poll for responses only once per 5 seconds
				int delta = now - this._lastResponseCheck;
				// This uses the same wrap-safe 5-second throttle as the upload side, based on the
				// tick value returned by ResetTimeout.
				if (delta < 0 || delta > 5000)
				{
					this._lastResponseCheck = now;
					ProcessResponse();
				}

				try
				{
					while (true)
					{
						// wait 1 sec

						if (socket.Poll(1000000, SocketSelectMode.SelectRead))
							break;

						ProcessResponse();
						_ftp.CheckTimeout();
					}

					// if block mode, we need to load block information first
					if (_transferMode == FtpTransferMode.Block)
					{
						// A new 3-byte header is read only after the previous block's payload has
						// been fully consumed.
						if (_outstanding == 0)
						{
							byte[] header = new byte[3];
							int headerRemaining = header.Length;
							do
							{
								int got;
								if (_tls != null)
								{
									got = _tls.Receive(header, header.Length - headerRemaining, headerRemaining, SocketFlags.None);
								}
								else
								{
									got = _socket.Receive(header, header.Length - headerRemaining, headerRemaining, SocketFlags.None);
								}
								// If the connection closes partway through a header, the block
								// stream is truncated and is reported as a protocol violation.
								if (got == 0)
								{
									throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
								}
								headerRemaining -= got;
							} while (headerRemaining > 0);

							byte descriptor = header[0];
							// The block length is big-endian. Example: bytes 0x01 and 0x00 give
							// 256 payload bytes.
							_outstanding = (((int)header[1]) << 8) + (int)(header[2]);

							switch (descriptor)
							{
								case 0x00: // data block
									break;
								case 0x40: // EOD
									_eofBlock = true;
									if (_outstanding == 0)
									{
										_done = true;
										_lastUsed = Environment.TickCount;
										return 0;
									}
									break;
								default:
									throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
							}

						}

						// only receive until the end of the current block
						count = Math.Min(_outstanding, count);
					}

					// timeout is handled externally for purposes of speed (estimated time, transfer speed)

					// in block mode, the blocked might be received only partially

					if (_tls != null)
					{
						count = _tls.Receive(buffer, offset, count, SocketFlags.None);
					}
					else
					{
						count = _socket.Receive(buffer, offset, count, SocketFlags.None);
					}
				}
				catch (TlsException e)
				{
					SocketException se = e.InnerException as SocketException;
					// When the workaround option is set, a TLS reset is treated as end of file.
					// The exception is kept in _error and rethrown from Close after cleanup.
					if (
						(_ftp.Options & FtpOptions.EnableForciblyClosedDataConnectionWorkaround) != 0 &&
						se != null &&
						se.SocketErrorCode == SocketError.ConnectionReset)
					{
						_ftp.Log(LogLevel.Normal, LogArea.Info, "Data connection was forcibly closed by the server.");
						// EOF
						count = 0;
						_error = e;
					}
					else
					{
						throw;
					}
				}

				if (count > 0)
				{
					_ftp.Log(LogLevel.Debug, LogArea.Info, "Received {0} bytes of data through data connection.", count);
				}

				if (_transferMode == FtpTransferMode.Block)
				{
					// A block may arrive in several reads, so the remaining count is decreased by
					// each partial read.
					_outstanding -= count;
					if (_eofBlock && _outstanding == 0 && count > 0)
					{
						_done = true;
						_lastUsed = Environment.TickCount;
					}
				}
				_total += count;

				if (count == 0)
				{
					_ftp.Log(LogLevel.Normal, LogArea.Info, "Data transfer ended. {0} bytes transferred.", _total);

					_done = true;
				}
				return count;
			}
			catch
			{
				// After a failed receive, _receiveError stops Close from sending an abort over a
				// broken connection.
				if (_socket != null)
				{
					_receiveError = true;
					_socket.Close();
				}
				throw;
			}
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <returns>The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");
			// A zero-length read returns at once, so that 0 is not taken as end of stream.
			if (count == 0)
				return 0;

			try
			{
				return Receive(buffer, offset, count);
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, LogArea.Info, "Error while reading data: {0}", e);
				throw;
			}
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		public override void Close()
		{
			if (_ended) return;

			try
			{
				// translate blocked mode shutdown request
				if (!_done && _response.Group == FtpResponse.Connect)
				{
					if (!_receiveError)
					{
						this._ftp.Log(LogLevel.Normal, LogArea.Info, "Aborting downloading data connection.");
						_ftp.AbortTransfer(this, _total);
					}
					else
					{
						this._ftp.Log(LogLevel.Normal, LogArea.Info, "Data connection failed.");
					}

					// The mode is switched to Stream, presumably so later cleanup does not expect
					// block framing after the abort.
					_transferMode = FtpTransferMode.Stream;
					_socket = null;
					_ended = true;
					return;
				}

				this._ftp.Log(LogLevel.Normal, LogArea.Info, "Closing downloading data connection.");

				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// An end-of-data block has already been received, so no shutdown or
						// EndTransfer call is made from this path.
						if (_done)
						{
							_ended = true;
							return;
						}

						// the block could be corrupted by aborting.
						// still, the transfer can be considered successful and control connection
						// remains usable because no more data are expected and we have nothing to lose
						_transferMode = FtpTransferMode.Stream;
					}

					// shutdown (both)

					try
					{
						// TLS sockets must remain open otherwise secure data is cut off
						if (_tls == null && _socket != null)
						{
							_socket.Shutdown(SocketShutdown.Both);
						}
					}
					catch (Exception e)
					{
						_ftp.Log(LogLevel.Debug, LogArea.Info, "Error while closing data connection: {0}", e);
					}


					// close
					if (_tls != null)
					{
						_tls.Close();
						_tls = null;
						_socket = null;

						_disposed = true;
					}
					else if (_socket != null)
					{
						_socket.Close();
						_socket = null;

						_disposed = true;
					}
				}
				finally
				{
					_ended = true;
					_ftp.EndTransfer(this, _response, _command, 0, _remotePath, false);
				}
				_ftp.Log(LogLevel.Normal, LogArea.Info, "Data connection closed.");
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, LogArea.Info, "Error while closing data connection: {0}", e);
				throw;
			}

			// The error from a forced close is reported only after the transfer has been
			// finalized.
			if (_error != null) throw _error;
		}
	}
}
