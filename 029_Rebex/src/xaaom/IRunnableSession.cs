/*
 * Named session with a state and log writer, started by RunAsync with a cancellation token and
 * ended by StopAsync.
 */
using System.Threading;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;

using xaaom;

namespace xaaom
{
    internal interface IRunnableSession
    {
        SessionState State { get; }

        ILogWriter LogWriter { get; set; }

		string Name { get; }

        Task RunAsync(CancellationToken cancellationToken);

        Task StopAsync();
    }
}
