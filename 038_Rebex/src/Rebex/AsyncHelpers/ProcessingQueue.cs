/*
 * Runs queued asynchronous operations strictly one after another, in call order, with each one
 * waiting for the operation enqueued before it. Failures of earlier operations are ignored, so
 * later operations still run. After Dispose, operations that have not started end with
 * OperationCanceledException, while the one already running finishes.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Rebex.Tasks;

namespace Rebex.AsyncHelpers
{
	internal class ProcessingQueue: IDisposable
	{
		private Task _last = TaskTools.CompletedTask;
		private readonly CancellationTokenSource _cts = new CancellationTokenSource();

		public ProcessingQueue()
		{}

		private async Task<TaskCompletionSource<object>> AwaitPrevious()
		{
			_cts.Token.ThrowIfCancellationRequested();

			var tcs = new TaskCompletionSource<object>();
			// The atomic swap chains concurrent callers together: each caller awaits the task
			// published by the caller just before it.
			var last = Interlocked.Exchange(ref _last, tcs.Task);
			try {
				await last.ConfigureAwait(false);
			} catch {
				// ignore
			}

			CheckCanceled(tcs);

			return tcs;
		}

		private void CheckCanceled(TaskCompletionSource<object> tcs)
		{
			if (_cts.IsCancellationRequested) {
				// Canceling this slot before throwing lets the next waiter wake up and cancel in
				// turn.
				tcs.SetCanceled();
				_cts.Token.ThrowIfCancellationRequested();
			}
		}

		public async Task Enqueue(Func<Task> getTask, Action<Task> continuation = null)
		{
			var tcs = await AwaitPrevious().ConfigureAwait(false);
			try {
				var task = getTask();
				await task.ConfigureAwait(false);
				if (continuation != null)
					continuation(task);
			} finally {
				if (tcs != null)
					tcs.SetResult(null);
			}
		}

		public async Task<T> Enqueue<T>(Func<Task<T>> getTask, Action<Task<T>> continuation = null)
		{
			var tcs = await AwaitPrevious().ConfigureAwait(false);
			try {
				var task = getTask();
				await task.ConfigureAwait(false);
				if (continuation != null)
					continuation(task);
				return task.Result;
			} finally {
				if (tcs != null)
					tcs.SetResult(null);
			}
		}

		public void Dispose()
		{
			_cts.Cancel();
		}
	}
}
