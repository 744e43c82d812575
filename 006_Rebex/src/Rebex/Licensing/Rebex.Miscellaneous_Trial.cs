/*
 * Supplies a fixed descriptor identifying this build as a trial FileTransfer product.
 */
namespace Rebex.Licensing
{
    internal static class BuildInfo
    {
        public static ProductDescriptor GetProductDescriptor()
        {
            // Each call returns a new descriptor built from constants.
            return new ProductDescriptor(ProductFamily.FileTransfer, "FileTransfer", 7733, "R5.1", ".NET 4.6-4.8", LicenseKind.Trial);
        }
    }
}
