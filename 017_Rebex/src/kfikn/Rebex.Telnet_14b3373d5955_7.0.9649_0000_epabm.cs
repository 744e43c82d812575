/*
 * Returns a new vebpr holding the fixed Telnet name, build number and version strings.
 */
namespace kfikn
{
	internal static class TelnetProductInfo
	{
		public static vebpr GetProductInfo()
		{
			return new vebpr((temxx)8192, "Telnet", 9649, "7.0.9649", ".NET 10", (ywnkg)1);
		}
	}
}
