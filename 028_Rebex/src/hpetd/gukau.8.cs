/*
 * Checks and prepares data connections for a session, obtains a socket either by connecting out or
 * by accepting one, and runs the session's background routine. On success, both socket paths pass
 * the socket to bentu. If no socket was obtained, they return nnxwc or sfovt depending on xbdlh.
 * The background routine always completes its TaskCompletionSource and then awaits fjihu, whether
 * it succeeds, stops early or fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
namespace hpetd {
	internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq {
		/// <summary>
		/// Checks whether a data connection may be opened and creates the listener or draterior if
		/// none exists yet; returns false after replying with an error when it may not.
		/// </summary>
		private async Task<bool> yvejt(bool strict) {
			// jvfdm is always required, and gvvli is added under strict mode or nvopp.taljn; the
			// check below passes when glpuw shares any bit with required.
			wbbxz required = wbbxz.jvfdm;
			if (strict || nvopp.taljn) {
				required |= wbbxz.gvvli;
			}
			if ((glpuw & required) == 0) {
				// The error reply differs depending on whether only jvfdm was required.
				if (required == wbbxz.jvfdm) {
					await hsinz(ca.cp(141)).ConfigureAwait(false);
				} else {
					await hsinz(ca.cp(53)).ConfigureAwait(false);
				}
				return false;
			}
			if (xmadt != uhygs.dltbu) {
				await hsinz(ca.cp(46)).ConfigureAwait(false);
				return false;
			}
			if (xugjz == null) {
				if (!nvopp.gspdy) {
					await hsinz(ca.cp(103)).ConfigureAwait(false);
					return false;
				}
				// mmgpq is awaited before the endpoint is built from jtyji.lhxtt.
				if (jtyji.rnfei) {
					await jtyji.mmgpq().ConfigureAwait(false);
				}
				// The port is jeirn when xzvjy is set and zqkbr otherwise.
				IPEndPoint localEndPoint = new IPEndPoint(jtyji.lhxtt.Address, xzvjy ? jeirn : zqkbr);
				xugjz = navrk(rzeoy.rbeea, xzvjy, localEndPoint);
			}
			return true;
		}
		private async Task<cytgk> fectr(IPEndPoint remoteEndPoint, bool option, CancellationToken cancellationToken) {
			Socket socket = await upfyj(remoteEndPoint, cancellationToken).ConfigureAwait(false);
			if (socket == null) {
				if (xbdlh()) {
					return nnxwc;
				}
				return sfovt;
			}
			feibi(ca.cp(915), remoteEndPoint);
			return await bentu(socket, option, cancellationToken).ConfigureAwait(false);
		}
		private async Task<cytgk> tsvmx(bool option, CancellationToken cancellationToken) {
			Socket socket = await ojnjb(cancellationToken).ConfigureAwait(false);
			if (socket == null) {
				if (xbdlh()) {
					return nnxwc;
				}
				return sfovt;
			}
			IPEndPoint remoteEndPoint = socket.RemoteEndPoint as IPEndPoint;
			IPAddress expectedAddress = jtyji.lhxtt.Address;
			// An accepted peer whose address differs from jtyji.lhxtt's is refused unless
			// nvopp.mfjfk is set; errors from Close are ignored and an sztfq is returned instead
			// of calling bentu.
			if (!remoteEndPoint.Address.Equals(expectedAddress) && !nvopp.mfjfk) {
				try {
					socket.Close();
				}
				catch
				{
				}
				bnepz(ca.cp(996), remoteEndPoint.Address, expectedAddress);
				sztfq error = new sztfq();
				error.goasy(ca.cp(830), remoteEndPoint.Address, expectedAddress);
				error.jdzgz(ca.cp(892));
				return error;
			}
			feibi(ca.cp(689), remoteEndPoint);
			return await bentu(socket, option, cancellationToken).ConfigureAwait(false);
		}
		private async Task umdzg(TaskCompletionSource<object> completion) {
			try {
				try {
					uhddl(ca.cp(645));
					tdsqe.tnbkp();
					// A false result from gesfx or qbzxn ends the routine early, still passing
					// through finally.
					if (!await gesfx().ConfigureAwait(false)) {
						return;
					}
					if (!await qbzxn().ConfigureAwait(false)) {
						return;
					}
					uhddl(ca.cp(759));
					await pshug().ConfigureAwait(false);
				}
				catch (Exception ex) {
					// dbdzo stores the exception only when yzqln rejects it, but it is logged
					// either way.
					if (!yzqln(ex)) {
						dbdzo = ex;
					}
					hvfix(qfhoo.Error, ca.cp(742), ex, true);
					if (!mdxla.xhkue(ex) && !hqykp.IsCancellationRequested) {
						SocketException socketError = mdxla.jjotk<SocketException>(ex);
						if (socketError == null || !difnd.gxrjm(socketError)) {
							try {
								// Failures of this reply are only logged at Debug level.
								await umqds.nlahb(ca.cp(708)).ConfigureAwait(false);
							}
							catch (Exception ex2) {
								hvfix(qfhoo.Debug, ca.cp(545), ex2, true);
							}
						}
					}
				}
			}
			finally {
				// Waiters are released before fjihu is awaited.
				completion.SetResult(null);
				await fjihu().ConfigureAwait(false);
			}
		}
	}
}
