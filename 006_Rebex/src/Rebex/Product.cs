/*
 * Supplies fixed, hard-coded details describing the FileTransfer product.
 */
namespace Rebex
{
	internal static class Product
	{
		public static ProductInfo GetProductInfo()
		{
			// Each call allocates a new ProductInfo.
			return new ProductInfo(Products.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET Standard 2.1", LicenseStatus.Trial);
		}
	}

}
