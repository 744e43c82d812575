/*
 * Defines two SshChannelExtendedDataMode constants by casting raw integers, so they may not match
 * any named enum member.
 */
using Rebex.Net;

namespace ndnmx
{
	internal static class ExtendedDataModes
	{
		public const SshChannelExtendedDataMode SeparateMode = (SshChannelExtendedDataMode)2;

		public const SshChannelExtendedDataMode ExtendedMode = (SshChannelExtendedDataMode)42;
	}
}
