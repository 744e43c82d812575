/*
 * Completes a TaskCompletionSource on the caller's behalf with a result, one or more exceptions,
 * or cancellation; the source is passed to every call, so a single handler can serve several
 * operations.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace bovsh
{
	internal interface ITaskCompletionHandler<T>
	{
		/// <summary>
		/// The Try methods return false when the operation cannot take that outcome; the Set
		/// methods return nothing.
		/// </summary>
		bool TrySetResult(T result, TaskCompletionSource<T> operation);

		void SetResult(T result, TaskCompletionSource<T> operation);

		bool TrySetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> operation);

		bool TrySetException(Exception e, TaskCompletionSource<T> operation);

		void SetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> operation);

		void SetException(Exception e, TaskCompletionSource<T> operation);

		bool TrySetCanceled(TaskCompletionSource<T> operation);

		void SetCanceled(TaskCompletionSource<T> operation);
	}
}
