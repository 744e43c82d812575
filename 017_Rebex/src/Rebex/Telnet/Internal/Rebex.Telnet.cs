/*
 * Provides fixed product metadata for the Telnet component, and a terminal shell that runs over a
 * Telnet channel built from the given client and security settings.
 */
namespace Rebex.Telnet.Internal {
    internal static class ProductInfo {
        public static ProductDescriptor GetProductInfo() {
            return new ProductDescriptor(ProductKind.Telnet, "Telnet", 7733, "R5.1", ".NET Standard 2.0", PlatformKind.NetStandard);
        }
    }
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls) : base(new TelnetShellChannel(factory, telnet, security, tls)) {
            // The client's timeout is read once, when the shell is constructed.
            base.Timeout = telnet.Timeout;
        }
    }
}
