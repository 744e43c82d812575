/*
 * Disposable queue that adds items synchronously or asynchronously, takes items with cancellation,
 * and copies its contents to an array.
 */
using System;

namespace velmetor
{
	internal interface IAsyncQueue<T> : IDisposable
	{
		void Add(T item);

		sqorl AddAsync(T item);

		adzci<T> TakeAsync(fleid cancellationToken);

		T[] ToArray();
	}
}
