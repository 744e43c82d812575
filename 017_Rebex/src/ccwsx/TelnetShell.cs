/*
 * Wraps a Telnet connection as a Shell by passing its socket factory, SSL mode and TLS parameters
 * to the base through an upjko.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ccwsx
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new upjko(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.di6o7efu | ShellChannelOptions.gunnan))
		{
			// The shell starts with the Telnet object's current timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
