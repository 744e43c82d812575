// Written from its callers (przdo.SignatureParameters, the signers of przdo, vvfjp and ltose): hash and key algorithm ids by their names, and curve sizes.
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal static partial class jhege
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

		/// <summary>
		/// The key algorithm of a certificate's key algorithm; -1 for one that has none.
		/// </summary>
		internal static AsymmetricKeyAlgorithmId mbkoj(KeyAlgorithm keyAlgorithm)
		{
			switch (keyAlgorithm)
			{
				case KeyAlgorithm.RSA: return AsymmetricKeyAlgorithmId.RSA;
				case KeyAlgorithm.DSA: return AsymmetricKeyAlgorithmId.DSA;
				case KeyAlgorithm.ECDsa: return AsymmetricKeyAlgorithmId.ECDsa;
				case KeyAlgorithm.ED25519: return AsymmetricKeyAlgorithmId.EdDsa;
				default: return (AsymmetricKeyAlgorithmId)(-1);
			}
		}

		/// <summary>
		/// The name of a key algorithm, as messages show it; null for one that has none.
		/// </summary>
		internal static string kamww(AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.DSA:
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.EdDsa:
					return keyAlgorithm.ToString();
				default:
					return null;
			}
		}

		/// <summary>
		/// The size in bits of a curve given by OID or name; 0 for an unknown curve.
		/// </summary>
		internal static int ehmjb(string curve)
		{
			switch (curve?.ToLowerInvariant())
			{
				case "1.2.840.10045.3.1.7": case "nistp256": case "secp256r1": case "p-256":
				case "1.3.132.0.10": case "secp256k1":
				case "1.3.36.3.3.2.8.1.1.7": case "brainpoolp256r1":
				case "1.3.101.112": case "ed25519": case "1.3.101.110": case "x25519": case "curve25519":
					return 256;
				case "1.3.132.0.34": case "nistp384": case "secp384r1": case "p-384":
				case "1.3.36.3.3.2.8.1.1.11": case "brainpoolp384r1":
					return 384;
				case "1.3.36.3.3.2.8.1.1.13": case "brainpoolp512r1":
					return 512;
				case "1.3.132.0.35": case "nistp521": case "secp521r1": case "p-521":
					return 521;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The name of the key algorithm of a key algorithm OID, as messages show it; null for an
		/// unknown OID.
		/// </summary>
		internal static string xchcb(string oid)
		{
			switch (oid)
			{
				case "1.2.840.113549.1.1.1": return kamww(AsymmetricKeyAlgorithmId.RSA);
				case "1.2.840.10040.4.1": return kamww(AsymmetricKeyAlgorithmId.DSA);
				case "1.2.840.10045.2.1": return kamww(AsymmetricKeyAlgorithmId.ECDsa);
				case "1.3.101.112": return kamww(AsymmetricKeyAlgorithmId.EdDsa);
				default: return null;
			}
		}

		/// <summary>
		/// The hash that fits a curve's size (given by OID or name); Unsupported for an unknown curve.
		/// </summary>
		internal static SignatureHashAlgorithm vklvp(string curve)
		{
			int bits = ehmjb(curve);
			if (bits == 0)
			{
				return SignatureHashAlgorithm.Unsupported;
			}
			return bits <= 256 ? SignatureHashAlgorithm.SHA256 : bits <= 384 ? SignatureHashAlgorithm.SHA384 : SignatureHashAlgorithm.SHA512;
		}
	}
}
