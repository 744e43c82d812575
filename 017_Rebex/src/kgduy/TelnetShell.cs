/*
 * Runs a Shell over Telnet, passing the socket factory, security mode and TLS settings into a
 * kufrv.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;

namespace kgduy
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls) : base(new kufrv(factory, telnet, security, tls))
		{
			// The shell takes the Telnet object's timeout as its own.
			base.Timeout = telnet.Timeout;
		}
	}
}
