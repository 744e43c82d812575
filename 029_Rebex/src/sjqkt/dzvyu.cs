using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace sjqkt;

/// <summary>
/// nnzkx accepts cancellation, while tvefn does not. The log writer can be replaced.
/// </summary>
internal interface dzvyu
{
	pxurq bioqk { get; }

	string ahztu { get; }

	Task nnzkx(CancellationToken cancellationToken);

	Task tvefn();

	ILogWriter hnsea { get; set; }
}
