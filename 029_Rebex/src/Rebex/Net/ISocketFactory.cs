// Written from its callers (the HTTP connections that open their sockets through it) and its implementers
// (the TLS sockets' and SshSession's nested factories).
namespace Rebex.Net
{
	/// <summary>
	/// Creates the sockets a connection opens.
	/// </summary>
	public interface ISocketFactory
	{
		ISocket CreateSocket();
	}
}
