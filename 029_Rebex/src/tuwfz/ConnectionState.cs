/*
 * Connection lifecycle states; Unknown is -1, which makes Created zero and the default, and
 * Disposed 14.
 */
namespace tuwfz
{
	internal enum ConnectionState
	{
		Unknown = -1,
		Created,
		Connecting,
		Connected,
		Negotiating,
		Negotiated,
		Authenticating,
		Authenticated,
		Ready,
		Sending,
		Receiving,
		Closing,
		Closed,
		Aborted,
		Failed,
		Disposed
	}
}
