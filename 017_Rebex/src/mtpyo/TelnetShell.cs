/*
 * Adapts Telnet to a terminal Shell by passing it a tmggx channel with debug output and raw data
 * enabled.
 */
namespace mtpyo;

using Rebex.TerminalEmulation;
using Rebex.Net;

internal class TelnetShell : Rebex.TerminalEmulation.Shell
{
	internal TelnetShell(ISocketFactory socketFactory, Telnet options, Rebex.Net.SslMode sslMode, TlsParameters tlsParameters)
	: base(new tmggx(socketFactory, options, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.DebugOutput | ShellChannelOptions.RawData))
	{
		// The shell takes its timeout from the Telnet options.
		Timeout = options.Timeout;
	}
}
