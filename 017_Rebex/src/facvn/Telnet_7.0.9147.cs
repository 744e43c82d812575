/*
 * Builds a product description for the Telnet component and a terminal shell whose channel wraps a
 * Telnet client and strips and remaps control characters.
 */
namespace facvn {
	internal static class TelnetProductInfo {
		public static goxyi GetProductInfo() {
			return new goxyi(
				(kccbf)8192,
				"Telnet",
				(int)9147,
				"7.0.9147",
				".NET Framework 3.5 SP1",
				(vavbz)1);
		}
	}

	internal class TelnetShell : Rebex.TerminalEmulation.Shell {
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new cpxbl(socketFactory, client, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.StripControlCharacters | Rebex.TerminalEmulation.ShellChannelOptions.RemapControlCharactersBasedOnTerminalType)) {
			// The timeout is copied once here, so later changes to the client's timeout do not
			// reach the shell.
			this.Timeout = client.Timeout;
		}
	}
}
