// Written from its callers: the TLS sockets' Information property, which hands out one for their underlying socket.
namespace Rebex.Net
{
	/// <summary>
	/// Describes the current state of a socket: each query reads the underlying socket at that moment.
	/// </summary>
	public class SocketInformation
	{
		private readonly ISocket _socket;

		public SocketInformation(ISocket socket)
		{
			_socket = socket;
		}
	}
}
