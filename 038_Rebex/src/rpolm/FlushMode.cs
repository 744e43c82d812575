/*
 * Flush levels as flags; SyncFlush (3) and FinalFlush (5) both contain the Flush bit (1), so a
 * Flush bit test matches all three.
 */
namespace rpolm
{
	[System.Flags]
	internal enum FlushMode : int
	{
		None = 0,
		Flush = 1,
		SyncFlush = 3,
		FinalFlush = 5,
	}
}
