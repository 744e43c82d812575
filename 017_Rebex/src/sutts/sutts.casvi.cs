/*
 * Builds a terminal shell over a Telnet client, passing its socket factory and TLS settings to the
 * channel.
 */
namespace sutts
{
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new akvll(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// Copied once here, so later changes to the client's timeout aren't followed.
			Timeout = telnet.Timeout;
		}
	}
}
