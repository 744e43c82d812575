/*
 * Stages a transfer passes through, from idle and connecting to sending, receiving and closing.
 */
namespace sqjia
{
	internal enum TransferStage
	{
		Unknown = -1,

		/// <summary>
		/// Idle is 0 because Unknown is pinned at -1 and later members count upward.
		/// </summary>
		Idle,

		Resolving,

		Connecting,

		Connected,

		Negotiating,

		Negotiated,

		Authenticating,

		Authenticated,

		Sending,

		Sent,

		Receiving,

		Received,

		Closing,

		Closed,

		Aborted,

		Failed
	}
}
