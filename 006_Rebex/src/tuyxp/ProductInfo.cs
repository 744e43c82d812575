namespace tuyxp
{
    /// <summary>
    /// Provides the product descriptor of this package.
    /// </summary>
    internal static class ProductInfo
    {
        /// <summary>
        /// Creates the descriptor of this package.
        /// </summary>
        /// <returns>A new descriptor instance.</returns>
        public static ProductDescriptor Create()
        {
            // A new descriptor is built on every call; the version text repeats the build number
            // 9673 after the "8.0." prefix.
            return new ProductDescriptor(ProductFamily.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET 8", ProductEdition.Standard);
        }
    }
}
