/*
 * Wraps a Telnet connection as a Shell by handing the base class an iwdmz channel set up with the
 * socket factory and TLS settings.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using pjcti;
namespace pjcti {
    internal class TelnetShell : Shell {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new iwdmz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.EnableBinaryMode | ShellChannelOptions.DisableTranslation)) {
            // Reads the Telnet timeout once, at construction.
            base.Timeout = telnet.Timeout;
        }
    }
}
