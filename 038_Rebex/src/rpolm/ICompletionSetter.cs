/*
 * Completes a TaskCompletionSource<T> through an indirection, with the target completion passed in
 * on every call so one setter can serve many completions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace rpolm
{
	internal interface ICompletionSetter<T>
	{
		/// <summary>
		/// Try variants return bool, matching TaskCompletionSource's TrySet methods, which report
		/// whether this call completed the task; the Set variants return nothing.
		/// </summary>
		bool TrySetResult(T result, TaskCompletionSource<T> completion);
		void SetResult(T result, TaskCompletionSource<T> completion);
		bool TrySetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> completion);
		bool TrySetException(Exception exception, TaskCompletionSource<T> completion);
		void SetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> completion);
		void SetException(Exception exception, TaskCompletionSource<T> completion);
		bool TrySetCanceled(TaskCompletionSource<T> completion);
		void SetCanceled(TaskCompletionSource<T> completion);
	}
}
