/*
 * Runnable server host with settings, a name and a settable log writer; RunAsync takes a
 * cancellation token and CloseAsync takes none.
 */
using System.Threading;

namespace tomjb;

internal interface IServerHost
{
    thbga Settings { get; }
    string Name { get; }
    System.Threading.Tasks.Task RunAsync(System.Threading.CancellationToken cancellationToken);
    System.Threading.Tasks.Task CloseAsync();
    Rebex.ILogWriter LogWriter { get; set; }
}
