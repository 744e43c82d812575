/*
 * Reads download data from an FTP data connection, using pqzei (a socket exposing a Cipher) when
 * it is set and ynzyw otherwise. ReceiveData waits on the socket while checking the control
 * connection for server replies, and in Block mode strips the 3-byte block headers and watches for
 * the end-of-file marker. Read validates its arguments and delegates to ReceiveData. ubxxq either
 * aborts a transfer that is still in progress or shuts down and closes the sockets, and then
 * reports the final response through qxwvb.upuog.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace aymjo
{
	internal class DownloadDataStream : vjetc
	{
		private bool endOfData = false;

		private bool closed = false;

		private bool connectionFailed = false;

		private int blockBytesRemaining;

		private bool endOfDataBlock; // current block carries the end-of-file descriptor

		private int lastControlCheck;

		private bool closeOnAbort;

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		public DownloadDataStream(bool clientToServer, Ftp clientFtp, vjetc serverDataChannel, string localPath, long restartOffset)
			: base(clientToServer, clientFtp, serverDataChannel, localPath, restartOffset, null)
		{
		}

		private void CheckControlResponse()
		{
			// A null result means no reply has arrived, and the transfer goes on.
			FtpResponse ftpResponse = qxwvb.zjhde(true);
			if (ftpResponse == null)
			{
				return;
			}
			// Reads zyqgk before reassigning it, so a stored response must already exist. Any new
			// reply that arrives while the stored one is not a preliminary group-1 reply ends the
			// transfer as UnexpectedResponse.
			if (zyqgk.Group != 1)
			{
				zyqgk = ftpResponse;
				kkjme(DataChannelState.UnexpectedResponse);
				throw new FtpException(zyqgk);
			}
			zyqgk = ftpResponse;
			// Example: stored 150, new 226 is accepted; new 550 fails as TransferFailed.
			if (zyqgk.Group == 1 || zyqgk.Group == 2)
			{
				return;
			}
			kkjme(DataChannelState.TransferFailed);
			throw new FtpException(zyqgk);
		}

		internal int ReceiveData(byte[] buffer, int offset, int maxlen)
		{
			try
			{
				Rebex.Net.ISocket iSocket = ynzyw;
				if (iSocket == null)
				{
					// A null ynzyw means ubxxq has already closed the connection.
					throw new ObjectDisposedException("FtpStream");
				}
				if (endOfData)
				{
					return 0;
				}
				Rebex.Net.ISocket iSocket2 = ynzyw;
				if (pqzei != null)
				{
					iSocket2 = pqzei;
				}
				qxwvb.rdovz(LogLevel.Debug, "Info", "Checking incoming data.");
				int num = qxwvb.kpjhg();
				int num2 = num - lastControlCheck;
				// The control connection is checked once the kpjhg value has moved more than 5000
				// past the last check, or has gone backwards.
				if (num2 < 0 || num2 > 5000)
				{
					lastControlCheck = num;
					CheckControlResponse();
				}
				// While no data is readable, each poll timeout rechecks the control connection, so
				// a server error ends the wait with an exception.
				while (!iSocket2.Poll(1000000, SocketSelectMode.SelectRead))
				{
					CheckControlResponse();
					qxwvb.klemx();
				}
				if (hilpd == FtpTransferMode.Block)
				{
					if (blockBytesRemaining == 0)
					{
						byte[] array = new byte[3];
						int num3 = array.Length;
						// Loops until all 3 header bytes are in; a closed connection partway
						// through the header counts as a protocol violation.
						do
						{
							int num4 = ((pqzei != null) ? pqzei.Receive(array, array.Length - num3, num3, SocketFlags.None) : ynzyw.Receive(array, array.Length - num3, num3, SocketFlags.None));
							if (num4 == 0)
							{
								throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
							}
							num3 -= num4;
						}
						while (num3 > 0);
						int num5 = array[0];
						// The length is big-endian: bytes 0x01 0x00 give 256.
						blockBytesRemaining = array[1] * 256 + array[2];
						// Descriptor 0 starts a plain data block and 64 marks end of file, after
						// the payload it may carry; any other value is rejected.
						if (num5 != 0)
						{
							if (num5 != 64)
							{
								throw new FtpException("Unsupported block descriptor.", FtpExceptionStatus.ServerProtocolViolation);
							}
							endOfDataBlock = true;
							// An end-of-file block with no payload ends the data at once; eovic
							// records when.
							if (blockBytesRemaining == 0)
							{
								endOfData = true;
								eovic = Environment.TickCount;
								return 0;
							}
						}
					}
					// Caps the receive at the bytes left in the block, so it never reads into the
					// next header. With 256 left and 4096 asked, at most 256 are read.
					maxlen = Math.Min(blockBytesRemaining, maxlen);
				}
				maxlen = ((pqzei != null) ? pqzei.Receive(buffer, offset, maxlen, SocketFlags.None) : ynzyw.Receive(buffer, offset, maxlen, SocketFlags.None));
				if (maxlen > 0)
				{
					qxwvb.bctxa(LogLevel.Debug, "Info", "Received {0} bytes of data through data connection.", maxlen);
				}
				if (hilpd == FtpTransferMode.Block)
				{
					blockBytesRemaining -= maxlen;
					// An end-of-file block that carries payload ends the data after its last byte.
					if (endOfDataBlock && blockBytesRemaining == 0 && maxlen > 0)
					{
						endOfData = true;
						eovic = Environment.TickCount;
					}
				}
				dtfdb += maxlen;
				if (maxlen == 0)
				{
					qxwvb.bctxa(LogLevel.Verbose, "Info", "Data transfer ended. {0} bytes transferred.", dtfdb);
					endOfData = true;
					// Only for a pqzei connection in a mode other than Block, a Cipher.Protocol
					// value above 771, and EnableStrictTransferShutdown set to false; left unset,
					// it counts as true and the send side stays open.
					if (pqzei != null && hilpd != FtpTransferMode.Block && (int)pqzei.Cipher.Protocol > 771 && !qxwvb.Settings.EnableStrictTransferShutdown.GetValueOrDefault(defaultValue: true))
					{
						pqzei.Shutdown(SocketShutdown.Send);
					}
				}
			}
			catch
			{
				// Setting connectionFailed makes ubxxq call lilai instead of sending an abort
				// through onile.
				if (ynzyw != null)
				{
					connectionFailed = true;
					ynzyw.Close();
				}
				throw;
			}
			return maxlen;
		}

		public override int Read(byte[] buffer, int offset, int count)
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
				throw new ArgumentException("Invalid offset.");
			}
			// Zero-length reads return before any socket or control check.
			if (count == 0)
			{
				return 0;
			}
			try
			{
				return ReceiveData(buffer, offset, count);
			}
			catch (Exception ex)
			{
				qxwvb.bctxa(LogLevel.Error, "Info", "Error while reading data: {0}", ex);
				throw;
			}
		}

		internal void EnableCloseOnAbort()
		{
			closeOnAbort = true;
		}

		protected override void ubxxq()
		{
			base.ubxxq();
			// A repeated close does nothing beyond the base call.
			if (closed)
			{
				return;
			}
			FtpResponse response = zyqgk;
			try
			{
				// The data has not ended and the server's reply is still preliminary, so the
				// transfer is aborted.
				if (!endOfData && response.Group == 1)
				{
					if (!connectionFailed)
					{
						qxwvb.rdovz(LogLevel.Verbose, "Info", "Aborting downloading data connection.");
						qxwvb.onile(this, dtfdb, jbemo);
					}
					else
					{
						qxwvb.rdovz(LogLevel.Verbose, "Info", "Data connection failed.");
						qxwvb.lilai(jbemo);
					}
					if (closeOnAbort)
					{
						// With closeOnAbort, a 126 response stands in for the real one and the
						// normal close path below runs.
						response = new FtpResponse(126, "Aborting", "126 Aborting");
					}
					else
					{
						hilpd = FtpTransferMode.Stream;
						closed = true;
						kkjme(DataChannelState.Aborted);
						// Without closeOnAbort this returns from the outer try, so no socket is
						// closed here and upuog is not called.
						return;
					}
				}
				qxwvb.rdovz(LogLevel.Verbose, "Info", "Closing downloading data connection.");
				try
				{
					if (hilpd == FtpTransferMode.Block)
					{
						if (endOfData)
						{
							closed = true;
							// The return runs inside the try, so the finally below still sets
							// closed and calls upuog, though no socket has been shut down.
							return;
						}
						// A Block transfer that ended early drops back to Stream mode.
						hilpd = FtpTransferMode.Stream;
					}
					try
					{
						if (pqzei == null && ynzyw != null)
						{
							// Only the plain socket is shut down; errors are logged and ignored so
							// that closing still goes on.
							ynzyw.Shutdown(SocketShutdown.Both);
						}
					}
					catch (Exception ex)
					{
						qxwvb.bctxa(LogLevel.Debug, "Info", "Error while closing data connection: {0}", ex);
					}
					if (pqzei != null)
					{
						pqzei.Close();
						pqzei = null;
						// Clearing both sockets makes any later ReceiveData throw
						// ObjectDisposedException.
						ynzyw = null;
						frsrd = true;
					}
					else if (ynzyw != null)
					{
						ynzyw.Close();
						ynzyw = null;
						frsrd = true;
					}
				}
				finally
				{
					closed = true;
					qxwvb.upuog(this, response, rutqd, 0L, izxja, false, jbemo);
				}
				qxwvb.rdovz(LogLevel.Verbose, "Info", "Data connection closed.");
			}
			catch (Exception ex2)
			{
				qxwvb.bctxa(LogLevel.Error, "Info", "Error while closing data connection: {0}", ex2);
				throw;
			}
		}
	}
}
