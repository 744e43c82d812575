/*
 * Returns a fixed product descriptor for Telnet, build 9820, targeting .NET 8.
 */
using Rebex;
using Rebex.Net;

namespace tomjb
{
	internal static class TelnetProductInfo
	{
		public static phgfn GetProductInfo()
		{
			return new phgfn((vnadz)8192, "Telnet", 9820, "8.0.9820", ".NET 8", (vkukl)1);
		}
	}
}
