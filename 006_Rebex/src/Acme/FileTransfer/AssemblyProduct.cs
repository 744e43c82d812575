/*
 * Supplies the assembly's fixed product description; each GetProductInfo call builds a new
 * ProductInfo with identical constants.
 */
namespace Acme.FileTransfer
{
    internal static class AssemblyProduct
    {
        public static ProductInfo GetProductInfo () {
            return new ProductInfo (ProductId.FileTransfer, "FileTransfer", 8581, "7.0.8581", ".NET Framework 4.6-4.8", ProductFlavor.Standard);
        }
    }
}
