/*
 * Byte value carried in a TLS 1.3 key update: 1 asks the peer to send its own key update in reply,
 * and 0 does not.
 */
using Rebex;

namespace idwzl
{
	internal enum KeyUpdateRequest : byte
	{

		NotRequested,

		Requested
	}
}
