/*
 * Holds gqiis, an SshOptions value produced by casting a raw integer rather than naming a member.
 */
using Rebex.Net;

namespace cyveno
{
    internal static class vehfc
    {
        #region Dependencies

        public const SshOptions gqiis = (SshOptions)2097152;
        #endregion

    }
}
