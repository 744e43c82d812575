/*
 * Returns hard-coded release metadata for this library, building a new ProductInfo on every call.
 */
namespace FileTransfer
{
    internal static class Product
    {
        public static ProductInfo GetInfo()
        {
            return new ProductInfo(ProductRelease.V8, "FileTransfer", 9709, "8.0.9709", ".NET Framework 2.0-3.5", ProductPlatform.Windows);
        }
    }
}
