/*
 * Holds two extra SshOptions values that are not named SshOptions members.
 */
using Rebex.Net;

namespace rpolm
{
    internal static class oqwpc
    {
        /// <summary>
        /// 2097152 is 2^21 and 4194304 is 2^22, so each sets one bit and they combine by OR.
        /// </summary>
        public const SshOptions eecer = (SshOptions)2097152;
        public const SshOptions sevus = (SshOptions)4194304;
    }
}
