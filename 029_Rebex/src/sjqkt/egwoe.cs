/*
 * Two SshChannelExtendedDataMode constants cast from the raw integers 2 and 42.
 */
using Rebex.Net;

namespace sjqkt;

internal static class egwoe
{
	public const SshChannelExtendedDataMode hldeb = (SshChannelExtendedDataMode)2;

	public const SshChannelExtendedDataMode wukyj = (SshChannelExtendedDataMode)42;
}
