/*
 * Exposes a Telnet session as a terminal-emulation Shell by giving the base class a qxolb built
 * from the socket factory, Telnet object, SSL mode and TLS parameters.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ivcvg
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new qxolb(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
        {
            // The shell takes its timeout from the given Telnet object.
            Timeout = telnet.Timeout;
        }
    }
}
