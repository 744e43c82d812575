/*
 * Exposes a Telnet client as a terminal shell: the constructor hands its settings to a zkurr
 * channel and copies the client's timeout.
 */
namespace ictql {
	using Rebex;
	using Rebex.Net;
	using Rebex.Terminal;
	using ictql;
	
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The channel options ask for window-size fitting and no local echo.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new ictql.zkurr(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.FitToWindowSize | Rebex.TerminalEmulation.ShellChannelOptions.TurnOffLocalEcho))
        {
            Timeout = telnet.Timeout;
        }
    }
	
}
