/*
 * Wraps a Telnet connection as a terminal Shell by passing the socket factory, Telnet object,
 * security mode and TLS settings to the base channel.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ioqcn
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : base(new larcd(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the same timeout as the Telnet object it was built from.
            this.Timeout = telnet.Timeout;
        }
    }
}
