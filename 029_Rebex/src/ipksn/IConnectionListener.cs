/*
 * Named listener with settings and a settable log writer; StartAsync accepts a cancellation token,
 * StopAsync takes none.
 */
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
namespace ipksn {
internal interface IConnectionListener {
    fjnkr Settings { get; }
    string Name { get; }
    Task StartAsync(CancellationToken cancellationToken);
    Task StopAsync();
    Rebex.ILogWriter LogWriter { get; set; }
}
}
