/*
 * Returns fixed Telnet version data: build number, version string, target framework and
 * rgole.Release.
 */
namespace hsppt
{
	internal static class TelnetVersion
	{
		public static xajpw GetVersionInfo()
		{
			return new xajpw(
				sizyj.Telnet,
				"Telnet",
				9673,
				"8.0.9673",
				".NET 9"
				, rgole.Release
			);
		}
	}
}
