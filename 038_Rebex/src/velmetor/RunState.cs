/*
 * Lifecycle state: idle, running or finished, with Idle as the default.
 */
namespace velmetor
{
	internal enum RunState
	{
		Idle = 0,
		Running = 1,
		Finished = 2
	}
}
