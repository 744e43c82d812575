/*
 * Adds to a transport an async send of a byte segment that yields an int, and an async shutdown.
 * It requires both sync and async disposal.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Rebex.Net;

internal interface ISecureTransport : ITransport, IDisposable, IAsyncDisposable
{
    Task<int> SendAsync(ArraySegment<byte> data);
    Task ShutdownAsync();
}
