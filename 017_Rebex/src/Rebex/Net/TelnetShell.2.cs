/*
 * Wraps a Telnet session as a terminal shell whose channel is built from the given socket factory
 * and TLS settings.
 */
namespace Rebex.Net
{
	using Rebex.Net;
	using Rebex.TerminalEmulation;

	/// <summary/>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(ISocketFactory factory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new TelnetShellChannel(factory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Default))
		{
			// Copied once at construction, so the shell starts with the session's timeout.
			this.Timeout = telnet.Timeout;
		}
	}
}
