/*
 * Builds a terminal Shell over a Telnet session by handing the socket factory, SSL mode and TLS
 * parameters to fzwgv, then copying the Telnet timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace hxvox
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new fzwgv(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            base.Timeout = telnet.Timeout;
        }
    }
}
