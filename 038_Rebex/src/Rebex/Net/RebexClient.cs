/*
 * Runs async requests one at a time, in the order callers arrive, by chaining each request onto
 * the task of the one before it. Each caller swaps its own TaskCompletionSource into
 * lastCommandTask and waits for the previous task. It then runs its request and completes its
 * source in finally, so the next caller proceeds even if the request fails. Dispose cancels the
 * token, so new callers, and those still waiting, throw OperationCanceledException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	class RebexClient: IDisposable
	{
		private Task lastCommandTask = Task.FromResult<object>(null);
		private readonly CancellationTokenSource commandMutexBarrier = new CancellationTokenSource();
		
		async Task<TaskCompletionSource<object>> getCommandMutexAsync()
		{
			commandMutexBarrier.Token.ThrowIfCancellationRequested();
			TaskCompletionSource<object> mutex = new TaskCompletionSource<object>();
			// The atomic swap gives each caller a unique place in the chain, even when calls
			// arrive at the same time.
			Task previousCommand = Interlocked.Exchange<Task>(ref lastCommandTask, mutex.Task);
			
			try
			{
				// A fault in an earlier request is swallowed here, because it belongs to that
				// request's own caller.
				await previousCommand.ConfigureAwait(continueOnCapturedContext: false);
			}
			catch
			{
			}
			
			throwIfDisposed(mutex);
			return mutex;
		}
		
		void throwIfDisposed(TaskCompletionSource<object> mutex)
		{
			if (commandMutexBarrier.IsCancellationRequested)
			{
				// Canceling this source ends the next waiter's await, and that waiter then reaches
				// this same check and throws.
				mutex.SetCanceled();
				commandMutexBarrier.Token.ThrowIfCancellationRequested();
			}
		}
		
		public async Task RebexServerRequestAsync(Func<Task> requestRetriever, Action<Task> callback = null)
		{
			TaskCompletionSource<object> mutex = await getCommandMutexAsync().ConfigureAwait(continueOnCapturedContext: false);
			
			try
			{
				Task request = requestRetriever();
				await request.ConfigureAwait(continueOnCapturedContext: false);
				if (callback != null)
					callback(request);
			}
			finally
			{
				mutex.SetResult(null);
			}
		}
		
		public async Task<T> RebexServerRequestAsync<T>(Func<Task<T>> requestRetriever, Action<Task<T>> callback = null)
		{
			TaskCompletionSource<object> mutex = await getCommandMutexAsync().ConfigureAwait(continueOnCapturedContext: false);
			
			try
			{
				Task<T> request = requestRetriever();
				await request.ConfigureAwait(continueOnCapturedContext: false);
				if (callback != null)
					callback(request);
				
				return request.Result;
			}
			finally
			{
				mutex.SetResult(null);
			}
		}
		public void Dispose()
		{
			commandMutexBarrier.Cancel();
		}
	}
}
