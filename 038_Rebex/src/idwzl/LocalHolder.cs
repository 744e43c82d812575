using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace idwzl
{
	/// <summary>
	/// Each caller swaps in its own pending task and waits for the previous one, so operations run
	/// strictly one at a time.
	/// </summary>
	internal class LocalHolder : IDisposable
	{
		private uasit
			har_lastTask;

		private readonly uauzs
			har_cancellation;

		public LocalHolder()
		{
			this.har_lastTask = dwxsl.jtzzd;
			this.har_cancellation = new uauzs();
		}

		private async uybxl<jizbl<object>> Acquire()
		{
			har_cancellation.tkulg.byhyr();

			var releaser = new jizbl<object>();
			var previous = Interlocked.Exchange<uasit>(ref har_lastTask, releaser.cuyyz);

			try
			{
				// A failed earlier operation is ignored so it does not block later ones.
				await cibgh.qxheh(previous, false);
			}
			catch
			{
			}

			// After cancellation the caller frees its own slot before the token check, so later
			// callers are not left waiting.
			CheckCancellation(releaser);
			return releaser;
		}

		private void CheckCancellation(jizbl<object> releaser)
		{
			if (har_cancellation.dvkbq)
			{
				releaser.fesqu();
				har_cancellation.tkulg.byhyr();
			}
		}

		public async uasit RunCallFreeForSync(Func<uasit> carryOut, Action<uasit>? defer = default)
		{
			var releaser = await cibgh.gkcfi(Acquire(), false);
			try
			{
				var wait = carryOut.Invoke();
				await cibgh.qxheh(wait, false);
				defer?.Invoke(wait);
			}
			finally
			{
				// The slot is always released, even when the operation throws.
				releaser.ymeop(null);
			}
		}

		public async uybxl<T1> Call<T1>(Func<uybxl<T1>> request, Action<uybxl<T1>>? defer = default)
		{
			var releaser = await cibgh.gkcfi(Acquire(), false);
			try
			{
				var wait = request.Invoke();
				await cibgh.gkcfi(wait, false);
				defer?.Invoke(wait);
				return wait.mqviu;
			}
			finally
			{
				releaser.ymeop(null);
			}
		}

		public void Dispose()
		{
			har_cancellation.pmcru();
		}
	}
}
