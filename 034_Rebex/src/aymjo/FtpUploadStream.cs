/*
 * Uploads data through the FTP data connection by overriding Write. Each Write sends the data
 * either as raw bytes or, in block mode, as chunks of at most BlockSize bytes with a three-byte
 * header. Every send goes through SendData, and Write then calls CheckPrematureResponse, which
 * checks the control connection at most every five seconds and aborts the upload if the server has
 * answered early. Closing through ubxxq either sends the block-mode end marker and leaves the
 * socket open, or shuts down and closes the connection. Both paths set finished and report the
 * result to the client through upuog.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
namespace aymjo
{
	internal class FtpUploadStream : FtpDataStream
	{
		private bool delayOnClose;
		/// <summary>
		/// Set once upuog has been called for this upload, by SendData after a closed connection or
		/// by ubxxq, so the closing steps run only once.
		/// </summary>
		private bool finished;
		/// <summary>
		/// Tick of the last control-connection check; starting at 0, the first check normally runs
		/// at once.
		/// </summary>
		private int lastResponseCheckTick;

		public FtpUploadStream(bool transferFlag, Ftp client, FtpDataStream previous, string remotePath, long startOffset, string transferTag) : base(transferFlag, client, previous, remotePath, startOffset, transferTag)
		{
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override void UpgradeToTls(TlsParameters parameters, TlsSession session, FtpTransferState state, bool delayOnClose)
		{
			base.UpgradeToTls(parameters, session, state, delayOnClose);
			if (this.client.uywcd == qksqb.bjylk && (int)this.tlsSocket.Cipher.Protocol == Tls11Version)
			{
				this.tlsSocket.Parameters.Options |= (TlsOptions)8192;
			}
			// The settings below apply only when the stream is actually uploading.
			if (state != FtpTransferState.Uploading)
			{
				return;
			}
			this.delayOnClose = delayOnClose;
			qksqb serverType = this.client.uywcd;
			if (serverType == qksqb.lehcy)
			{
				this.tlsSocket.Send(new byte[0]);
				return;
			}
			if (serverType != qksqb.zpdob)
			{
				return;
			}
			Thread.Sleep(500);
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
					// Before sending over TLS, any pending incoming data is read and logged, up to
					// 1024 bytes. A full 1024 bytes is treated as real incoming data and aborts
					// the upload.
					if (this.socket.Poll(0, SocketSelectMode.SelectRead))
					{
						if (this.tlsSocket.Poll(1, SocketSelectMode.SelectRead))
						{
							byte[] array = new byte[1024];
							int num = this.tlsSocket.Receive(array, 0, array.Length, SocketFlags.None);
							if (num > 0)
							{
								this.client.asher(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", array, 0, num);
								if (num >= 1024)
								{
									throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
								}
							}
						}
					}
					this.tlsSocket.Send(buffer, offset, count, SocketFlags.None);
				}
				else
				{
					this.socket.Send(buffer, offset, count, SocketFlags.None);
				}
				// Counts the bytes actually sent, so in block mode the three header bytes of each
				// block are included.
				this.bytesTransferred += (long)count;
				this.client.kpjhg();
			}
			catch (SocketException ex)
			{
				int errorCode = pirap.aarju(ex);
				// These two error codes are treated as the server closing the connection: the
				// error is logged and swallowed, the upload is marked finished and reported
				// through upuog with true.
				if (errorCode == 10054 || errorCode == 10053)
				{
					this.client.bctxa(LogLevel.Info, "Info", "Data connection closed: {0}", new object[]
					{
						ex
					});
					this.socket.Close();
					this.socket = null;
					this.finished = true;
					this.client.upuog(this, this.response, this.remotePath, this.bytesTransferred + this.startOffset, this.transferTag, true, this.transferFlag);
				}
				else
				{
					this.socket.Close();
					this.socket = null;
					throw;
				}
			}
		}

		private void CheckPrematureResponse()
		{
			int tickCount = Environment.TickCount;
			int elapsed = tickCount - this.lastResponseCheckTick;
			// Skips the check if the last one was at most 5000 ms ago. A negative difference also
			// triggers a check.
			if (elapsed >= 0 && elapsed <= 5000)
			{
				return;
			}
			this.lastResponseCheckTick = tickCount;
			FtpResponse ftpResponse = this.client.zjhde(true);
			if (ftpResponse == null)
			{
				return;
			}
			this.CloseDataConnection(cbpbv.hicgu);
			// Any response during the upload aborts it after the data connection is closed; a
			// group 2 reply gets its own message, other replies are thrown as they are.
			if (ftpResponse.Group == 2)
			{
				throw new FtpException("Premature success response was received from the server even though the upload is still in progress.", FtpExceptionStatus.OperationFailure);
			}
			throw new FtpException(ftpResponse);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");
			}
			if (offset < 0)
			{
				throw cxpeb.lpyeq("offset", offset, "Argument is out of range of valid values.");
			}
			if (count < 0)
			{
				throw cxpeb.lpyeq("count", count, "Argument is out of range of valid values.");
			}
			if (buffer.Length - offset < count)
			{
				throw new ArgumentException("Invalid offset.", "offset");
			}
			try
			{
				if (this.transferMode == FtpTransferMode.Block)
				{
					while (count > 0)
					{
						int num = Math.Min(count, BlockSize);
						// Header: descriptor 0, then the payload length in big-endian order.
						// Example: count 40000 gives blocks of 16384, 16384 and 7232 bytes, and
						// the first header is 0, 64, 0.
						this.blockBuffer[0] = 0;
						this.blockBuffer[1] = (byte)(num >> 8 & 255);
						this.blockBuffer[2] = (byte)(num & 255);
						Array.Copy(buffer, offset, this.blockBuffer, 3, num);
						this.SendData(this.blockBuffer, 0, num + 3);
						this.client.bctxa(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", new object[]
						{
							num + 3
						});
						count -= num;
						offset += num;
						this.CheckPrematureResponse();
					}
				}
				else
				{
					this.SendData(buffer, offset, count);
					this.client.bctxa(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", new object[]
					{
						count
					});
					this.CheckPrematureResponse();
				}
			}
			catch (Exception ex)
			{
				this.client.bctxa(LogLevel.Error, "Info", "Error while writing data: {0}", new object[]
				{
					ex
				});
				throw;
			}
		}

		protected override void ubxxq()
		{
			base.ubxxq();
			if (this.finished)
			{
				return;
			}
			this.client.rdovz(LogLevel.Info, "Info", "Closing uploading data connection.");
			try
			{
				try
				{
					if (this.transferMode == FtpTransferMode.Block)
					{
						// Descriptor 64 with length 0 is the block-mode end-of-file marker. The
						// socket stays open and lastUseTick is set so PrepareDataSocket can reuse
						// it within its time limit.
						this.blockBuffer[0] = 64;
						this.blockBuffer[1] = 0;
						this.blockBuffer[2] = 0;
						this.SendData(this.blockBuffer, 0, 3);
						this.lastUseTick = Environment.TickCount;
						this.finished = true;
						// This return still runs the outer finally, so block mode also reports
						// completion through upuog.
						return;
					}
					try
					{
						if (this.tlsSocket != null)
						{
							// For protocol versions above Tls12Version the send side is shut down,
							// and with strict shutdown, on by default, the code waits for the
							// server's reply and only logs if none arrives.
							if ((int)this.tlsSocket.Cipher.Protocol > Tls12Version)
							{
								this.tlsSocket.Shutdown(SocketShutdown.Send);
								bool strictShutdown = this.client.Settings.EnableStrictTransferShutdown.GetValueOrDefault(true);
								if (strictShutdown)
								{
									if (!this.tlsSocket.Poll(5000000, SocketSelectMode.SelectRead))
									{
										this.client.rdovz(LogLevel.Info, "Info", "Data connection shutdown not acknowledged by the server yet.");
									}
								}
							}
							else if (this.client.uywcd == qksqb.lehcy)
							{
								this.tlsSocket.Send(new byte[0]);
							}
						}
						if (this.delayOnClose)
						{
							Thread.Sleep(500);
						}
						if (this.tlsSocket == null)
						{
							if (this.socket != null)
							{
								this.socket.Shutdown(SocketShutdown.Send);
							}
						}
					}
					catch (Exception ex)
					{
						this.client.bctxa(LogLevel.Debug, "Info", "Error while closing data connection: {0}", new object[]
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
					else
					{
						if (this.socket != null)
						{
							this.socket.Close();
							this.socket = null;
						}
					}
					this.closed = true;
				}
				finally
				{
					// Runs even when closing fails, so the transfer is always reported once, with
					// false, and not handled again.
					this.finished = true;
					this.client.upuog(this, this.response, this.remotePath, this.bytesTransferred + this.startOffset, this.transferTag, false, this.transferFlag);
				}
				this.client.rdovz(LogLevel.Info, "Info", "Data connection closed.");
			}
			catch (Exception ex2)
			{
				this.client.bctxa(LogLevel.Error, "Info", "Error while closing data connection: {0}", new object[]
				{
					ex2
				});
				throw;
			}
		}
	}
}
