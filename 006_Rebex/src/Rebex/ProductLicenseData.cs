/*
 * Supplies fixed licensing details by building a ProductInfo from constant family, name, numeric,
 * release, platform and edition values.
 */
#pragma warning disable 1591

namespace Rebex
{
    /// <summary>
    /// Contains license data.
    /// </summary>
    static class ProductLicenseData
    {
        /// <summary>
        /// Each call returns a new ProductInfo instance.
        /// </summary>
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductFamily.FileTransfer, "FileTransfer", 6339, "2017 R3", "Xamarin.Android", ProductEdition.Default);
        }
    }
}
