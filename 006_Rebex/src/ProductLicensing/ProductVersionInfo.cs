/*
 * Supplies fixed product details through one static method that returns a newly built ProductInfo.
 */
using System.Security.Cryptography;

namespace ProductLicensing
{
	internal static class ProductVersionInfo
	{
		public static ProductInfo GetProductInfo()
		{
            // The build number 9313 matches the last part of the version string "7.0.9313".
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET 9", LicenseCheckMode.LicenseExpiredCheck);
        }
    }
}
