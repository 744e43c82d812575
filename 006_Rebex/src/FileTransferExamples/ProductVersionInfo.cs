/*
 * Supplies one fixed product description, made up entirely of literal values.
 */
namespace FileTransferExamples
{
    static class ProductVersionInfo
    {
        public static ProductInfo GetProductInfo()
        {
            // Each call builds a new instance; the build number repeats the version's last part.
            return new ProductInfo(ProductId.ftp_sftp_test_client, "FileTransfer", 9048, "7.0.9048", ".NET Framework 4.0-4.8", DistributionKind.Package);
        }
    }
}
