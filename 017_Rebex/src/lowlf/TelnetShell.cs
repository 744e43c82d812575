using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace lowlf
{
	/// <summary>
	/// Telnet shell.
	/// </summary>
	internal class TelnetShell : Shell
	{
		/// <summary>Constructor for the shell.</summary>
		/// <param name="factory">Socket factory.</param>
		/// <param name="session">Telnet session.</param>
		/// <param name="sslMode">SSL mode.</param>
		/// <param name="sslParameters">SSL parameters.</param>
		internal TelnetShell(ISocketFactory factory, Telnet session, SslMode sslMode, TlsParameters sslParameters)
			: base(new ChannelEventsAdapter(factory, session, sslMode, sslParameters, null, -1, -1, ShellChannelOptions.Server | ShellChannelOptions.UseOptionNegotiation))
		{
			// The shell uses the timeout the session has when it is built; later changes to the
			// session's timeout do not reach this shell.
			Timeout = session.Timeout;
		}
	}
}
