using czpti;

namespace czpti
{
    /// <summary>
    /// Contains a method that initializes Product Info.
    /// </summary>
    internal static class ProductInfoProvider
    {
        /// <summary>
        /// Gets Product Info for this product.
        /// </summary>
        /// <returns>Product Info for this product.</returns>
        public static jdwbo GetProductInfo()
        {
            // The build number 9561 repeats the third part of the version text "7.0.9561", so both
            // must change together.
            return new jdwbo(govsp.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET 7", rocfc.EUP___);
        }
    }
}
