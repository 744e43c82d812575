/*
 * Supplies a fixed Telnet product descriptor with name, build number, version string and target
 * framework.
 */
using Rebex;

namespace sprjw
{
    internal static class TelnetProductInfo
    {
        public static mddhr Create()
        {
            return new mddhr(usyza.Telnet, "Telnet", 8755, "7.0.8755", ".NET Framework 3.5 SP1", qiwfi.Standard);
        }
    }
}
