using Rebex.Net;
using Rebex.TerminalEmulation;

namespace aodgs
{
	/// <summary>
	/// Telnet-specific subclass of a generic shell.
	/// Forces console to echo.
	/// </summary>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// The channel always converts LF to CRLF and echoes input locally, so callers get echoed,
		/// CRLF-terminated lines.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory,
			Rebex.Net.Telnet client,
			SslMode tlsMode,
			TlsParameters tlsParameters) :
			base(new jrdul(
				socketFactory, client, tlsMode, tlsParameters, null,
				-1, -1, ShellChannelOptions.LfToCrLf | ShellChannelOptions.EchoingConsole
			))
		{
			// The shell inherits the client's timeout, so both use the same limit.
			Timeout = client.Timeout;
		}
	}
}
