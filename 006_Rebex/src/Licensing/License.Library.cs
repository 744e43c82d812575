/*
 * Returns a new, hard-coded product description on every call.
 */
namespace Licensing {
    internal static class LibraryInfo {
        public static ProductInfo GetInfo() {
            // The number 9561 repeats the version string's last segment.
            return new ProductInfo(
                ProductKind.FileTransfer,
                "FileTransfer",
                9561,
                "7.0.9561",
                ".NET 8",
                TargetPlatform.NetCore
            );
        }
    }
}
