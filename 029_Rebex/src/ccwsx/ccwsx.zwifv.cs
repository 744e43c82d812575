/*
 * Declares a disposable TLS channel with asynchronous connect, send, receive, shutdown, close and
 * version negotiation; send and receive work on array segments.
 */
using System;

namespace ccwsx
{
    internal interface ITlsChannel : lyzxa, xaupt, IDisposable, ltdef
    {
        ksaij ConnectAsync();
        sermo<int> ReceiveAsync(ArraySegment<byte> buffer);
        sermo<int> SendAsync(ArraySegment<byte> buffer);
        ksaij ShutdownAsync();
        sermo<fkoqn<Rebex.Net.TlsVersion>> NegotiateAsync();
        ksaij CloseAsync();
    }
}
