/*
 * Opens a Shell session for Telnet by passing the socket factory, Telnet object and TLS settings
 * into a gfvnp.
 */
using System.Net.Sockets;
using Rebex.Net;
using Rebex.TerminalEmulation;
using ipksn;

namespace ipksn {
    internal class TelnetShell : Shell {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters sslParameters) :
            base(new gfvnp(socketFactory, telnet, sslMode, sslParameters, null, -1, -1, (ShellChannelOptions) 3)) {
            // The shell starts with the Telnet object's timeout.
            Timeout = telnet.Timeout;
        }
    }
}
