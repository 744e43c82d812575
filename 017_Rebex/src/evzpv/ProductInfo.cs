/*
 * Builds the descriptor for the Telnet component, with build 8943 and version 7.0.8943 for .NET
 * Core 3.1.
 */
using evzpv;

namespace evzpv
{
    internal static class ProductInfo
    {
        public static foltb Create()
        {
            return new foltb(
                (ucsxp)0x2000,
                "Telnet",
                8943,
                "7.0.8943",
                ".NET Core 3.1",
                (phlod)1);
        }
    }
}
