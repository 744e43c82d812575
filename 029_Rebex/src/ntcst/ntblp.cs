/*
 * Wraps a qxlqp TCP listener behind pzknw and forwards the backlog, buffer sizes, NoDelay and
 * runner to whichever listener is current. Starting through kvutg first checks whether the current
 * listener's state is ydsje.syxvs. If it is, a new qxlqp is built with the same endpoint, name,
 * runner and settings, and it replaces the old one, so the wrapper can be started again. The
 * listener is then started and its lykzz task is awaited.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{
	internal class ntblp : pzknw
	{
		private qxlqp xyexd;

		public ntblp(EndPoint endPoint, string name, acibs runner)
		{
			xyexd = new qxlqp(endPoint, name, runner);
		}

		#region pzknw implementation

		public ydsje bsxye => xyexd.bsxye;

		public string haikc => xyexd.haikc;

		#endregion

		public Task uzien()
		{
			return kvutg(CancellationToken.None);
		}

		public async Task kvutg(CancellationToken cancellationToken)
		{
			if (xyexd.bsxye == ydsje.syxvs)
			{
				// uqcaz returns the old listener's endpoint, which zcscr may have updated to the
				// actually bound port, so a restart keeps listening on that same port.
				qxlqp listener = new qxlqp(uqcaz, xyexd.lqsis, xyexd.tujvc);
				listener.oxcjk = oxcjk;
				listener.khsks = cqcvc;
				listener.xvpwf = iboyq;
				listener.muvrc = vmxrl;
				listener.ldlgr = tcrah;
				// The old listener is disposed before the replacement is stored, so it releases
				// its socket before the new one binds the same endpoint.
				await xyexd.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);

				xyexd = listener;
			}

			await xyexd.kvutg(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			// lykzz is signaled once the accept loop has issued its first accept, so this await
			// returns when the listener is accepting, not when it stops.
			await xyexd.lykzz.ConfigureAwait(continueOnCapturedContext: false);
		}

		public Task qavrs()
		{
			return xyexd.qavrs();
		}

		public zisac oxcjk { get => xyexd.oxcjk; set => xyexd.oxcjk = value; }

		public Task urhwe => xyexd.unjgc;
		public EndPoint uqcaz => xyexd.shskd;

		public bool pkxcf => xyexd.gtiqx;

		public int cqcvc { get => xyexd.khsks; set => xyexd.khsks = value; }

		public bool? iboyq { get => xyexd.xvpwf; set => xyexd.xvpwf = value; }

		public int? vmxrl { get => xyexd.muvrc; set => xyexd.muvrc = value; }

		public acibs yhwcg => xyexd.tujvc;

		public int? tcrah { get => xyexd.ldlgr; set => xyexd.ldlgr = value; }
		public Task xnabm => xyexd.lykzz;

		public ValueTask lvurc()
		{
			return xyexd.DisposeAsync();
		}
	}
}
