/*
 * Returns a new madjc built from fixed product values, including the name Terminal.
 */
using Rebex;

namespace txwed
{
	internal static class ProductInfo
	{
		public static madjc Create()
		{
			return new madjc((cmqpy)16384, "Terminal", 8755, "7.0.8755", ".NET Framework 4.6-4.8", (jqtkc)0);
		}
	}
}
