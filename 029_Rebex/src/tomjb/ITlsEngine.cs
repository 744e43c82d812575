/*
 * TLS engine with the same base contracts as IHandshakeEngine, exposing an id, an inner opsnc,
 * completion tasks, NegotiateAsync yielding ynwaa<TlsVersion>, and RenegotiateAsync.
 */
using System;

namespace tomjb;

internal interface ITlsEngine : opsnc, muejr, aowmq, IDisposable, IAsyncDisposable, ygayz, zycdv
{
    int Id { get; }
    opsnc Inner { get; }
    System.Threading.Tasks.Task Completion { get; }
    System.Threading.Tasks.Task<HandshakeState> HandshakeCompletion { get; }
    System.Threading.Tasks.Task<ynwaa<Rebex.Net.TlsVersion>> NegotiateAsync(szaon options);
    System.Threading.Tasks.Task RenegotiateAsync();
}
