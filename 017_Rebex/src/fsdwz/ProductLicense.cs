using Rebex;

namespace fsdwz
{
    /// <summary>
    /// Static holder for the license record of the Telnet component; every call builds a new nyayt
    /// from fixed values.
    /// </summary>
    internal static class ProductLicense
    {
        /// <summary>
        /// Gets the license information describing this product.
        /// </summary>
        /// <returns>Product license information.</returns>
        public static nyayt GetLicenseInfo()
            => new nyayt(
                kzgtm.Telnet,
                "Telnet",
                9391,
                "7.0.9391",
                ".NET 9",
                chcui.Evaluation);
    }
}
