/*
 * Declares internal interfaces for a TLS message handler that Initialize gives a protocol context,
 * and for a transport adding asynchronous reads and writes over byte segments.
 */
using System;
namespace Rebex.Networking.Tls13
{
    internal interface ITlsContextHandler : ITlsMessageReader, ITlsMessageWriter, IDisposable
    {
        void Initialize(TlsProtocolContext context);
    }
    internal interface ITlsTransport : ITransportInfo, ITransportReader, ITransportWriter, IDisposable, ITransportControl, ITransportEvents
    {
        AsyncOperation<int> ReadAsync(ArraySegment<byte> buffer);
        AsyncOperation<int> WriteAsync(ArraySegment<byte> buffer);
    }
}
