/*
 * Returns a fixed descriptor for the Tls component, with its build number, version and framework
 * strings.
 */
using Rebex.Net;

namespace Rebex.Net
{
	internal static class TlsProductInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductComponents.Tls, "Tls", 9561, "7.0.9561", ".NET Framework 4.6-4.8", ProductBuildFlags.None);
		}
	}
}
