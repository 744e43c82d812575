/*
 * Ordered priority levels from None (0) to Critical (4), so numeric comparison ranks them.
 */
namespace rpolm
{
	internal enum Priority : int
	{
		None = 0,
		Low = 1,
		Normal = 2,
		High = 3,
		Critical = 4,
	}
}
