/*
 * Supplies the file-transfer product's version descriptor, built anew from constants on each call.
 */
namespace Rebex.FileTransfer
{
    internal static class ProductInfo
    {
        public static ProductVersionInfo GetVersionInfo()
        {
            // The build number 9448 matches the last part of "7.0.9448", but the two are separate
            // literals.
            return new ProductVersionInfo(
                ProductKind.FileTransfer,
                "FileTransfer",
                9448,
                "7.0.9448",
                ".NET 6",
                ReleaseKind.Release
            );
        }
    }
}
