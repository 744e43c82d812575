/*
 * Supplies a constant product description for Rebex.Common, flagged as a trial build.
 */
namespace Rebex
{
    internal static class Statistics
    {
        public static Licensing.ProductInfo GetProductInfo()
        {
            // Each call builds a new instance with identical values.
            return new Licensing.ProductInfo(Licensing.ProductId.Common, "Rebex.Common", 7906, "Rebex.Common for .NET 5.0.0.7906", "Windows 64 bit, .NET 3.1.0", Licensing.ProductType.Trial);
        }
    }
}
