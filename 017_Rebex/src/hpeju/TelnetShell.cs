/*
 * Exposes a Telnet client as a terminal Shell that uses the given socket factory and TLS settings.
 */
using Rebex.TerminalEmulation;
using Rebex.Net;

namespace hpeju
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new pbsck(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The client's timeout is copied once, when the shell is built.
            Timeout = telnet.Timeout;
        }
    }
}
