/*
 * Builds a fixed evaluation license giving the product family, version and supported framework.
 */
namespace qbmws
{
	internal static class ProductVersionInfo
	{

		public static License GetLicense()
		{
			return new License(ProductFamily.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET Framework 4.0-4.8", LicenseType.Evaluation);
		}
	}
}
