/*
 * Service lifecycle states from Created to Disposed, including Faulted.
 */
namespace Rebex.Net.Internal
{
	internal enum ServiceState : int
	{
		Created = 0,
		Starting = 1,
		Running = 2,
		Stopping = 3,
		Stopped = 4,
		Faulted = 5,
		Disposed = 6,
	}
}
