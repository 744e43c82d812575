/*
 * Governs SSH forwarding: opens channels, checks host and port permission, binds and unbinds
 * listening sockets, and accepts connections.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using Rebex.Net.Protocols.Ssh.Packets;

namespace xaaom
{
	internal interface ITunnelHandler
	{
		object GetState();

		bqowx OpenChannel(string host, string originator, out string error);

		bool IsForwardingAllowed(string host, int port);

		bool TryBind(Socket socket, out int port);

		void Unbind(EndPoint endPoint, int port);

		neqmu Accept(Socket socket, int port);

		/// <summary>
		/// The async open returns an SSH_OPEN_RESULT paired with a bqowx channel.
		/// </summary>
		Task<nmdip<SSH_OPEN_RESULT, bqowx>> OpenChannelAsync(string host, int port);
	}
}
