/*
 * Returns fixed product metadata for the common component, building a new ProductInfo on every
 * call.
 */
namespace Rebex
{
    internal static class CommonAssemblyInfo
    {

        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductId.Common, "Common", 9537, "8.0.9537", ".NET 8", ReleaseKind.Release);
        }

    }

}
