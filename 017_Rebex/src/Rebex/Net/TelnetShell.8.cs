/*
 * Adapts a Telnet client into a terminal shell by giving the base class a channel built from the
 * connection settings.
 */
namespace Rebex.Net {
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class TelnetShell : Rebex.TerminalEmulation.Shell {

        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters)) {

            // The shell starts with the client's timeout, read once when the shell is built.
            this.Timeout = telnet.Timeout;
        }
    }
}
