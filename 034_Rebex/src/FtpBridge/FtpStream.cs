using System;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Options;

namespace FtpBridge
{
	#region Internal classes

	/// <summary>
	/// FtpUploadStream class. Sends data through the data connection and provides
	/// write-only access.
	/// </summary>
	internal class FtpUploadStream : DataTransferStream
	{
		private bool m_bTlsResumeData;
		private bool m_closed;
		private int m_lastPoll;

		/// <summary>
		/// Public constructor.
		/// </summary>
		public FtpUploadStream(Ftp ftp, DataTransferStream data, string command, long serverOffset, string remotePath)
			: base(ftp, data, command, serverOffset, remotePath)
		{

		}

		/// <summary>
		/// Indicates whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// This method is called when the transfer state of the data connection changes.
		/// </summary>
		public override void OnTransferState(TlsParameters e, TlsSession session, FtpTransferState state, bool isNew)
		{
			base.OnTransferState(e, session, state, isNew);

			if (state == FtpTransferState.Uploading)
			{
				m_bTlsResumeData = isNew;
				if (_ftp.TransferFeature == Feature.FlushTls)
				{
					_tls.Send(new byte[0]);
				}
				else if (_ftp.TransferFeature == Feature.Caching)
				{
					Thread.Sleep(500);
				}
			}
		}

		/// <summary>
		/// Sends an exact number of bytes through the data connection.
		/// </summary>
		private void SendRaw(byte[] buffer, int offset, int count)
		{
			if (_socket == null)
			{
				// we have been aborted, throw
				throw new ObjectDisposedException("FtpStream");
			}

			try
			{
				// send data
				if (_tls != null)
				{
					_tls.Send(buffer, offset, count, SocketFlags.None);
					// While uploading over TLS, readable data on the socket with decrypted bytes
					// available means the server is sending on a data connection that should be
					// one-way, so the upload is aborted.
					if (_socket.Poll(1, SocketSelectMode.SelectRead) && (_tls.Available > 0))
					{
						throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
					}
				}
				else
				{
					_socket.Send(buffer, offset, count, SocketFlags.None);
				}
				_total += count;
				_ftp.RefreshTimeout();
			}
			catch (SocketException e)
			{
				// connection closed by server?
				if (e.ErrorCode == 10054 || e.ErrorCode == 10053) // 10054 = WSAECONNRESET
				{
					_ftp.Log(LogLevel.Info, "Info", "Data connection closed: {0}", e);
					_socket.Close();
					_socket = null;
					m_closed = true;
					_ftp.CloseDataConnection(this, _response, _command, _total + _serverOffset, _remotePath, true);
				}
				else
				{
					// For any other socket error the socket is dropped before rethrowing, so a
					// later call fails with ObjectDisposedException instead of sending again.
					_socket.Close();
					_socket = null;
					throw;
				}
			}
		}

		/// <summary>
		/// Checks incoming response messages
		/// </summary>
		private void CheckIncomingResponse()
		{
			int now = Environment.TickCount;

			int lag = now - m_lastPoll;
			// TickCount wraps around about every 24.9 days, which makes the difference negative. A
			// negative lag therefore also forces a check instead of suppressing it until the
			// counter catches up.
			if (lag < 0 || lag > 5000)			// to speed-up, check response only every 5 seconds
			{
				m_lastPoll = now;
				FtpResponse response = _ftp.GetInterimResponseAsync(true);
				if (response != null)
				{
					SetState(Phase.Failed);
					// A final 2xx reply while data is still being written means the server stopped
					// reading early, so it is reported as a failure, not success.
					if (response.Group == 2)
					{
						// server send us a positive response, this can't happen
						throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
					}
					else
					{
						// server send us an FTP error
						throw new FtpException(response);
					}
				}
			}
		}

		/// <summary>
		/// Writes a sequence of bytes into the data stream.
		/// </summary>
		/// <param name="buffer">Buffer containing data to write.</param>
		/// <param name="offset">Byte offset in the buffer.</param>
		/// <param name="count">Number of bytes to write.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="buffer"/> is a null reference.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="offset"/> or <paramref name="count"/> is negative.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The <paramref name="offset"/> and <paramref name="count"/> parameters beyond
		/// the length of the <paramref name="buffer"/> parameter.
		/// </exception>
		/// <exception cref="FtpException">
		/// Some other data connection error occured.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// Attempt to perform an operation on the closed data stream.
		/// </exception>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.", "offset");

