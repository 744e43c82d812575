/*
 * Returns a fixed product-description record for the Telnet component, built anew on each call.
 */
namespace ppcvu
{
	internal static class TelnetProductInfo
	{
		public static wllzh GetProductInfo()
		{
			return new wllzh((vfykn)8192, "Telnet", 7579, "2020 R4", ".NET 4.6-4.8", (cpqmz)2);
		}
	}
}
