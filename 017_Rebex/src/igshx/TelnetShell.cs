/*
 * Builds a terminal-emulation Shell over a Telnet object by passing the socket factory, SSL mode
 * and TLS parameters to an istzh, with the Telnet protocol and pasted-terminal handling options
 * set.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace igshx
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new istzh(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.TelnetProtocol | ShellChannelOptions.TerminalHandlePasted))
        {
            // The shell starts with the same timeout value as the Telnet object it was built from.
            base.Timeout = telnet.Timeout;
        }
    }
}
