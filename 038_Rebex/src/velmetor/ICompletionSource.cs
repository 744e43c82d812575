/*
 * Completes an aiaqq<T> task, which each call receives as an argument, with a result, one or more
 * exceptions, or cancellation. Each outcome has a Try form that returns bool and a form that
 * returns void.
 */
using System;
using System.Collections.Generic;

namespace velmetor
{
	internal interface ICompletionSource<T>
	{
		bool TrySetResult(T result, velmetor.aiaqq<T> task);

		void SetResult(T result, velmetor.aiaqq<T> task);

		bool TrySetExceptions(System.Collections.Generic.IEnumerable<Exception> exceptions, velmetor.aiaqq<T> task);

		bool TrySetException(Exception exception, velmetor.aiaqq<T> task);

		void SetExceptions(System.Collections.Generic.IEnumerable<Exception> exceptions, velmetor.aiaqq<T> task);

		void SetException(Exception exception, velmetor.aiaqq<T> task);

		bool TrySetCanceled(velmetor.aiaqq<T> task);

		void SetCanceled(velmetor.aiaqq<T> task);
	}
}
