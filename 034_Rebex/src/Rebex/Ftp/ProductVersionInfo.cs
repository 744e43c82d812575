/*
 * Supplies a fixed descriptor of this assembly's product identity, build and release state.
 */
namespace Rebex.Ftp
{
    internal static class ProductVersionInfo
    {
        public static RebexProductInfo GetProductInfo()
        {
            return new RebexProductInfo(RebexProduct.Ftp, "Ftp", 9820, "8.0.9820", ".NET 10", VersionState.Released);
        }
    }
}
