/*
 * Supplies fixed product identity values for a FileTransfer build.
 */
namespace ProductIdentity;

internal static class ProductInfoProvider
{
    /// <summary>
    /// Each call returns a new instance; the version's last part repeats buildNumber.
    /// </summary>
    public static ProductInfo GetProductInfo() =>
        new ProductInfo(
            product: ProductKind.FileTransfer,
            name: "FileTransfer",
            buildNumber: 8720,
            version: "7.0.8720",
            runtime: ".NET 8.0",
            platform: TargetPlatform.NetCore);
}
