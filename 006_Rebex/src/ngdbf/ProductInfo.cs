namespace ngdbf {

    /// <summary>
    /// Provides methods to get information about the product.
    /// </summary>
    internal static class ProductInfo {

        /// <summary>
        /// Gets the object containing information about the product feature set.
        /// </summary>
        public static ProductFeatureInfo GetFeatureInfo() {
            // Each call builds a new object from fixed values; nothing is read at run time, so
            // changing the build means editing these literals together.
            return new ProductFeatureInfo(
                ProductFeature.FileTransfer,
                "FileTransfer",
                9083,
                "7.0.9083",
                ".NET Framework 3.5 SP1",
                ProductBuild.Release
            );
        }
    }
}
