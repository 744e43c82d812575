/*
 * Manages the FTP control-channel replies and the data connection for a session. The SendResponse
 * overloads log a send failure and rethrow it as a handled FtpError. Greet and TrySendResponse
 * return false instead. A data connection is opened either actively (OpenActiveDataConnection
 * connects out through ConnectDataSocket) or passively (OpenPassiveDataConnection accepts through
 * AcceptDataSocket). Both paths then go through SetupDataConnection, which stores a gggax wrapper
 * in gtrbt.gpprq and optionally secures it with TLS. DiscardDataConnection works on the pending
 * task held in gtrbt.tbtxh, closing or cancelling whatever it yields.
 */
#nullable enable
namespace lagni
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using System.Threading.Tasks;
	using Rebex;
	using Rebex.Net;

	using FtpError = Rebex.Net.Servers.Ftp.FtpSessionException;

	/// <summary>
	/// Server-side implementation of the FTP protocol.
	/// </summary>
	internal partial class luaeo : coqri, yrtwy, ibsms, qcfml
	{
		/// <summary>
		/// Calls bhbwj(keepTask) in finally on every path, including the early return when no task
		/// is pending.
		/// </summary>
		private async Task DiscardDataConnection(bool keepTask)
		{
			try
			{
				Task<jbxcr>? pending = gtrbt.tbtxh;
				if (pending == null)
					return;

				// Clearing the field before awaiting means gtrbt.tbtxh no longer exposes the task
				// while it is cancelled and awaited.
				if (!keepTask)
					gtrbt.tbtxh = null;

				try
				{
					if (pending.IsCompleted)
					{
						tnzsi("Discarding data connection.");
					}
					else
					{
						tnzsi("Cancelling attempt to establish data connection.");
						// lzagd.Cancel() is called only for a task that has not yet completed.
						lzagd.Cancel();
					}
				}
				catch
				{
				}

				try
				{
					// Awaiting a cancelled or faulted task throws; the empty catch absorbs it, so
					// nothing is closed in that case.
					jbxcr result = await pending.ConfigureAwait(false);
					if (result.tkjdd != null)
					{
						try
						{
							await result.tkjdd.cyyqc().ConfigureAwait(false);
						}
						catch (Exception ex)
						{
							// Errors while closing are logged and not rethrown.
							hrsqf("An error occurred while closing data connection: {0}", ex, true);
						}
					}
				}
				catch
				{
				}
			}
			finally
			{
				bhbwj(keepTask);
			}
		}

		/// <summary>
		/// If cqtta is null or empty, afewh is sent as a complete response; otherwise cqtta is sent
		/// with code 220. Any failure is logged and reported as false.
		/// </summary>
		private async Task<bool> Greet()
		{
			try
			{
				if (string.IsNullOrEmpty(cqtta))
					await cvmob.hrkze(afewh).ConfigureAwait(false);
				else
					await cvmob.ovxxa("220", cqtta).ConfigureAwait(false);

				return true;
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to send welcome message.", LogLevel.Info, false);
			}

			return false;
		}

		/// <summary>
		/// Sends response to client and waits until the response is delivered.
		/// </summary>
		/// <param name="code">Response code.</param>
		/// <param name="message">Response message.</param>
		/// <returns>Task.</returns>
		public async Task SendResponse(string code, string? message)
		{
			try
			{
				await cvmob.ovxxa(code, message).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to send response.", LogLevel.Info, false);
				// The original exception becomes the inner exception, and Handled is set on the
				// thrown FtpError.
				throw new FtpError(wpqff.jjvwu, ex, false) { Handled = true };
			}
		}

		/// <summary>
		/// Sends response to client and waits until the response is delivered.
		/// </summary>
		/// <param name="responses">Response(s) to send.</param>
		/// <returns>Task.</returns>
		public async Task SendResponse(zojpi responses)
		{
			try
			{
				await cvmob.kbsoi(responses, false).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to send response.", LogLevel.Info, false);
				throw new FtpError(wpqff.jjvwu, ex, false) { Handled = true };
			}
		}

		/// <summary>
		/// Sends response to client and waits until the response is delivered.
		/// </summary>
		/// <param name="response">Response to send.</param>
		/// <returns>Task.</returns>
		public async Task SendResponse(string response)
		{
			try
			{
				await cvmob.hrkze(response).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to send response.", LogLevel.Info, false);
				throw new FtpError(wpqff.jjvwu, ex, false) { Handled = true };
			}
		}

		/// <summary>
		/// Sends response to client and waits until the response is delivered.
		/// </summary>
		/// <param name="response">Response to send.</param>
		/// <returns>Whether response was sent.</returns>
		public async Task<bool> TrySendResponse(string response)
		{
			try
			{
				await cvmob.hrkze(response).ConfigureAwait(false);
				return true;
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to send response.", LogLevel.Info, false);
				// Uses the same logging as SendResponse, but reports failure as false instead of
				// throwing.
				return false;
			}
		}

		private async Task<System.Net.Sockets.Socket?> AcceptDataSocket(CancellationToken cancellationToken)
		{
			try
			{
				Task<System.Net.Sockets.Socket> accept = ztpwc.wprca(aorvo);
				System.Net.Sockets.Socket? socket = null;
				try
				{
					// cyzwn.ihdji waits for the accept task from ztpwc.wprca(aorvo) while
					// observing cancellationToken.
					socket = await cyzwn.ihdji(accept, cancellationToken).ConfigureAwait(false);
				}
				finally
				{
					// bhbwj(false) runs whether or not the accept succeeded.
					bhbwj(false);
					if (socket == null)
					{
						// If no socket was obtained, the accept task is handed to ltlue.klzzg
						// together with fiuxn.
						ltlue.hsqne(ltlue.klzzg(accept, fiuxn));
					}
				}
				// NoDelay disables Nagle's algorithm, so small writes on the data socket are sent
				// without delay.
				socket.NoDelay = true;
				return socket;
			}
			catch (Exception ex)
			{
				mxydw(ex, "Unable to establish data connection.", LogLevel.Info, true);
				return null;
			}
		}

		private async Task<System.Net.Sockets.Socket?> ConnectDataSocket(IPEndPoint remoteEndpoint, CancellationToken cancellationToken)
		{
			bool isBound = false;
			System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(remoteEndpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				// When the control connection's local port is below 1024, the data socket binds to
				// the same address at port minus one. For example, control port 21 gives data port
				// 20. ReuseAddress allows that port to be bound again. For other ports the OS
				// picks the local endpoint.
				if (kqryf.ryzbl.Port < 1024)
				{
					socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
					socket.Bind(new IPEndPoint(kqryf.ryzbl.Address, kqryf.ryzbl.Port - 1));
				}
				// isBound is set even when no explicit bind happened; it only selects which
				// failure message is logged.
				isBound = true;
				// gqifz.gfdga turns the BeginConnect/EndConnect pair into an awaitable task, which
				// cyzwn.ihdji waits on with cancellation.
				await cyzwn.ihdji(
					gqifz.gfdga(
						callback => socket.BeginConnect(remoteEndpoint, callback, null),
						asyncResult =>
						{
							socket.EndConnect(asyncResult);
							return vyykz.rqihx;
						}),
					cancellationToken).ConfigureAwait(false);
				socket.NoDelay = true;
				return socket;
			}
			catch (Exception ex)
			{
				try
				{
					// Any failure closes the socket; errors from Close are ignored.
					socket.Close();
				}
				catch
				{
				}
				string message = isBound ? adgom.uaohe("Unable to establish data connection to {0}.", remoteEndpoint) : adgom.uaohe("Unable to bind socket for data connection to {0}.", remoteEndpoint);
				mxydw(ex, message, LogLevel.Info, true);
				return null;
			}
		}

		private async Task<jbxcr> OpenActiveDataConnection(IPEndPoint remoteEndpoint, CancellationToken cancellationToken, bool isSecured)
		{
			System.Net.Sockets.Socket? socket = await ConnectDataSocket(remoteEndpoint, cancellationToken).ConfigureAwait(false);
			if (socket == null)
			{
				// A null socket means failure, and sgjpe(null) chooses between the yjhbq and ixnyw
				// results.
				return sgjpe(null) ? yjhbq : ixnyw;
			}
			fgduz("Established data connection to {0} in active mode.", remoteEndpoint);
			return await SetupDataConnection(socket, isSecured, cancellationToken).ConfigureAwait(false);
		}

		private async Task<jbxcr> OpenPassiveDataConnection(CancellationToken cancellationToken, bool isSecured)
		{
			System.Net.Sockets.Socket? socket = await AcceptDataSocket(cancellationToken).ConfigureAwait(false);
			if (socket == null)
			{
				return sgjpe(null) ? yjhbq : ixnyw;
			}
			IPEndPoint? remoteEndPoint = socket.RemoteEndPoint as IPEndPoint;
			IPAddress address = kqryf.koegc.Address;
			if (!remoteEndPoint.Address.Equals(address) && !sceuc.lrifs)
			{
				try
				{
					socket.Close();
				}
				catch
				{
				}
				qcpfj("Rejecting data connection from {0} (only {1} is allowed).", remoteEndPoint.Address, address);
				zojpi ftpResponse = new zojpi();
				// The reply uses the FTP multi-line form: "425-" on the first line and "425 " on
				// the final line.
				ftpResponse.huyhd("425-Rejecting data connection from {0} (only {1} is allowed).", remoteEndPoint.Address, address);
				ftpResponse.hoxro("425 Closing data connection; transfer not started.");
				return ftpResponse;
			}
			fgduz("Established data connection to {0} in passive mode.", remoteEndPoint);
			return await SetupDataConnection(socket, isSecured, cancellationToken).ConfigureAwait(false);
		}

		private async Task<jbxcr> SetupDataConnection(System.Net.Sockets.Socket socket, bool isSecured, CancellationToken cancellationToken)
		{
			// The wrapper is stored in gtrbt.gpprq and returned as the result once setup succeeds.
			gtrbt.gpprq = new gggax(socket, isSecured, true, sceuc, nlrmx, uatcv, wjsxf, cancellationToken);
			if (isSecured)
			{
				bool sslAuthenticated = false;
				try
				{
					try
					{
						await gtrbt.gpprq.leoyc(rvtut).ConfigureAwait(false);
						// When resumption is required, a handshake that produced no session is
						// rejected with nqgzq.
						if (sceuc.FtpRequireDataSessionResumption)
						{
							TlsSession? tlsSession = gtrbt.gpprq.ddzbg;
							if (tlsSession == null)
							{
								kwvwt("Closing data connection - TLS session resumption required (either none or invalid or expired resumption data received).");
								return nqgzq;
							}
							TlsCipher? cipher = kqryf.zfvzu;
							// 0x0304 is the TLS 1.3 protocol value. For TLS 1.3 the resumed PSK
							// ticket must match kqryf.zurmh; for other versions the ykhgj values
							// are compared ordinally, and only when both are non-null.
							if (cipher != null && (int)cipher.Protocol == 0x0304)
							{
								if (tlsSession.qajvi.ogqqk(null)?.qiysz?.ukkow != kqryf.zurmh)
								{
									kwvwt("Closing data connection - TLS session resumed with unexpected PSK session ticket.");
									return nqgzq;
								}
							}
							else if (tlsSession.ykhgj != null)
							{
								if (kqryf.ddzbg?.ykhgj != null && !tlsSession.ykhgj.Equals(kqryf.ddzbg.ykhgj, StringComparison.Ordinal))
								{
									kwvwt("Closing data connection - TLS session resumption required (either none or invalid or expired resumption data received).");
									return nqgzq;
								}
							}
						}
						// Reached only after every check passes; each early return leaves this
						// false, so the finally block calls hqsik(false).
						sslAuthenticated = true;
					}
					catch (Exception ex)
					{
						mxydw(ex, "Unable to secure data connection.", LogLevel.Info, true);
						// sgjpe(ex) chooses between the ualuf and pljpq results.
						return sgjpe(ex) ? ualuf : pljpq;
					}
				}
				finally
				{
					if (!sslAuthenticated)
					{
						await hqsik(false).ConfigureAwait(false);
					}
				}
			}
			return gtrbt.gpprq;
		}
	}
}
