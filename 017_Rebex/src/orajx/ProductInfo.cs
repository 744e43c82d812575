/*
 * Returns a fixed product descriptor for the Telnet component, built anew on each call.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;
using Rebex;
using orajx;

namespace orajx
{
	internal static class ProductInfo
	{
		public static zyurv GetProductInfo()
		{
			return new zyurv((bazrt)8192, "Telnet", 9119, "7.0.9119", ".NET 6.0", (qapnn)1);
		}
	}
}
