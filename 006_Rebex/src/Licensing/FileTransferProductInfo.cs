/*
 * Supplies a fixed descriptor for the FileTransfer product kind.
 */
namespace Licensing
{
    internal static class FileTransferProductInfo
    {
        public static ProductDescriptor Create()
        {
            // Each call returns a new descriptor built from constant values; build 8943 matches
            // the version's last segment.
            return new ProductDescriptor(
                ProductKind.FileTransfer,
                "FileTransfer",
                8943, // build
                "7.0.8943", // version
                ".NET Standard 2.1", // framework
                ProcessorPlatform.AnyCpu
            );
        }
    }
}
