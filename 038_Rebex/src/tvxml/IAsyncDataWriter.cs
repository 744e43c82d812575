/*
 * Asynchronous byte writer with a flush step, disposable either synchronously or asynchronously.
 */
using System;
using System.Threading.Tasks;
namespace tvxml
{
    internal interface IAsyncDataWriter : xxsfo, IDisposable, IAsyncDisposable
    {
        Task<int> WriteAsync(ArraySegment<byte> buffer);
        Task FlushAsync();
    }
}
