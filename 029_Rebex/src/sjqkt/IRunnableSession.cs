using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace sjqkt;

/// <summary>
/// RunAsync accepts cancellation, while StopAsync does not. The log writer can be replaced.
/// </summary>
internal interface IRunnableSession
{
	pxurq State { get; }

	string Name { get; }

	Task RunAsync(CancellationToken cancellationToken);

	Task StopAsync();

	ILogWriter LogWriter { get; set; }
}
