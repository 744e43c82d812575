/*
 * Extends ITlsSocket with asynchronous forms of connect, send, receive, negotiate,
 * supported-version lookup and unprotect, which return sfpwa or isnhw values.
 */
namespace snsrg
{
    using System;

    using Rebex.Net;

    internal interface IAsyncTlsSocket : ITlsSocket, cmbyw, IDisposable, calgq
    {
        sfpwa ConnectAsync();

        isnhw<int> SendAsync(ArraySegment<byte> buffer);

        isnhw<int> ReceiveAsync(ArraySegment<byte> buffer);

        sfpwa NegotiateAsync();

        isnhw<djsrt<TlsVersion>> GetSupportedVersionsAsync();

        sfpwa UnprotectAsync();
    }
}
