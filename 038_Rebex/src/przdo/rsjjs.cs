// Written from its callers (przdo.SignatureParameters.Resolve, jsxqw.CreateSignaturePadding): a resolved signature scheme.
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// A signature scheme as resolved for one key: its hash, the hash of PSS's mask function,
	/// the padding and the PSS salt length.
	/// </summary>
	internal class rsjjs : jksjq
	{
		internal readonly SignatureHashAlgorithm HashAlgorithm;
		internal readonly SignatureHashAlgorithm MaskHashAlgorithm;
		internal readonly hgueb Padding;
		internal readonly int SaltLength;

		internal rsjjs(SignatureHashAlgorithm hashAlgorithm, SignatureHashAlgorithm mgfHashAlgorithm, hgueb padding, int saltLength)
		{
			HashAlgorithm = hashAlgorithm;
			MaskHashAlgorithm = mgfHashAlgorithm;
			Padding = padding;
			SaltLength = saltLength;
		}

		/// <summary>
		/// The scheme of a bare signature hash algorithm, as SignatureParameters.Resolve gives it
		/// without parameters: PKCS #1 v1.5 for RSA, no named padding for other keys, no salt.
		/// </summary>
		internal static rsjjs vgygu(SignatureHashAlgorithm hashAlgorithm, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			hgueb padding = keyAlgorithm == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA ? hgueb.phvmj : (hgueb)(-1);
			return new rsjjs(hashAlgorithm, SignatureHashAlgorithm.Unsupported, padding, 0);
		}

		/// <summary>
		/// Non-standard, as for RsaEncryptionParameters: PSS with a distinct mask hash, or SHA-224 as the hash.
		/// </summary>
		public bool IsNonStandard
		{
			get
			{
				if (Padding == hgueb.mslzw && MaskHashAlgorithm != HashAlgorithm)
				{
					return true;
				}
				return HashAlgorithm == SignatureHashAlgorithm.SHA224;
			}
		}

		/// <summary>
		/// Maps the scheme to the platform's RSA signature padding and hash name: PKCS #1 v1.5, or PSS when its
		/// mask hash is the hash and its salt is the hash's size (the only PSS the platform signs with).
		/// </summary>
		internal bool zicqt(out System.Security.Cryptography.RSASignaturePadding padding, out System.Security.Cryptography.HashAlgorithmName hashName)
		{
			padding = null;
			hashName = default(System.Security.Cryptography.HashAlgorithmName);
			int hashSize;
			switch (HashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5: hashName = System.Security.Cryptography.HashAlgorithmName.MD5; hashSize = 16; break;
				case SignatureHashAlgorithm.SHA1: hashName = System.Security.Cryptography.HashAlgorithmName.SHA1; hashSize = 20; break;
				case SignatureHashAlgorithm.SHA256: hashName = System.Security.Cryptography.HashAlgorithmName.SHA256; hashSize = 32; break;
				case SignatureHashAlgorithm.SHA384: hashName = System.Security.Cryptography.HashAlgorithmName.SHA384; hashSize = 48; break;
				case SignatureHashAlgorithm.SHA512: hashName = System.Security.Cryptography.HashAlgorithmName.SHA512; hashSize = 64; break;
				default: return false;
			}
			switch (Padding)
			{
				case hgueb.phvmj:
					padding = System.Security.Cryptography.RSASignaturePadding.Pkcs1;
					return true;
				case hgueb.mslzw:
					if (MaskHashAlgorithm != HashAlgorithm || SaltLength != hashSize)
					{
						return false;
					}
					padding = System.Security.Cryptography.RSASignaturePadding.Pss;
					return true;
				default:
					return false;
			}
		}
	}
}
