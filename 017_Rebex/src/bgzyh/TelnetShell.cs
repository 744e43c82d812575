/*
 * Presents a Telnet connection as a Shell with emulation and interaction enabled.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace bgzyh
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
			: base(new ztjkn(socketFactory, client, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.Emulation | ShellChannelOptions.Interaction))
		{
			// Shell starts with the client's timeout.
			base.Timeout = client.Timeout;
		}
	}
}
