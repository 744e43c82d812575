/*
 * SshOptions constants 2097152 (bit 21) and 4194304 (bit 22) occupy distinct bits and combine with
 * |.
 */
namespace ipksn
{
	internal static class jpdot
	{
		public const Rebex.Net.SshOptions szwvp = (Rebex.Net.SshOptions)2097152;
		public const Rebex.Net.SshOptions rtmkp = (Rebex.Net.SshOptions)4194304;
	}
}
