/*
 * An asynchronous mutual-exclusion lock built by chaining tasks. Each caller swaps its own
 * TaskCompletionSource into har_lastTask and awaits the previous one, so the callers' work runs
 * one at a time, in the order they acquire. Dispose cancels the lock for new and waiting callers.
 */
using System.Threading.Tasks;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace idwzl
{
	internal class LocalHolder : IDisposable
	{
		private Task
			har_lastTask;

		private readonly CancellationTokenSource
			har_cancellation;

		public LocalHolder()
		{
			this.har_lastTask = Task.CompletedTask;
			this.har_cancellation = new CancellationTokenSource();
		}

		private async System.Threading.Tasks.Task<System.Threading.Tasks.TaskCompletionSource<object>> Acquire()
		{
			har_cancellation.Token.ThrowIfCancellationRequested();

			var releaser = new System.Threading.Tasks.TaskCompletionSource<object>();
			// The swap is atomic, so with concurrent acquirers each caller waits on exactly one
			// predecessor.
			var previous = Interlocked.Exchange<Task>(ref har_lastTask, releaser.Task);

			try
			{
				await previous.ConfigureAwait(false);
			}
			catch
			{
			}

			CheckCancellation(releaser);
			return releaser;
		}

		private void CheckCancellation(System.Threading.Tasks.TaskCompletionSource<object> releaser)
		{
			if (har_cancellation.IsCancellationRequested)
			{
				// The releaser is cancelled so that the next waiter is freed too and reaches this
				// same cancellation check.
				releaser.SetCanceled();
				har_cancellation.Token.ThrowIfCancellationRequested();
			}
		}

		public async Task RunCallFreeForSync(Func<Task> carryOut, Action<Task>? defer = default)
		{
			var releaser = await Acquire().ConfigureAwait(false);
			try
			{
				var wait = carryOut.Invoke();
				await wait.ConfigureAwait(false);
				defer?.Invoke(wait);
			}
			finally
			{
				// The lock is released even when carryOut throws. defer only sees a task that
				// completed successfully.
				releaser.SetResult(null);
			}
		}

		public async System.Threading.Tasks.Task<T1> Call<T1>(Func<System.Threading.Tasks.Task<T1>> request, Action<System.Threading.Tasks.Task<T1>>? defer = default)
		{
			var releaser = await Acquire().ConfigureAwait(false);
			try
			{
				var wait = request.Invoke();
				await wait.ConfigureAwait(false);
				defer?.Invoke(wait);
				return wait.Result;
			}
			finally
			{
				releaser.SetResult(null);
			}
		}

		public void Dispose()
		{
			har_cancellation.Cancel();
		}
	}
}
