/*
 * Presents a Telnet connection as a terminal shell, handing the socket factory, TLS settings,
 * local echo and CR-to-LF channel options to an hrokq channel.
 */
using Rebex.Net;

namespace xuvnm
{
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell (ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base (new hrokq (socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.EchoLocal | Rebex.TerminalEmulation.ShellChannelOptions.Cr2Lf))
		{

		// Takes the shell's timeout from the Telnet client, read once when the shell is
		// constructed.
		base.Timeout = telnet.Timeout;
		}

	}

}
