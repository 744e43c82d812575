/*
 * Builds an fmgbe object for Telnet version 7.0.9391, targeting .NET Framework 4.0-4.8.
 */
namespace apmjh
{
    internal static class ProductInfo
    {
        public static fmgbe GetProductInfo()
        {
            return new fmgbe(lnnri.Telnet, "Telnet", 9391, "7.0.9391", ".NET Framework 4.0-4.8", cgslj.PublicRelease);
        }
    }
}
