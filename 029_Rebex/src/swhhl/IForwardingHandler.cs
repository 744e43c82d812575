/*
 * Forwarding policy and plumbing. It reports state, creates channel handlers (explaining any
 * refusal through failureMessage), checks whether a host and port may be reached, binds and
 * unbinds listening ports, and opens outgoing channels that yield an open result plus a handler.
 */
namespace swhhl
{
	internal interface IForwardingHandler
	{
		object GetState();

		IChannelHandler CreateHandler(string channelType, string request, out string failureMessage);

		bool CanConnect(string host, int port);

		/// <summary>
		/// Try-pattern: the bound port comes back through the out parameter.
		/// </summary>
		bool TryBind(System.Net.Sockets.Socket socket, out int port);

		void Unbind(System.Net.EndPoint endPoint, int port);

		dogbm CreateListener(System.Net.Sockets.Socket socket, int port);

		zeodo<gybre<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, IChannelHandler>> OpenChannel(string host, int port);
	}
}
