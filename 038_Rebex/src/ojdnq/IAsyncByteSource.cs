/*
 * Async byte reader into an ArraySegment that is disposable both synchronously and asynchronously.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
namespace ojdnq;
internal interface IAsyncByteSource : udiqs, IDisposable, IAsyncDisposable
{
    Task<int> ReadAsync(ArraySegment<byte> buffer);
}
