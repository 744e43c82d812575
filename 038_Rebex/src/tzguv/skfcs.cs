/*
 * Describes how a signature is made: the hash algorithm, mask hash, padding scheme, salt length
 * and optional raw data. It maps to and from .NET RSASignaturePadding and HashAlgorithmName. yuhfm
 * picks a padding scheme from the key algorithm, and bpype then checks that choice against
 * FIPS-only mode and hash availability.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace tzguv
{
	internal class skfcs : fjqkz
	{
		/// <summary>
		/// True for any hash other than SHA-1 and SHA-2. For those four hashes it is true only when
		/// PSS uses a different mask hash, and bpype treats true as disallowed in FIPS-only mode.
		/// </summary>
		public bool jtqxa
		{
			get
			{
				switch (vharh)
				{
					case SignatureHashAlgorithm.SHA1:
					case SignatureHashAlgorithm.SHA256:
					case SignatureHashAlgorithm.SHA384:
					case SignatureHashAlgorithm.SHA512:
						return tqmwj;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// PSS where the mask hash differs from the signature hash.
		/// </summary>
		private bool tqmwj => uyiqg == wcutg.jixtc && vharh != ugsmx;

		public SignatureHashAlgorithm vharh
		{
			get;
			private set;
		}

		public SignatureHashAlgorithm ugsmx
		{
			get;
			private set;
		}

		public wcutg uyiqg
		{
			get;
			private set;
		}

		public int frnmn
		{
			get;
			private set;
		}

		public byte[] ohccm
		{
			get;
			private set;
		}

		public skfcs(SignatureHashAlgorithm hashAlgorithm, SignatureHashAlgorithm maskHashAlgorithm, wcutg paddingScheme, int saltLength)
		{
			vharh = hashAlgorithm;
			ugsmx = maskHashAlgorithm;
			uyiqg = paddingScheme;
			frnmn = saltLength;
		}

		private skfcs(wcutg paddingScheme)
		{
			vharh = SignatureHashAlgorithm.Unsupported;
			ugsmx = SignatureHashAlgorithm.Unsupported;
			uyiqg = paddingScheme;
			frnmn = 0;
		}

		/// <summary>
		/// Returns true only when the settings map exactly to .NET: PKCS#1 always does, and PSS
		/// does only with matching hashes, one of the four SHA hashes and a salt length equal to
		/// uvwul.ealjs of the hash. Otherwise the outputs fall back to SHA-1.
		/// </summary>
		internal bool rczrw(out RSASignaturePadding padding, out HashAlgorithmName hashName)
		{
			switch (uyiqg)
			{
				case wcutg.jixtc:
					padding = RSASignaturePadding.Pss;
					if (vharh != ugsmx)
					{
						hashName = HashAlgorithmName.SHA1;
						return false;
					}
					else
					{
						int expectedSaltLength = uvwul.ealjs(vharh);
						switch (vharh)
						{
						case SignatureHashAlgorithm.SHA1:
						case SignatureHashAlgorithm.SHA256:
						case SignatureHashAlgorithm.SHA384:
						case SignatureHashAlgorithm.SHA512:
							hashName = new HashAlgorithmName(vharh.ToString());
							return frnmn == expectedSaltLength;
						default:
							hashName = HashAlgorithmName.SHA1;
							return false;
						}
					}
				case wcutg.cjhxq:
					padding = RSASignaturePadding.Pkcs1;
					hashName = new HashAlgorithmName(vharh.ToString());
					return true;
				default:
					padding = RSASignaturePadding.Pkcs1;
					hashName = HashAlgorithmName.SHA1;
					return false;
			}
		}

		internal skfcs(RSASignaturePadding padding, HashAlgorithmName hashName)
		{
			vharh = uvwul.vqkei(uvwul.toptp(hashName.Name));
			switch (padding.Mode)
			{
				case RSASignaturePaddingMode.Pkcs1:
					uyiqg = wcutg.cjhxq;
					break;
				// PSS from .NET has no separate mask hash or salt, so both are set from the hash,
				// which makes rczrw accept this object for the four SHA hashes.
				case RSASignaturePaddingMode.Pss:
					uyiqg = wcutg.jixtc;
					ugsmx = vharh;
					frnmn = uvwul.ealjs(vharh);
					break;
				default:
					throw new CryptographicException("Unsupported padding mode.");
			}
		}

		public static skfcs yuhfm(SignatureHashAlgorithm hashAlgorithm, AsymmetricKeyAlgorithmId keyAlgorithm)
		{
            wcutg paddingScheme;
			// RSA gets PKCS#1. ML-DSA and the value 10 return at once with no hash and no bpype
			// check, and other keys keep the given hash with scheme ejmjq.
			switch (keyAlgorithm)
			{
                case AsymmetricKeyAlgorithmId.RSA:
                    paddingScheme = wcutg.cjhxq;
					break;
                case AsymmetricKeyAlgorithmId.MLDsa:
				case (AsymmetricKeyAlgorithmId)10:
					return new skfcs(wcutg.ejmjq);
				default:
					paddingScheme = wcutg.ejmjq;
					break;
            }
			
            var result = new skfcs(hashAlgorithm, SignatureHashAlgorithm.Unsupported, paddingScheme, 0);

            result.bpype(keyAlgorithm);
            return result;
        }

        public static skfcs wodxb(byte[] data)
		{
			// Carries only the raw data, with no hash and scheme ejmjq.
			return new skfcs(SignatureHashAlgorithm.Unsupported, SignatureHashAlgorithm.Unsupported, wcutg.ejmjq, 0)
			{
				ohccm = data
			};
		}

		internal void bpype(AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			bool fipsOnly = tmqlb.lcrtd;
			if (fipsOnly && jtqxa)
			{
				if (tqmwj)
				{
					throw new CryptographicException("RSA/PSS with mismatched hash algorithms is not supported in FIPS-only mode.");
				}
				throw new CryptographicException("RSA with " + uvwul.zhhkp(vharh) + " is not supported in FIPS-only mode.");
			}
			// MD5SHA1 with PKCS#1 skips the availability checks below.
			if (vharh == SignatureHashAlgorithm.MD5SHA1 && uyiqg == wcutg.cjhxq)
			{
				return;
			}
			innwl.rhisi(uvwul.couqq(vharh), false);
			if (uyiqg == wcutg.jixtc)
            {
                innwl.rhisi(uvwul.couqq(ugsmx), false);
				// In FIPS-only mode, unless tmqlb.kdkso is set, a PSS salt length other than
				// uvwul.ealjs of the hash is rejected.
				if (fipsOnly && !tmqlb.kdkso && uvwul.ealjs(vharh) != frnmn)
				{
					throw new CryptographicException("RSA/PSS with " + uvwul.zhhkp(vharh) + " and salt length " + frnmn + " is not supported in this environment.");
				}
			}
		}
	}
}
