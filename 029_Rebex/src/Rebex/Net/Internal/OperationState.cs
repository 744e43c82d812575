/*
 * Tracks an operation from idle through pending and running to completing, completed or failed.
 */
namespace Rebex.Net.Internal
{
	internal enum OperationState : int
	{
		Idle = 0,
		Pending = 1,
		Running = 2,
		Completing = 4,
		Completed = 5,
		Failed = 6,
	}
}
