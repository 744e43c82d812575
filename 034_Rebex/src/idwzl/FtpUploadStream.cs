/*
 * Writes uploaded data to an FTP data connection, either as raw bytes in stream mode or in
 * 3-byte-headed blocks of at most MaxBlockSize bytes in block mode. Write passes each chunk to
 * SendData and then to CheckServerResponse, which fails the upload if the server replies before
 * the data ends. UpgradeToTls adds server-specific steps. jemsa ends the transfer with an
 * end-of-data block or a socket shutdown, then reports the byte count through client.nyuan.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace idwzl
{
	internal class FtpUploadStream : FtpDataStream
	{
		public FtpUploadStream(bool transferOption, Ftp client, FtpDataStream previous, string transferPath, long initialOffset, string transferInfo) : base(transferOption, client, previous, transferPath, initialOffset, transferInfo)
		{
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		private void SendData(byte[] buffer, int offset, int count)
		{
			if (this.socket == null)
			{
				throw new ObjectDisposedException("FtpStream");
			}
			try
			{
				if (this.tlsSocket != null)
				{
					// Before a TLS send, data already waiting on the data channel is read once, up
					// to 1024 bytes, and logged. A full 1024-byte read fails the upload.
					if (this.socket.Poll(0, SocketSelectMode.SelectRead) && this.tlsSocket.Poll(1, SocketSelectMode.SelectRead))
					{
						byte[] array = new byte[1024];
						int received = this.tlsSocket.Receive(array, 0, array.Length, SocketFlags.None);
						if (received > 0)
						{
							this.client.sccec(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", array, 0, received);
							if (received >= 1024)
							{
								throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
							}
						}
					}
					this.tlsSocket.Send(buffer, offset, count, SocketFlags.None);
				}
				else
				{
					this.socket.Send(buffer, offset, count, SocketFlags.None);
				}
				// In block mode this also counts the 3 header bytes of each block, so writing
				// 40000 bytes adds 40009.
				this.bytesTransferred += count;
				this.client.loamy();
			}
			catch (SocketException ex)
			{
				int errorCode = aiayt.lxxcn(ex);
				// The two error codes checked here end the upload without rethrowing: the socket
				// is closed, finished is set and nyuan is called with true. Other socket errors
				// close the socket and propagate. Either way socket becomes null, so the next
				// SendData throws ObjectDisposedException.
				if (errorCode == 10053 || errorCode == 10054)
				{
					this.client.uxehy(LogLevel.Info, "Info", "Data connection closed: {0}", new object[]
					{
						ex
					});
					this.socket.Close();
					this.socket = null;
					this.finished = true;
					this.client.nyuan(this, this.response, this.transferPath, this.bytesTransferred + this.initialOffset, this.transferInfo, true, this.transferOption);
				}
				else
				{
					this.socket.Close();
					this.socket = null;
					throw;
				}
			}
		}

		private void CheckServerResponse()
		{
			int tickCount = Environment.TickCount;
			int elapsed = tickCount - this.lastCheckTicks;
			// Queries the control connection only when more than Settings.swmse ms have passed or
			// the tick difference is negative. Any reply during an upload is premature: the data
			// connection is closed with pjsid, and a group 2 reply gets its own message.
			if (elapsed < 0 || elapsed > this.client.Settings.swmse)
			{
				this.lastCheckTicks = tickCount;
				FtpResponse ftpResponse = this.client.xvave(true);
				if (ftpResponse != null)
				{
					this.CloseConnection(znqej.pjsid);
					if (ftpResponse.Group == 2)
					{
						throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
					}
					throw new FtpException(ftpResponse);
				}
			}
		}

		public override void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayClose)
		{
			base.UpgradeToTls(parameters, session, state, delayClose);
			// Option 8192 is added after negotiation only for server type kswbu when the
			// negotiated protocol value is 770.
			if (this.client.snlzv == idqbk.kswbu && (int)this.tlsSocket.Cipher.Protocol == 770)
			{
				this.tlsSocket.Parameters.Options |= (TlsOptions)8192;
			}
			// In the Uploading state only, delayClose is stored for jemsa, and two server types
			// get extra steps: ywgvj receives an empty TLS send and wqlsw gets a 500 ms pause.
			if (state == FtpTransferState.Uploading)
			{
				this.delayClose = delayClose;
				switch (this.client.snlzv)
				{
				case idqbk.ywgvj:
					this.tlsSocket.Send(new byte[0]);
					return;
				case idqbk.wqlsw:
					break;
				default:
					return;
				}
				Thread.Sleep(500);
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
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
				throw new ArgumentException("Invalid offset.", "offset");
			}
			try
			{
				// Example: 40000 bytes go out as blocks of 16384, 16384 and 7232, and the last
				// header is 0, 0x1C, 0x40 because 7232 is 0x1C40. The server is checked after
				// every block.
				if (this.transferMode == FtpTransferMode.Block)
				{
					while (count > 0)
					{
						int blockLength = Math.Min(count, MaxBlockSize);
						this.blockBuffer[0] = 0;
						this.blockBuffer[1] = (byte)(blockLength >> 8 & 255);
						this.blockBuffer[2] = (byte)(blockLength & 255);
						Array.Copy(buffer, offset, this.blockBuffer, 3, blockLength);
						this.SendData(this.blockBuffer, 0, blockLength + 3);
						this.client.uxehy(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", new object[]
						{
							blockLength + 3
						});
						count -= blockLength;
						offset += blockLength;
						this.CheckServerResponse();
					}
				}
				else
				{
					this.SendData(buffer, offset, count);
					this.client.uxehy(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", new object[]
					{
						count
					});
					this.CheckServerResponse();
				}
			}
			catch (Exception ex)
			{
				this.client.uxehy(LogLevel.Error, "Info", "Error while writing data: {0}", new object[]
				{
					ex
				});
				throw;
			}
		}

		protected override void jemsa()
		{
			base.jemsa();
			if (this.finished)
			{
				return;
			}
			this.client.impcu(LogLevel.Info, "Info", "Closing uploading data connection.");
			try
			{
				try
				{
					if (this.transferMode == FtpTransferMode.Block)
					{
						// Block mode ends with descriptor 64 and length 0 and keeps the socket
						// open for a later stream. The return still runs the finally, so nyuan is
						// called.
						this.blockBuffer[0] = 64;
						this.blockBuffer[1] = 0;
						this.blockBuffer[2] = 0;
						this.SendData(this.blockBuffer, 0, 3);
						this.lastUsedTicks = Environment.TickCount;
						this.finished = true;
						return;
					}
					try
					{
						if (this.tlsSocket != null)
						{
							// When the protocol value exceeds 771, the TLS send side is shut down.
							// With EnableStrictTransferShutdown on or unset, the code then waits
							// up to 5 seconds for the server to respond and logs if it does not.
							if ((int)this.tlsSocket.Cipher.Protocol > 771)
							{
								this.tlsSocket.Shutdown(SocketShutdown.Send);
								if (this.client.Settings.EnableStrictTransferShutdown.GetValueOrDefault(true) && !this.tlsSocket.Poll(5000000, SocketSelectMode.SelectRead))
								{
									this.client.impcu(LogLevel.Info, "Info", "Data connection shutdown not acknowledged by the server yet.");
								}
							}
							else if (this.client.snlzv == idqbk.ywgvj)
							{
								this.tlsSocket.Send(new byte[0]);
							}
						}
						// delayClose, stored by UpgradeToTls, adds a 500 ms pause before closing.
						if (this.delayClose)
						{
							Thread.Sleep(500);
						}
						if (this.tlsSocket == null && this.socket != null)
						{
							this.socket.Shutdown(SocketShutdown.Send);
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
					}
					else if (this.socket != null)
					{
						this.socket.Close();
						this.socket = null;
					}
					this.closed = true;
				}
				finally
				{
					// Runs even if closing throws, reporting bytesTransferred plus initialOffset:
					// resuming at 1000 after sending 500 bytes in stream mode reports 1500.
					this.finished = true;
					this.client.nyuan(this, this.response, this.transferPath, this.bytesTransferred + this.initialOffset, this.transferInfo, false, this.transferOption);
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
		/// Set by UpgradeToTls while uploading; makes jemsa pause 500 ms before closing.
		/// </summary>
		private bool delayClose;

		/// <summary>
		/// Set when nyuan has been called, so jemsa and the SendData error path report only once.
		/// </summary>
		private bool finished;

		private int lastCheckTicks;
	}
}
