using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	// Stream-based data connection for sending.
	internal class GRT: ORT
	{
		private bool delayShutdown;		// wait before shutting down the connection

		private bool finished;			// end-of-file has been already sent
		private int lastCheckTick;		// last server response check tick count

		// constructor
		public GRT(bool flag, Ftp client, ORT previous, string path, long offset, string time)
			: base(flag, client, previous, path, offset, time)
		{
		}

		//
		// Stream overrides
		//

		// ORT: provide CanWrite
		public override bool CanWrite { get { return true; } }

		// ORT: TLS negotiation with server-specific adjustments for uploads
		public override void IK(TlsParameters parameters, TlsSession lastSession, FtpTransferState state, bool delay)
		{
			// do default job
			base.IK(parameters, lastSession, state, delay);

			// For this server type on TLS 1.0, Finished messages are sent as TLS 1.0 packets.
			if (ftp.GE == ZRT.L) {
				if (tlsSocket.Cipher.Protocol == SecurityProtocols.Tls10)
					tlsSocket.Parameters.Options |= TlsOptions.Client_SendFinishedAsTls10Packet;
			}

			if (state == FtpTransferState.Uploading) {
				delayShutdown = delay;
				switch (ftp.GE) {
					case ZRT.C:
						// send an empty packet
						tlsSocket.Send(new byte[0]);
						break;
					case ZRT.R:
						// A fixed 500 ms pause after negotiation for this server type.
						System.Threading.Thread.Sleep(500);
						break;
				}
			}
		}

		// internal send
		private void SendData(byte[] data, int offset, int count)
		{
			// Null after a reset or failed send, so later writes fail as disposed.
			if (socket == null)
				throw new ObjectDisposedException("FtpStream");

			try {
				if (tlsSocket != null) {
					// Secure connection
					tlsSocket.Send(data, offset, count, SocketFlags.None);

					// detect unexpected incoming data
					if (socket.Poll(1, SocketSelectMode.SelectRead)) {
						byte[] received = new byte[1024];
						int length = socket.Receive(received, 0, received.Length, SocketFlags.None);

						if (length > 0) {
							ftp.SU(LogLevel.Info, "Info", "Received unexpected data from data channel while uploading:", received, 0, length);
							// A full 1024-byte read counts as a real stream of incoming data
							// rather than stray bytes, and fails the upload.
							if (length >= received.Length)
								throw new FtpException("Incoming data detected during upload.", FtpExceptionStatus.SocketError);
						}
					}
				} else {
					// Default, plain connection, let it throw the exception if problem occurs.
					socket.Send(data, offset, count, SocketFlags.None);
				}

				bytesTransferred += count;
				ftp.FY();
			} catch (SocketException ex) {
				// 10054 (reset) and 10053 (aborted) mean the server closed the connection; this is
				// treated as completion, not an error.
				if (ex.ErrorCode == 10054 || ex.ErrorCode == 10053) {
					// connection closed by server => successfully closed
					ftp.SU(LogLevel.Info, "Info", "Data connection closed: {0}", ex);
					socket.Close();
					socket = null;

					// notify other object and set state
					finished = true;
					// The size reported is the bytes sent plus the restart offset.
					ftp.VO(
						this,
						response, remotePath, bytesTransferred + restartOffset, timestamp,
						true, flag
						);
				} else {
					// some other error => exception
					socket.Close();
					socket = null;
					throw;
				}
			}
		}

		private void CheckServerResponse()
		{
			// Check incoming data. Only if last check was ages ago.
			Int32 currentTickCount = Environment.TickCount;
			Int32 ticks = currentTickCount - lastCheckTick;
			// A negative value means TickCount wrapped; at most one check happens every 5 seconds.
			if (ticks < 0 || ticks > 5000) {
				lastCheckTick = currentTickCount;
				// NY(true) returns any control reply already waiting, or null.
				FtpResponse serverResponse = ftp.NY(true);
				if (serverResponse != null) {
					// premature success or error received from server
					NK(RRT.U);
					// A 2xx reply during an upload is still an error, since the data has not all
					// been sent.
					if (serverResponse.Group == 2)
						throw new FtpException(ERT.PrematureResponse, FtpExceptionStatus.OperationFailure);
					else
						throw new FtpException(serverResponse);
				}
			}
		}

		// Stream: Write()
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");

			if (offset < 0)
				throw VQT.AK("offset", offset, "Argument is out of range of valid values.");

			if (count < 0)
				throw VQT.AK("count", count, "Argument is out of range of valid values.");

			// Written as a subtraction so offset plus count cannot overflow.
			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.", "offset");

			try {
				if (transferMode == FtpTransferMode.Block) {
					// block mode
					while (count > 0) {
						// Chunks are capped at 16384 bytes so the length fits the two header bytes
						// and the buffer.
						int chunk = Math.Min(count, ChunkSize);
						// Descriptor 0 marks a regular data block.
						blockBuffer[0] = 0;
						blockBuffer[1] = (byte)(chunk >> 8 & 0xff);
						blockBuffer[2] = (byte)(chunk & 0xff);
						Array.Copy(buffer, offset, blockBuffer, 3, chunk);

						SendData(blockBuffer, 0, chunk + 3);

						// log
						ftp.SU(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", chunk + 3);

						count = count - chunk;
						offset = offset + chunk;

						CheckServerResponse();
					}
				} else {
					// stream mode
					SendData(buffer, offset, count);

					// log
					ftp.SU(LogLevel.Debug, "Info", "Sent {0} bytes of data through data connection.", count);


					CheckServerResponse();
				}
			} catch (Exception ex) {
				ftp.SU(LogLevel.Error, "Info", "Error while writing data: {0}", ex);
				throw;
			}
		}

		// ORT: connection close handler
		protected override void AC()
		{
			// object has already been closed
			base.AC();
			if (finished)
				return;

			// close data connection
			ftp.SU(LogLevel.Info, "Info", "Closing uploading data connection.");
			try {
				try {
					if (transferMode == FtpTransferMode.Block) {
						// block mode - send EOF packet
						blockBuffer[0] = 64;
						blockBuffer[1] = 0;
						blockBuffer[2] = 0;

						SendData(blockBuffer, 0, 3);

						// remember the time of the EOF packet
						lastBlockTick = Environment.TickCount;

						// do not close the connection...
						finished = true;
						return;
					}

					// stream mode - close connection
					try {
						// send an empty packet before closing a secure connection
						if (tlsSocket != null && ftp.GE == ZRT.C) {
							// This server type needs an empty record before the TLS close.
							tlsSocket.Send(new byte[0]);
						}

						// wait before socket shutdown when requested
						if (delayShutdown) {
							System.Threading.Thread.Sleep(500);
						}

						// shut down send to make sure server won't wait for any more data,
						// continue gracefully even on exception
						if (tlsSocket == null && socket != null)
							socket.Shutdown(SocketShutdown.Send);
					} catch (Exception ex) {
						ftp.SU(LogLevel.Debug, "Info", "Error while closing data connection: {0}", ex);
					}
					if (tlsSocket != null) {
						tlsSocket.Close();
						tlsSocket = null;
						socket = null;
					} else if (socket != null) {
						socket.Close();
						socket = null;
					}

					// connection closed
					isClosed = true;
				} finally {
					// notify other object and set state
					finished = true;
					// Completion is reported even when closing fails, so the owner never waits for
					// it.
					ftp.VO(
						this,
						response, remotePath, bytesTransferred + restartOffset, timestamp,
						false, flag
					);
				}

				// log
				ftp.SU(LogLevel.Info, "Info", "Data connection closed.");
			} catch (Exception ex) {
				ftp.SU(LogLevel.Error, "Info", "Error while closing data connection: {0}", ex);
				throw;
			}
		}
	}
}
