// Written from its callers (przdo.SignatureParameters, the signers of przdo, vvfjp, ltose, ltojo, ipupi, ltfaq): hash and key algorithm ids by their names, curve names and OIDs, key type names.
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

		/// <summary>
		/// The named curves: curve OID, alias (the name the platform and SSH use), key size in
		/// bits, the other spellings taken for the curve, and the key algorithm its keys are for.
		/// </summary>
		private static readonly object[][] curves = new object[][]
		{
			new object[] { "1.2.840.10045.3.1.7", "nistp256", 256, new string[] { "secp256r1", "prime256v1", "p-256" }, AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.132.0.34", "nistp384", 384, new string[] { "secp384r1", "p-384" }, AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.132.0.35", "nistp521", 521, new string[] { "secp521r1", "p-521" }, AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.36.3.3.2.8.1.1.7", "brainpoolp256r1", 256, new string[0], AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.36.3.3.2.8.1.1.11", "brainpoolp384r1", 384, new string[0], AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.36.3.3.2.8.1.1.13", "brainpoolp512r1", 512, new string[0], AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.132.0.10", "secp256k1", 256, new string[0], AsymmetricKeyAlgorithmId.ECDsa },
			new object[] { "1.3.101.112", "ed25519", 256, new string[0], AsymmetricKeyAlgorithmId.EdDsa },
			new object[] { "1.3.101.110", "curve25519", 256, new string[] { "x25519" }, AsymmetricKeyAlgorithmId.ECDH },
		};

		/// <summary>
		/// The entry of a curve given by OID, alias or other spelling (any case), or of an elliptic
		/// curve key type name (such as ecdsa-sha2-nistp256); null for an unknown name.
		/// </summary>
		private static object[] FindCurve(string name)
		{
			if (name == null)
			{
				return null;
			}
			string lower = name.ToLowerInvariant();
			string keyType = null;
			if (lower.StartsWith("ecdsa-sha2-", System.StringComparison.Ordinal) || lower.StartsWith("ecdh-sha2-", System.StringComparison.Ordinal))
			{
				keyType = lower;
				lower = lower.Substring(lower.IndexOf("-sha2-", System.StringComparison.Ordinal) + 6);
			}
			else if (lower == "ssh-ed25519")
			{
				lower = "ed25519";
			}
			foreach (object[] curve in curves)
			{
				if (lower == (string)curve[0] || lower == (string)curve[1] || System.Array.IndexOf((string[])curve[3], lower) >= 0)
				{
					return curve;
				}
			}
			return null;
		}

		/// <summary>
		/// The alias of a curve (the name the platform and SSH use, such as nistp256) given by any
		/// of its names or its OID; null for an unknown curve.
		/// </summary>
		internal static string pqrxn(string curve)
		{
			object[] entry = FindCurve(curve);
			return entry == null ? null : (string)entry[1];
		}

		/// <summary>
		/// The OID of a curve given by any of its names or its OID; null for an unknown curve.
		/// </summary>
		internal static string vvhuf(string curve)
		{
			object[] entry = FindCurve(curve);
			return entry == null ? null : (string)entry[0];
		}

		/// <summary>
		/// Parses a key type name: rsa or dsa followed by the key size (rsa2048), or an elliptic
		/// curve key type (ecdsa-sha2-nistp256, ecdh-sha2-curve25519, ssh-ed25519). False for
		/// null or an unknown name.
		/// </summary>
		internal static bool vjutg(string name, out AsymmetricKeyAlgorithmId algorithm, out int keySize)
		{
			algorithm = default(AsymmetricKeyAlgorithmId);
			keySize = 0;
			if (name == null)
			{
				return false;
			}
			if (name.StartsWith("rsa", System.StringComparison.Ordinal))
			{
				algorithm = AsymmetricKeyAlgorithmId.RSA;
			}
			else if (name.StartsWith("dsa", System.StringComparison.Ordinal))
			{
				algorithm = AsymmetricKeyAlgorithmId.DSA;
			}
			else
			{
				string canonicalName, curveName;
				int fieldSize, hashSize;
				HashingAlgorithmId hashAlgorithm;
				return uujgl(name, out canonicalName, out algorithm, out curveName, out keySize, out fieldSize, out hashSize, out hashAlgorithm);
			}
			return int.TryParse(name.Substring(3), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out keySize);
		}

		/// <summary>
		/// The facts of an elliptic curve key type (ecdsa-sha2-nistp256, ecdh-sha2-nistp256,
		/// ssh-ed25519, ecdh-sha2-curve25519): its canonical name, key algorithm, curve OID, key
		/// size in bits, field and hash sizes in bytes and hash. A bare curve name counts as an
		/// ECDSA key type of that curve (Ed25519 and X25519 as theirs). False for an unknown name.
		/// </summary>
		internal static bool uujgl(string name, out string canonicalName, out AsymmetricKeyAlgorithmId algorithm, out string curveName, out int keySize, out int fieldSize, out int hashSize, out HashingAlgorithmId hashAlgorithm)
		{
			object[] entry = FindCurve(name);
			if (entry == null)
			{
				canonicalName = null;
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = null;
				keySize = 0;
				fieldSize = 0;
				hashSize = 0;
				hashAlgorithm = default(HashingAlgorithmId);
				return false;
			}
			algorithm = (AsymmetricKeyAlgorithmId)entry[4];
			if (algorithm == AsymmetricKeyAlgorithmId.ECDsa && name.ToLowerInvariant().StartsWith("ecdh-", System.StringComparison.Ordinal))
			{
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
			}
			curveName = (string)entry[0];
			keySize = (int)entry[2];
			canonicalName = dyooa(algorithm, curveName, keySize, false);
			fieldSize = (keySize + 7) / 8;
			hashAlgorithm = algorithm == AsymmetricKeyAlgorithmId.EdDsa ? HashingAlgorithmId.SHA512 : fpiht(AsymmetricKeyAlgorithmId.ECDsa, keySize);
			hashSize = HashingAlgorithm.GetHashByteSize(hashAlgorithm).GetValueOrDefault();
			return true;
		}

		/// <summary>
		/// The key type name of a key algorithm with a curve (ecdsa-sha2-nistp256) or a key size
		/// (rsa2048); forGeneration makes an unknown algorithm, curve or size throw instead of
		/// giving null. A curve of another key algorithm, or a key size that is not the curve's,
		/// is refused.
		/// </summary>
		internal static string dyooa(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, bool forGeneration)
		{
			string prefix;
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.DSA:
					if (keySize >= 256 && keySize <= 16384)
					{
						return algorithm.ToString().ToLowerInvariant() + keySize.ToString(System.Globalization.CultureInfo.InvariantCulture);
					}
					prefix = null;
					break;
				case AsymmetricKeyAlgorithmId.ECDsa:
					prefix = "ecdsa-sha2-";
					break;
				case AsymmetricKeyAlgorithmId.ECDH:
					prefix = "ecdh-sha2-";
					break;
				case AsymmetricKeyAlgorithmId.EdDsa:
					prefix = "ssh-";
					break;
				default:
					prefix = null;
					break;
			}
			object[] entry = prefix == null ? null : FindCurve(curve ?? (algorithm == AsymmetricKeyAlgorithmId.EdDsa ? "ed25519" : null));
			if (entry == null)
			{
				if (forGeneration)
				{
					throw new System.Security.Cryptography.CryptographicException(prefix == null ? "Unsupported key algorithm or key size." : "Unsupported curve.");
				}
				return null;
			}
			AsymmetricKeyAlgorithmId curveAlgorithm = (AsymmetricKeyAlgorithmId)entry[4];
			if (curveAlgorithm == AsymmetricKeyAlgorithmId.ECDsa ? (algorithm != AsymmetricKeyAlgorithmId.ECDsa && algorithm != AsymmetricKeyAlgorithmId.ECDH) : algorithm != curveAlgorithm)
			{
				throw new System.Security.Cryptography.CryptographicException("The curve does not fit the key algorithm.");
			}
			if (keySize != 0 && keySize != (int)entry[2])
			{
				if (forGeneration)
				{
					throw new System.Security.Cryptography.CryptographicException("The key size does not fit the curve.");
				}
				return null;
			}
			return prefix + (string)entry[1];
		}

		/// <summary>
		/// The hashing algorithm of a hash name as .NET's HashAlgorithmName and SignatureHashAlgorithm give it
		/// (SHA256, MD5, ...); None for a name it does not know.
		/// </summary>
		internal static HashingAlgorithmId uqsch(string name)
		{
			HashingAlgorithmId algorithm;
			if (name != null && System.Enum.TryParse(name, true, out algorithm) && System.Enum.IsDefined(typeof(HashingAlgorithmId), algorithm))
			{
				return algorithm;
			}
			return HashingAlgorithmId.None;
		}

		/// <summary>
		/// The hash that goes with an elliptic curve key type (ecdh-sha2-nistp256 and the like) to
		/// derive key material from its agreed secret; None for a name it does not know.
		/// </summary>
		internal static HashingAlgorithmId pkpzz(string name)
		{
			string canonicalName, curveName;
			AsymmetricKeyAlgorithmId algorithm;
			int keySize, fieldSize, hashSize;
			HashingAlgorithmId hashAlgorithm;
			return uujgl(name, out canonicalName, out algorithm, out curveName, out keySize, out fieldSize, out hashSize, out hashAlgorithm) ? hashAlgorithm : HashingAlgorithmId.None;
		}

		/// <summary>
		/// The object identifier of a hashing algorithm; null for one it does not list.
		/// </summary>
		internal static string ehlef(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case HashingAlgorithmId.MD4: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Md4;
				case HashingAlgorithmId.MD5: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Md5;
				case HashingAlgorithmId.SHA1: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Sha1;
				case HashingAlgorithmId.SHA224: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Sha224;
				case HashingAlgorithmId.SHA256: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Sha256;
				case HashingAlgorithmId.SHA384: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Sha384;
				case HashingAlgorithmId.SHA512: return Rebex.Security.Cryptography.Pkcs.AlgorithmOids.Sha512;
				default: return null;
			}
		}
	}
}
