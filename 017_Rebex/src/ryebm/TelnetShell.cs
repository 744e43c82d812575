/*
 * Wraps a Telnet session as a Shell by passing the base class an nznlp built from the socket
 * factory, Telnet object and TLS settings.
 */
namespace ryebm {
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class TelnetShell : Shell {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
                : base(new nznlp(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3)) {
            // Starts the shell with the same timeout as the Telnet object it was built from.
            base.Timeout = telnet.Timeout;
        }
    }
}
