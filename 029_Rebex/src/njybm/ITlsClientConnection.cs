/*
 * Disposable and async-disposable TLS client connection wrapping an inner mwuky; ConnectAsync
 * takes capkd parameters and returns a TlsVersion result, while Closed and Certificate are
 * awaitable tasks.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net;

namespace njybm {
    internal interface ITlsClientConnection : mwuky, udxcm, bfkae, IDisposable, IAsyncDisposable, oceaz, jaitt {
        int Id { get; }
        mwuky Inner { get; }
        Task Closed { get; }
        Task<oibwy> Certificate { get; }
        Task<bwdft<TlsVersion>> ConnectAsync(capkd parameters);
        Task ShutdownAsync();
    }
}
