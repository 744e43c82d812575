/*
 * Returns fixed product details: name "Tls", build 9147, version "7.0.9147" and target ".NET
 * Standard 2.1".
 */
namespace fxjsd
{
	internal static class ProductInfoProvider
	{
		public static piyfc GetProductInfo()
		{
			return new piyfc(thwyw.lzqaw, "Tls", 9147, "7.0.9147", ".NET Standard 2.1", awyfz.Security);
		}
	}
}
