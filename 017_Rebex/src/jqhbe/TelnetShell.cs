/*
 * Wraps a Telnet session as a terminal shell whose channel uses VT100 handling with line editing.
 */
namespace jqhbe
{
	// For internal use only.
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new wazcr(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.vt100 | Rebex.TerminalEmulation.ShellChannelOptions.lineEditing))
		{
			// Starts with the same timeout as the Telnet client, read once here during
			// construction.
			this.Timeout = telnet.Timeout;
		}
	}
}
