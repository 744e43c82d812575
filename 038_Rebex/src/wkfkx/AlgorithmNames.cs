/*
 * Translates between enum identifiers for hash, asymmetric-key and symmetric algorithms and their
 * text names, and resolves curve spellings to canonical names, aliases, sizes and hashes. Every
 * text value comes from an az.br call with a fixed number, and the same numbers recur across
 * methods, so the spelling one method returns is often one another method accepts. GetCurveName is
 * the hub for GetCurveSignatureHash and GetCurveKeySize; TryGetCurveInfo feeds TryParseKeyType and
 * GetCurveHashAlgorithm; GetCurveParameters feeds the shiri factory calls. The class holds no
 * mutable state, so calls may come in any order. Failure handling differs per method: some throw,
 * others return null, a default value, -1 or false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
// Names that stand nowhere, joined on przdo's classes: aqmqi is HashingAlgorithmId (rekfk = 9), shiri the key algorithm
// identifier ltose, pqqzc its OID; SignatureFormat.Ieee1363 (fixed-length r||s) is SignatureFormat.Raw here.
using aqmqi = Rebex.Security.Cryptography.HashingAlgorithmId;
using ewidz = przdo.khwxb;
using shiri = przdo.ltose;
using pqqzc = przdo.dyuiq;
using gykko = przdo.roihn;
using jmdko = przdo.nlgdm;
using ldorl = przdo.xrpcj;
using ykivu = przdo.gqlkt;
using uinwv = przdo.kudfu;

namespace wkfkx
{
	internal static class AlgorithmNames
	{
		public const int Code1 = 1;
		public const int Code2 = 2;
		public const int Code3 = 3;
		public const int Code4 = 4;
		public const int Code5 = 5;
		public const int Code6 = 6;
		public const int Code7 = 7;
		public const int Code8 = 8;
		public const int Code9 = 9;

		/// <summary>
		/// Returns the identifier for the seven values that CheckHashAlgorithm accepts, in the same
		/// order GetHashIdentifiers lists them. Any other value, MD4 included, throws the exception
		/// built by ewidz.sirmd, with az.br(153) in the parameter-name position. FindHashIdentifier
		/// returns the same strings but also covers MD4 and returns null instead of throwing.
		/// </summary>
		public static string GetHashIdentifier(aqmqi hash)
		{
			switch (hash)
			{
			case (aqmqi)9:
				return az.br(172);
			case aqmqi.MD5:
				return az.br(166);
			case aqmqi.SHA1:
				return az.br(186);
			case aqmqi.SHA224:
				return az.br(189);
			case aqmqi.SHA256:
				return az.br(182);
			case aqmqi.SHA384:
				return az.br(143);
			case aqmqi.SHA512:
				return az.br(128);
			default:
				throw ewidz.sirmd(az.br(153), hash, az.br(18367));
			}
		}

		/// <summary>
		/// A new array on every call, so callers may change it without affecting later calls.
		/// </summary>
		public static string[] GetHashIdentifiers()
		{
			return new string[]
			{
				az.br(172),
				az.br(166),
				az.br(186),
				az.br(189),
				az.br(182),
				az.br(143),
				az.br(128)
			};
		}

		/// <summary>
		/// Accepts exactly the values GetHashIdentifier can translate, so a value that passes here
		/// won't make GetHashIdentifier throw; parameterName is forwarded to the exception.
		/// </summary>
		public static void CheckHashAlgorithm(aqmqi hash, string parameterName)
		{
			switch (hash)
			{
			case aqmqi.MD5:
			case aqmqi.SHA1:
			case aqmqi.SHA224:
			case aqmqi.SHA256:
			case aqmqi.SHA384:
			case aqmqi.SHA512:
			case (aqmqi)9:
				return;
			default:
				throw ewidz.sirmd(parameterName, hash, az.br(18367));
			}
		}

		/// <summary>
		/// Turns a key type name into key info carrying the optional hash. RSA-like and DSA-like
		/// names go to dedicated factories, the az.br(255) name is rejected, and everything else
		/// must be a curve name. name must not be null, because StartsWith is called on it.
		/// </summary>
		public static shiri GetKeyAlgorithmInfo(string name, SignatureHashAlgorithm? hashAlgorithm)
		{
			// A name that merely starts with az.br(151) is cut to that prefix. A sized name such
			// as GetKeyTypeName builds for RSA (prefix plus key size) therefore loses its size
			// before the comparisons below.
			if (name.StartsWith(az.br(151), StringComparison.Ordinal))
			{
				name = az.br(151);
			}
			else
			{
				if (name.StartsWith(az.br(235), StringComparison.Ordinal))
				{
					name = az.br(235);
				}
			}
			if (name == az.br(151) || name == az.br(239))
			{
				return shiri.upmmk(hashAlgorithm);
			}
			if (name == az.br(235) || name == az.br(231))
			{
				return shiri.vqibk(hashAlgorithm);
			}
			// az.br(255) is the name GetKeyTypeName returns for Diffie-Hellman; here it throws
			// instead of reaching GetCurveParameters.
			if (name == az.br(255))
			{
				throw new CryptographicException(az.br(252));
			}
			// GetCurveParameters matches case-sensitively and throws CryptographicException for
			// any name it doesn't know.
			string keyType;
			string curveName;
			AlgorithmNames.GetCurveParameters(name, out keyType, out curveName);
			return shiri.nvplf(keyType, curveName, hashAlgorithm);
		}

		public static bool TryParseKeyType(string name, out AsymmetricKeyAlgorithmId algorithm, out int keySize)
		{
			// A null name fails quietly, with both outputs zeroed.
			if (name == null)
			{
				algorithm = default(AsymmetricKeyAlgorithmId);
				keySize = 0;
				return false;
			}
			if (name.StartsWith(az.br(151), StringComparison.Ordinal))
			{
				algorithm = AsymmetricKeyAlgorithmId.RSA;
			}
			else if (name.StartsWith(az.br(235), StringComparison.Ordinal))
			{
				algorithm = AsymmetricKeyAlgorithmId.DSA;
			}
			else
			{
				// Any name without the two prefixes is tried as a curve name. On failure
				// TryGetCurveInfo leaves algorithm as ECDsa and keySize as 0.
				string canonicalName;
				string curveName;
				int fieldSize;
				int hashSize;
				HashingAlgorithmId hashAlgorithm;
				return AlgorithmNames.TryGetCurveInfo(name, out canonicalName, out algorithm, out curveName, out keySize, out fieldSize, out hashSize, out hashAlgorithm);
			}
			// For RSA and DSA, the text after the first three characters goes to gykko.ovskg,
			// whose result both fills keySize and decides success.
			return gykko.ovskg(name.Substring(3), out keySize);
		}

		/// <summary>
		/// Unlike GetKeyAlgorithmInfo, no hash algorithm is attached, and RSA or DSA names aren't
		/// handled. Unknown names throw from GetCurveParameters.
		/// </summary>
		public static shiri GetCurveAlgorithmInfo(string name)
		{
			string keyType;
			string curveName;
			AlgorithmNames.GetCurveParameters(name, out keyType, out curveName);
			return shiri.nrann((pqqzc)keyType, (pqqzc)curveName);
		}

		/// <summary>
		/// Uses exact, case-sensitive comparisons, unlike GetCurveName, which lowers its input
		/// first. Each branch returns its first alternative as canonicalName, so aliases collapse
		/// to one spelling. keySize is in bits, fieldSize is keySize rounded up to whole bytes, and
		/// hashSize is the digest length of hashAlgorithm in bytes (SHA-256 gives 32, SHA-384 gives
		/// 48, SHA-512 gives 64).
		/// </summary>
		public static bool TryGetCurveInfo(string name, out string canonicalName, out AsymmetricKeyAlgorithmId algorithm, out string curveName, out int keySize, out int fieldSize, out int hashSize, out HashingAlgorithmId hashAlgorithm)
		{
			// The fieldSize here is 32 bytes while hashSize is 64, because the hash is SHA-512
			// rather than one sized to the field.
			if (name == az.br(214))
			{
				canonicalName = az.br(214);
				algorithm = AsymmetricKeyAlgorithmId.EdDsa;
				curveName = az.br(25494);
				keySize = 256;
				fieldSize = 32;
				hashSize = 64;
				hashAlgorithm = HashingAlgorithmId.SHA512;
				return true;
			}
			if (name == az.br(295) || name == az.br(266))
			{
				canonicalName = az.br(295);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(802);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(355) || name == az.br(277) || name == az.br(280))
			{
				canonicalName = az.br(355);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(830);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(346) || name == az.br(375) || name == az.br(332))
			{
				canonicalName = az.br(346);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(770);
				keySize = 384;
				fieldSize = 48;
				hashSize = 48;
				hashAlgorithm = HashingAlgorithmId.SHA384;
				return true;
			}
			// For the 521-bit curve, fieldSize is ceil(521 / 8) = 66 bytes, while the SHA-512
			// digest stays at 64 bytes.
			if (name == az.br(433) || name == az.br(443) || name == az.br(430))
			{
				canonicalName = az.br(433);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(797);
				keySize = 521;
				fieldSize = 66;
				hashSize = 64;
				hashAlgorithm = HashingAlgorithmId.SHA512;
				return true;
			}
			// This group has the same curveName, az.br(830), as the az.br(355) group and differs
			// only in the algorithm (ECDH rather than ECDsa). The 384-bit and 521-bit groups below
			// pair up the same way.
			if (name == az.br(487) || name == az.br(389) || name == az.br(403))
			{
				canonicalName = az.br(487);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(830);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(470) || name == az.br(500) || name == az.br(450))
			{
				canonicalName = az.br(470);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(770);
				keySize = 384;
				fieldSize = 48;
				hashSize = 48;
				hashAlgorithm = HashingAlgorithmId.SHA384;
				return true;
			}
			if (name == az.br(517) || name == az.br(571) || name == az.br(561))
			{
				canonicalName = az.br(517);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(797);
				keySize = 521;
				fieldSize = 66;
				hashSize = 64;
				hashAlgorithm = HashingAlgorithmId.SHA512;
				return true;
			}
			// From here on, each curve has one accepted spelling per algorithm, and the ECDsa/ECDH
			// pairs again share curve names.
			if (name == az.br(618))
			{
				canonicalName = az.br(618);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(872);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(631))
			{
				canonicalName = az.br(631);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(883);
				keySize = 384;
				fieldSize = 48;
				hashSize = 48;
				hashAlgorithm = HashingAlgorithmId.SHA384;
				return true;
			}
			if (name == az.br(604))
			{
				canonicalName = az.br(604);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(837);
				keySize = 512;
				fieldSize = 64;
				hashSize = 64;
				hashAlgorithm = HashingAlgorithmId.SHA512;
				return true;
			}
			if (name == az.br(697))
			{
				canonicalName = az.br(697);
				algorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curveName = az.br(943);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(652))
			{
				canonicalName = az.br(652);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(872);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			if (name == az.br(746))
			{
				canonicalName = az.br(746);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(883);
				keySize = 384;
				fieldSize = 48;
				hashSize = 48;
				hashAlgorithm = HashingAlgorithmId.SHA384;
				return true;
			}
			if (name == az.br(752))
			{
				canonicalName = az.br(752);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(837);
				keySize = 512;
				fieldSize = 64;
				hashSize = 64;
				hashAlgorithm = HashingAlgorithmId.SHA512;
				return true;
			}
			if (name == az.br(734))
			{
				canonicalName = az.br(734);
				algorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveName = az.br(943);
				keySize = 256;
				fieldSize = 32;
				hashSize = 32;
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return true;
			}
			// On failure, algorithm is ECDsa rather than the enum default, and every other output
			// is null or zero.
			canonicalName = null;
			algorithm = AsymmetricKeyAlgorithmId.ECDsa;
			curveName = null;
			keySize = 0;
			fieldSize = 0;
			hashSize = 0;
			hashAlgorithm = default(HashingAlgorithmId);
			return false;
		}

		/// <summary>
		/// Builds a key type name. RSA and DSA yield a prefix plus the decimal size, Diffie-Hellman
		/// yields a fixed name, and the three curve algorithms yield a base name followed by a
		/// curve suffix. throwOnError chooses between throwing CryptographicException and returning
		/// null for most unsupported input.
		/// </summary>
		public static string GetKeyTypeName(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, bool throwOnError)
		{
			string name = null;
			switch (algorithm)
			{
			case AsymmetricKeyAlgorithmId.ECDsa:
				name = az.br(954);
				break;
			case AsymmetricKeyAlgorithmId.ECDH:
				name = az.br(956);
				break;
			case AsymmetricKeyAlgorithmId.EdDsa:
				name = az.br(951);
				break;
			case AsymmetricKeyAlgorithmId.DiffieHellman:
				// Diffie-Hellman accepts sizes from 1024 to 4096 bits, and the size doesn't appear
				// in the name.
				if (keySize >= 1024 && keySize <= 4096)
				{
					return az.br(255);
				}
				break;
			case AsymmetricKeyAlgorithmId.RSA:
				// RSA accepts 256 to 16384 bits; for example, 2048 yields az.br(151) + "2048".
				if (keySize >= 256 && keySize <= 16384)
				{
					return az.br(151) + keySize.ToString();
				}
				break;
			case AsymmetricKeyAlgorithmId.DSA:
				// The DSA upper bound comes from jmdko.ozxgu(), not from a constant.
				if (keySize >= 256 && keySize <= jmdko.ozxgu())
				{
					return az.br(235) + keySize.ToString();
				}
				break;
			}
			// Reached for an out-of-range RSA, DSA or Diffie-Hellman size and for any algorithm
			// without a case.
			if (name == null)
			{
				if (throwOnError)
				{
					throw new CryptographicException(az.br(948));
				}
				return null;
			}
			// The curve is lowered with ldorl.vpwdq before matching. Each curve group accepts two
			// or three spellings, one of them the canonical name that GetCurveName returns.
			curve = ((curve != null) ? curve.ToLower(ldorl.vpwdq) : null);
			AsymmetricKeyAlgorithmId curveAlgorithm = algorithm;
			int curveSize;
			if (curve == az.br(915) || curve == az.br(1002) || curve == az.br(830))
			{
				curveSize = 256;
				name += az.br(1098);
			}
			else if (curve == az.br(992) || curve == az.br(1023) || curve == az.br(770))
			{
				curveSize = 384;
				name += az.br(1115);
			}
			else if (curve == az.br(1013) || curve == az.br(972) || curve == az.br(797))
			{
				curveSize = 521;
				name += az.br(1108);
			}
			else if (curve == az.br(986) || curve == az.br(25494) || curve == az.br(978))
			{
				curveAlgorithm = AsymmetricKeyAlgorithmId.EdDsa;
				curveSize = 256;
				name += az.br(1189);
			}
			else if (curve == az.br(1083) || curve == az.br(1084) || curve == az.br(802))
			{
				curveAlgorithm = AsymmetricKeyAlgorithmId.ECDH;
				curveSize = 256;
				name += az.br(1200);
			}
			else if (curve == az.br(1033) || curve == az.br(872))
			{
				curveSize = 256;
				name += az.br(1159);
			}
			else if (curve == az.br(1049) || curve == az.br(883))
			{
				curveSize = 384;
				name += az.br(1257);
			}
			else if (curve == az.br(1129) || curve == az.br(837))
			{
				curveSize = 512;
				name += az.br(1267);
			}
			else if (curve == az.br(1145) || curve == az.br(943))
			{
				curveSize = 256;
				name += az.br(1221);
			}
			else if (curve == az.br(1143) || curve == null)
			{
				curveSize = 0;
				keySize = 0;
			}
			else
			{
				// An unrecognised curve spelling falls here.
				if (throwOnError)
				{
					throw new CryptographicException(az.br(1237));
				}
				return null;
			}
			// This mismatch throws no matter what throwOnError says.
			if (algorithm != curveAlgorithm)
			{
				throw new CryptographicException(az.br(1291));
			}
			// A keySize of 0 means no size was given. Otherwise it must equal the curve size: for
			// example, ECDsa with keySize 384 on a 256-bit group spelling returns null or throws.
			if (keySize != 0 && keySize != curveSize)
			{
				if (throwOnError)
				{
					throw new CryptographicException(az.br(1402));
				}
				return null;
			}
			return name;
		}

		/// <summary>
		/// RSA and DSA default to SHA1. ECDsa picks by size: below 384 gets SHA256, exactly 384
		/// gets SHA384, and anything larger (512 or 521, say) gets SHA512. EdDsa always gets
		/// SHA512, and every other algorithm, ECDH included, gets SHA256.
		/// </summary>
		public static HashingAlgorithmId GetDefaultHashAlgorithm(AsymmetricKeyAlgorithmId algorithm, int keySize)
		{
			switch (algorithm)
			{
			case AsymmetricKeyAlgorithmId.RSA:
			case AsymmetricKeyAlgorithmId.DSA:
				return HashingAlgorithmId.SHA1;
			case AsymmetricKeyAlgorithmId.ECDsa:
				if (keySize < 384)
				{
					return HashingAlgorithmId.SHA256;
				}
				if (keySize == 384)
				{
					return HashingAlgorithmId.SHA384;
				}
				return HashingAlgorithmId.SHA512;
			case AsymmetricKeyAlgorithmId.EdDsa:
				return HashingAlgorithmId.SHA512;
			default:
				return HashingAlgorithmId.SHA256;
			}
		}

		/// <summary>
		/// Gives the same hash TryGetCurveInfo assigns, and falls back to SHA256 for unknown names.
		/// A null name doesn't throw here, because TryGetCurveInfo only compares with ==, so null
		/// also gets SHA256.
		/// </summary>
		public static HashingAlgorithmId GetCurveHashAlgorithm(string name)
		{
			string canonicalName;
			AsymmetricKeyAlgorithmId algorithm;
			string curveName;
			int keySize;
			int fieldSize;
			int hashSize;
			HashingAlgorithmId result;
			if (!AlgorithmNames.TryGetCurveInfo(name, out canonicalName, out algorithm, out curveName, out keySize, out fieldSize, out hashSize, out result))
			{
				result = HashingAlgorithmId.SHA256;
			}
			return result;
		}

		/// <summary>
		/// Lowers name and maps every accepted spelling, including the ECDsa and ECDH key type
		/// names TryGetCurveInfo accepts, to one canonical curve name per curve; anything else
		/// gives null. name must not be null, since ToLower is called on it. GetCurveSignatureHash
		/// and GetCurveKeySize both classify by this result.
		/// </summary>
		public static string GetCurveName(string name)
		{
			string lower = name.ToLower(ldorl.vpwdq);
			if (lower == az.br(1368) || lower == az.br(1452) || lower == az.br(830) || lower == az.br(355) || lower == az.br(487) || lower == az.br(915))
			{
				return az.br(830);
			}
			if (lower == az.br(1456) || lower == az.br(770) || lower == az.br(346) || lower == az.br(470) || lower == az.br(992))
			{
				return az.br(770);
			}
			if (lower == az.br(1412) || lower == az.br(797) || lower == az.br(433) || lower == az.br(1013) || lower == az.br(517))
			{
				return az.br(797);
			}
			if (lower == az.br(872) || lower == az.br(618) || lower == az.br(652) || lower == az.br(1033))
			{
				return az.br(872);
			}
			if (lower == az.br(883) || lower == az.br(631) || lower == az.br(746) || lower == az.br(1049))
			{
				return az.br(883);
			}
			if (lower == az.br(837) || lower == az.br(752) || lower == az.br(604) || lower == az.br(1129))
			{
				return az.br(837);
			}
			if (lower == az.br(734) || lower == az.br(1145) || lower == az.br(943) || lower == az.br(697))
			{
				return az.br(943);
			}
			if (lower == az.br(1512) || lower == az.br(986) || lower == az.br(25494) || lower == az.br(214))
			{
				return az.br(25494);
			}
			if (lower == az.br(1083) || lower == az.br(1084) || lower == az.br(802) || lower == az.br(295) || lower == az.br(266))
			{
				return az.br(802);
			}
			return null;
		}

		/// <summary>
		/// Uses the same grouping as GetCurveName but returns an alternative spelling per curve,
		/// and each result is one that GetKeyTypeName's curve groups accept. The lists aren't
		/// identical: az.br(487), az.br(470) and az.br(517) match in GetCurveName but not here, so
		/// they return null.
		/// </summary>
		public static string GetCurveAlias(string name)
		{
			string lower = name.ToLower(ldorl.vpwdq);
			if (lower == az.br(1368) || lower == az.br(1452) || lower == az.br(830) || lower == az.br(355) || lower == az.br(915))
			{
				return az.br(915);
			}
			if (lower == az.br(1456) || lower == az.br(770) || lower == az.br(346) || lower == az.br(992))
			{
				return az.br(992);
			}
			if (lower == az.br(1412) || lower == az.br(797) || lower == az.br(433) || lower == az.br(1013))
			{
				return az.br(1013);
			}
			if (lower == az.br(872) || lower == az.br(618) || lower == az.br(652) || lower == az.br(1033))
			{
				return az.br(1033);
			}
			if (lower == az.br(883) || lower == az.br(631) || lower == az.br(746) || lower == az.br(1049))
			{
				return az.br(1049);
			}
			if (lower == az.br(837) || lower == az.br(752) || lower == az.br(604) || lower == az.br(1129))
			{
				return az.br(1129);
			}
			if (lower == az.br(1512) || lower == az.br(986) || lower == az.br(25494) || lower == az.br(214))
			{
				return az.br(986);
			}
			if (lower == az.br(734) || lower == az.br(943) || lower == az.br(697) || lower == az.br(1145))
			{
				return az.br(1145);
			}
			if (lower == az.br(1083) || lower == az.br(1084) || lower == az.br(802) || lower == az.br(266) || lower == az.br(295))
			{
				return az.br(1083);
			}
			return null;
		}

		/// <summary>
		/// Returns null when the key is null or its curve can't be found; otherwise returns the
		/// alias of the curve name found.
		/// </summary>
		public static string GetCurveAliasOfKey(shiri key)
		{
			string name = AlgorithmNames.GetCurveNameOfKey(key);
			if (name == null)
			{
				return null;
			}
			return AlgorithmNames.GetCurveAlias(name);
		}

		public static string GetCurveNameOfKey(shiri key)
		{
			if (key == null)
			{
				return null;
			}
			// Two curves are recognised straight from key.ojvdn.coxkm, whatever the key algorithm
			// reports.
			string name = key.ojvdn.coxkm;
			if (name == az.br(25494))
			{
				return az.br(25494);
			}
			if (name == az.br(802))
			{
				return az.br(802);
			}
			// Otherwise only ECDsa keys continue, and their curve is read from the parameter
			// bytes.
			if (key.ejffg() != AsymmetricKeyAlgorithmId.ECDsa)
			{
				return null;
			}
			byte[] parameterBytes = key.jugru;
			if (parameterBytes != null)
			{
				if (parameterBytes.Length >= 1)
				{
					// Only parameter bytes that begin with 6 are parsed by ykivu.kztwh. A null
					// array, an empty array or another leading byte gives null. The returned name
					// isn't passed through GetCurveName.
					if (parameterBytes[0] == 6)
					{
						return ykivu.kztwh(parameterBytes).exzla.coxkm;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Classifies by GetCurveName's canonical result, so matching is case-insensitive. The
		/// hashes agree with TryGetCurveInfo; for example, the 521-bit curve az.br(797) gets
		/// SHA512. Unknown names give Unsupported.
		/// </summary>
		public static SignatureHashAlgorithm GetCurveSignatureHash(string name)
		{
			string curve = AlgorithmNames.GetCurveName(name);
			if (curve == az.br(872) || curve == az.br(830) || curve == az.br(943))
			{
				return SignatureHashAlgorithm.SHA256;
			}
			if (curve == az.br(770) || curve == az.br(883))
			{
				return SignatureHashAlgorithm.SHA384;
			}
			if (curve == az.br(837) || curve == az.br(797))
			{
				return SignatureHashAlgorithm.SHA512;
			}
			if (curve == az.br(25494))
			{
				return SignatureHashAlgorithm.SHA512;
			}
			return SignatureHashAlgorithm.Unsupported;
		}

		/// <summary>
		/// Compares the invariant upper-cased name against several spellings per hash; one spelling
		/// maps to (HashingAlgorithmId)9. Null and unrecognised names both return
		/// default(HashingAlgorithmId), so callers can't tell them apart from the result.
		/// </summary>
		public static HashingAlgorithmId ParseHashAlgorithm(string name)
		{
			if (name == null)
			{
				return default(HashingAlgorithmId);
			}
			string upper = name.ToUpper(CultureInfo.InvariantCulture);
			if (upper == az.br(1508))
			{
				return (HashingAlgorithmId)9;
			}
			if (upper == az.br(1534) || upper == az.br(1480) || upper == az.br(1475))
			{
				return HashingAlgorithmId.SHA1;
			}
			if (upper == az.br(1477) || upper == az.br(1582) || upper == az.br(1575))
			{
				return HashingAlgorithmId.SHA224;
			}
			if (upper == az.br(1599) || upper == az.br(1536) || upper == az.br(1563) || upper == az.br(1565) || upper == az.br(1558))
			{
				return HashingAlgorithmId.SHA256;
			}
			if (upper == az.br(1646) || upper == az.br(1655) || upper == az.br(1608))
			{
				return HashingAlgorithmId.SHA384;
			}
			if (upper == az.br(1600) || upper == az.br(1705) || upper == az.br(1698))
			{
				return HashingAlgorithmId.SHA512;
			}
			if (upper == az.br(1722) || upper == az.br(1679))
			{
				return HashingAlgorithmId.MD5;
			}
			if (upper == az.br(1667) || upper == az.br(1680))
			{
				return HashingAlgorithmId.MD4;
			}
			return default(HashingAlgorithmId);
		}

		/// <summary>
		/// MD5SHA1 is sized as the MD5 and SHA-1 digest lengths added, 16 + 20 = 36 bytes. It is
		/// handled first because ToHashingAlgorithmId has no counterpart for it. Other values are
		/// converted and sized by uinwv.xyodn, and a null size throws with az.br(1684) in the
		/// parameter-name position.
		/// </summary>
		public static int GetHashSize(SignatureHashAlgorithm hashAlgorithm)
		{
			if (hashAlgorithm == SignatureHashAlgorithm.MD5SHA1)
			{
				return 36;
			}
			int? hashSize = uinwv.xyodn(AlgorithmNames.ToHashingAlgorithmId(hashAlgorithm));
			if (hashSize != null)
			{
				return hashSize.GetValueOrDefault();
			}
			throw ewidz.sirmd(az.br(1684), hashAlgorithm, az.br(1768));
		}

		/// <summary>
		/// Maps seven values one to one; MD5SHA1, Unsupported and any other value become
		/// default(HashingAlgorithmId).
		/// </summary>
		public static HashingAlgorithmId ToHashingAlgorithmId(SignatureHashAlgorithm hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
			case SignatureHashAlgorithm.SHA1:
				return HashingAlgorithmId.SHA1;
			case SignatureHashAlgorithm.SHA224:
				return HashingAlgorithmId.SHA224;
			case SignatureHashAlgorithm.SHA256:
				return HashingAlgorithmId.SHA256;
			case SignatureHashAlgorithm.SHA384:
				return HashingAlgorithmId.SHA384;
			case SignatureHashAlgorithm.SHA512:
				return HashingAlgorithmId.SHA512;
			case SignatureHashAlgorithm.MD5:
				return HashingAlgorithmId.MD5;
			case SignatureHashAlgorithm.MD4:
				return HashingAlgorithmId.MD4;
			default:
				return default(HashingAlgorithmId);
			}
		}

		/// <summary>
		/// Reverses ToHashingAlgorithmId for the same seven values. Anything else, including
		/// (HashingAlgorithmId)9, maps to Unsupported.
		/// </summary>
		public static SignatureHashAlgorithm ToSignatureHashAlgorithm(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
			case HashingAlgorithmId.MD4:
				return SignatureHashAlgorithm.MD4;
			case HashingAlgorithmId.MD5:
				return SignatureHashAlgorithm.MD5;
			case HashingAlgorithmId.SHA1:
				return SignatureHashAlgorithm.SHA1;
			case HashingAlgorithmId.SHA224:
				return SignatureHashAlgorithm.SHA224;
			case HashingAlgorithmId.SHA256:
				return SignatureHashAlgorithm.SHA256;
			case HashingAlgorithmId.SHA384:
				return SignatureHashAlgorithm.SHA384;
			case HashingAlgorithmId.SHA512:
				return SignatureHashAlgorithm.SHA512;
			default:
				return SignatureHashAlgorithm.Unsupported;
			}
		}

		/// <summary>
		/// Each returned string is one that ParseHashAlgorithm compares against for the same value.
		/// Values without a case fall back to the enum's own ToString text.
		/// </summary>
		public static string GetHashAlgorithmName(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
			case HashingAlgorithmId.MD4:
				return az.br(1680);
			case HashingAlgorithmId.MD5:
				return az.br(1679);
			case HashingAlgorithmId.SHA1:
				return az.br(1480);
			case HashingAlgorithmId.SHA224:
				return az.br(1575);
			case HashingAlgorithmId.SHA256:
				return az.br(1558);
			case HashingAlgorithmId.SHA384:
				return az.br(1608);
			case HashingAlgorithmId.SHA512:
				return az.br(1698);
			default:
				return hashAlgorithm.ToString();
			}
		}

		/// <summary>
		/// Seven algorithms have fixed names; any other value falls back to the enum's ToString
		/// text.
		/// </summary>
		public static string GetSymmetricAlgorithmName(SymmetricKeyAlgorithmId algorithm)
		{
			switch (algorithm)
			{
			case SymmetricKeyAlgorithmId.DES:
				return az.br(1751);
			case SymmetricKeyAlgorithmId.TripleDES:
				return az.br(1835);
			case SymmetricKeyAlgorithmId.ArcTwo:
				return az.br(1780);
			case SymmetricKeyAlgorithmId.ArcFour:
				return az.br(1736);
			case SymmetricKeyAlgorithmId.AES:
				return az.br(1740);
			case SymmetricKeyAlgorithmId.Blowfish:
				return az.br(1728);
			case SymmetricKeyAlgorithmId.Twofish:
				return az.br(1759);
			default:
				return algorithm.ToString();
			}
		}

		/// <summary>
		/// Pkcs1 and Pss have fixed names, and other values use the enum's ToString text.
		/// </summary>
		public static string GetSignaturePaddingName(SignaturePaddingScheme padding)
		{
			switch (padding)
			{
			case SignaturePaddingScheme.Pkcs1:
				return az.br(1838);
			case SignaturePaddingScheme.Pss:
				return az.br(1852);
			default:
				return padding.ToString();
			}
		}

		/// <summary>
		/// Pkcs1 and Oaep have fixed names, and other values use the enum's ToString text.
		/// </summary>
		public static string GetEncryptionPaddingName(EncryptionPaddingScheme padding)
		{
			if (padding != EncryptionPaddingScheme.Pkcs1)
			{
				if (padding == EncryptionPaddingScheme.Oaep)
				{
					return az.br(1816);
				}
			}
			else
			{
				return az.br(1801);
			}
			return padding.ToString();
		}

		/// <summary>
		/// Pkcs and Raw have fixed names, and other values use the enum's ToString text.
		/// </summary>
		public static string GetSignatureFormatName(SignatureFormat format)
		{
			if (format != SignatureFormat.Pkcs)
			{
				if (format == SignatureFormat.Raw)
				{
					return az.br(1901);
				}
			}
			else
			{
				return az.br(1813);
			}
			return format.ToString();
		}

		/// <summary>
		/// The null-returning counterpart of GetHashIdentifier, with the same strings plus
		/// az.br(1889) for MD4.
		/// </summary>
		public static string FindHashIdentifier(HashingAlgorithmId hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
			case (HashingAlgorithmId)9:
				return az.br(172);
			default:
				return null;
			case HashingAlgorithmId.MD4:
				return az.br(1889);
			case HashingAlgorithmId.MD5:
				return az.br(166);
			case HashingAlgorithmId.SHA1:
				return az.br(186);
			case HashingAlgorithmId.SHA224:
				return az.br(189);
			case HashingAlgorithmId.SHA256:
				return az.br(182);
			case HashingAlgorithmId.SHA384:
				return az.br(143);
			case HashingAlgorithmId.SHA512:
				return az.br(128);
			}
		}

		/// <summary>
		/// Only four algorithms have an identifier; ECDH, DiffieHellman and any other value give
		/// null.
		/// </summary>
		public static string GetKeyAlgorithmIdentifier(AsymmetricKeyAlgorithmId algorithm)
		{
			if (algorithm == AsymmetricKeyAlgorithmId.RSA)
			{
				return az.br(1893);
			}
			if (algorithm == AsymmetricKeyAlgorithmId.DSA)
			{
				return az.br(1913);
			}
			if (algorithm == AsymmetricKeyAlgorithmId.ECDsa)
			{
				return az.br(1917);
			}
			if (algorithm == AsymmetricKeyAlgorithmId.EdDsa)
			{
				return az.br(1911);
			}
			return null;
		}

		/// <summary>
		/// An unknown name becomes -1 in GetKeyAlgorithmFromName, which in turn gives null here.
		/// </summary>
		public static string GetKeyAlgorithmIdentifierOfName(string name)
		{
			return AlgorithmNames.GetKeyAlgorithmIdentifier(AlgorithmNames.GetKeyAlgorithmFromName(name));
		}

		/// <summary>
		/// Matches exactly and case-sensitively. The ECDsa list includes az.br(2102), the keyType
		/// that GetCurveParameters assigns to most curves, and the EdDsa case accepts only
		/// az.br(25494). An unmatched name returns -1, the same not-found value that
		/// ToAsymmetricKeyAlgorithm tests for.
		/// </summary>
		public static AsymmetricKeyAlgorithmId GetKeyAlgorithmFromName(string name)
		{
			if (name == az.br(1959) || name == az.br(1865) || name == az.br(1884) || name == az.br(1930) || name == az.br(1948) || name == az.br(2022) || name == az.br(1992))
			{
				return AsymmetricKeyAlgorithmId.RSA;
			}
			if (name == az.br(2002) || name == az.br(2080))
			{
				return AsymmetricKeyAlgorithmId.DSA;
			}
			if (name == az.br(2102) || name == az.br(2052) || name == az.br(1368) || name == az.br(1452) || name == az.br(1456) || name == az.br(1412))
			{
				return AsymmetricKeyAlgorithmId.ECDsa;
			}
			if (name == az.br(25494))
			{
				return AsymmetricKeyAlgorithmId.EdDsa;
			}
			return (AsymmetricKeyAlgorithmId)(-1);
		}

		/// <summary>
		/// Passes -1 through for unmapped values unless throwIfUnknown is set, in which case the
		/// exception from ewidz.sirmd is thrown.
		/// </summary>
		public static AsymmetricKeyAlgorithmId ToAsymmetricKeyAlgorithm(KeyAlgorithm algorithm, bool throwIfUnknown)
		{
			AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = AlgorithmNames.TryToAsymmetricKeyAlgorithm(algorithm);
			if (asymmetricKeyAlgorithmId == (AsymmetricKeyAlgorithmId)(-1) && throwIfUnknown)
			{
				throw ewidz.sirmd(az.br(153), algorithm, az.br(18367));
			}
			return asymmetricKeyAlgorithmId;
		}

		/// <summary>
		/// Four KeyAlgorithm values map across, with ED25519 becoming EdDsa; every other value
		/// yields -1.
		/// </summary>
		public static AsymmetricKeyAlgorithmId TryToAsymmetricKeyAlgorithm(KeyAlgorithm algorithm)
		{
			KeyAlgorithm keyAlgorithm = algorithm;
			if (keyAlgorithm != KeyAlgorithm.RSA)
			{
				if (keyAlgorithm == KeyAlgorithm.DSA)
				{
					return AsymmetricKeyAlgorithmId.DSA;
				}
				if (keyAlgorithm == KeyAlgorithm.ECDsa)
				{
					return AsymmetricKeyAlgorithmId.ECDsa;
				}
				if (keyAlgorithm == KeyAlgorithm.ED25519)
				{
					return AsymmetricKeyAlgorithmId.EdDsa;
				}
			}
			else
			{
				return AsymmetricKeyAlgorithmId.RSA;
			}
			return (AsymmetricKeyAlgorithmId)(-1);
		}

		/// <summary>
		/// Bit sizes per canonical curve, matching TryGetCurveInfo's keySize: 384 for az.br(883)
		/// and az.br(770), 512 for az.br(837), 521 for az.br(797), and 256 for the other five. An
		/// unknown name gives 0, and a null name throws inside GetCurveName.
		/// </summary>
		public static int GetCurveKeySize(string name)
		{
			string curve = AlgorithmNames.GetCurveName(name);
			if (curve == az.br(872) || curve == az.br(830) || curve == az.br(943))
			{
				return 256;
			}
			if (curve == az.br(883) || curve == az.br(770))
			{
				return 384;
			}
			if (curve == az.br(837))
			{
				return 512;
			}
			if (curve == az.br(797))
			{
				return 521;
			}
			if (curve == az.br(25494) || curve == az.br(802))
			{
				return 256;
			}
			return 0;
		}

		/// <summary>
		/// Splits a curve name into the keyType and curveName passed to shiri's factories. For the
		/// az.br(25494) and az.br(802) curves both outputs are the curve name, and every other
		/// curve gets keyType az.br(2102). The ECDsa and ECDH spellings of a curve, such as
		/// az.br(355) and az.br(487), give identical output, so that distinction is dropped here.
		/// Matching is exact, and unknown names throw CryptographicException.
		/// </summary>
		private static void GetCurveParameters(string name, out string keyType, out string curveName)
		{
			if (name == az.br(1512) || name == az.br(214))
			{
				keyType = az.br(25494);
				curveName = az.br(25494);
				return;
			}
			if (name == az.br(266) || name == az.br(295))
			{
				keyType = az.br(802);
				curveName = az.br(802);
				return;
			}
			if (name == az.br(487) || name == az.br(355))
			{
				keyType = az.br(2102);
				curveName = az.br(830);
				return;
			}
			if (name == az.br(346) || name == az.br(470))
			{
				keyType = az.br(2102);
				curveName = az.br(770);
				return;
			}
			if (name == az.br(433) || name == az.br(517))
			{
				keyType = az.br(2102);
				curveName = az.br(797);
				return;
			}
			if (name == az.br(618) || name == az.br(652))
			{
				keyType = az.br(2102);
				curveName = az.br(872);
				return;
			}
			if (name == az.br(746) || name == az.br(631))
			{
				keyType = az.br(2102);
				curveName = az.br(883);
				return;
			}
			if (name == az.br(752) || name == az.br(604))
			{
				keyType = az.br(2102);
				curveName = az.br(837);
				return;
			}
			if (name == az.br(734) || name == az.br(697))
			{
				keyType = az.br(2102);
				curveName = az.br(943);
				return;
			}
			throw new CryptographicException(az.br(2154));
		}

		/// <summary>
		/// AES names encode the key size: 128, 192 or 256 bits each pick a name, a null keySize is
		/// treated like 256, and any other size returns null. keySize is ignored for the other
		/// algorithms, and algorithms without a case give null.
		/// </summary>
		public static string GetSymmetricCipherName(SymmetricKeyAlgorithmId algorithm, int? keySize)
		{
			switch (algorithm)
			{
			case SymmetricKeyAlgorithmId.DES:
				return az.br(2272);
			case SymmetricKeyAlgorithmId.TripleDES:
				return az.br(2185);
			case SymmetricKeyAlgorithmId.ArcTwo:
				return az.br(2291);
			case SymmetricKeyAlgorithmId.ArcFour:
				return az.br(2240);
			case SymmetricKeyAlgorithmId.AES:
			{
				if (keySize == null)
				{
					return az.br(2209);
				}
				int size = keySize.GetValueOrDefault();
				if (size == 128)
				{
					return az.br(2160);
				}
				if (size == 192)
				{
					return az.br(2137);
				}
				if (size == 256)
				{
					return az.br(2209);
				}
				return null;
			}
			case SymmetricKeyAlgorithmId.Blowfish:
				return az.br(2261);
			case SymmetricKeyAlgorithmId.Twofish:
				return az.br(2206);
			default:
				return null;
			}
		}

		/// <summary>
		/// The inverse of GetSymmetricCipherName. keySize is set only for the three AES names and
		/// stays 0 otherwise, and an unknown name returns -1. Round trip: AES with a null keySize
		/// becomes az.br(2209), which parses back to AES with keySize 256.
		/// </summary>
		public static SymmetricKeyAlgorithmId ParseSymmetricCipherName(string name, out int keySize)
		{
			keySize = 0;
			if (name == az.br(2160))
			{
				keySize = 128;
				return SymmetricKeyAlgorithmId.AES;
			}
			if (name == az.br(2137))
			{
				keySize = 192;
				return SymmetricKeyAlgorithmId.AES;
			}
			if (name == az.br(2209))
			{
				keySize = 256;
				return SymmetricKeyAlgorithmId.AES;
			}
			if (name == az.br(2185))
			{
				return SymmetricKeyAlgorithmId.TripleDES;
			}
			if (name == az.br(2206))
			{
				return SymmetricKeyAlgorithmId.Twofish;
			}
			if (name == az.br(2272))
			{
				return SymmetricKeyAlgorithmId.DES;
			}
			if (name == az.br(2291))
			{
				return SymmetricKeyAlgorithmId.ArcTwo;
			}
			if (name == az.br(2240))
			{
				return SymmetricKeyAlgorithmId.ArcFour;
			}
			if (name == az.br(2261))
			{
				return SymmetricKeyAlgorithmId.Blowfish;
			}
			return (SymmetricKeyAlgorithmId)(-1);
		}
	}
}
