/*
 * Ways a connection can end: not closed, closed gracefully, or aborted.
 */
namespace avzmu
{
	internal enum CloseMode
	{
		None = 0,
		Graceful = 1,
		Abort = 2
	}
}
