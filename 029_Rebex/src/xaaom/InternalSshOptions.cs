/*
 * SshOptions values cast from 2^21 and 2^22, each a single distinct bit.
 */
using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal static class InternalSshOptions
	{
		public const SshOptions InternalOption1 = (SshOptions)2097152;
		public const SshOptions InternalOption2 = (SshOptions)4194304;
	}
}
