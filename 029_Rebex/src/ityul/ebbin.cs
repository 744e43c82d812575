/*
 * A static holder of two SshOptions values made by casting raw single-bit numbers, 2^21 and 2^22.
 */
using Rebex.Net;

namespace ityul
{
    internal static class ebbin
    {
        // Rebex.Net.SshOptions
        public const SshOptions tesfk = (SshOptions)0x200000;
        public const SshOptions qaycp = (SshOptions)0x400000;
    }
}
