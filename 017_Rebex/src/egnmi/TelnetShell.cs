/*
 * Runs a terminal Shell over a Telnet connection by giving the base class a usgwv channel built
 * from the socket factory, client, TLS settings and both NoExpanding options.
 */
namespace egnmi
{
	using System.Net.Sockets;
	using Rebex;
	using Rebex.Net;
    using Rebex.Security.Certificates;
    using Rebex.TerminalEmulation;
    using Rebex.IO;

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(
			ISocketFactory protocol,
			Telnet client,
			SslMode sslMode,
			TlsParameters tlsParameters)
			: base(new usgwv(protocol, client, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.NoExpandingTab | ShellChannelOptions.NoExpandingCrLf))
		{
			// Starts the shell with the same timeout the Telnet client uses.
			this.Timeout = client.Timeout;
		}
	}
}
