/*
 * Supplies fixed product metadata describing the Telnet component for the .NET Compact Framework
 * 3.5 platform.
 */
namespace tvlvc
{
    internal static class TelnetProductInfo
    {
        static public ProductInfo GetProductInfo()
        {
            // Each call builds and returns a new instance.
            return new ProductInfo(
                ProductPlatforms.DotNetCompactFramework35,
                "Telnet",
                9673,
                "8.0.9673",
                ".NET Compact Framework 3.5",
                TelnetVersions.ETG);
        }
    }
}
