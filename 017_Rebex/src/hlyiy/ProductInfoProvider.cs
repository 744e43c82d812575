/*
 * Returns a new ucvdi holding fixed Telnet product values on each call.
 */
namespace hlyiy
{
    internal static class ProductInfoProvider
    {
        public static ucvdi GetProductInfo()
        {
            return new ucvdi(qsjtb.Telnet, "Telnet", 8755, "7.0.8755", ".NET Core 3.1", fxjoa.NetCore);
        }
    }
}
