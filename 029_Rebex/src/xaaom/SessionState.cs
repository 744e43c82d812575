/*
 * Session lifecycle states numbered 0 to 6, from Created to Disposed.
 */
using xaaom;

namespace xaaom
{
	internal enum SessionState : int
	{
		Created = 0,
		Starting = 1,
		Running = 2,
		Stopping = 3,
		Stopped = 4,
		Failed = 5,
		Disposed = 6,
	}
}
