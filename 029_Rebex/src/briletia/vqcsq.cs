/*
 * Exposes the local and remote endpoints of the wrapped kepqt by forwarding to its properties.
 */
using System.Net;
using System.Net.Sockets;

namespace briletia
{
	public class vqcsq
	{
		private readonly kepqt innerSocket;

		public EndPoint drtxe => innerSocket.LocalEndPoint;

		public EndPoint xzdsh => innerSocket.RemoteEndPoint;

		public vqcsq(kepqt socket)
		{
			innerSocket = socket;
		}
	}
}
