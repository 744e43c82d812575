/*
 * Supplies the Telnet product descriptor and a shell that runs over a Telnet channel built from
 * the given socket factory, client and TLS settings.
 */
namespace Rebex.Net {
    internal static class ProductInfo {
        public static ProductDescriptor GetProductInfo() {
            return new ProductDescriptor(ProductId.Telnet, "Telnet", 9561, "7.0.9561", ".NET Framework 4.6-4.8", ReleaseKind.Release);
        }
    }

    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3)) {
            // Takes the Telnet client's timeout at construction time.
            this.Timeout = telnet.Timeout;
        }
    }
}
