using Rebex.Security.Certificates;
using wlvdq = przdo.RsaEncryptionParameters;

namespace przdo
{
	/// <summary>
	/// Default implementation of the signature algorithm.
	/// </summary>
	internal class DefaultSignatureAlgorithm
		: SignatureAlgorithmBase
		, srfxg
	{
		public DefaultSignatureAlgorithm(rdrqi context)
			: base(context) { }

		public override bool czgvy(rsjjs forKey)
		{
			switch (forKey.squse)
			{
				case hgueb.mslzw:
					// For this key kind, the two hash values on the key must match, or the key is
					// not accepted.
					if (forKey.udkfl != forKey.tmbiz)
					{
						return false;
					}
					// MD5SHA1 is rejected for both key kinds, even when the two hashes match.
					return forKey.udkfl != SignatureHashAlgorithm.MD5SHA1;
				case hgueb.phvmj:
					return forKey.udkfl != SignatureHashAlgorithm.MD5SHA1;
				default:
					return false;
			}
		}

		public override bool crzzt(wlvdq mapping)
		{
			// A mapping is accepted only when both of its values are equal.
			return mapping.HashAlgorithm == mapping.MaskHashAlgorithm;
		}

		public virtual byte[] svxef(byte[] data, wlvdq alg)
		{
			// plczf runs before every transform, as it does in SignHash and VerifyHash.
			this.plczf();
			return this.opgty(data, alg);
		}

		public virtual byte[] hlykq(byte[] data, wlvdq alg)
		{
			this.plczf();
			return this.bbqmh(data, alg);
		}
	}
}
