/*
 * Returns hard-coded product details, marked as a trial license, as a new object per call.
 */
namespace ProductLicensing {
    static class ProductVersionInfo {
        public static ProductInfo GetInfo ( ) {
            return new ProductInfo( ProductKind.Ftp, "FileTransfer", 8865, "7.0.8865", ".NET 5.0", LicenseKind.Trial );
        }
    }
}
