/*
 * Returns a hard-coded product descriptor; each call builds a new instance holding the same
 * literal values.
 */
namespace Product;

internal static class ProductInfoProvider
{
    public static ProductDescriptor GetProductInfo()
    {
        return new ProductDescriptor
        (
            ProductKind.FileTransfer,
            "FileTransfer",
            9673,
            "8.0.9673",
            ".NET 10",
            PlatformKind.Win64
        );
    }
}
