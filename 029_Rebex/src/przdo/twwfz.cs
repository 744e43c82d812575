/*
 * Wraps an lhgvg socket and exposes its local and remote endpoints.
 */
using System.Net;
using System.Net.Sockets;

namespace przdo
{
	public class twwfz
	{
		private readonly lhgvg socket;

		public EndPoint hnflm => this.socket.LocalEndPoint;

		public EndPoint bckmk => this.socket.RemoteEndPoint;

		public twwfz(lhgvg socket)
		{
			this.socket = socket;
		}
	}
}
