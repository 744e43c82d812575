using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
	/// <summary>
	/// Completes the task directly on the calling thread; continuations may then run inline on that
	/// thread.
	/// </summary>
	internal class NewPlatformPreventInliningStrategy<T> : IPreventInliningStrategy<T>
	{
		/// <summary>
		/// One stateless instance per T, shared like the other strategy's default.
		/// </summary>
		private static IPreventInliningStrategy<T> _default = new NewPlatformPreventInliningStrategy<T>();
		public static IPreventInliningStrategy<T> Default => _default;

		public bool TrySetResult(T result, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetResult(result);
		}

		public void SetResult(T result, TaskCompletionSource<T> tcs)
		{
			// Throws InvalidOperationException when the task was already completed, as
			// TaskCompletionSource does.
			tcs.SetResult(result);
		}

		public bool TrySetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetException(exceptions);
		}

		public bool TrySetException(Exception exception, TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetException(exception);
		}

		public void SetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs)
		{
			tcs.SetException(exceptions);
		}

		public void SetException(Exception exception, TaskCompletionSource<T> tcs)
		{
			tcs.SetException(exception);
		}

		public bool TrySetCanceled(TaskCompletionSource<T> tcs)
		{
			return tcs.TrySetCanceled();
		}

		public void SetCanceled(TaskCompletionSource<T> tcs)
		{
			tcs.SetCanceled();
		}
	}
}
