/*
 * Write states, from Idle at 0 to Failed at 6.
 */
namespace ollck;

internal enum WriteState
{
	Idle,

	Pending,

	Writing,

	Flushing,

	Closing,

	Closed,

	Failed
}
