/*
 * Listener contract: a binding, a name, a log writer, a cancellable start and an asynchronous
 * close.
 */
namespace cybas;
using System.Threading.Tasks;
using System.Threading;

internal interface IListener
{
    wtqyi Binding { get; }
    string Name { get; }
    Task StartAsync(CancellationToken p0);
    Task CloseAsync();
    Rebex.ILogWriter LogWriter { get; set; }
}
