/*
 * Returns a new product descriptor built only from fixed literal values on every call.
 */
using Rebex;

namespace BuildInfo
{
    internal static class AssemblyProductInfo
    {
        public static ProductDescriptor GetProductInfo()
        {
            // Editing any literal here changes what every caller of this method receives.
            return new ProductDescriptor(ProductKind.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET Compact Framework 3.9", PlatformKind.CompactFramework);
        }
    }
}
