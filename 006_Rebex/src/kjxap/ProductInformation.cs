namespace kjxap
{
    /// <summary>
    /// This class holds information about the current product version.
    /// </summary>
    static internal class ProductInformation
    {
        /// <summary>
        /// Gets the information about the current product version.
        /// </summary>
        /// <returns>Product information object.</returns>
        public static Rebex.ProductInformation GetRebexInformation()
        {
            // The build number 9649 must match the last part of the version text "7.0.9649";
            // change both together. The runtime range is display text, while ProductFramework is
            // the enum value.
            return new Rebex.ProductInformation(
                Rebex.ProductIndex.FileTransfer,
                "FileTransfer",
                9649,
                "7.0.9649",
                ".NET Framework 4.0-4.8",
                Rebex.ProductFramework.NetFramework
            );
        }
    }
}
