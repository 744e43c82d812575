/*
 * Declares a session that runs until its token is cancelled or StopAsync is called, reporting its
 * state through the seven-value pkape enum.
 */
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface IRunnableSession
    {
        pkape State { get; }
        string Name { get; }
        Task RunAsync(CancellationToken cancellationToken);
        Task StopAsync();

        /// <summary>
        /// Settable, so a writer can be attached or swapped after construction.
        /// </summary>
        ILogWriter LogWriter { get; set; }
    }
}
