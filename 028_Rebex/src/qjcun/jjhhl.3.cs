/*
 * Provides logging helpers and the shutdown paths for a server connection object. The short
 * methods pass messages and exceptions to zfefw together with uajck, and the error handlers act as
 * callbacks for the async steps. ufdxq accepts a socket. vgkji runs the close sequence once, sbvxj
 * ends the command task and the control connection, and mxexb cancels the ready task.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;
namespace qjcun
{
	internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
	{
		/// <summary>
		/// Callback that discards every exception it receives.
		/// </summary>
		private static Action<Exception> skrdf = error => { };

		internal void okwiu(string message)
		{
			zfefw.qllcv(uajck, message);
		}

		internal void bqdlt(string message, Exception error, bool shortForm = true)
		{
			// The exception is reduced and formatted only when lprsv.utrva accepts uajck with
			// (amfpc)30. shortForm picks the pzddq summary over the full ToString text.
			if (lprsv.utrva(uajck, (amfpc)30))
			{
				error = zfefw.fcfzp(error);
				zfefw.anscc(uajck, message, shortForm ? zfefw.pzddq(error) : error.ToString());
			}
		}

		internal void ujifq(string message, string details)
		{
			zfefw.anscc(uajck, message, details);
		}

		internal void dftva(string format, params object[] args)
		{
			zfefw.woazp(uajck, format, args);
		}

		internal void raqca(string message)
		{
			zfefw.tduey(uajck, message);
		}

		internal void wlypn(string format, params object[] args)
		{
			zfefw.pfefw(uajck, format, args);
		}

		private void sjfee(Exception error)
		{
			// Two exception kinds, found by gbdoc and blrzo, are logged at a lower level and
			// dropped. Any other exception is logged as a listener error.
			if (zfefw.gbdoc(error))
			{
				soibq("PasvReady state already; ignore.");
				return;
			}
			if (zfefw.blrzo(error))
			{
				okwiu("New session state already; ignore.");
				return;
			}
			bqdlt("[$EventCmdListenerError]", error);
		}

		private void kiflg(Exception error)
		{
			bqdlt("[$EventCmdPostingError]", error);
		}

		private void swezj(Exception error)
		{
			bqdlt("[$EventCmdListeningError]", error);
		}

		private void fmcpl(AsyncCallback callback)
		{
			whzww.BeginAccept(callback, null);
		}

		private async Task<Socket> ufdxq()
		{
			try
			{
				// The Begin/End accept pair is wrapped into a task that ends when mefmd is
				// canceled. NoDelay turns off Nagle batching so short replies go out at once.
				Socket socket = await khecf.ytvvy(fmcpl, whzww.EndAccept).WaitAsync(mefmd.Token).ConfigureAwait(continueOnCapturedContext: false);
				socket.NoDelay = true;
				return socket;
			}
			catch (Exception error)
			{
				// Any failure, cancellation included, is logged and closes the connection through
				// sbeyw. The method then returns null, so callers must check for null.
				bqdlt("Accept error.", error);
				await sbeyw.xoyho("Socket is closed; closing server.").ConfigureAwait(continueOnCapturedContext: false);
			}
			return null;
		}

		private void yngdq(string message, Exception error)
		{
			bqdlt(message, error);
		}

		private void cdhfa(Exception error)
		{
			if (error is TimeoutException)
			{
				soibq("Session task was canceled by the timeout.");
			}
			else
			{
				bqdlt("The session was closed due to an error.", error);
			}
		}

		private void jqzcb(Task task)
		{
			if (task.IsFaulted)
			{
				dftva("Listen task has ended un-gracefully:\r\n[{0}]", task.Exception);
			}
		}

		private void cexyn(Task task)
		{
			if (task.IsFaulted)
			{
				dftva("Command task has ended un-gracefully:\r\n[{0}].", task.Exception);
			}
		}

		private void ngwmi(Exception error)
		{
			if (error is TimeoutException)
			{
				soibq("Closed gracefully (the timeout expired).");
			}
			else
			{
				bqdlt("Closing error.", error);
			}
		}

		private async Task vgkji()
		{
			// If dmrjt refuses the move to Closing, the method returns at once, so a second or
			// concurrent close does nothing.
			if (!dmrjt(FtpState.Closing))
			{
				return;
			}
			try
			{
				string message = "Closing server...";
				soibq(message);
				kvnez.Cancel();
				ragcz.Dispose();
				if (jbfhb != null)
				{
					// Waits for jbfhb no longer than wwyqo.oaftv. ngwmi logs a timeout as a
					// graceful close and any other error as a failure.
					await zfefw.dxqve(jbfhb.WaitAsync(wwyqo.oaftv), ngwmi).ConfigureAwait(continueOnCapturedContext: false);
				}
				await uirsr(true).ConfigureAwait(continueOnCapturedContext: false);
				await uhyel().ConfigureAwait(continueOnCapturedContext: false);
				if (qtvwg != null)
				{
					await zvmag(true).ConfigureAwait(continueOnCapturedContext: false);
				}
				kvnez.Dispose();
				mefmd.Dispose();
			}
			finally
			{
				// Runs even when a step above throws, so the state always ends as Closed and wdgmh
				// is still called.
				dmrjt(FtpState.Closed);
				string message = "...server closed.";
				soibq(message);
				wdgmh(xqllp);
			}
		}

		private async Task xhffj()
		{
			soibq("Starting listen loop...");
			await zfefw.dxqve(zcchi.ficwq(), swezj).ConfigureAwait(continueOnCapturedContext: false);
		}

		private async Task mxexb(bool keep)
		{
			kgsxw(keep);
			lzopz task = fojvx;
			if (task != null)
			{
				// With keep set, fojvx is left in place and only its task is canceled.
				if (!keep)
				{
					fojvx = null;
				}
				soibq("Canceling ready task...");
				await zfefw.dxqve(task.ficwq(), kiflg).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		private async Task sbvxj()
		{
			if (qtvwg?.IsCompleted ?? false)
			{
				// A command task that has already finished is passed to vsnux first. A false
				// result skips the rest of the shutdown.
				if (!(await vsnux(false).ConfigureAwait(continueOnCapturedContext: false)))
				{
					return;
				}
			}
			if (qtvwg != null)
			{
				soibq("Canceling command task...");
				// The token is canceled before zvmag and uirsr are awaited, so the command task
				// can end. Only then is the two-line closing reply sent.
				mefmd.Cancel();
				await zvmag(false).ConfigureAwait(continueOnCapturedContext: false);
				await uirsr(false).ConfigureAwait(continueOnCapturedContext: false);
				yovvr response = new yovvr();
				response.aoodx("Command channel is closed.");
				response.aoodx("Closing control connection.");
				await sbeyw.mkwen(response, false).ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				await sbeyw.xoyho("All client commands ended.").ConfigureAwait(continueOnCapturedContext: false);
			}
		}
	}
}
