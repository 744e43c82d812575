/*
 * Each call to GetProductInfo returns a new ProductInfo filled with fixed FileTransfer and .NET
 * Framework 3.5 SP1 values.
 */
namespace ProductVersioning
{
	static class ProductVersionInfo
	{
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductCode.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET Framework 3.5 SP1", PlatformKind.Net35Sp1);
        }
	}
}
