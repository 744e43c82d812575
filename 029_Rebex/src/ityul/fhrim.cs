/*
 * Two SshChannelExtendedDataMode values made by casting raw numbers, 0x02 and 0x2a (42).
 */
using Rebex.Net;

namespace ityul
{
    internal static class fhrim
    {
        // Rebex.Net.SshChannelExtendedDataMode
        public const SshChannelExtendedDataMode elzmc = (SshChannelExtendedDataMode)0x00000002;
        /// <summary>
        /// 0x2a has the 0x02 bit set, so a bit test for elzmc also matches tczdi.
        /// </summary>
        public const SshChannelExtendedDataMode tczdi = (SshChannelExtendedDataMode)0x0000002a;
    }
}
