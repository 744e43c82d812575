/*
 * Builds a product descriptor for FileTransfer from hard-coded literal values.
 */
namespace iivul {
    internal static class ProductInfo {
        public static nbyrx Create() {
            // Each call returns a new instance.
            return new nbyrx(dnihm.FileTransfer, "FileTransfer", 9649, "7.0.9649", ".NET Framework 3.5 SP1", fpfos.Standard);
        }
    }
}
