using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
	/// <summary>
	/// Defines an interface that allows to prevent distasteful inlining of
	/// the completion continutations into the producer/caller threads.
	/// </summary>
	/// <typeparam name="T">The result type of the associated managed <see cref="Task"/>, if any.</typeparam>
	internal interface IPreventInliningStrategy<T>
	{
		/// <summary>
		/// Completion goes through the strategy instead of the source itself, so continuations do
		/// not run inline on the thread that completes the task.
		/// </summary>
		bool TrySetResult(T result, TaskCompletionSource<T> tcs);
		void SetResult(T result, TaskCompletionSource<T> tcs);
		bool TrySetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs);
		bool TrySetException(Exception exception, TaskCompletionSource<T> tcs);
		void SetException(IEnumerable<Exception> exceptions, TaskCompletionSource<T> tcs);
		void SetException(Exception exception, TaskCompletionSource<T> tcs);
		bool TrySetCanceled(TaskCompletionSource<T> tcs);
		void SetCanceled(TaskCompletionSource<T> tcs);
	}
}
