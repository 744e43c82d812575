/*
 * Adapts a Telnet connection to the Shell base by building an xbcpl channel that decodes output
 * and encodes input, and takes its timeout from the Telnet object.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace teukv
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new xbcpl(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.DecodeOutput | ShellChannelOptions.EncodeInput))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
