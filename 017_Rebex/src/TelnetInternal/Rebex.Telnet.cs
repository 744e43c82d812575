/*
 * Supplies fixed product details, plus a Shell subclass whose channel is built from a Telnet
 * client's socket factory, security mode and TLS settings, then takes that client's timeout.
 */
using txwed;

namespace TelnetInternal {
    internal static class ProductInfo {
        public static madjc GetInfo() {
            return new madjc(cmqpy.Telnet, "Telnet", 8755, "7.0.8755", ".NET Framework 4.6-4.8", jqtkc.None);
        }
    }
}
namespace TelnetInternal {
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls) : base(new vcrmy(factory, telnet, security, tls, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.EnableConnectionLogging | Rebex.TerminalEmulation.ShellChannelOptions.EnableDataLogging)) {
            // Read from telnet once, at construction.
            this.Timeout = telnet.Timeout;
        }
    }
}
