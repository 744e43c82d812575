/*
 * Provides fixed product metadata for the Telnet component and a shell over a Telnet channel that
 * processes new lines and echo.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Internal
{
	static class TelnetProductInfo
	{
		public static ProductInfo Create()
		{
			return new ProductInfo(
				ProductKind.Telnet,
				"Telnet",
				8755,
				"7.0.8755",
				".NET Standard 2.0",
				ComponentLevel.ComponentLevel1);
		}
	}

	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(
			ISocketFactory factory,
			Rebex.Net.Telnet telnet,
			SslMode security,
			TlsParameters tls) :
			base(new TelnetShellChannel(
				factory,
				telnet,
				security,
				tls,
				null,
				-1,
				-1,
				ShellChannelOptions.ProcessNewLines | ShellChannelOptions.ProcessEcho))
		{
			// Read once at construction, so the shell starts with the Telnet object's current
			// timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
