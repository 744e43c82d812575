/*
 * States of an asynchronous operation, with Idle as the zero default.
 */
namespace fenronix
{
	internal enum AsyncState {
		Idle = 0,
		Pending,
		Completed,
		Failed
	}
}
