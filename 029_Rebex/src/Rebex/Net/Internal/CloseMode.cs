/*
 * Names the ways a connection can be closed: not at all, gracefully, or by abort.
 */
namespace Rebex.Net.Internal
{
	internal enum CloseMode : int
	{
		None = 0,
		Graceful = 1,
		Abort = 2,
	}
}
