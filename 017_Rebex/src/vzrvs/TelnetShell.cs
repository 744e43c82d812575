/*
 * Presents a Telnet connection as a Shell, building its channel from the given socket factory, TLS
 * mode and parameters.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.TerminalEmulation;

namespace vzrvs;

internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
		: base((ShellChannel)new pucaz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
	{
		// Copied after base construction, so the shell starts with the client's timeout.
		base.Timeout = telnet.Timeout;
	}
}
