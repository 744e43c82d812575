/*
 * Presents a Telnet session as a Shell, building its channel from the given socket factory, SSL
 * mode and TLS settings.
 */
using Rebex.TerminalEmulation;
using Rebex.Net;


namespace iivul
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, global::Rebex.Net.SslMode sslMode, global::Rebex.Net.TlsParameters tlsParameters)
			: base(new owbto(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
