/*
 * Supplies a fixed product descriptor for the Telnet component, and a shell whose channel is built
 * from a socket factory, a Telnet object, an SSL mode and TLS parameters.
 */
namespace tkxsy {
    internal static class ProductInfo {
        public static fzyax GetProductInfo() {
            return new fzyax((fgzta)8192, "Telnet", 9048, "7.0.9048", ".NET Standard 2.1", (ljkap)1);
        }
    }

    internal class TelnetShell : Rebex.TerminalEmulation.Shell {

        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base((Rebex.TerminalEmulation.ShellChannel)new sihrf(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3)) {
            // The shell starts with the same timeout as the Telnet object it was created from.
            base.Timeout = telnet.Timeout;
        }

    }
}
