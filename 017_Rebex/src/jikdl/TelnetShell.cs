/*
 * Exposes a Telnet session as a Shell, forwarding socket factory, security mode and TLS
 * parameters.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace jikdl
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls) 
			: base(new zusnt(factory, telnet, security, tls))
		{
			// Shell takes the Telnet client's timeout once, at construction; later changes to it
			// aren't copied.
			base.Timeout = telnet.Timeout;
		}
	}
}
