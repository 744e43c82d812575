/*
 * Exposes a telnet connection as a Shell by building a TelnetShellChannel with console input and
 * output scanning enabled, then taking the timeout from telnet.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <summary>
	/// Implementation of <see cref="Shell"/> for telnet protocols.
	/// </summary>
	internal class TelnetClientShell : Shell
	{
		internal TelnetClientShell(ISocketFactory engine, Telnet telnet, SslMode sslMode, TlsParameters tlsParams)
			: base(new TelnetShellChannel(engine, telnet, sslMode, tlsParams, null, -1, -1, ShellChannelOptions.ScanConsoleOutput | ShellChannelOptions.ScanConsoleInput))
		{
			// The timeout is read from telnet once, at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
