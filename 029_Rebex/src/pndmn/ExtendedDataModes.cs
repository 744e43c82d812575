/*
 * Two SshChannelExtendedDataMode constants made by casting integer literals, which C# allows
 * without a matching named member.
 */
namespace pndmn {
    using Rebex.Net;
    internal static class ExtendedDataModes {
        public const SshChannelExtendedDataMode Standard=(SshChannelExtendedDataMode) 2;
        public const SshChannelExtendedDataMode Internal=(SshChannelExtendedDataMode) 42;
    }
}
