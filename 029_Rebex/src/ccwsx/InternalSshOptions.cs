/*
 * Adds SshOptions values by casting bits 21 and 22, 0x200000 and 0x400000.
 */
namespace ccwsx
{
	using Rebex.Net;

	internal static class InternalSshOptions
	{
		public const SshOptions ReservedOption21 = (SshOptions)0x200000;
		public const SshOptions ReservedOption22 = (SshOptions)0x400000;
	}
}
