/*
 * Exposes a wrapped ISocket and a native Socket, each as dqdmk.
 */
using System.Net.Sockets;

using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal interface ISocketProvider
	{
		dqdmk<ISocket> WrappedSocket { get; }

		dqdmk<Socket> NativeSocket { get; }
	}
}
