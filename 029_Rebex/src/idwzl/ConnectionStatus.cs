/*
 * Names the stages of a connection's status, from disconnected through negotiating to closed.
 */
namespace idwzl
{

	internal enum ConnectionStatus
	{

		Disconnected,

		Connecting,

		Negotiating,

		Connected,

		Closing,

		Closed,
	}
}
