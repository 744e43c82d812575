/*
 * SshChannelExtendedDataMode values built by casting raw integers, usable wherever that enum type
 * is expected.
 */
using System.Runtime;

using Rebex;
using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal static class InternalExtendedDataModes
	{
		public const SshChannelExtendedDataMode InternalMode1 = (SshChannelExtendedDataMode)2;
		public const SshChannelExtendedDataMode InternalMode2 = (SshChannelExtendedDataMode)42;
	}
}
