/*
 * Represents a reply carrying a public key algorithm name followed by the key blob. It uses packet
 * type tcgdt, the same code as SshUserAuthInfoRequest, so the packet type alone does not tell the
 * two classes apart.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;
using System;

namespace wvwnv
{
	class SshUserAuthPkOk : vhsas
	{
		private string algorithm;
		private byte[] publicKey;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(algorithm);
			dest.bnmub(publicKey);
		}

		public SshUserAuthPkOk(eqbcw src)
			: base(ggrgr.tcgdt)
		{
			try
			{
				algorithm = src.pwgmb();
				publicKey = src.twhga();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshUserAuthPkOk(string algorithm, byte[] publicKey)
			: base(ggrgr.tcgdt)
		{
			this.algorithm = algorithm;
			this.publicKey = publicKey;
		}
	}
}
