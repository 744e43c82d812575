/*
 * Defines SshEmptyMessage, a vhsas message of type txuor whose fwvqd writes no body, so only its
 * packet type is sent.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;

namespace wvwnv
{
	class SshEmptyMessage : vhsas
	{
		protected override void fwvqd(eqbcw dest)
		{
		}

		public SshEmptyMessage()
			: base(ggrgr.txuor)
		{
		}
	}
}
