/*
 * Adapts a Telnet client into an interactive shell whose channel formats received text and
 * preserves display state.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace TelnetInternals
{
    /// <summary>
    /// Telnet based interactive shell.
    /// </summary>
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.FormatReceivedText |
            ShellChannelOptions.PreserveDisplayState))
        {
            // Copied at construction, so the shell starts with the client's timeout.
            base.Timeout = telnet.Timeout;
        }
    }
}
