/*
 * Subscribes an IValueObserver and returns an IDisposable handle.
 */
using System;

namespace velmetor
{
	internal interface IValueObservable<T>
	{
		IDisposable Subscribe(IValueObserver<T> observer);
	}
}
