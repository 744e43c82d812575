using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace axqwa
{
	/// <summary>
	/// Base class for SSH connections.
	/// </summary>
	internal abstract partial class wdynb : ideil, IAsyncDisposable
	{
		/// <summary>
		/// Processes received data. Its return value determines how many bytes are needed before the next call.
		/// </summary>
		/// <returns></returns>
		private async ValueTask<int> ProcessSafeAsync()
		{
			SshException sshError;
			Exception error;
			gylkf packetType = 0;

			try
			{
				switch (xpvtg())
				{
					case hcapx.wrdeg:
						utovz((LogLevel)wzfcc, "Session closed.");
						return 0;

					case hcapx.gbjvp:
						return await qgrry().ConfigureAwait(false);
				}

				var buffer = jeduw.viumz();
				var offset = jeduw.vwhko;

				// do not decode size multiple times
				if (biejc == 0)
				{
					int headerSize = tskkr.vytol(buffer, offset, tskkr.eobcw);
					biejc = tskkr.jwjkn(buffer, offset, headerSize);

					// Packet length must lie between the header size and iiujs; anything outside
					// closes the session with a protocol error.
					if (biejc > iiujs)
					{
						throw new SshException(false, ptffa.ubhlo, kmhqr.zqksg("Received packet is too long ({0} bytes).", biejc)).bztud();
					}
					if (biejc < tskkr.eobcw)
					{
						throw new SshException(false, ptffa.ubhlo, kmhqr.zqksg("Received packet is too short ({0} bytes).", biejc)).bztud();
					}
				}

				// wait until complete packet is received - return the expected length
				if (biejc > jeduw.ggrza - jeduw.vwhko)
				{
					// Returning the full packet length tells the caller how many bytes must be
					// buffered before this method runs again; biejc is kept so the header is not
					// decoded twice.
					return biejc;
				}

				int bodyLength = tskkr.utexf(new ArraySegment<byte>(buffer, offset, biejc), out byte[] body);

				wdynb.jteuf result;
				using (cnbes.touiu(wqsdb.rdbqu<byte>(body, 0, bodyLength)))
				{
					int sequenceNumber = tskkr.soarr;
					// The packet is dropped from the receive buffer before its handler runs, so a
					// throwing handler cannot cause the same bytes to be processed again.
					jeduw.whpbd(biejc);

					var input = cnbes;
					packetType = (gylkf)input.hjvmp();

					// process packet
					result = await fkvyt(input, packetType, sequenceNumber).ConfigureAwait(false);
					// The packet type is cleared once the handler returns, so the generic catch
					// below can tell whether an exception came from inside a handler (type known)
					// or from framing and decoding before it.
					packetType = 0;
				}

				switch (result)
				{
					// disconnect
					case wdynb.jteuf.lcnxr:
						zhlcf((LogLevel)wzfcc, "Stopping session. Disconnect requested by the {0}.", izwfe);
						break;

					// stop current session
					case wdynb.jteuf.ynjqq:
						utovz((LogLevel)wzfcc, "Stopping session. Unexpected SSH packet received.");
						break;

					case wdynb.jteuf.basaz:
						// Resetting biejc is required before the next packet, otherwise the old
						// length would be reused and the next header never decoded.
						biejc = 0;
						// Only the header size is needed to start decoding the next packet's
						// length.
						return tskkr.eobcw;

					// default
					default:
						zhlcf(LogLevel.Error, "Stopping session. Unexpected result {0}.", result);
						break;
				}

				// close session properly
				await jtrdz(null, wdynb.kxivy.mdvpm).ConfigureAwait(false);
				return 0;
			}
			catch (SshException ex)
			{
				sshError = ex;
				error = ex;
				if (!sshError.qzyrn)
				{
					// log error (if not already logged)
					if (sshError.sprzo)
					{
						utovz(LogLevel.Error, error.Message);
					}
					else
					{
						// log unexpected
						pzztc(LogLevel.Error, "{0} Error: {1}", error.Message, error);
					}
				}
			}
			catch (Exception ex)
			{
				error = ex;
				sshError = null;
				// log
				if (packetType == 0)
				{
					zhlcf(LogLevel.Error, "Error while processing packet: {0}", error);
				}
				else
				{
					// log unexpected
					pzztc(LogLevel.Error, "Error while processing packet {0}: {1}", tfkyi.boogf(packetType), error);
				}
			}

			try
			{
				// Only errors flagged with bxmym are reported to the peer with their own message
				// and code; socket errors send nothing because the connection is already unusable.
				if (sshError != null && sshError.bxmym)
				{
					await geyur(sshError.Message, sshError.sxvwc).ConfigureAwait(false);
				}
				else if (error is SocketException)
				{
					// do not send message, do not log error
				}
				else
				{
					await geyur("Internal server error.", ptffa.wfodm).ConfigureAwait(false);
				}
			}
			catch (SshException ex)
			{
				if (!ex.qzyrn)
				{
					zhlcf(LogLevel.Error, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
				}
			}
			catch (Exception ex)
			{
				zhlcf(LogLevel.Error, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
			}

			// The session is always stopped after an error, even if sending the disconnect notice
			// failed.
			await jtrdz(error, wdynb.kxivy.mdvpm).ConfigureAwait(false);

			return 0;
		}

		/// <summary>
		/// Receives identification string from the remote peer. Throws if the identification line
		/// is too long, does not start with 'SSH-' or names an unsupported protocol version.
		/// </summary>
		/// <returns></returns>
		private async ValueTask<int> ReceiveIdentificationAsync()
		{
			var buffer = jeduw.qkhfs();

			// look for line feed char
			var limBuffer = buffer.limuo(0, jeduw.ggrza);
			int index = limBuffer.eeqvh((byte)'\n');

			// if LF is not found within the limit, it is time to close connection and do not wait for LF
			if (index < 0)
			{
				// Without a line feed, the buffer is allowed to grow up to wlgoe bytes; past that
				// the peer is treated as not speaking SSH.
				if (jeduw.ggrza >= wlgoe)
				{
					// too big, close the connection
					var error = "Invalid SSH identification string (too long).";
					utovz((LogLevel)wzfcc, error);
					var ex = new SshException(true, ptffa.zdpwk, error);
					ex.irzum();
					throw ex;
				}

				// further wait
				return jeduw.ggrza + 1;
			}

			// check if identification header is present and remove it from the receive buffer
			string hdr = null;
			byte[] lineBytes = null;
			bool found = false;

			// The line needs more than three bytes before the LF to hold at least "SSH-".
			if (index > 3)
			{
				var last = index;
				// A trailing CR is optional, so both CRLF and bare LF line endings are accepted.
				if (jeduw[last - 1] == 13) // check if CR is present
				{
					last--;
				}

				// make string
				lineBytes = jeduw.utyqo(last);
				hdr = EncodingTools.qasab(Encoding.UTF8, lineBytes, 0, last);

				// verify SSH
				if (hdr.StartsWith("SSH-", StringComparison.Ordinal))
				{
					// drop processed data (including LF)
					jeduw.whpbd(index + 1 - last);
					found = true;
				}
			}

			// SSH identification not found
			if (!found)
			{
				// close the connection (not a SSH peer)
				var error = "Invalid SSH identification string (unknown protocol).";
				utovz((LogLevel)wzfcc, error);
				var ex = new SshException(true, ptffa.zdpwk, error);
				ex.irzum();
				throw ex;
			}

			// store
			lock (xnifg)
			{
				acvmt = lineBytes;
			}
			{
				string fullRemoteVersion = hdr;
				zhlcf(LogLevel.Debug, "Remote SSH version: {0}", fullRemoteVersion);

				// check SSH versions
				if (!fullRemoteVersion.StartsWith("SSH-1.99-", StringComparison.Ordinal)
				 && !fullRemoteVersion.StartsWith("SSH-2.0-", StringComparison.Ordinal))
				{
					zhlcf((LogLevel)wzfcc, "Unsupported SSH protocol version '{0}'.", fullRemoteVersion);
					var ex = new SshException(true, ptffa.zdpwk,
						"Unsupported SSH protocol version.");
					ex.irzum();
					throw ex;
				}
			}

			// update state
			lock (xnifg)
			{
				sddmb = hcapx.ebtes;
			}

			// update remote version and continue
			owyra(hdr);
			await tjbmr().ConfigureAwait(false);

			// After the identification line, input switches to binary packets, so only a header's
			// worth of bytes is needed next.
			return tskkr.eobcw;
		}

		/// <summary>
		/// Sends the Disconnect message to the remote peer, if the connection is still usable.
		/// </summary>
		/// <returns></returns>
		private async ValueTask SendDisconnectCoreAsync(ptffa reasonCode, string message)
		{
			var state = xpvtg();

			// nothing to do if connection closed or terminated
			if (state == hcapx.wrdeg || pkbnc.iifuh)
			{
				return;
			}

			try
			{
				try
				{
					// Before identification exchange the peer cannot parse packets, so the reason
					// goes out as plain ASCII text.
					if (state == 0)
					{
						// identification not exchanged yet, send the message as plain text
						var idBytes = Encoding.ASCII.GetBytes(message);
						if (pkbnc.hixth())
						{
							await ((wuchm)zbmdm).SendAsync(new ArraySegment<byte>(idBytes, 0, idBytes.Length)).ConfigureAwait(false);
						}
					}
					else if (state >= (hcapx)2 && state <= (hcapx)4)
					{
						var packet = new owcvv(reasonCode, message);
						if (pkbnc.hixth())
						{
							await fokhi(packet).ConfigureAwait(false);
						}
					}
				}
				catch (ObjectDisposedException)
				{
					utovz(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
				catch (SocketException ex)
				{
					int normalizedError = nxsjj.cihuw(ex);

					// WSAECONNABORTED is a common error
					if (normalizedError != 10053)
					{
						throw new SocketException(normalizedError);
					}

					utovz(LogLevel.Debug, "Disconnect message not sent, session already closed.");
				}
				catch (SshException)
				{
					throw;
				}
				catch (Exception error)
				{
					zhlcf(LogLevel.Error, "Unexpected exception in SendDisconnectAsync: {0}", error);
					throw;
				}
			}
			finally
			{
				// frioh runs even when sending fails, so the pkbnc state is updated on every path
				// past the early return.
				pkbnc.frioh(null);
			}
		}

		/// <summary>
		/// Sends the Disconnect packet and stops the session.
		/// </summary>
		private async ValueTask SendDisconnectAndStopSessionCoreAsync(string message, ptffa error)
		{
			try
			{
				await geyur(message, error).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				zhlcf(LogLevel.Debug, "Unexpected exception in SendDisconnectAndStopSessionCoreAsync-SendDisconnectAsync: {0}", ex);
			}

			// Failures while sending are only logged so that the session is still stopped with the
			// original reason.
			await jtrdz(new SshException(true, error, message).irzum(), wdynb.kxivy.rvfpx).ConfigureAwait(false);
		}

		/// <summary>
		/// Starts the operation and waits for its completion.
		/// </summary>
		private async Task StartAndWaitAsync()
		{
			var operation = await tjbmr().ConfigureAwait(false);
			await operation.kpmtq.ConfigureAwait(false);
		}

		/// <summary>
		/// Sends Disconnect request to remote side and disposes the connection.
		/// </summary>
		private async Task CloseAsync()
		{
			try
			{
				await geyur("Session closed.", ptffa.wfodm).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				zhlcf(LogLevel.Error, "Error while calling SendDisconnectAsync: {0}", ex);
			}

			// The connection is disposed even when the disconnect notice could not be sent.
			await DisposeAsync().ConfigureAwait(false);
		}
	}
}
