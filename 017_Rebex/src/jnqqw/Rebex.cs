/*
 * Supplies fixed product details for the Telnet component, and a shell built on an fsfdh channel
 * made from a Telnet client, socket factory, SSL mode and TLS parameters.
 */
#pragma warning disable 109,649,1591,1668

namespace jnqqw
{
	static class ProductInfoProvider
	{
		static public zdxrs GetProductInfo()
		{
			return new zdxrs((fvzla) 8192, "Telnet", 9313, "7.0.9313", ".NET Framework 3.5 SP1", (rkfhk) 1);
		}
	}

	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		
#region net version
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new fsfdh(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// Gives the shell the same timeout the client had when the shell was created.
			Timeout = client.Timeout;
		}
#endregion
	}
}
#pragma warning restore 109,649,1591,1668
