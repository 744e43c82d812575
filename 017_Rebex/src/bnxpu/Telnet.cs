/*
 * Exposes Telnet product information and a terminal shell that runs over a Telnet connection,
 * opened with both a terminal and a shell requested.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace bnxpu
{
	internal static class ProductInfo
	{
		public static lndbs GetProductInfo()
		{
			// The version text joins "8.0." with the same build number, giving "8.0.9797".
			return new lndbs(
				sgpxf.qoglFqsTPYRmxa,
				"Telnet",
				9797,
				"8.0." + "9797",
				".NET Framework 2.0-3.5",
				yhqfo.xbiyLvmKXmvdJvgmniFduYcu);
		}
	}

	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters parameters): base(new vfwxf(socketFactory, telnet, sslMode, parameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.RequestTerminal | Rebex.TerminalEmulation.ShellChannelOptions.StartShell))
		{
			// The shell starts with the Telnet client's timeout, read once here.
			this.Timeout = telnet.Timeout;
		}
	}
}
