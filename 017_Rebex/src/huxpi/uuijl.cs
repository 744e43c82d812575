/*
 * Supplies a fixed product descriptor and a Shell that runs over a channel built from a Telnet
 * client, its socket factory and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace huxpi {
	internal static class ProductInfoFactory {
		public static sxnks Create() {
				return new sxnks((wtgsm)8192, "Telnet", 9709, "8.0.9709", ".NET Compact Framework 3.9", (fnkgx)1);
		}
	}
	
	internal class TelnetShell : Shell {
		
		internal TelnetShell(ISocketFactory socketFactory, Telnet client,SslMode sslMode,TlsParameters tlsParameters)
		: base(new rodpb(socketFactory,client,sslMode,tlsParameters,null,-1, -1, (ShellChannelOptions)3)) {
			// The shell's timeout is taken from the client only once, here at construction.
			this.Timeout = client.Timeout;
		}
	}
}
