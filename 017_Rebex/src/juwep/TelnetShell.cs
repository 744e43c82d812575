/*
 * Wraps a Telnet client in a terminal shell whose channel is built from the given socket factory,
 * SSL mode and TLS parameters.
 */
using System.Threading;

namespace juwep
{
	/// <summary>
	/// Shell for Telnet client
	/// </summary>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet client, Rebex.Net.SslMode mode, Rebex.Net.TlsParameters tlsParameters)
			: base(new faurd(factory, client, mode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// The shell starts with the same timeout as the client it wraps.
			Timeout = client.Timeout;
		}
	}
}
