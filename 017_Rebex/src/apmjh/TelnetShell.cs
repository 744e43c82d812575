/*
 * Wraps a Telnet session as a terminal-emulation Shell by giving the base class a pbsbg channel
 * and copying the session's timeout.
 */
namespace apmjh
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The channel is opened with both standard input and output control enabled.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new pbsbg(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.EnableStandardInputControl | Rebex.TerminalEmulation.ShellChannelOptions.EnableStandardOutputControl))
        {
            this.Timeout = telnet.Timeout;
        }
    }
}
