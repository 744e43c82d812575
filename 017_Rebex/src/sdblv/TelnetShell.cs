/*
 * Exposes a Rebex Telnet session as a terminal Shell by building a derqn from the socket factory,
 * TLS settings and Telnet object, then adopting the Telnet object's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace sdblv {
    internal class TelnetShell : Shell {

        internal TelnetShell(ISocketFactory factory, Rebex.Net.Telnet telnet,
            SslMode security, TlsParameters tls) : base(new derqn(factory, telnet, security, tls)) {
            base.Timeout = telnet.Timeout;
        }
    }
}
