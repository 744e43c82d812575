using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Net.Internal
{
	internal static class TlsAssemblyInfo
	{
		public static ProductInfo GetProductInfo()
		{
			// Version string and build number are given separately; keep them consistent when
			// either changes.
			return new ProductInfo(ProductFeatures.Tls, "Tls", 9083, "7.0.9083", ".NET 8.0", ProductVariant.Standard);
		}
	}
}