			try
			{
				if (_transferMode == FtpTransferMode.Block)
				{
					// send data in blocks of maximal size
					while (count > 0)
					{
						// Each block carries at most MaxBlockSize bytes, because the header length
						// field is 16 bits wide. A larger write is split into several consecutive
						// blocks.
						int thisCount = Math.Min(count, (MaxBlockSize));

						// Block-mode header is three bytes: a descriptor (0 for a data block) then
						// the payload length as a 16-bit big-endian value. For example, 1000 bytes
						// gives 0x00, 0x03, 0xE8. The payload is copied in after the header, so
						// _buffer must hold MaxBlockSize + 3 bytes.
						_buffer[0] = 0;
						_buffer[1] = (byte)((thisCount >> 8) & 0xFF);
						_buffer[2] = (byte)((thisCount) & 0xFF);
						Array.Copy(buffer, offset, _buffer, 3, thisCount);

						SendRaw(_buffer, 0, thisCount + 3);

						_ftp.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", thisCount + 3);

						count -= thisCount;
						offset += thisCount;

						CheckIncomingResponse();

					}
				}
				else
				{
					SendRaw(buffer, offset, count);

					_ftp.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", count);

					CheckIncomingResponse();
				}
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while writing data: {0}", e);
				throw;
			}

		}
		/// <summary>
		/// Closes upload stream and data connection.
		/// </summary>
		public override void Close()
		{
			if (m_closed)
				return;

			_ftp.Log(LogLevel.Info, "Info", "Closing uploading data connection.");

			try
			{
				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// Descriptor 64 with a zero length marks end of file in block mode. The
						// connection stays open and only _lastUsed is refreshed, so the finally
						// below still reports the transfer as finished.
						_buffer[0] = 64;
						_buffer[1] = 0;
						_buffer[2] = 0;
						SendRaw(_buffer, 0, 3);

						_lastUsed = Environment.TickCount;
						m_closed = true;
						return;
					}
					else
					{
						// flush data if tls
						try
						{
							if ((_tls != null) && (_ftp.TransferFeature == Feature.FlushTls))
							{
								_tls.Send(new byte[0]);
							}

							// do some sleep if needed
							if (m_bTlsResumeData)
							{
								Thread.Sleep(500);
							}

							// Over plain TCP, the half-close signals end of file to the server.
							// Over TLS the close below takes care of the shutdown.
							if ((_tls == null) && (_socket != null))
							{
								_socket.Shutdown(SocketShutdown.Send);
							}
						}
						catch (Exception e)
						{
							_ftp.Log(LogLevel.Debug, "Info", "Error while closing data connection: {0}", e);
						}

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
				}
				finally
				{
					// Always runs, even when tearing down the connection throws, so the client
					// learns the final byte count and a repeated Close does nothing.
					m_closed = true;
					_ftp.CloseDataConnection(this, _response, _command, _total + _serverOffset, _remotePath, false);
				}
				_ftp.Log(LogLevel.Info, "Info", "Data connection closed.");
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while closing data connection: {0}", e);
				throw;
			}
		}

	}

	/// <summary>
	/// FtpDownloadStream class. Receives data through the data connection and provides
	/// read-only access.
	/// </summary>
	internal class FtpDownloadStream : DataTransferStream
	{
		private bool m_eof;
		private bool m_closed;
		private bool m_aborted;
		private int m_blockRemain;
		private bool m_eofBlock; // current block carries the end-of-file descriptor
		private int m_lastPoll;

		/// <summary>
		/// Public constructor.
		/// </summary>
		public FtpDownloadStream(Ftp ftp, DataTransferStream data, string command, long serverOffset)
			: base(ftp, data, command, serverOffset, null)
		{

		}

		/// <summary>
		/// Indicates whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get { return true; }
		}

		private void CheckIncomingResponse()
		{
			FtpResponse response = _ftp.GetInterimResponseAsync(true);
			if (response != null)
			{
				// The stored reply must still be the 1xx preliminary one. If a final reply was
				// already seen, any further reply is unexpected.
				if (_response.Group != 1)
				{
					// this cannot happen
					_response = response;
					SetState(Phase.InternalError);
					throw new FtpException(_response);
				}
				_response = response;

				// A 2xx completion is accepted here and reading continues until the data
				// connection reaches end of file. Only 4xx and 5xx abort the read.
				if (_response.Group != 1 && _response.Group != 2)
				{
					// last response was 4xx or 5xx
					SetState(Phase.Shutdown);
					throw new FtpException(_response);
				}
			}
		}

		/// <summary>
		/// Reads raw data through data connection without any abstraction.
		/// </summary>
		internal int ReceiveData(byte[] buffer, int offset, int count)
		{
			try
			{
				if (_socket == null)
				{
					// we have been aborted, throw
					throw new ObjectDisposedException("FtpStream");
				}

				if (m_eof)
				{
					// end of file was detected earlier, return 0
					return 0;
				}

				Rebex.Net.ISocket socket = _socket;

				if (_tls != null)
				{
					socket = _tls;
				}
                _ftp.Log(LogLevel.Debug, "Info", "Checking incoming data.");
				int now = _ftp.RefreshTimeout();
				int lag = now - m_lastPoll;
				// Same five-second throttle as on upload. Lag < 0 covers both TickCount wraparound
				// and the first call, when m_lastPoll is still zero.
				if (lag < 0 || lag > 5000)			// to speed-up, check response only every 5 seconds
				{
					m_lastPoll = now;
					CheckIncomingResponse();
				}

				while (true)
				{
					// Wait in one-second slices so the control channel is checked for error
					// replies and kept alive while the data connection is idle. Without this, a
					// long stall would hide a server error and could let the control connection
					// time out.
					if (socket.Poll(1000000, SocketSelectMode.SelectRead))
					{
						break;
					}
                    CheckIncomingResponse();
					_ftp.Keepalive();
				}

				if (_transferMode == FtpTransferMode.Block)
				{
					if (m_blockRemain == 0)
					{
						// The header may arrive split across several receives, so keep reading
						// until all three bytes are in. A zero-byte read means the peer closed
						// mid-header.
						byte[] header = new byte[3];
						int remain = header.Length;
						do
						{
							int read;
							if (_tls != null)
							{
								read = _tls.Receive(header, header.Length - remain, remain, SocketFlags.None);
							}
							else
							{
								read = _socket.Receive(header, header.Length - remain, remain, SocketFlags.None);
							}

							// connection closed before the block header was complete
							if (read == 0)
							{
								throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
							}

							remain -= read;
						}
						while (remain > 0);

						byte bHeader = header[0];
						// Length is big-endian: header bytes 0x01, 0x00 give 256 payload bytes. It
						// is read before the descriptor check, so an end-of-file header may also
						// carry a length, whose payload is read before the end of file.
						m_blockRemain = header[1] * 256 + header[2];
						if (bHeader == 64)
						{
							// eof
							m_eofBlock = true;
							if (m_blockRemain == 0)
							{
								m_eof = true;
								_lastUsed = Environment.TickCount;
								return 0;
							}
						}
						else if (bHeader != 0)
						{
							throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
						}
					}
					// In block mode a read never crosses a block boundary, so the next call starts
					// exactly at the next three-byte header.
					count = Math.Min(m_blockRemain, count);
				}

				if (_tls != null)
				{
					count = _tls.Receive(buffer, offset, count, SocketFlags.None);
				}
				else
				{
					count = _socket.Receive(buffer, offset, count, SocketFlags.None);
				}

				if (count > 0)
				{
					_ftp.Log(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", count);
				}

				if (_transferMode == FtpTransferMode.Block)
				{
					m_blockRemain -= count;
					if (m_eofBlock && m_blockRemain == 0 && count > 0)
					{
						m_eof = true;
						_lastUsed = Environment.TickCount;
					}
				}

				_total += count;

				// A zero-byte receive is the stream-mode end of file. m_eof makes every later read
				// return 0 without touching the socket.
				if (count == 0)
				{
					_ftp.Log(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", _total);
					m_eof = true;
				}

				return count;
			}
			catch
			{
				// close socket if downloading failed (FTP client has been told
				// to abort the data connection)
				if (_socket != null)
				{
					// Marking the stream as aborted makes Close only tear down the connection
					// instead of sending an abort command for a transfer that has already failed.
					m_aborted = true;
					_socket.Close();
				}
				throw;
			}
		}

		/// <summary>
		/// Read a sequence of bytes from the data stream.
		/// </summary>
		/// <param name="buffer">Destination buffer.</param>
		/// <param name="offset">Byte offset in the destination buffer.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <returns>The total number of bytes read into the <paramref name="buffer"/>.</returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="buffer"/> is a null reference.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="offset"/> or <paramref name="count"/> is negative.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The <paramref name="offset"/> and <paramref name="count"/> parameters beyond
		/// the length of the <paramref name="buffer"/> parameter.
		/// </exception>
		/// <exception cref="FtpException">
		/// Some other data connection error occured.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// Attempt to perform an operation on the closed data stream.
		/// </exception>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			if (offset < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("offset", offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("count", count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			// nothing was requested
			if (count == 0)
			{
				return 0;
			}

			try
			{
				return ReceiveData(buffer, offset, count);
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while reading data: {0}", e);
				throw;
			}
		}

		/// <summary>
		/// Close download stream.
		/// </summary>
		public override void Close()
		{
			if (m_closed)
				return;

			try
			{
				// abort the transfer if it has not finished yet
				if (!m_eof && _response.Group == 1)
				{
					if (!m_aborted)		// data connection has been aborted from within
					{
						_ftp.Log(LogLevel.Info, "Info", "Aborting downloading data connection.");
						_ftp.AbortDataTransfer(this, _total);
					}
					else
					{
						_ftp.Log(LogLevel.Info, "Info", "Data connection failed.");
						_ftp.CloseDataConnection();
					}
					// Resetting the mode and socket leaves no further reads possible on this
					// stream after an abort.
					_transferMode = default(FtpTransferMode);
					_socket = null;
					m_closed = true;
					return;
				}

				_ftp.Log(LogLevel.Info, "Info", "Closing downloading data connection.");

				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// After the block-mode end-of-file marker the connection is not closed.
						// Returning here skips the CloseDataConnection call in the finally.
						if (m_eof)
						{
							m_closed = true;
							return;
						}
						_transferMode = default(FtpTransferMode);
					}

					// try to close connection reasonably
					try
					{
						if ((_tls == null) && (_socket != null))
						{
							_socket.Shutdown(SocketShutdown.Both);
						}
					}
					catch (Exception e)
					{
						_ftp.Log(LogLevel.Debug, "Info", "Error while closing data connection: {0}", e);
					}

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
					m_closed = true;
					// The byte count passed is zero, unlike the upload path, which passes the
					// total plus the server offset.
					_ftp.CloseDataConnection(this, _response, _command, 0, _remotePath, false);
				}
				_ftp.Log(LogLevel.Info, "Info", "Data connection closed.");
			}
			catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while closing data connection: {0}", e);
				throw;
			}
		}
	}

	/// <summary>
	/// Wraps a stream of the FTP client. This allows us to catch FtpExceptions
	/// thrown by the underlying stream and throw end-user exceptions instead.
	/// </summary>
	internal class FtpConnectionStream : System.IO.Stream
	{
		private readonly System.IO.Stream m_stream;
		private readonly Ftp m_ftp;

		/// <summary>
		/// Public constructor. Wraps the given stream.
		/// </summary>
		public FtpConnectionStream(System.IO.Stream stream, Ftp ftp)
		{
			this.m_stream = stream;
			this.m_ftp = ftp;
		}

		/// <summary>
		/// Read a sequence of bytes from the stream.
		/// </summary>
		public override int Read(byte[] buffer,int offset,int count)
		{
			try
			{
				return m_stream.Read(buffer,offset,count);
			}
			catch (Rebex.Net.FtpException ex)
			{
				// Library exceptions are turned into end-user exceptions. Other exception types
				// pass through unchanged.
				throw ex.ToEndUserException();
			}
		}

		/// <summary>
		/// Write a sequence of bytes into the stream.
		/// </summary>
		public override void Write(byte[] buffer,int offset,int count)
		{
			try
			{
				m_stream.Write(buffer,offset,count);
			}
			catch (Rebex.Net.FtpException ex)
			{
				throw ex.ToEndUserException();
			}
		}

		/// <summary>
		/// Indicates whether the current stream supports reading.
		/// </summary>
		public override bool CanRead
		{
			get { return m_stream.CanRead; }
		}

		/// <summary>
		/// Indicates whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get { return m_stream.CanWrite; }
		}

		/// <summary>
		/// Indicates whether the current stream supports seeking.
		/// </summary>
		public override bool CanSeek
		{
			get { return m_stream.CanSeek; }
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override long Length
		{
			get { return m_stream.Length; }
		}

		/// <summary>
		/// Gets or sets the current position within the stream.
		/// </summary>
		public override long Position
		{
			get { return m_stream.Position; }
			set {m_stream.Position = value; }
		}

		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		public override void SetLength(long length)
		{
			m_stream.SetLength(length);
		}

		/// <summary>
		/// Sets the current position of the current stream to the given value.
		/// </summary>
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			return m_stream.Seek(offset,origin);
		}

		/// <summary>
		/// Flushes the underlying stream.
		/// </summary>
		public override void Flush()
		{
			m_stream.Flush();
		}

		/// <summary>
		/// Closes the underlying stream and disconnects the FTP client.
		/// </summary>
		public override void Close()
		{
			try
			{
				m_stream.Close();
			}
			catch (Rebex.Net.FtpException ex)
			{
				throw ex.ToEndUserException();
			}
			finally
			{
				// Closing the wrapper always disconnects the whole client, even when closing the
				// inner stream fails. A client must therefore not be shared beyond one transfer.
				m_ftp.Disconnect();
			}
		}
	}
	#endregion
}
