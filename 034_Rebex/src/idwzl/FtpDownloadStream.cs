/*
 * Reads downloaded file data from an FTP data connection in stream or block mode while watching
 * the control connection for server replies. ReadData does the work behind Read: it waits for
 * incoming data, checks the control channel now and then, and parses 3-byte block headers. jemsa
 * ends the transfer, aborting through the client if data is still pending, and reports the outcome
 * through client.nyuan. The finished flag makes sure that report happens only once.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace idwzl
{
	internal class FtpDownloadStream : FtpDataStream
	{
		public FtpDownloadStream(bool transferOption, Ftp client, FtpDataStream previous, string transferPath, long initialOffset) : base(transferOption, client, previous, transferPath, initialOffset, null)
		{
		}

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Any reply that arrives after the stored response has left group 1 is unexpected and
		/// fails the transfer. While the stored response is in group 1, the new reply replaces it,
		/// and reading continues only for a group 1 or 2 reply.
		/// </summary>
		private void CheckServerResponse()
		{
			FtpResponse ftpResponse = this.client.xvave(true);
			if (ftpResponse != null)
			{
				if (this.response.Group != 1)
				{
					this.response = ftpResponse;
					this.CloseConnection(znqej.mwazj);
					throw new FtpException(this.response);
				}
				this.response = ftpResponse;
				if (this.response.Group != 1 && this.response.Group != 2)
				{
					this.CloseConnection(znqej.mauqi);
					throw new FtpException(this.response);
				}
			}
		}

		internal int ReadData(byte[] buffer, int offset, int count)
		{
			int result;
			try
			{
				// jemsa nulls the socket when closing, so reads after that fail as disposed.
				if (this.socket == null)
				{
					throw new ObjectDisposedException("FtpStream");
				}
				if (this.endOfData)
				{
					result = 0;
				}
				else
				{
					ISocket activeSocket = this.socket;
					if (this.tlsSocket != null)
					{
						activeSocket = this.tlsSocket;
					}
					this.client.impcu(LogLevel.Debug, "Info", "Checking incoming data.");
					int now = this.client.loamy();
					// The control connection is checked at most every 5000 ms, and a negative
					// difference forces a check. Example: now 12000 and last 6000 give 6000, so a
					// check runs.
					int elapsed = now - this.lastCheckTicks;
					if (elapsed < 0 || elapsed > 5000)
					{
						this.lastCheckTicks = now;
						this.CheckServerResponse();
					}
					// Waits in 1-second polls (1000000 microseconds) and checks for a server reply
					// after each timeout, so an error reply ends the wait.
					while (!activeSocket.Poll(1000000, SocketSelectMode.SelectRead))
					{
						this.CheckServerResponse();
						this.client.llmig();
					}
					if (this.transferMode == FtpTransferMode.Block)
					{
						// A new block starts with a 3-byte header, read in a loop because Receive
						// may return fewer bytes. End of stream inside the header counts as a
						// protocol violation.
						if (this.blockRemaining == 0)
						{
							byte[] header = new byte[3];
							int missing = header.Length;
							int received;
							do
							{
								if (this.tlsSocket != null)
								{
									received = this.tlsSocket.Receive(header, header.Length - missing, missing, SocketFlags.None);
								}
								else
								{
									received = this.socket.Receive(header, header.Length - missing, missing, SocketFlags.None);
								}
								if (received == 0)
								{
									throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
								}
								missing -= received;
							}
							while (missing > 0);
							int descriptor = (int)header[0];
							// The length is big-endian, so header bytes 0, 1, 0 give
							// blockRemaining 256. Descriptor 0 is a data block, 64 ends the data
							// and stamps lastUsedTicks for reuse, and any other value is rejected.
							this.blockRemaining = (int)header[1] * 256 + (int)header[2];
							if (descriptor != 0)
							{
								if (descriptor != 64)
								{
									throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
								}
								this.endOfData = true;
								this.lastUsedTicks = Environment.TickCount;
								return 0;
							}
						}
						// A read never crosses a block boundary, so the next call starts at the
						// next header.
						count = Math.Min(this.blockRemaining, count);
					}
					if (this.tlsSocket != null)
					{
						count = this.tlsSocket.Receive(buffer, offset, count, SocketFlags.None);
					}
					else
					{
						count = this.socket.Receive(buffer, offset, count, SocketFlags.None);
					}
					if (count > 0)
					{
						this.client.uxehy(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", new object[]
						{
							count
						});
					}
					if (this.transferMode == FtpTransferMode.Block)
					{
						this.blockRemaining -= count;
					}
					this.bytesTransferred += (long)count;
					// Zero bytes from the socket mark the end of data. The TLS send side is also
					// shut down for a stream-mode TLS connection whose protocol value exceeds 771,
					// when EnableStrictTransferShutdown is on or unset.
					if (count == 0)
					{
						this.client.uxehy(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", new object[]
						{
							this.bytesTransferred
						});
						this.endOfData = true;
						if (this.tlsSocket != null && this.transferMode != FtpTransferMode.Block && (int)this.tlsSocket.Cipher.Protocol > 771 && this.client.Settings.EnableStrictTransferShutdown.GetValueOrDefault(true))
						{
							this.tlsSocket.Shutdown(SocketShutdown.Send);
						}
					}
					result = count;
				}
			}
			catch
			{
				// Any error marks the stream failed and closes the socket, so jemsa skips the
				// abort call and uses ncndz instead.
				if (this.socket != null)
				{
					this.failed = true;
					this.socket.Close();
				}
				throw;
			}
			return result;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw zezvl.qwuoi("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw zezvl.qwuoi("count", count, "Argument is out of range of valid values.");
			}
			if (buffer.Length - offset < count)
			{
				throw new ArgumentException("Invalid offset.");
			}
			// A zero count returns 0 without touching the socket, so it is never taken as end of
			// data.
			if (count == 0)
			{
				return 0;
			}
			int result;
			try
			{
				result = this.ReadData(buffer, offset, count);
			}
			catch (Exception ex)
			{
				this.client.uxehy(LogLevel.Error, "Info", "Error while reading data: {0}", new object[]
				{
					ex
				});
				throw;
			}
			return result;
		}

		/// <summary>
		/// Only sets a flag; jemsa then reports a 126 Aborting reply to the client instead of
		/// closing without a report.
		/// </summary>
		internal void RequestAbort()
		{
			this.abortRequested = true;
		}

		protected override void jemsa()
		{
			base.jemsa();
			if (this.finished)
			{
				return;
			}
			// Works on a local copy so an abort can substitute the 126 reply without changing the
			// stored response.
			FtpResponse ftpResponse = this.response;
			try
			{
				// Pending data under a group 1 reply means the transfer is being cut short: a
				// working connection is aborted through vzwyr, a failed one goes through ncndz.
				// Without RequestAbort, the stream is closed with ximyo and returns before nyuan,
				// so no completion is reported.
				if (!this.endOfData && ftpResponse.Group == 1)
				{
					if (!this.failed)
					{
						this.client.impcu(LogLevel.Info, "Info", "Aborting downloading data connection.");
						this.client.vzwyr(this, this.bytesTransferred, this.transferOption);
					}
					else
					{
						this.client.impcu(LogLevel.Info, "Info", "Data connection failed.");
						this.client.ncndz(this.transferOption);
					}
					if (this.abortRequested)
					{
						ftpResponse = new FtpResponse(126, "Aborting", "126 Aborting");
					}
					else
					{
						this.transferMode = FtpTransferMode.Stream;
						this.finished = true;
						this.CloseConnection(znqej.ximyo);
						return;
					}
				}
				this.client.impcu(LogLevel.Info, "Info", "Closing downloading data connection.");
				try
				{
					// A block transfer that reached its end marker keeps its socket open for the
					// next stream, and its return still runs the finally below, so nyuan is
					// called. An unfinished block transfer is switched to Stream so PrepareSocket
					// will not reuse it.
					if (this.transferMode == FtpTransferMode.Block)
					{
						if (this.endOfData)
						{
							this.finished = true;
							return;
						}
						this.transferMode = FtpTransferMode.Stream;
					}
					try
					{
						// Shutdown errors are only logged at debug level so that closing
						// continues.
						if (this.tlsSocket == null && this.socket != null)
						{
							this.socket.Shutdown(SocketShutdown.Both);
						}
					}
					catch (Exception ex)
					{
						this.client.uxehy(LogLevel.Debug, "Info", "Error while closing data connection: {0}", new object[]
						{
							ex
						});
					}
					if (this.tlsSocket != null)
					{
						this.tlsSocket.Close();
						this.tlsSocket = null;
						this.socket = null;
						this.closed = true;
					}
					else if (this.socket != null)
					{
						this.socket.Close();
						this.socket = null;
						this.closed = true;
					}
				}
				finally
				{
					// Runs even if closing throws, reporting to nyuan with 0 and false.
					this.finished = true;
					this.client.nyuan(this, ftpResponse, this.transferPath, 0L, this.transferInfo, false, this.transferOption);
				}
				this.client.impcu(LogLevel.Info, "Info", "Data connection closed.");
			}
			catch (Exception ex2)
			{
				this.client.uxehy(LogLevel.Error, "Info", "Error while closing data connection: {0}", new object[]
				{
					ex2
				});
				throw;
			}
		}

		/// <summary>
		/// Set after the end-of-data block or a zero-byte receive; later reads return 0 at once.
		/// </summary>
		private bool endOfData;

		private bool finished;

		private bool failed;

		/// <summary>
		/// Bytes left in the current block; 0 means the next read starts with a header.
		/// </summary>
		private int blockRemaining;

		private int lastCheckTicks;

		private bool abortRequested;
	}
}
