/*
 * Builds a fixed Telnet descriptor whose build number 9313 matches the version string "7.0.9313".
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using Rebex.IO;

namespace vpgeh
{
	internal static class TelnetProductInfo
	{
		public static czhis Create()
		{
			return new czhis(brniv.Telnet, "Telnet", 9313, "7.0.9313", ".NET 5", kquow.Release);
		}
	}
}
