using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	// Stream-based data connection for receiving.
	internal class WRT: ORT
	{
		private bool endOfData;			// end-of-file reached
		private bool finished;			// "end-of-file" has been already handled
		private bool failed;			// data connection closed by network error
		private int blockRemaining;		// bytes remaining in the current block
		private int lastCheckTick;		// last "server status" check time

		// constructor
		public WRT(bool flag, Ftp client, ORT previous, string path, long offset)
			: base(flag, client, previous, path, offset, null)
		{
		}

		//
		// Stream overrides
		//

		// ORT: provide CanRead
		public override bool CanRead { get { return true; } }

		// handle premature server responses - exceptions
		private void CheckServerResponse()
		{
			FtpResponse serverResponse = ftp.NY(true);
			if (serverResponse != null)
			{
				// response is dereferenced unguarded, so the owner must set it with EK before
				// reading.
				if (response.Group != 1)
				{
					// premature success or error received from server
					response = serverResponse;
					NK(RRT.M);
					throw new FtpException(response);
				}

				// response has been received, but transfer can continue
				response = serverResponse;
				if (response.Group != 1)
				{
					// 1xx or 2xx response expected
					if (response.Group != 2)
					{
						// premature error received from server
						NK(RRT.O);
						throw new FtpException(response);
					}
				}
			}
		}

		// internal receive implementation
		internal int JK(byte[] buffer, int offset, int count)
		{
			try {
				if (socket == null)
					throw new ObjectDisposedException("FtpStream");

				if (endOfData)
					return 0;

				// use secure data socket, when needed
				ISocket source = socket;
				if (tlsSocket != null)
					source = tlsSocket;

				// log
				ftp.SU(LogLevel.Debug, "Info", "Checking incoming data.");

				// check incoming data
				int now = ftp.FY();
				int elapsed = now - lastCheckTick;
				// Checked at most every 5 seconds; a negative value handles TickCount wrapping.
				if (elapsed < 0 || elapsed > 5000) {
					lastCheckTick = now;
					CheckServerResponse();
				}

				// IO - wait until there are some data to read
				while (true) {
					// Waits up to 1 second per round and checks the control channel between
					// rounds.
					if (source.Poll(1000000, SocketSelectMode.SelectRead))
						break;

					CheckServerResponse();

					// yield
					ftp.UY();
				}

				// receiving block mode data
				if (transferMode == FtpTransferMode.Block) {
					// no block descriptor left in connection?
					if (blockRemaining == 0) {
						// read 3-byte descriptor
						byte[] header = new byte[3];
						int missing = header.Length;
						int read;
						// TCP can deliver fewer than 3 bytes, so the header is read in a loop.
						do {
							if (tlsSocket != null) {
								read = tlsSocket.Receive(header, header.Length - missing, missing, SocketFlags.None);
							} else {
								read = socket.Receive(header, header.Length - missing, missing, SocketFlags.None);
							}
							// A close in the middle of a header is a protocol violation, not the
							// end of data.
							if (read == 0)
								throw new FtpException(ERT.UnsupportedBlockDescriptor, FtpExceptionStatus.ServerProtocolViolation);
							missing -= read;
						} while (missing > 0);

						// decode block descriptor
						int descriptor = header[0];
						// Big-endian length, e.g. 0x01 0x00 gives 256.
						blockRemaining = header[1] * 256 + header[2];

						switch (descriptor) {
							case 0:
								// regular data block
								break;
							case 64:
								// end-of-file sent
								endOfData = true;
								lastBlockTick = Environment.TickCount;
								return 0;
							default:
								throw new FtpException(ERT.UnsupportedBlockDescriptor, FtpExceptionStatus.ServerProtocolViolation);
						}
					}

					// block remaining bytes + requested size
					count = Math.Min(blockRemaining, count);
				}

				// read
				if (tlsSocket != null) {
					// secure connection
					count = tlsSocket.Receive(buffer, offset, count, SocketFlags.None);
				} else {
					// default, plain connection
					count = socket.Receive(buffer, offset, count, SocketFlags.None);
				}

				// log
				if (count > 0)
					ftp.SU(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", count);

				// decrease block length remaining
				if (transferMode == FtpTransferMode.Block)
					blockRemaining -= count;

				// client statistics
				bytesTransferred = bytesTransferred + count;

				// end-of-data in stream-mode
				if (count == 0) {
					ftp.SU(LogLevel.Info, "Info", "Data transfer ended. {0} bytes transferred.", bytesTransferred);
					endOfData = true;
				}

				return count;
			} catch {
				// close data connection on network error
				if (socket != null) {
					// Tells AC to report a failure instead of sending an abort.
					failed = true;
					socket.Close();
				}

				throw;
			}
		}

		// Stream: read
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer", "Buffer cannot be null.");

			if (offset < 0)
				throw VQT.AK("offset", offset, "Argument is out of range of valid values.");

			if (count < 0)
				throw VQT.AK("count", count, "Argument is out of range of valid values.");

			if (buffer.Length - offset < count)
				throw new ArgumentException("Invalid offset.");

			// Returning 0 early keeps a zero request from being taken as end of data.
			if (count == 0)
				return 0;

			try {
				return JK(buffer, offset, count);
			} catch (Exception ex) {
				ftp.SU(LogLevel.Error, "Info", "Error while reading data: {0}", ex);
				throw;
			}
		}

		// ORT: dispose
		protected override void AC()
		{
			// object has already been closed
			base.AC();
			if (finished)
				return;

			// close data connection
			try {
				// The server still expects the transfer while the data is not finished, so an
				// abort or failure notice is needed.
				if (!endOfData && response.Group == 1) {
					if (!failed) {
						// aborting
						ftp.SU(LogLevel.Info, "Info", "Aborting downloading data connection.");
						ftp.RO(this, bytesTransferred, flag);
					} else {
						ftp.SU(LogLevel.Info, "Info", "Data connection failed.");
						// notify other object
						ftp.VO(flag);
					}

					// set state
					transferMode = FtpTransferMode.Stream;
					// The socket is dropped without closing it here; after RO or VO no reuse
					// happens.
					socket = null;
					finished = true;
					return;
				}

				// log
				ftp.SU(LogLevel.Info, "Info", "Closing downloading data connection.");

				// close data connection
				try {
					// read end-of-data packet of block mode transfer
					if (transferMode == FtpTransferMode.Block) {
						// Block connection with EOF read stays open for the next transfer.
						if (endOfData) {
							// EOF already read => it's not needed to close the socket
							finished = true;
							return;
						} else {
							// not all the data have been received => this connection cannot be reused
							transferMode = FtpTransferMode.Stream;
						}
					}

					// stream mode - close
					try {
						if (tlsSocket == null && socket != null)
							socket.Shutdown(SocketShutdown.Both);
					} catch (Exception ex) {
						ftp.SU(LogLevel.Debug, "Info", "Error while closing data connection: {0}", ex);
					}
					if (tlsSocket != null) {
						tlsSocket.Close();
						tlsSocket = null;
						socket = null;
						isClosed = true;
					} else if (socket != null) {
						socket.Close();
						socket = null;
						isClosed = true;
					}
				} finally {
					// notify other object
					finished = true;
					ftp.VO(
						this,
						response, remotePath, 0, timestamp,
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
