/*
 * Builds a shell over a Telnet connection by giving the socket factory and SSL settings to the
 * base Shell's channel, then copying the client's timeout.
 */
#pragma warning disable 1591

using Rebex.Net;
using Rebex.TerminalEmulation;

namespace oqizh;

/// <summary>
/// Class implementing shell protocol.
/// </summary>
internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
		: base(new tzeby(factory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
	{
		Timeout = telnet.Timeout;
	}
}
