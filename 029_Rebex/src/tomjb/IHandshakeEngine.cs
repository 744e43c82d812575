/*
 * Async handshake engine built on several base contracts. It processes yjgwh and zqqrd messages,
 * queues IPendingOperation items, writes hffdb data together with lists of read and write secrets
 * (optionally flushing), begins operation handles and updates keys from a secret list.
 */
using System;

namespace tomjb;

internal interface IHandshakeEngine : opsnc, muejr, aowmq, IDisposable, IAsyncDisposable, ygayz, zycdv
{
    System.Threading.Tasks.Task ProcessAsync(yjgwh message);
    System.Threading.Tasks.Task ProcessAsync(zqqrd message);
    System.Threading.Tasks.Task EnqueueAsync(IPendingOperation operation);
    System.Threading.Tasks.Task<int> WriteAsync(hffdb data, tewvh<udyca> readSecrets, tewvh<udyca> writeSecrets);
    System.Threading.Tasks.Task<int> WriteAsync(hffdb data, tewvh<udyca> readSecrets, tewvh<udyca> writeSecrets, bool flush);
    System.Threading.Tasks.Task<IOperationHandle> BeginOperationAsync();
    System.Threading.Tasks.Task UpdateKeysAsync(tewvh<udyca> secrets);
}
