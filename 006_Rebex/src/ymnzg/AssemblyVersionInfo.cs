namespace ymnzg
{
    /// <summary>
    /// Provides information about the version of the assembly which defines it.
    /// </summary>
    internal static class AssemblyVersionInfo
    {
        /// <summary>
        /// Returns information about the assembly.
        /// </summary>
        /// <returns>Assembly description.</returns>
        public static ProductInfo GetProductInfo()
        {
            // Each call builds a new ProductInfo from fixed literals, so every caller sees the
            // same product, build and runtime values.
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 7733, "R5.1", ".NET 5.0", TargetPlatform.NetCore);
        }
    }
}
