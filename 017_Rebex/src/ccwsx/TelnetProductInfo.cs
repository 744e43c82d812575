/*
 * Returns a new descriptor on each call, built only from fixed Telnet, 9709 and Compact Framework
 * 3.5 values.
 */
namespace ccwsx
{
	internal static class TelnetProductInfo
	{
		public static wacpr GetProductInfo()
		{
			return new wacpr(mzgvg.vinxuwq, "Telnet", 9709, "8.0.9709", ".NET Compact Framework 3.5", frkvd.kwzifmb0);
		}
	}
}
