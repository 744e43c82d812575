/*
 * Returns a metadata record for the file transfer component, built from fixed constants: product
 * kind, name, two version values, a runtime label and distribution flags.
 */
namespace Rebex.FileTransfer
{
    internal static class ProductInfo
    {
        public static Rebex.Common.ProductMetadata GetMetadata()
        {
            // Each call constructs a new value; nothing is cached.
            return new Rebex.Common.ProductMetadata(
                Rebex.Common.Product.T_FileTransfer, (
                "FileTransfer"),
                9083,
                (
                "7.0.9083"),
                (
                ".NET 6.0"),
                Rebex.Common.DistributionFlags.A_FileTransfer);
        }
    }
}
