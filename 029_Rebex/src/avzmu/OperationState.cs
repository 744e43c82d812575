/*
 * Byte-sized lifecycle states for an operation, from Idle through completion, cancellation or
 * failure.
 */
namespace avzmu
{
	internal enum OperationState : byte
	{
		Idle = 0,
		Starting = 1,
		Running = 2,
		Waiting = 3,
		Completing = 4,
		Completed = 5,
		Cancelling = 6,
		Cancelled = 7,
		Failed = 8
	}
}
