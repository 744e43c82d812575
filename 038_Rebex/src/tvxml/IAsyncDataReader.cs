/*
 * Asynchronous byte reader that returns a count and supports both synchronous and asynchronous
 * disposal.
 */
using System;
using System.Threading.Tasks;
namespace tvxml
{
    internal interface IAsyncDataReader : xxsfo, IDisposable, IAsyncDisposable
    {
        Task<int> ReadAsync(ArraySegment<byte> buffer);
    }
}
