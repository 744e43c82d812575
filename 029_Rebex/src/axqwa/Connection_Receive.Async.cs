/*
 * Runs the receive loop for a connection over a shared receive buffer, where the unread data lies
 * between offsets vwhko and ggrza. When that span already holds the required count, bpmeo
 * processes it; otherwise the buffer is grown and the socket is read until the shortfall arrives,
 * the channel closes or a read fails. The results go through one reused ruqee to lugzs, whose
 * return value is the next required count, and zero or less ends the loop. Any failure ends in
 * jtrdz, and OnConnectionClosedAsync logs a close, passes it to jtrdz and returns zero.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace axqwa
{
	internal abstract partial class wdynb
	{
		/// <summary>
		/// Loop to constantly read incoming bytes from the connection.
		/// </summary>
		/// <param name="requiredLength">Number of bytes required before the first processing.</param>
		internal async Task StartReceiveAsync(int requiredLength)
		{
			Exception loopException = null;

			try
			{
				int bytesRequired = requiredLength;
				// One instance is refilled by xvgvt on every pass instead of being allocated per
				// read.
				ruqee values = new ruqee();

				do
				{
					// get receive window and prepare to receive data
					cvgth<byte> completeWindow = jeduw.qkhfs();
					cvgth<byte> rawReceiveBuffer = completeWindow.limuo(jeduw.vwhko, jeduw.ggrza - jeduw.vwhko);

					// Enough unread bytes are already buffered, so they are processed without
					// touching the socket.
					if (rawReceiveBuffer.auphj >= bytesRequired)
					{
						bytesRequired = await bpmeo()
							.ConfigureAwait(continueOnCapturedContext: false);

						if (bytesRequired <= 0)
						{
							zhlcf(LogLevel.Info, "ProcessSafeAsync returned '{0}' bytes. StartReceiveAsync loop now exits.", bytesRequired);
							await jtrdz(null, kxivy.mdvpm)
								.ConfigureAwait(continueOnCapturedContext: false);
							return;
						}

						continue;
					}

					// When every buffered byte has been consumed, ltfcx is called before more data
					// is read.
					if (jeduw.vwhko > 0 && jeduw.ggrza == jeduw.vwhko)
					{
						jeduw.ltfcx();
					}

					if (jeduw.vwhko > 36000)
					{
						jeduw.ospdy(jeduw.vwhko);
					}

					// Capacity is requested for the full required count past the write offset.
					jeduw.xzpvo(jeduw.ggrza + bytesRequired);

					byte[] buffer = jeduw.viumz();
					var socket = zbmdm;
					Exception transportException = null;

					int totalBytesRead = 0;
					// Only the shortfall is read. For example, with vwhko=10, ggrza=14 and 10
					// bytes required, 6 bytes are read at offset 14.
					cvgth<byte> readBytes = wqsdb.rdbqu<byte>(buffer, jeduw.ggrza, bytesRequired - (jeduw.ggrza - jeduw.vwhko)),
								processedBytes = readBytes;
					bool canceled = false;
				
					do
					{
						try
						{
							if (!pkbnc.sjmwf)
							{
								pzztc(LogLevel.Debug, "StartReceiveAsync detected closed receive channel. Last required receive length: '{0}' bytes. Received '{1}' bytes.", bytesRequired, totalBytesRead);
								break;
							}

							int bytesRead = await xtzcy.lfwhm(((lxlvj)socket).ReceiveAsync((ArraySegment<byte>)readBytes), hwruz.Token)
								.ConfigureAwait(continueOnCapturedContext: false);

							// connection closed?
							if (bytesRead == 0x00)
							{
								utovz(LogLevel.Debug, "StartReceiveAsync received end of data.");
								break;
							}

							// move the rest of the buffer
							readBytes = readBytes.mwpig(bytesRead);
							// The slice advances past the bytes just read, so a short read
							// continues where it stopped.
							totalBytesRead += bytesRead;
						}
						catch (Exception e)
						{
							// The exception is kept rather than rethrown, so it ends the inner
							// loop and still reaches lugzs through values.
							transportException = e;
						}

						if (transportException is SocketException se)
						{
							// socket has been aborted
							if (se.ErrorCode == 10053 || se.ErrorCode == 995 /* ERROR_OPERATION_ABORTED */)
							{
								canceled = true;

								utovz(LogLevel.Info, "StartReceiveAsync receive channel aborted.");
							}
						}
						else if (transportException is OperationCanceledException)
						{
							// connection was canceled
							canceled = true;

							utovz(LogLevel.Info, "StartReceiveAsync receive channel canceled.");
						}
						else if (transportException is ObjectDisposedException)
						{
							// connection was closed
							canceled = true;

							utovz(LogLevel.Info, "StartReceiveAsync receive channel disposed.");
						}
					}
					while (readBytes.fezlr == false && transportException == null && pkbnc.sjmwf);

					// Cancellation only adds a log line here; the partial data is still processed
					// below.
					if (canceled)
					{
						pzztc(LogLevel.Debug, "Last required receive length: '{0}' bytes. Received '{1}' bytes.", bytesRequired, totalBytesRead);
					}

					// re-create receive window including data received now
					cvgth<byte> receivedBytes = processedBytes.limuo(0, totalBytesRead);
					// The window starts at offset 0 and ends after the new bytes, because ggrza
					// itself was not advanced by this read.
					cvgth<byte> receiveWindow = wqsdb.rdbqu<byte>(buffer, 0, jeduw.ggrza + receivedBytes.auphj);

					// and process this input
					values.xvgvt(receivedBytes, receiveWindow, bytesRequired, transportException);

					bytesRequired = await lugzs(values)
						.ConfigureAwait(continueOnCapturedContext: false);
				}
				while (bytesRequired > 0 && pkbnc.sjmwf);

				utovz(LogLevel.Debug, "StartReceiveAsync loop is about to exit.");
			}
			catch (Exception e)
			{
				loopException = e;
				zhlcf(LogLevel.Error, "An error occurred in StartReceiveAsync: {0}", e);
			}

			// The closing call is made outside the catch block, so an awaited failure there is not
			// caught by this handler.
			if (loopException != null)
			{
				await jtrdz(loopException, kxivy.mdvpm)
					.ConfigureAwait(continueOnCapturedContext: false);
			}
		}

        private async ValueTask<int> OnConnectionClosedAsync(Exception error)
        {
            // A null error means an orderly close, which is logged at the wzfcc level rather than
            // as an error.
            if (error == null)
                zhlcf((LogLevel)wzfcc, "Connection closed by the {0}.", izwfe);
            else if (error is SocketException sex)
                utovz((LogLevel)wzfcc, nxsjj.wbqkj(sex));
            else
                zhlcf(LogLevel.Error, "Connection failed due to error: {0}", error);

            await jtrdz(error, kxivy.mdvpm)
                .ConfigureAwait(false);

            return 0;
        }
	}
}
