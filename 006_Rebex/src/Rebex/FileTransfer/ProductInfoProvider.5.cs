/*
 * Returns a new, hard-coded product description on each call, with no state kept between calls.
 */
namespace Rebex.FileTransfer
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new(ProductFamily.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET 7.0", ProductEdition.Standard);
        }
    }
}
