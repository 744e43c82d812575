/*
 * Builds a Shell over a Telnet client, passing connection settings to a new channel object and
 * copying the client's timeout.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace aoeen
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsOptions)
            : base(new lhfuc(socketFactory, telnet, sslMode, tlsOptions, null, -1, -1, (ShellChannelOptions)3))
        {
            base.Timeout = telnet.Timeout;
        }
    }
}
