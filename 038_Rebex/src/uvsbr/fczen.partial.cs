/*
 * Supplies the ECDsa-specific members: the algorithm id, a name built from the ay.bs(14071) prefix
 * plus velqx (the same prefix ilqzb.wnpro uses to route to this class), and signing and
 * verification of a precomputed hash. Signing and verification accept only an obqhf whose grqnm is
 * mfhpp.rihie and throw CryptographicException for any other.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace uvsbr
{
	internal partial class fczen
	{
		public override AsymmetricKeyAlgorithmId rtuqs
		{
			get
			{
				return AsymmetricKeyAlgorithmId.ECDsa;
			}
		}

		public override string yxdah
		{
			get
			{
				return ay.bs (14071) + this.velqx;
			}
		}

		public override bool xjdqe (obqhf p0)
		{
			return p0.grqnm == mfhpp.rihie;
		}

		public override byte[] wjocp (byte[] p0, obqhf p1)
		{
			if (p1.grqnm != mfhpp.rihie)
			{
				throw new CryptographicException (ay.bs (10729));
			}

			return ((ECDsa)this.iusot).SignHash (p0);
		}

		public override bool iytqi (byte[] p0, byte[] p1, obqhf p2)
		{
			if (p2.grqnm != mfhpp.rihie)
			{
				throw new CryptographicException (ay.bs (10729));
			}

			return ((ECDsa)this.iusot).VerifyHash (p0, p1);
		}

		public override ECParameters gvbiy (bool p0)
		{
			return ((ECDsa)this.iusot).ExportParameters (p0);
		}
	}
}
