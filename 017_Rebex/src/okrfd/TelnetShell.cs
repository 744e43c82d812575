/*
 * Builds a terminal Shell over a Telnet client by wrapping the client, socket factory and TLS
 * settings in a channel.
 */
namespace okrfd
{
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory p0, Rebex.Net.Telnet p1, Rebex.Net.SslMode p2, Rebex.Net.TlsParameters p3) : base(new nnosy(p0, p1, p2, p3, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// The shell takes the client's timeout at construction.
			this.Timeout = p1.Timeout;
		}
	}
}
