/*
 * Holds SshChannelExtendedDataMode constants made by casting the raw integers 2 and 42, which C#
 * allows whether or not a named member has that value.
 */
using Rebex.Net;

namespace jmfbx
{
    internal static class ywvob
    {
        public const SshChannelExtendedDataMode apynz = (SshChannelExtendedDataMode)2;
        public const SshChannelExtendedDataMode wspqb = (SshChannelExtendedDataMode)42;
    }
}
