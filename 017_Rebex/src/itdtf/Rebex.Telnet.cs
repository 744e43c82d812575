/*
 * Supplies Telnet product details as a gmipu, and a Shell subclass whose channel is an iwmwa built
 * from the given Telnet session, socket factory and TLS settings.
 */
namespace itdtf {
    internal static class TelnetProductInfo {
        public static gmipu GetProductInfo() {
            return new gmipu(zyfwy.Telnet, "Telnet", 8943, "7.0.8943", ".NET Standard 2.0", afvvg.NetStandard);
        }
    }
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new iwmwa(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3)) {
            // The Timeout is read from the Telnet object once, when the shell is constructed.
            base.Timeout = telnet.Timeout;
        }
    }
}
