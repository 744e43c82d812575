/*
 * Returns fixed Telnet product version details, built fresh on each call from constant values and
 * a .NET Core runtime flavor.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex.TerminalEmulation;

namespace TelnetInternals
{
	internal static class VersionInfoProvider
	{
		public static ProductVersionInfo GetVersionInfo()
		{
			return new ProductVersionInfo(ProductKind.Telnet, "Telnet", 9083, "7.0.9083", ".NET Core 3.1", RuntimeFlavor.NetCore);
		}
	}
}
