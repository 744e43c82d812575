// Written from its callers (odric.kgblc, jsxqw's key agreement probe, ltfaq.ahugt through qfgcc): the CNG (bcrypt) elliptic-curve Diffie-Hellman key.
using KeyMaterialDeriver = Rebex.Security.Cryptography.KeyMaterialDeriver;

namespace przdo
{
	/// <summary>
	/// An ECDH key held as a CNG key handle. It agrees secrets only; it signs nothing.
	/// </summary>
	internal class xuaei : jsxqw, qfgcc
	{
		public xuaei(rdrqi about)
			: base(about)
		{
		}

		public override bool czgvy(rsjjs parameters)
		{
			return false;
		}

		/// <summary>
		/// A deriver of key material from the secret agreed with the other party's public point.
		/// </summary>
		public KeyMaterialDeriver tofbg(byte[] otherPublicKey)
		{
			return azrab(otherPublicKey);
		}

		/// <summary>
		/// The other party's public point becomes the curve's CNG public key blob.
		/// </summary>
		protected override byte[] smvys(byte[] point)
		{
			return evvzf.ppuhj(new ltojo(jhege.lwfmb(plgvy), point));
		}
	}
}
