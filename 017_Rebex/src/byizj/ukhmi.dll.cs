/*
 * Returns fixed Telnet product details and defines a shell whose channel is built from a socket
 * factory, Telnet settings and TLS options.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace byizj
{
	internal static class TelnetProductInfo
	{
		public static tgncq GetProductInfo()
		{
			return new tgncq(eqyxg.Telnet, "Telnet", 9048, "7.0.9048", ".NET 7.0", cbamz.NetCore);
		}
	}
	internal class TelnetShell : Shell
	{
		private const ShellChannelOptions ChannelOptions = (ShellChannelOptions)3;

		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new dqizc(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ChannelOptions))
		{
			// The shell takes its timeout from the Telnet object it was created from.
			base.Timeout = telnet.Timeout;
		}
	}
}
