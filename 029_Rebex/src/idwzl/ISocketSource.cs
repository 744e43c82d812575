/*
 * Exposes a socket either as a custom Rebex ISocket or as a native Socket, each wrapped.
 */
using System.Security.Cryptography.X509Certificates;

namespace idwzl
{
	internal interface ISocketSource
	{
		kfstl<Rebex.Net.ISocket> CustomSocket { get; }
		kfstl<System.Net.Sockets.Socket> NativeSocket { get; }
	}
}
