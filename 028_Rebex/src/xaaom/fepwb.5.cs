/*
 * Handles the data-connection side of an FTP server session: opening an outbound data socket,
 * wrapping it and optionally securing it with TLS, handing a pending connection to a transfer, and
 * sending the 226/426 reply once the transfer finishes. Pending work is held in the shared iioau
 * state: cixes holds the connection being opened, qracj the transfer in progress, and espii the
 * current data stream. prfrp consumes cixes and wcycq consumes qracj, and each of them cleans up
 * afterwards. mjkcx must close the stream on every path that does not end in a secured connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
	internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
	{
		/// <summary>
		/// Takes the pending connection task and clears the slot first, so a second call throws
		/// instead of awaiting the same task twice. If the awaited result carries nkgfs, it is
		/// passed to bjwvo before wjheo is returned. vwjhr(false) runs on every path, including
		/// when no connection is pending.
		/// </summary>
		public async Task<uezfn> prfrp()
		{
			try
			{
				Task<rouqc> pending = this.iioau.cixes;
				if (pending == null)
				{
					throw new FtpSessionException("No pending data connection to establish.", true);
				}
				this.iioau.cixes = null;
				this.itivc.xpcpb();
				rouqc connection = await pending.ConfigureAwait(false);
				if (connection.nkgfs != null)
				{
					await this.bjwvo(connection.nkgfs).ConfigureAwait(false);
				}
				return connection.wjheo;
			}
			finally
			{
				this.vwjhr(false);
			}
		}

		/// <summary>
		/// Returns true at once when no transfer is pending. A fault is stored as outcome sinwt and
		/// kept as the error. zliwv then decides whether the fault was a timeout, and uasvp runs
		/// before any reply is sent.
		/// </summary>
		public async Task<bool> wcycq()
		{
			Task<akzph> pending = this.iioau.qracj;
			if (pending == null)
			{
				return true;
			}
			this.iioau.ephgc();
			Exception error = null;
			akzph outcome;
			bool timedOut;
			try
			{
				try
				{
					outcome = await pending.ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					outcome = akzph.sinwt;
					error = ex;
				}
			}
			finally
			{
				timedOut = this.zliwv(error);
				await this.uasvp().ConfigureAwait(false);
			}
			// A clean outcome is mapped to its reply. A fault gets a timeout, cancel or generic
			// 426 reply, checked in that order, and only the generic case is logged. Returns false
			// only when the reply itself cannot be sent.
			try
			{
				if (error == null)
				{
					switch (outcome)
					{
					case akzph.pjodm:
						await this.fzmbp("226 Transfer complete.").ConfigureAwait(false);
						break;
					case akzph.orymu:
						await this.fzmbp("426 Transfer failed (unexpected data received).").ConfigureAwait(false);
						break;
					case akzph.dlhae:
						await this.fzmbp("426 Transfer failed (unable to close data connection gracefully).").ConfigureAwait(false);
						break;
					default:
						await this.fzmbp("426 Transfer failed.").ConfigureAwait(false);
						break;
					}
				}
				else if (timedOut)
				{
					await this.fzmbp("426 Transfer timed out.").ConfigureAwait(false);
				}
				else if (cawtw.dnyls(error))
				{
					await this.fzmbp("426 Transfer was canceled.").ConfigureAwait(false);
				}
				else
				{
					this.lnwqv("Data transfer failed: {0}", error, true);
					await this.fzmbp("426 Transfer failed.").ConfigureAwait(false);
				}
				return true;
			}
			catch (Exception ex)
			{
				if (!cawtw.yadnq(ex))
				{
					this.vcyzp(ex, "Unable to send response (data transfer result).", LogLevel.Info, false);
				}
				return false;
			}
		}

		/// <summary>
		/// Connects to the client's data endpoint. When the control endpoint's port is below 1024,
		/// the socket is bound to that port minus one first; for example, control port 21 binds to
		/// 20. ReuseAddress is set before the bind.
		/// </summary>
		public async Task<Socket> ijodb(IPEndPoint endPoint, CancellationToken cancellationToken)
		{
			kzjqp connection = new kzjqp();
			connection.ywxfa = endPoint;
			bool bound = false;
			connection.exocf = new Socket(connection.ywxfa.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				if (this.ygyim.tveah.Port < 1024)
				{
					connection.exocf.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
					connection.exocf.Bind(new IPEndPoint(this.ygyim.tveah.Address, this.ygyim.tveah.Port - 1));
				}
				// From here on, a failure is reported as a connect error rather than a bind error,
				// including when no bind was attempted.
				bound = true;
				await lkjse.rwshl<actzq>(new Action<AsyncCallback>(connection.hzunt), new Func<IAsyncResult, actzq>(connection.bxojy)).WaitAsync(cancellationToken).ConfigureAwait(false);
				connection.exocf.NoDelay = true;
				return connection.exocf;
			}
			catch (Exception ex)
			{
				try
				{
					connection.exocf.Close();
				}
				catch
				{
				}
				string message = bound ? qugru.pvzkw("Unable to establish data connection to {0}.", connection.ywxfa) : qugru.pvzkw("Unable to bind socket for data connection to {0}.", connection.ywxfa);
				this.vcyzp(ex, message, LogLevel.Info, true);
				return null;
			}
		}

		/// <summary>
		/// Stores the new stream in espii and returns it unchanged when no TLS is needed.
		/// </summary>
		public async Task<rouqc> mjkcx(Socket socket, bool secure, CancellationToken cancellationToken)
		{
			this.iioau.espii = new uezfn(socket, secure, true, this.bpiec, this.eelig, this.itivc, this.zkwgy, cancellationToken);
			if (!secure)
			{
				return this.iioau.espii;
			}
			bool secured = false;
			try
			{
				try
				{
					await this.iioau.espii.rjggt(this.uugdn).ConfigureAwait(false);
					// When resumption is required, the handshake must have resumed a session. For
					// protocol value 0x0304, its ticket must match ygyim.qjdqd; otherwise fvviu
					// must match the control session's value by ordinal comparison. Each mismatch
					// returns luaop.
					if (this.bpiec.FtpRequireDataSessionResumption)
					{
						TlsSession session = this.iioau.espii.ryewj;
						if (session == null)
						{
							this.yarxu("Closing data connection - TLS session resumption required (either none or invalid or expired resumption data received).");
							return fepwb.luaop;
						}
						TlsCipher cipher = this.ygyim.rtvxu;
						if (cipher != null && (int)cipher.Protocol == 0x0304)
						{
							int? ticket = session.mxdnq.qdhor(null)?.innmy?.gmvpi;
							if (ticket != this.ygyim.qjdqd)
							{
								this.yarxu("Closing data connection - TLS session resumed with unexpected PSK session ticket.");
								return fepwb.luaop;
							}
						}
						else if (session.fvviu != null)
						{
							if (this.ygyim.ryewj?.fvviu != null && !session.fvviu.Equals(this.ygyim.ryewj.fvviu, StringComparison.Ordinal))
							{
								this.yarxu("Closing data connection - TLS session resumption required (either none or invalid or expired resumption data received).");
								return fepwb.luaop;
							}
						}
					}
					secured = true;
				}
				catch (Exception ex)
				{
					this.vcyzp(ex, "Unable to secure data connection.", LogLevel.Info, true);
					// lxqpz means the failure was a timeout, and huyik means any other failure.
					gvitm failure = this.zliwv(ex) ? fepwb.lxqpz : fepwb.huyik;
					return failure;
				}
			}
			finally
			{
				// Runs for the luaop returns and for failures alike, because secured is set only
				// after every check passes.
				if (!secured)
				{
					await this.podvp(false).ConfigureAwait(false);
				}
			}
			return this.iioau.espii;
		}

		public async ValueTask DisposeAsync()
		{
			await this.qaiaa(false).ConfigureAwait(false);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// podvp runs even if uzfnh throws, and gdoqt runs even if podvp throws.
		/// </summary>
		public async Task wyuzy(bool disposing)
		{
			try
			{
				try
				{
					await this.uzfnh(false).ConfigureAwait(false);
				}
				finally
				{
					await this.podvp(false).ConfigureAwait(false);
				}
			}
			finally
			{
				this.gdoqt();
			}
		}
	}
}
