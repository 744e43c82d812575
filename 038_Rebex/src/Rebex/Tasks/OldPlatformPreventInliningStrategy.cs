/*
 * Completes a TaskCompletionSource through the *NoTaskInlining extensions in
 * TaskCompletionSourceExtensions. Those extensions run the completion on a thread-pool thread and
 * block the caller until the task has finished, so continuations that run synchronously on
 * completion execute on the pool thread. Try* methods report whether this call scheduled the
 * completion, and Set* methods throw InvalidOperationException otherwise.
 * PreventInliningStrategySelector picks the shared Default instance whenever
 * IsTaskInliningBugFreePlatform is false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
	internal class OldPlatformPreventInliningStrategy<T> : IPreventInliningStrategy<T>
	{
		private static IPreventInliningStrategy<T> _default = new OldPlatformPreventInliningStrategy<T>();
		public static IPreventInliningStrategy<T> Default => _default;

		public bool TrySetResult(T result, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetResultNoTaskInlining(result);
		}

		public void SetResult(T result, TaskCompletionSource<T> tcs)
		{
			tcs.SetResultNoTaskInlining(result);
		}

		public bool TrySetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetExceptionNoTaskInlining(exceptions);
		}

		public bool TrySetException(Exception exception, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetExceptionNoTaskInlining(exception);
		}

		public void SetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs)
		{
			tcs.SetExceptionNoTaskInlining(exceptions);
		}

		public void SetException(Exception exception, TaskCompletionSource<T> tcs)
		{
			tcs.SetExceptionNoTaskInlining(exception);
		}

		public void SetCanceled(TaskCompletionSource<T> tcs)
		{
			tcs.SetCanceledNoTaskInlining();
		}

		public bool TrySetCanceled(TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetCanceledNoTaskInlining();
		}
	}
}
