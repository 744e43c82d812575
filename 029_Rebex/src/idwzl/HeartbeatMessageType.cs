/*
 * Byte codes for heartbeat messages: 1 is a request and 2 is its response.
 */
namespace idwzl
{
	internal enum HeartbeatMessageType : byte
	{

		Request = 1,

		Response = 2
	}
}
