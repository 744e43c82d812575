/*
 * Disposable queue with synchronous and asynchronous enqueue, cancellable asynchronous dequeue,
 * and DrainAll returning the held items as an array.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace rpolm
{
	internal interface IAsyncQueue<T> : IDisposable
	{
		void Enqueue(T item);
		Task EnqueueAsync(T item);
		Task<T> DequeueAsync(CancellationToken cancellationToken);
		T[] DrainAll();
	}
}
