/*
 * Returns a product descriptor built from constant values, with no input or shared state.
 */
namespace ProductInfo
{
    internal static class BuildInfo
    {
        public static ProductDescriptor GetProductInfo()
        {
            // Each call builds a new descriptor; nothing is cached between calls.
            return new ProductDescriptor(ProductKind.FileTransfer, "FileTransfer", 8813, "R5.15", ".NET Compact Framework 3.9", ProductEdition.Standard);
        }
    }
}
