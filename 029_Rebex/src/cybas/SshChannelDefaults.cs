/*
 * Two extended-data modes, made by casting raw integers to the library enum.
 */
namespace cybas;

using Rebex.Net;

internal static class SshChannelDefaults
{
    public const SshChannelExtendedDataMode StandardMode = (SshChannelExtendedDataMode)2;
    public const SshChannelExtendedDataMode InternalMode = (SshChannelExtendedDataMode)42;
}
