/*
 * Ordered priority levels from Lowest (1) to Critical (6), with None at zero.
 */
namespace fenronix
{
	internal enum Priority {
		None = 0,
		Lowest,
		Low,
		Normal,
		High,
		Highest,
		Critical
	}
}
