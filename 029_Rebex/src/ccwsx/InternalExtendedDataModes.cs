/*
 * Defines extra SshChannelExtendedDataMode values by casting the raw numbers 2 and 0x2A (42) to
 * the enum.
 */
namespace ccwsx
{
	using Rebex.Net;

	internal static class InternalExtendedDataModes
	{
		public const SshChannelExtendedDataMode ReservedMode2 = (SshChannelExtendedDataMode)0x02;
		public const SshChannelExtendedDataMode ReservedMode42 = (SshChannelExtendedDataMode)0x2A;
	}
}
