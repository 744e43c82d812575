using Rebex;
using Rebex.Net;

namespace Licensing
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			// Each call builds a new record; this build always reports itself as a Demo edition.
			return new ProductInfo(
				//define the kind of software globally here
				ProductKind.FileTransfer,
				"FileTransfer",
				9119,
				"7.0.9119",
				".NET Framework 4.0-4.8",
				BuildKind.Demo
			);
		}
	}
}
