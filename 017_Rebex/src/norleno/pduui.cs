/*
 * Supplies fixed Telnet product details, and a terminal shell whose channel is built from the
 * given socket factory, Telnet object and TLS settings.
 */
using Rebex;
using Rebex.Net;

namespace norleno
{
	#region Static methods

	internal static class ProductInfoProvider
	{
		public static oedbf GetAssemblyInfo()
		{
			return new oedbf(
				wpdqv.Telnet,
				"Telnet", 9209, "7.0.9209", ".NET Core 3.1",
				rhdai.Default);
		}
	}

	#endregion

	#region Helper classes

	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new erlmq(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// The shell starts with the same timeout value as the Telnet object it is built from.
			Timeout = telnet.Timeout;
		}
	}

	#endregion
}
