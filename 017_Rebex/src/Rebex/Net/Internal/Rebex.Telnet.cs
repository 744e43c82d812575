/*
 * Supplies Telnet product metadata and a terminal shell built on the Telnet client's socket
 * factory, TLS settings and timeout.
 */
using Qon;
namespace Rebex.Net.Internal
{
	static class ProductInfo
	{
		public static Qon.qcmmf GetProductInfo()
		{
			qcmmf info;
			info = new qcmmf(hwtvp.Class, "Telnet", 9649, "7.0.9649", ".NET Core 3.1", Qon.vpqes.Release);
			return info;
		}
	}
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// The channel passed to the base shell declares support for both resize and echo.
		/// </summary>
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new ocwpt(socketFactory, telnet , sslMode, tlsParameters , null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.SupportsResize | Rebex.TerminalEmulation.ShellChannelOptions.SupportsEcho))
		{
			// The shell starts with the Telnet client's timeout.
			this.Timeout = telnet.Timeout;
		}
	}
}
