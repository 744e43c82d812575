/*
 * Disposable queue contract with synchronous and task-based posting, cancellable receiving, and
 * draining every item at once through TakeAll.
 */
using System;

using System.Threading.Tasks;


namespace xmsdr
{
    internal interface IAsyncQueue<T0> : IDisposable
    {
        void Post(T0 item);
        Task PostAsync(T0 item);
        Task<T0> ReceiveAsync(System.Threading.CancellationToken cancellationToken);
        T0[] TakeAll();
    }
}
