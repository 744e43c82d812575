/*
 * Receives values, an error, or completion from an observable source.
 */
using System;

namespace velmetor
{
	internal interface IValueObserver<T>
	{
		void OnCompleted();

		void OnError(Exception error);

		void OnNext(T value);
	}
}
