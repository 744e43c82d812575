/*
 * Data channel states, numbered from 1, so the default value 0 names none.
 */
namespace aymjo
{
	internal enum DataChannelState
	{
		Created = 1,
		Listening,
		Connecting,
		Connected,
		Securing,
		Secured,
		Transferring,
		Completing,
		Completed,
		Closed,
		UnexpectedResponse,
		TransferFailed,
		Aborted
	}
}
