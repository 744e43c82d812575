/*
 * Wraps a Telnet client as a Shell by building an asijk from its socket factory and TLS settings,
 * then copying the client's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace normerel;

internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
		: base(new asijk(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
	{
		base.Timeout = telnet.Timeout;
	}
}
