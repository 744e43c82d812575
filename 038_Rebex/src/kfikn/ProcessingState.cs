/*
 * Marks progress through three steps; None is the enum's default value, meaning not begun.
 */
namespace kfikn
{
	internal enum ProcessingState
	{
		None,
		Started,
		Completed
	}
}
