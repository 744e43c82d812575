/*
 * Builds a fixed Telnet product record whose build number 8657 matches version 7.0.8657.
 */
using Rebex;

namespace imsfe
{
    internal static class TelnetProductInfo
    {
        public static zrnrt GetProductInfo()
        {
            return new zrnrt(cfgwq.Terminal, "Telnet", 8657, "7.0.8657", ".NET 6.0", trmev.Client);
        }
    }
}
