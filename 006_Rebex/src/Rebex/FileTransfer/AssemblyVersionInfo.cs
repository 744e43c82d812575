/*
 * Supplies a fixed version record for the file transfer assembly.
 */
namespace Rebex.FileTransfer {
    internal static class AssemblyVersionInfo {
        public static ProductVersionInfo GetProductInfo() {
            // Each call builds a new record from literal values; nothing is cached.
            return new ProductVersionInfo(ProductCode.FileTransfer, "FileTransfer", 9391, "7.0.9391", ".NET Framework 3.5 SP1", ReleaseKind.Release);
        }
    }
}
