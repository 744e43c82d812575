/*
 * Lifecycle states from Idle (0, the default) through Starting and Running to Stopped.
 */
namespace rpolm
{
	internal enum ProcessingState : int
	{
		Idle = 0,
		Starting = 1,
		Running = 2,
		Stopped = 3,
	}
}
