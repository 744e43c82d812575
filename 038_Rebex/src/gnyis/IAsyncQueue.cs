/*
 * Disposable queue with synchronous and asynchronous adds, a cancellable asynchronous take and an
 * array snapshot.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace gnyis
{
    internal interface IAsyncQueue<T> : IDisposable
    {
        void Add(T item);

        Task AddAsync(T item);

        Task<T> TakeAsync(CancellationToken cancellationToken);

        T[] ToArray();
    }
}
