/*
 * Builds an mbazt from constant Telnet values, including a version string.
 */
namespace snsrg
{
	internal static class TelnetProductInfo
	{
		public static mbazt Create()
		{
			return new mbazt(ysrbd.Telnet, "Telnet", 9709, "8.0.9709", ".NET Framework 2.0-3.5", dipew.Net20);
		}
	}
}
