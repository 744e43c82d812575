/*
 * Queued vfofx operation with an abqbr request and an feeyj<int> result, offering Start, WaitAsync
 * and its IOperationHandle; IHandshakeEngine.EnqueueAsync accepts it.
 */
using Rebex.Net.Tls13;

namespace tomjb;

internal interface IPendingOperation : vfofx
{
    abqbr Request { get; }
    feeyj<int> Result { get; }
    System.Threading.Tasks.Task WaitAsync();
    void Start();
    IOperationHandle GetHandle();
}
