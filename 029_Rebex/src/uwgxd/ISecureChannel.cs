/*
 * Secure channel contract that is itself the same channel type as the inner channel it wraps,
 * exposing task-based handshake, completion, version negotiation and close.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Threading.Tasks;

namespace uwgxd
{
    internal interface ISecureChannel : abrcr, fpywt, wzvak, IDisposable, IAsyncDisposable, mbgec, zkatl
    {
        int Id { get; }
        abrcr InnerChannel { get; }
        Task Completion { get; }
        Task<idumc> HandshakeResult { get; }
        Task<qvlew<TlsVersion>> NegotiateVersionAsync(xpkid options);
        Task CloseAsync();
    }
}
