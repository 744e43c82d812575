/*
 * Builds this Telnet component's version details from fixed values, returning a new vpubd on each
 * call.
 */
using Rebex;
using Rebex.Diagnostics;

namespace lagni
{
    // version info
    internal static class VersionInfo
    {
        public static vpubd GetVersion()
        {
            // The build number 9820 matches the version string's last part.
            return new vpubd(
                fyqtc.ktqee,
                "Telnet",
                9820,
                "8.0.9820",
                ".NET Framework 4.0-4.8",
                ywweq.aoqpg);
        }
    }
}
