/*
 * Represents the authentication banner message of type vjecp, holding one message string.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;
using System;

namespace wvwnv
{
	class SshUserAuthBanner : vhsas
	{
		private string message;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(message);
			// A second string follows the message: it is always written empty, and when parsing it
			// is read and discarded.
			dest.aspsr("");
		}

		public SshUserAuthBanner(eqbcw src)
			: base(ggrgr.vjecp)
		{
			try
			{
				message = src.pwgmb();
				src.pwgmb();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshUserAuthBanner(string message)
			: base(ggrgr.vjecp)
		{
			this.message = message;
		}

		public string Message => message;
	}
}
