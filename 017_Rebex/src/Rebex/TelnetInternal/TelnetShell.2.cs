/*
 * Builds a terminal shell over a Telnet channel made from the socket factory, TLS mode and
 * parameters.
 */
namespace Rebex.TelnetInternal
{
	internal class TelnetShell : Rebex.TerminalEmulation.Shell {
		/// <summary>
		/// Timeout is copied once from the Telnet object after the base shell is built.
		/// </summary>
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3)) {Timeout = telnet.Timeout;}
	}
}
