/*
 * Builds a Telnet shell whose channel comes from a parent Telnet client's socket factory, SSL mode
 * and TLS settings, and reports fixed product info for Telnet.
 */
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
namespace ipedp
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet parent, SslMode sslMode, TlsParameters tlsParameters) : base(new yyacd(socketFactory, parent, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.EnableLocalEcho | ShellChannelOptions.EnableRemoteEcho))
		{
			// Reads the parent's timeout once, when the shell is constructed.
			base.Timeout = parent.Timeout;
		}
	}
	internal static class TelnetProductInfo
	{
		public static qczpa GetProductInfo()
		{
			return new qczpa(jperx.Telnet, "Telnet", 9083, "7.0.9083", ".NET Framework 4.0-4.8", ljdzo.pmsgc);
		}
	}
}
