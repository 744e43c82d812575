// Written from its callers (053's Pop3 and its socket wrapper): the socket factory that the clients' Proxy property
// holds, on 052's ProxySocket (SOCKS4/4a/5, HTTP CONNECT, or a direct connection).
namespace Rebex.Net
{
	/// <summary>
	/// Creates the sockets of a client's connection: through the proxy of <see cref="ProxyType"/> at Host:Port, or direct.
	/// </summary>
	public class Proxy : ISocketFactory
	{
		public ProxySocketType ProxyType { get; set; }

		public string Host { get; set; }

		public int Port { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>A connection to the server goes direct, not through the proxy: when no proxy is set.</summary>
		public bool IsBypassed(string serverName, int serverPort)
		{
			return ProxyType == ProxySocketType.None;
		}

		public ISocket CreateSocket()
		{
			return ProxySocket.Create(ProxyType, Host, Port, UserName, Password, -1);
		}

		public override string ToString()
		{
			return ProxyType == ProxySocketType.None ? "none" : ProxyType + " " + Host + ":" + Port;
		}
	}
}
