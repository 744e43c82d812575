/*
 * Holds two SSH channel extended-data mode constants made by casting raw integers to the enum
 * type.
 */
using Rebex.Net;
using Rebex.Security.Cryptography.Asn1;

namespace tuwfz
{
	internal static class ExtendedDataModes
	{
		public const SshChannelExtendedDataMode DefaultMode = (SshChannelExtendedDataMode)2;

		public const SshChannelExtendedDataMode UnspecifiedMode = (SshChannelExtendedDataMode)42;
	}
}
