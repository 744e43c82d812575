/*
 * Disposable queue contract with synchronous and asynchronous enqueue, cancellable asynchronous
 * dequeue, and array conversion.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Common
{
	internal interface IAsyncQueue<T> : IDisposable
	{
		void Enqueue(T item);

		Task EnqueueAsync(T item);

		Task<T> DequeueAsync(CancellationToken cancellationToken);

		T[] ToArray();
	}
}
