/*
 * Returns fixed product details for this build, with a commercial license kind.
 */
namespace ProductLicensing
{
	internal static class BuildInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 8865, "7.0.8865", ".NET Core 3.1", LicenseKind.COMMERCIAL);
		}
	}
}
