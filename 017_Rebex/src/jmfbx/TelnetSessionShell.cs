/*
 * Wraps a Telnet client as a terminal Shell whose channel uses the given socket factory and TLS
 * settings, converts line endings and echoes input, and takes on the client's timeout.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
namespace jmfbx
{
	internal class TelnetSessionShell : Shell
	{
		internal TelnetSessionShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new lmsak(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.ConvertLineEndings | ShellChannelOptions.EchoInput))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
