/*
 * Lifecycle states of a transfer, with Idle as the zero default.
 */
namespace App.Transfers
{
	internal enum TransferState
	{
		Idle = 0,
		Running = 1,
		Paused = 2,
		Completed = 3,
		Failed = 4,
	}
}
