/*
 * Returns the file transfer product's fixed identity, version strings and target platform as a new
 * Product on each call.
 */
using Rebex;

namespace Rebex.FileTransfer
{
    internal static class ProductInfo
    {
        public static Product GetProduct()
        {
            return new Product(ProductType.FileTransfer, "FileTransfer", 8943, "7.0.8943", ".NET 8.0", Platform.NetCore);
        }
    }
}
