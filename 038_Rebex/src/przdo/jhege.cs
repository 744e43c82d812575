// Written from its callers (przdo.SignatureParameters and the signers of przdo): hash algorithm ids by their names.
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal static class jhege
	{
		/// <summary>
		/// The hashing algorithm of a signature hash algorithm, None for one that has none.
		/// </summary>
		internal static HashingAlgorithmId lvamg(SignatureHashAlgorithm hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5: return HashingAlgorithmId.MD5;
				case SignatureHashAlgorithm.MD4: return HashingAlgorithmId.MD4;
				case SignatureHashAlgorithm.SHA1: return HashingAlgorithmId.SHA1;
				case SignatureHashAlgorithm.SHA224: return HashingAlgorithmId.SHA224;
				case SignatureHashAlgorithm.SHA256: return HashingAlgorithmId.SHA256;
				case SignatureHashAlgorithm.SHA384: return HashingAlgorithmId.SHA384;
				case SignatureHashAlgorithm.SHA512: return HashingAlgorithmId.SHA512;
				default: return HashingAlgorithmId.None;
			}
		}

		/// <summary>
		/// The signature hash algorithm of a hashing algorithm, Unsupported for None.
		/// </summary>
		internal static SignatureHashAlgorithm tbuoh(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case HashingAlgorithmId.MD5: return SignatureHashAlgorithm.MD5;
				case HashingAlgorithmId.MD4: return SignatureHashAlgorithm.MD4;
				case HashingAlgorithmId.SHA1: return SignatureHashAlgorithm.SHA1;
				case HashingAlgorithmId.SHA224: return SignatureHashAlgorithm.SHA224;
				case HashingAlgorithmId.SHA256: return SignatureHashAlgorithm.SHA256;
				case HashingAlgorithmId.SHA384: return SignatureHashAlgorithm.SHA384;
				case HashingAlgorithmId.SHA512: return SignatureHashAlgorithm.SHA512;
				default: return SignatureHashAlgorithm.Unsupported;
			}
		}

		/// <summary>
		/// The name of a hashing algorithm, as messages show it.
		/// </summary>
		internal static string bmuni(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case HashingAlgorithmId.SHA1: return "SHA-1";
				case HashingAlgorithmId.SHA224: return "SHA-224";
				case HashingAlgorithmId.SHA256: return "SHA-256";
				case HashingAlgorithmId.SHA384: return "SHA-384";
				case HashingAlgorithmId.SHA512: return "SHA-512";
				default: return hashAlgorithm.ToString();
			}
		}

		/// <summary>
		/// The hash that a key signs with when none is asked for: SHA-1 for RSA and DSA, SHA-512
		/// for EdDSA, and for ECDSA the SHA-2 hash that fits the curve's size.
		/// </summary>
		internal static HashingAlgorithmId fpiht(AsymmetricKeyAlgorithmId keyAlgorithm, int keySize)
		{
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.EdDsa:
					return HashingAlgorithmId.SHA512;
				case AsymmetricKeyAlgorithmId.ECDsa:
					return keySize <= 256 ? HashingAlgorithmId.SHA256 : keySize <= 384 ? HashingAlgorithmId.SHA384 : HashingAlgorithmId.SHA512;
				default:
					return HashingAlgorithmId.SHA1;
			}
		}
	}
}
