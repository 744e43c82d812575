/*
 * Returns a new zzukx on each call, built only from constant arguments.
 */
using Rebex.Net;

namespace hizyc
{
	internal static class TelnetProductInfo
	{
		public static zzukx Create()
		{
			return new zzukx((juuad)8192, "Telnet", 9391, "7.0.9391", ".NET 7", (hqnix)1);
		}
	}
}
