/*
 * Builds a product descriptor from constant values: the file transfer kind and name, version text,
 * target framework and an evaluation license type.
 */
namespace Licensing
{
    internal static class ProductInfo
    {
        public static ProductDescriptor Create()
        {
            // Every call constructs a new descriptor with the same constants.
            return new ProductDescriptor(
                ProductKind.FileTransfer,
                "FileTransfer",
                9820,
                "8.0.9820",
                ".NET Framework 3.5 SP1",
                LicenseType.Eval);
        }
    }
}
