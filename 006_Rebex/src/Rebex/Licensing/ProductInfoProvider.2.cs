/*
 * Supplies a fixed product description, building a new ProductInfo from constant values on each
 * call.
 */
namespace Rebex.Licensing
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 9391, "7.0.9391", ".NET 8", ProductEdition.Standard);
        }
    }
}
