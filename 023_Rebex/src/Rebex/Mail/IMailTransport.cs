/*
 * Abstract Socket subclass that requires derived classes to report their TLS connection
 * information.
 */
using System.Net.Sockets;
using Rebex.Net;

namespace Rebex.Mail;

/// <exclude/>
internal abstract class IMailTransport : Socket
{
	public abstract TlsConnectionInfo GetTlsConnectionInfo();

	/// <summary>
	/// Passes both arguments unchanged to the Socket base constructor.
	/// </summary>
	public IMailTransport(SocketType socketType, ProtocolType protocolType)
		: base(socketType, protocolType)
	{
	}
}
