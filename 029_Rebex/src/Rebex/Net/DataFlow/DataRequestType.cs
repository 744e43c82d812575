// Written from its callers: the TLS 1.3 data-flow requests (send, receive, handshake) and the record counter,
// which completes with the direction that reached its record limit.
namespace Rebex.Net.DataFlow
{
	/// <summary>
	/// What a data-flow request does. Invalid (0) is the unset value.
	/// </summary>
	internal enum DataRequestType
	{
		Invalid = 0,
		Receive = 1,
		Send = 2,
		Other = 3
	}
}
