/*
 * Static holder of two SshChannelExtendedDataMode constants, each created by casting an integer.
 */
using Rebex.Net;

namespace njybm {
    internal static class ExtendedDataModes {
        public const SshChannelExtendedDataMode Default = (SshChannelExtendedDataMode)2;

        public const SshChannelExtendedDataMode Combined = (SshChannelExtendedDataMode)42;
    }
}
