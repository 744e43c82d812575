/*
 * Defines SshUserAuthSuccess, a vhsas message of type zkdcd with an empty body.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;

namespace wvwnv
{
	class SshUserAuthSuccess : vhsas
	{
		protected override void fwvqd(eqbcw dest)
		{
		}

		public SshUserAuthSuccess()
			: base(ggrgr.zkdcd)
		{
		}
	}
}
