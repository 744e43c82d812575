/*
 * Names reusable SSH channel extended-data mode settings, so callers share one definition of each
 * combination.
 */
using System.Net.Sockets;
using System.Security.Authentication;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace alvodor
{
	internal static class ExtendedDataModePresets
	{
		public const SshChannelExtendedDataMode Ignore = SshChannelExtendedDataMode.Ignore;
		/// <summary>
		/// The bitwise OR gives one value carrying both the Ignore and Merge flags.
		/// </summary>
		public const SshChannelExtendedDataMode IgnoreMerge = SshChannelExtendedDataMode.Ignore | SshChannelExtendedDataMode.Merge;
	}
}
