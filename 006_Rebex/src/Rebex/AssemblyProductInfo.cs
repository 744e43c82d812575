/*
 * Supplies this assembly's product details as hard-coded values, creating a new ProductInfo on
 * every call.
 */
namespace Rebex;

static class AssemblyProductInfo
{
    public static ProductInfo GetProductInfo()
    {
        return new ProductInfo(ProductId.FileTransfer,
            "FileTransfer",
            9649,
            "7.0.9649", ".NET 10",
            ReleaseKind.Release);
    }
}
