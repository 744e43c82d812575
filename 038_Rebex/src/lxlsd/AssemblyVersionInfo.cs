/*
 * Each Create call returns a new axfmg built only from constant arguments.
 */
using Rebex;

namespace lxlsd
{
    internal static class AssemblyVersionInfo
    {
        public static axfmg Create()
        {
            // The integer 9313 equals the last part of the "7.0.9313" string.
            axfmg info = new axfmg(ibkzb.aexke, "Common", 9313, "7.0.9313", ".NET 8", tvqbs.ajxje);
            return info;
        }
    }
}
