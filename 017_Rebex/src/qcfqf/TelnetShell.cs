/*
 * Creates a terminal shell over a Telnet session, building the base Shell's channel from the
 * socket factory and TLS settings.
 */
namespace qcfqf
{
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new shbli(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Shell | Rebex.TerminalEmulation.ShellChannelOptions.BackspaceSendsEscClear))
		{
			// Set after the base constructor runs, taking the Telnet object's timeout as it is at
			// construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
