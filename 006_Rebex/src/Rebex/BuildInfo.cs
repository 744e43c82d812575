/*
 * Builds a new product description from fixed values each time it is called.
 */
namespace Rebex
{
    internal static class BuildInfo
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9448, "7.0.9448", ".NET Core 3.1", ProductEdition.Standard);
        }
    }
}
