/*
 * Supplies fixed Telnet product metadata and a terminal shell that runs over a TelnetShellChannel
 * built from the caller's socket factory, Telnet client and security settings.
 */
namespace TelnetInternals {
	using System.Buffers;
	using System.Net.Sockets;
	using System.Threading;
	
	internal static class TelnetProductInfo {
		public static ProductInfo GetProductInfo() {
			return (new ProductInfo(ProductKind.Telnet, "Telnet", 7733, "R5.1", ".NET 5.0", ProductPlatform.NetCore)
				);
		}
	}

	internal class TelnetShell : Rebex.TerminalEmulation.Shell {

		internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls)
			: base(new TelnetShellChannel(factory, telnet, security, tls)) {
			// The timeout is read once at construction, so later changes to the Telnet client's
			// timeout do not reach this shell.
			base.Timeout = telnet.Timeout;
		}
	}
}
