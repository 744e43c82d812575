/*
 * Builds a Shell whose base receives a bzbzt made from the socket factory, Telnet object and
 * security settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace sprjw
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : base(new bzbzt(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
        {
            // Copied once at construction, so the shell starts with the Telnet object's timeout.
            this.Timeout = telnet.Timeout;
        }
    }
}
