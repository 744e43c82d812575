using System;
using System.Collections.Generic;

namespace Rebex
{
	// Interface internaly used to cancel execution of asynchronous operations.
	internal interface ICancellableOperation : dgrlz
	{
		// Calls the method for canceling the execution
		void InvokeCancel(Action cancelMethod);
	}

	/// <summary>
	/// The Try methods report through their bool result whether the call completed the target; the
	/// Set methods return nothing.
	/// </summary>
	internal interface ICompletionSource<T>
	{
		bool TrySetResult(T result, dyfsf<T> target);
		void SetResult(T result, dyfsf<T> target);
		/// <summary>
		/// Each overload takes either a single exception or a whole set of them for the same
		/// target.
		/// </summary>
		bool TrySetException(IEnumerable<Exception> exceptions, dyfsf<T> target);
		bool TrySetException(Exception exception, dyfsf<T> target);
		void SetException(IEnumerable<Exception> exceptions, dyfsf<T> target);
		void SetException(Exception exception, dyfsf<T> target);
		bool TrySetCanceled(dyfsf<T> target);
		void SetCanceled(dyfsf<T> target);
	}

	internal interface IObservableSource<T>
	{
		IDisposable Subscribe(dwwpy<T> observer);
	}
}
