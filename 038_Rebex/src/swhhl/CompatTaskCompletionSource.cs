/*
 * Lets outside code end a CompatTask<TResult> by hand. The task starts in WaitingForActivation
 * with no body, so nothing schedules it, and it becomes final only through these methods.
 */
using swhhl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
namespace swhhl
{
	[DebuggerStepThrough]
	internal class CompatTaskCompletionSource<TResult>
	{
		private readonly CompatTask<TResult> task;
		public CompatTaskCompletionSource()
		{
			task = new CompatTask<TResult>(TaskStatus.WaitingForActivation);
		}
		public CompatTaskCompletionSource(object state)
		{
			task = new CompatTask<TResult>(state, TaskStatus.WaitingForActivation);
		}
		public CompatTask<TResult> Task
		{
			get
			{
				return task;
			}
		}
		/// <summary>
		/// The Set methods pass throwOnFailure as true and throw InvalidOperationException when the
		/// task is already final; the Try forms return false instead. The first successful call
		/// decides the outcome.
		/// </summary>
		public void SetCanceled()
		{
			task.TrySetCanceled(true);
		}
		public bool TrySetCanceled()
		{
			return task.TrySetCanceled(false);
		}
		public void SetException(Exception exception)
		{
			task.TrySetException(exception, true);
		}
		public void SetException(IEnumerable<Exception> exceptions)
		{
			task.TrySetException(exceptions, true);
		}
		public bool TrySetException(Exception exception)
		{
			return task.TrySetException(exception, false);
		}
		public bool TrySetException(IEnumerable<Exception> exceptions)
		{
			return task.TrySetException(exceptions, false);
		}
		public void SetResult(TResult result)
		{
			task.TrySetResult(result, true);
		}
		public bool TrySetResult(TResult result)
		{
			return task.TrySetResult(result, false);
		}
	}
}
