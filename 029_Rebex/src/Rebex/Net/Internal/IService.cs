/*
 * A named service with settings and a ServiceState. StartAsync starts it and can be cancelled;
 * StopAsync stops it.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal interface IService
	{
		ServiceState State { get; }
		string Name { get; }
		Task StartAsync(CancellationToken cancellationToken);
		Task StopAsync();
		ServiceSettings Settings { get; set; }
	}
}
