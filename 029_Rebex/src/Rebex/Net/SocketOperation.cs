/*
 * Byte-sized socket operation codes numbered zero through eight; None is the default.
 */
using System.Runtime.CompilerServices;

namespace Rebex.Net
{
	internal enum SocketOperation : byte
	{
		None,
		Connect,
		Accept,
		Send,
		Receive,
		SendTo,
		ReceiveFrom,
		Shutdown,
		Close
	}
}
