/*
 * Declares a disposable collection with synchronous and asynchronous adds, cancellable
 * asynchronous takes and an array snapshot.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.AsyncHelpers
{
	internal interface IAsyncProducerConsumerCollection<TItem> : IDisposable
	{
		void Add(TItem tItem);
		Task AddAsync(TItem item);
		Task<TItem> TakeAsync(CancellationToken cancellationToken);
		TItem[] ToArray();
	}
}
