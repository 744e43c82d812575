/*
 * Returns a new ProductInfo built from hard-coded constant values on every call.
 */
namespace Rebex.Versioning
{
	internal static class ProductVersionInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET 8.0", BuildKind.Release);
		}
	}
}
