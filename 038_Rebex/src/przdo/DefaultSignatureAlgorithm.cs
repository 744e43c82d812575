/*
 * Adds parameter checks and two entry points to the shared signature base. czgvy and crzzt accept
 * only certain hash and padding combinations, and svxef and hlykq call plczf before delegating.
 */
using Rebex.Security.Certificates;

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
			// Padding mslzw needs matching hash and mask hash; both it and phvmj reject MD5SHA1;
			// every other padding is rejected.
			switch (forKey.Padding)
			{
				case hgueb.mslzw:
					if (forKey.HashAlgorithm != forKey.MaskHashAlgorithm)
					{
						return false;
					}
					return forKey.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
				case hgueb.phvmj:
					return forKey.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
				default:
					return false;
			}
		}

		public override bool crzzt(RsaEncryptionParameters mapping)
		{
			return mapping.HashAlgorithm == mapping.MaskHashAlgorithm;
		}

		public virtual byte[] svxef(byte[] data, RsaEncryptionParameters alg)
		{
			this.plczf();
			return this.opgty(data, alg);
		}

		public virtual byte[] hlykq(byte[] data, RsaEncryptionParameters alg)
		{
			this.plczf();
			return this.bbqmh(data, alg);
		}
	}
}
