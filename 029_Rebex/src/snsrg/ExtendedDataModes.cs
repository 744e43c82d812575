/*
 * SshChannelExtendedDataMode constants built from raw numbers; InternalCombinedMode is 10 | 32,
 * which is 42.
 */
namespace snsrg
{
using Rebex.Net;

internal static class ExtendedDataModes
{
public const SshChannelExtendedDataMode InternalMode = (SshChannelExtendedDataMode)2;

public const SshChannelExtendedDataMode InternalCombinedMode = (SshChannelExtendedDataMode)(10 | 32);
}
}
