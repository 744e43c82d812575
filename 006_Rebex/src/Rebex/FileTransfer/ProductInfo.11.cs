/*
 * Supplies this component's build description from fixed values on request.
 */
namespace Rebex.FileTransfer {
    internal static class ProductInfo {
        public static BuildInfo GetBuildInfo() {
            // All arguments are literals, so every call returns a new object with identical
            // values.
            return new BuildInfo(ProductCode.FileTransfer, "FileTransfer", 9050, "R5.17", ".NET Compact Framework 3.9", ReleaseKind.Release);
        }
    }
}
