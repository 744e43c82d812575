using Rebex;
using Rebex.Net;

namespace ldmjv
{
	// Provides an interactive shell over a Telnet connection.
	internal class TelnetShell: Rebex.TerminalEmulation.Shell
	{
		// socketFactory: socket factory used for the connection.
		// telnet: Telnet instance to use.
		// sslMode: SSL mode of the connection.
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet
						, SslMode sslMode, TlsParameters tlsParameters)
			: base(new bnntl(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.IgnoreEof | Rebex.TerminalEmulation.ShellChannelOptions.Crlf))
		{
			// The shell inherits the Telnet instance's timeout rather than a default, so later
			// changes to telnet.Timeout do not reach this shell.
			Timeout = telnet.Timeout;
		}
	}
} // namespace ldmjv
