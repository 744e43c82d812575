/*
 * Returns fixed FileTransfer product details built from constants.
 */
namespace ProductInfo
{
    internal static class FileTransferProductInfo
    {
        public static ProductDescriptor GetProductInfo()
        {
            // Each call returns a new descriptor instance.
            return new(ProductFamily.FileAgent, "FileTransfer", 9048, "7.0.9048", ".NET 6.0", LicenseEdition.Unlimited);
        }
    }
}
