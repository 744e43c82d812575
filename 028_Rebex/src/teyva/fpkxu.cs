/*
 * Handles one session's FTP data connections: it opens an outbound data socket, wraps it in prpdz
 * as kixtm (running TLS negotiation and session checks if secure), finishes pending transfer tasks
 * and closes the connection. Pending tasks sit in cgfwu and pmrly, and each is cleared before it
 * is awaited so it is only consumed once; mvrvq is reset whenever a transfer finishes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;

namespace teyva {
	// Représente une session individuelle sur le serveur FTP.
	internal partial class fpkxu: qybyi, IDisposable, daedl, yyjfx {
		/// <summary>
		/// This is the TLS 1.3 wire version number; it is compared with the configured TLS settings
		/// to choose which session check applies.
		/// </summary>
		private const int Tls13ProtocolVersion = 0x0304;

		/// <summary>
		/// Awaits the pending transfer and returns its epvzw, passing any easzk to ebjnl first.
		/// punmu(false) runs on every path, including the throw when nothing is pending.
		/// </summary>
		public async Task<prpdz> oodbx() {
			try {
				var transfer = cgfwu;
				if (transfer == null)
					throw new FtpSessionException(ca.cp(459), true);

				cgfwu = null;
				mvrvq = false;
				dotnb.aulnp();

				// Attendre jusqu'à ce que l'action de transfert de données soit terminée.
				var result = await transfer.ConfigureAwait(false);

				if (result.easzk != null)
					await ebjnl(result.easzk, false).ConfigureAwait(false);

				return result.epvzw;
			}
			finally {
				punmu(false);
			}
		}

		/// <summary>
		/// Returns true when nothing is pending. Errors from the transfer are caught so that cbcus
		/// runs before any reply is sent. Returns false only if sending the reply itself fails.
		/// </summary>
		public async Task<bool> lwtpx() {
			var transfer = pmrly;
			if (transfer == null)
				return true;

			pmrly = null;

			fnmow result;
			Exception error;
			try {
				try {
					result = await transfer.ConfigureAwait(false);
					error = null;
				}
				catch (Exception ex) {
					result = fnmow.noxnm;
					error = ex;
				}
			}
			finally {
				await cbcus().ConfigureAwait(false);
			}

			// The reply is chosen from the result if the transfer succeeded; otherwise yhtzw.menfw
			// and vctjl pick it from the error.
			try {
				if (error == null) {
					switch (result) {
						case fnmow.noxnm:
							await bdbyn(ca.cp(685)).ConfigureAwait(false);
							break;

						case fnmow.nbmhg:
							await bdbyn(ca.cp(354)).ConfigureAwait(false);
							break;

						case fnmow.hrmcw:
							await bdbyn(ca.cp(290)).ConfigureAwait(false);
							break;

						default:
							await bdbyn(ca.cp(694)).ConfigureAwait(false);
							break;
					}
				}
				else if (yhtzw.menfw(error)) {
					if (vctjl())
						await bdbyn(ca.cp(665)).ConfigureAwait(false);
					else
						await bdbyn(ca.cp(737)).ConfigureAwait(false);
				}
				else {
					mhpac(ca.cp(5260), error, true);
					await bdbyn(ca.cp(694)).ConfigureAwait(false);
				}

				return true;
			}
			catch (Exception ex) {
				mhpac(ca.cp(714), ex, true);
				return false;
			}
			finally {
				// Cleared on every path, even when replying fails.
				mvrvq = false;
			}
		}

		// Crée un socket et se connecte à l'hôte et au port distants spécifiés pour le transfert de données.
		public async Task<Socket> wdxkh(IPEndPoint remoteEndPoint, CancellationToken cancellationToken) {
			// Returns null instead of throwing on failure, after the socket is closed and the
			// error is logged.
			var connection = new ezply();
			connection.osldf = remoteEndPoint;
			bool connecting = false;
			connection.wdoum = new Socket(connection.osldf.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

			try {
				// For example, a configured local port of 21 binds this socket to port 20.
				// ReuseAddress lets that fixed port be bound again.
				if (qbqjx.vyxoq.Port < 1024) {
					// Lier le socket au port qui précède celui de l'adresse locale configurée.
					connection.wdoum.SetSocketOption(
						SocketOptionLevel.Socket,
						SocketOptionName.ReuseAddress,
						true
					);

					connection.wdoum.Bind(new IPEndPoint(qbqjx.vyxoq.Address, qbqjx.vyxoq.Port - 1));
				}

				// This flag tells a failure during connect apart from one during bind, which picks
				// the log message.
				connecting = true;
				await hdflf.mtcza<uhjur>(connection.xevdm, connection.shacb).WaitAsync(cancellationToken).ConfigureAwait(false);

				// Turns off Nagle batching so small writes go out at once.
				connection.wdoum.NoDelay = true;

				return connection.wdoum;
			}
			catch (Exception ex) {
				// Errors from Close are ignored so the original failure is still reported.
				try { connection.wdoum.Close(); }
				catch { }

				if (yhtzw.tsuou(ex)) {
					rqhnf(ca.cp(5354));
				}
				else if (tfofy.tiyrv(kiwxe, ojxyw.WarningDtp)) {
					if (connecting)
						xafbi(ca.cp(569), connection.osldf, yhtzw.ailtf(ex));
					else
						xafbi(ca.cp(618), connection.osldf, yhtzw.ailtf(ex));
				}

				return null;
			}
		}

		public async Task<ccclr> ywion(Socket socket, bool secure, CancellationToken cancellationToken) {
			// Stored before TLS starts so that qcbkv can close it if negotiation fails.
			kixtm = new prpdz(socket, secure, true, ulvkh, czxao, dotnb, kiwxe, cancellationToken);

			if (secure) {
				bool negotiated = false;
				try {
					try {
						await kixtm.wdxkh(pwplp).ConfigureAwait(false);

						if (ulvkh.ltmeh) {
							var tlsSession = kixtm.vibgt;
							if (tlsSession is null) {
								mqvmw(ca.cp(592));
								return xlett;
							}

							var tlsSettings = qbqjx.roksf;
							if (tlsSettings is not null && (int)tlsSettings.cbgee == Tls13ProtocolVersion) {
								// Under TLS 1.3 the data session's kcwvo must match the control
								// connection's pqmit. Otherwise the two xzpmk values are compared
								// ordinally, and only when both are set.
								if (tlsSession.agmws.fqgds(null)?.enynl?.kcwvo != qbqjx.pqmit) {
									mqvmw(ca.cp(963));
									return zeedw;
								}
							}
							else if (tlsSession.xzpmk != null && qbqjx.vibgt?.xzpmk != null && !tlsSession.xzpmk.Equals(qbqjx.vibgt.xzpmk, StringComparison.Ordinal)) {
								mqvmw(ca.cp(592));
								return xlett;
							}
						}

						// Set only after every check passes, so early returns also close the
						// socket.
						negotiated = true;
					}
					catch (Exception ex) {
						if (yhtzw.tsuou(ex))
							rqhnf(ca.cp(785));
						else
							mhpac(ca.cp(833), ex, true);

						return vctjl() ? heucu : xxnle;
					}
				}
				finally {
					// En cas d'échec, fermer le socket de données.
					if (!negotiated)
						await qcbkv(false).ConfigureAwait(false);
				}
			}

			return kixtm;
		}

		/// <summary>
		/// Runs jkooe, then qcbkv. fbnka runs even if either one throws.
		/// </summary>
		public async Task CloseDataConnectionAsync() {
			try {
				await jkooe(false).ConfigureAwait(false);
				await qcbkv(false).ConfigureAwait(false);
			}
			finally {
				fbnka();
			}
		}
	}
}
