/*
 * Exposes a task with a derived result type as a task of its base type, passing on its
 * cancellation, result or first inner exception through a continuation.
 */
using System;
using System.Threading.Tasks;

namespace TaskAdapters
{
	internal static class TaskConverter
	{
		public static Task<TResult> ConvertTask<TResult, TInnerResult>(Task<TInnerResult> task)
			where TInnerResult : TResult
		{
			var tcs = new TaskCompletionSource<TResult>();
			task.ContinueWith(c =>
				{
					switch (c.Status)
					{
						case TaskStatus.Canceled: tcs.SetCanceled(); break;
						case TaskStatus.RanToCompletion: tcs.SetResult(c.Result); break;
						// Only the first inner exception is passed on, so awaiting the new task
						// rethrows it rather than an AggregateException.
						case TaskStatus.Faulted: tcs.SetException(c.Exception.InnerException); break;
						default: throw new InvalidOperationException("Unexpected task status.");
					}
				});
			return tcs.Task;
		}
	}
}
