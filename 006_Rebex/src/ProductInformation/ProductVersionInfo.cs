/*
 * Supplies fixed product metadata: each GetInfo call builds a new ProductInfo from constant
 * values.
 */
namespace ProductInformation
{
    internal static class ProductVersionInfo
    {
        public static ProductInfo GetInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET Framework 4.0-4.8", ReleaseState.updated);
        }
    }
}
