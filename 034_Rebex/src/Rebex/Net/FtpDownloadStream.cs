/*
 * Turns an FTP data connection into a read-only stream for downloads, in either stream mode or
 * block mode. In block mode each block starts with a 3-byte header, and its payload is handed out
 * across as many Read calls as needed. While it waits for data, the stream also checks the control
 * connection so that an early server reply can end the transfer. Once a read fails or the end is
 * reached, the state is kept in flags that OnClosing reads. OnClosing uses them to abort the
 * transfer, to end it, or to leave a finished block-mode connection open for reuse.
 */
using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Raw FTP - downloading data stream.
	/// </summary>
	internal class FtpDownloadStream : FtpStream
	{
		private bool _done;  // all data received
		private bool _ended; // eof processed
		/// <summary>
		/// Set when a receive throws, so that OnClosing ends the transfer instead of aborting it
		/// over a socket that is already closed.
		/// </summary>
		private bool _receiveError;
		/// <summary>
		/// Payload bytes still unread in the current block; zero means the next Receive must read a
		/// new 3-byte header first.
		/// </summary>
		private int _outstanding;
		private bool _eofBlock; // current block carries the end-of-file descriptor
		/// <summary>
		/// Time of the last control-connection check, used by Receive to limit ProcessResponse to
		/// one call per poll interval.
		/// </summary>
		private int _lastResponseCheck;

		public FtpDownloadStream(bool locking, Ftp ftp, FtpStream data, string command, long serverOffset) : base(locking, ftp, data, command, serverOffset, null)
		{
		}

		/// <summary>
		/// Reads any pending control reply without blocking the download. A null result means no
		/// reply and leaves everything unchanged. A reply arriving while the stored reply is not
		/// preliminary (group 1) shuts the stream down as unexpected. Otherwise the reply is stored
		/// and only group 1 or 2 may continue; any other group shuts the stream down and throws it
		/// as an FtpException.
		/// </summary>
		private void ProcessResponse()
		{
			var response = _ftp.RunTransfer(true);
			if (response != null)
			{
				if (_response.Group != 1)
				{
					_response = response;
					Shutdown(ShutdownReason.UnexpectedResponse);
					throw new FtpException(_response);
				}

				_response = response;
				if ((_response.Group != 1) && (_response.Group != 2))
				{
					Shutdown(ShutdownReason.ErrorResponse);
					throw new FtpException(_response);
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

				var socket = _socket;
				if (_tls != null)
					socket = _tls;

				_ftp.Log(LogLevel.Debug, "Info", "Checking incoming data.");

				const int pollInterval = 5000;
				var time = _ftp.ResetTimeout();
				var diff = time - _lastResponseCheck;
				// Checks at most once per 5000 units of the time that ResetTimeout returns. A
				// negative difference, such as after the counter wraps, forces a check so the
				// check cannot stall.
				if ((diff < 0) || (diff > pollInterval))
				{
					_lastResponseCheck = time;
					ProcessResponse();
				}

				// Between polls the loop runs ProcessResponse and CheckTimeout, so a server error
				// reply or a timeout ends the wait instead of blocking forever.
				while (!socket.Poll(1000000, SocketSelectMode.SelectRead))
				{
					// check for server responses while waiting for data
					ProcessResponse();
					_ftp.CheckTimeout();
				}

				if (_transferMode == FtpTransferMode.Block)
				{
					if (_outstanding == 0)
					{
						// The header can arrive in pieces, so the loop keeps reading until all
						// three bytes are in. If the peer closes before that, the data is treated
						// as a protocol violation.
						var header = new byte[3];
						var outstanding = header.Length;
						do
						{
							int recv;
							if (_tls != null)
								recv = _tls.Receive(header, header.Length - outstanding, outstanding, SocketFlags.None);
							else
								recv = _socket.Receive(header, header.Length - outstanding, outstanding, SocketFlags.None);
							if (recv == 0)
								throw new FtpException(FtpStrings.UnsupportedBlockDescriptor, FtpExceptionStatus.ServerProtocolViolation);
							outstanding -= recv;
						} while (outstanding > 0);
						var desc = header[0];
						// The block length is a big-endian 16-bit value; for example, header bytes
						// 0x00, 0x01, 0x2C give 1*256 + 44 = 300 payload bytes.
						_outstanding = header[1] * 256 + header[2];
						if (desc != 0x00)
						{
							// Only descriptors 0x00 and 0x40 are accepted. For 0x40 with a zero
							// length, the transfer is complete at once and Read returns 0.
							if (desc == 0x40)
							{
								_eofBlock = true;
								if (_outstanding == 0)
								{
									_done = true;
									_lastUsed = Environment.TickCount;
									return 0;
								}
							}
							else
								throw new FtpException(FtpStrings.UnsupportedBlockDescriptor, FtpExceptionStatus.ServerProtocolViolation);
						}
					}
					// Clamping the read means a single read never runs past the end of the block.
					// With 300 bytes outstanding and count 8192, at most 300 bytes are read.
					count = Math.Min(_outstanding, count);
				}

				if (_tls != null)
					count = _tls.Receive(buffer, offset, count, SocketFlags.None);
				else
					count = _socket.Receive(buffer, offset, count, SocketFlags.None);

				if (count > 0)
					_ftp.Log(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", count);

				if (_transferMode == FtpTransferMode.Block)
				{
					_outstanding -= count;
					// An end-of-file block is finished only after its last payload byte has been
					// handed out; the stream then records the time so TryReuse can judge how long
					// the connection has been idle.
					if (_eofBlock && (_outstanding == 0) && (count > 0))
					{
						_done = true;
						_lastUsed = Environment.TickCount;
					}
				}

				_total += count;

				// Zero bytes means the peer closed the connection, which marks the end of a
				// stream-mode transfer.
				if (count == 0)
				{
					_ftp.Log(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", _total);
					_done = true;
				}

				return count;
			} catch
			{
				// abort the transfer if the downloading stream is closed
				if (_socket != null)
				{
					// Closing the socket stops the transfer after any failure. The flag tells
					// OnClosing not to send an abort.
					_receiveError = true;
					_socket.Close();
				}
				throw;
			}
		}

		#region implemented abstract members

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer), "Buffer cannot be null.");
			if (offset < 0)
				throw Messages.CreateArgumentOutOfRangeException(nameof(offset), offset, "Argument is out of range of valid values.");
			if (count < 0)
				throw Messages.CreateArgumentOutOfRangeException(nameof(count), count, "Argument is out of range of valid values.");
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			// A zero-length request returns at once, without polling or touching the connection.
			if (count == 0)
				return 0;

			try
			{
				return Receive(buffer, offset, count);
			} catch (Exception e)
			{
				_ftp.Log(LogLevel.Error, "Info", "Error while reading data: {0}", e);
				throw;
			}
		}

		#endregion

		public override bool CanRead => true;

		protected override void OnClosing()
		{
			base.OnClosing();

			if (_ended)
				return;

			try
			{
				// If the transfer was not finished while the reply was still preliminary, the
				// transfer is aborted, or just ended after a receive error. The mode is set to
				// Stream, so TryReuse will not keep this connection.
				if ((_done == false) && (_response.Group == 1))
				{
					if (_receiveError == false)
					{
						// still transmitting
						_ftp.Log(LogLevel.Info, "Info", "Aborting downloading data connection.");
						_ftp.AbortTransfer(this, _total, _locking);
					} else
					{
						// not aborting (since there was already receive error above) - just close current transfer
						_ftp.Log(LogLevel.Info, "Info", "Data connection failed.");
						_ftp.EndTransfer(_locking);
					}
					_transferMode = FtpTransferMode.Stream;
					_socket = null;
					_ended = true;
					return;
				}

				_ftp.Log(LogLevel.Info, "Info", "Closing downloading data connection.");

				try
				{
					if (_transferMode == FtpTransferMode.Block)
					{
						// A finished block-mode connection is left open for the next transfer. Its
						// final reply is not read here.
						if (_done)
						{
							// block mode is finished at this point (don't repeat the response read)
							_ended = true;
							return;
						}

						// An unfinished block-mode connection cannot be reused, so switching to
						// Stream makes TryReuse replace it.
						_transferMode = FtpTransferMode.Stream;
					}

					try
					{
						if ((_tls == null) && (_socket != null))
							_socket.Shutdown(SocketShutdown.Both);
					} catch (Exception e)
					{
						_ftp.Log(LogLevel.Debug, "Info", "Error while closing data connection: {0}", e);
					}

					if (_tls != null)
					{
						_tls.Close();
						_tls = null;
						_socket = null;
						_disposed = true;
					} else if (_socket != null)
					{
						_socket.Close();
						_socket = null;
						_disposed = true;
					}
				} finally
				{
					_ended = true;
					// Runs even if closing the socket throws, so the transfer on the control
					// connection is always ended.
					_ftp.EndTransfer(this, _response, _command, 0, _remotePath, false, _locking);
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
