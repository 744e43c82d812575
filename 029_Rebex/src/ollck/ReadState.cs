/*
 * Read states, from Idle at 0 to Failed at 3.
 */
namespace ollck;

internal enum ReadState
{
	Idle,

	Reading,

	Completed,

	Failed
}
