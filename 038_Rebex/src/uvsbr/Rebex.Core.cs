/*
 * Translates between asymmetric key names, curve names, object-identifier strings, hash and
 * symmetric-cipher identifiers, and their display strings. Most methods are standalone lookup
 * tables that compare against ay.bs values. A few build on each other: rmlon is the central table
 * of curve-key names that tfqpj and acupu fall back on. plqov and qtkem use cbaoq to split a name
 * into an algorithm identifier and a parameter identifier before building a dhwqv. pyqjj
 * normalises curve aliases for jbfpr and fxrvw, and dfzwo feeds shtxd through ljaxc. The class
 * holds no mutable fields, so no call order matters.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using tgqhq;
using gdalj;
using gtyxi;
using ioyls;
using bgpwh;
using zmkrl;
using zigye;
using tisyx;
using rqedc;
using vhxfv;

namespace uvsbr;

internal static class xznih
{
	/// <summary>
	/// Nine consecutive codes starting at 1. Because they are public constants, callers compile
	/// their values in, so changing one requires rebuilding those callers.
	/// </summary>
	public const int qsayq = 1;

	public const int hytfr = 2;

	public const int dtjma = 3;

	public const int kuqrn = 4;

	public const int gmdhc = 5;

	public const int itlux = 6;

	public const int nfkcp = 7;

	public const int tpbwf = 8;

	public const int tjzoc = 9;

	/// <summary>
	/// Returns the name for each of seven jdadw members; any other value throws through mrnqs.rcqbd
	/// with ay.bs(3519) as the parameter name. These are the same seven strings, in the same order,
	/// that tvylp returns, so the two lists must be edited together.
	/// </summary>
	public static string zhgis(jdadw algorithm)
	{
		return algorithm switch
		{
			jdadw.iybde => ay.bs(3474), 
			jdadw.dfovf => ay.bs(3476), 
			jdadw.ueewb => ay.bs(3480), 
			jdadw.dpeub => ay.bs(3491), 
			jdadw.ruqce => ay.bs(3492), 
			jdadw.hwffh => ay.bs(3501), 
			jdadw.jkheh => ay.bs(3510), 
			_ => throw mrnqs.rcqbd(ay.bs(3519), algorithm, ay.bs(19473)), 
		};
	}

	/// <summary>
	/// Builds a new array on every call, so a caller that modifies the result does not affect later
	/// calls.
	/// </summary>
	public static string[] tvylp()
	{
		return new string[7]
		{
			ay.bs(3474),
			ay.bs(3476),
			ay.bs(3480),
			ay.bs(3491),
			ay.bs(3492),
			ay.bs(3501),
			ay.bs(3510)
		};
	}

	/// <summary>
	/// Accepts exactly the seven jdadw members that zhgis can name and throws for anything else,
	/// passing the caller's paramName so the exception names the caller's argument. Keep this list
	/// in step with zhgis.
	/// </summary>
	public static void voabi(jdadw algorithm, string paramName)
	{
		switch (algorithm)
		{
		case jdadw.ueewb:
		case jdadw.dpeub:
		case jdadw.ruqce:
		case jdadw.hwffh:
		case jdadw.jkheh:
		case jdadw.dfovf:
		case jdadw.iybde:
			break;
		default:
			throw mrnqs.rcqbd(paramName, algorithm, ay.bs(19473));
		}
	}

	/// <summary>
	/// Turns a key algorithm name into a dhwqv. Names in the two prefix families go to dhwqv.xuitu
	/// and dhwqv.zlojq with the hash as given. ay.bs(3549) is the same string vnxfn returns for
	/// Diffie-Hellman sizes, and it is rejected outright. Every other name goes through cbaoq,
	/// which throws for names it does not list. keyAlgorithm must not be null, because StartsWith
	/// is called on it first.
	/// </summary>
	public static dhwqv plqov(string keyAlgorithm, SignatureHashAlgorithm? hashAlgorithm)
	{
		if (keyAlgorithm.StartsWith(ay.bs(3525), StringComparison.Ordinal) || keyAlgorithm == ay.bs(3525) || keyAlgorithm == ay.bs(3533))
		{
			return dhwqv.xuitu(hashAlgorithm);
		}
		if (keyAlgorithm.StartsWith(ay.bs(3529), StringComparison.Ordinal) || keyAlgorithm == ay.bs(3529) || keyAlgorithm == ay.bs(3541))
		{
			return dhwqv.zlojq(hashAlgorithm);
		}
		if (keyAlgorithm == ay.bs(3549))
		{
			throw new CryptographicException(ay.bs(3554));
		}
		// cbaoq yields the algorithm and parameter identifiers; for the two families at the top of
		// cbaoq, both outputs hold the same identifier.
		cbaoq(keyAlgorithm, out var algorithmOid, out var parametersOid);
		return dhwqv.bvkfr(algorithmOid, parametersOid, hashAlgorithm);
	}

	/// <summary>
	/// Returns the algorithm kind and key size for a name. A null name returns false with keySize 0
	/// and the default algorithm.
	/// </summary>
	public static bool tfqpj(string keyAlgorithm, out AsymmetricKeyAlgorithmId algorithm, out int keySize)
	{
		if (keyAlgorithm == null)
		{
			algorithm = default;
			keySize = 0;
			return false;
		}
		if (keyAlgorithm.StartsWith(ay.bs(3525), StringComparison.Ordinal))
		{
			// The algorithm is assigned before the size is parsed, so it stays set even when the
			// parse below fails.
			algorithm = AsymmetricKeyAlgorithmId.RSA;
		}
		else if (keyAlgorithm.StartsWith(ay.bs(3529), StringComparison.Ordinal))
		{
			algorithm = AsymmetricKeyAlgorithmId.DSA;
		}
		else
		{
			// Names outside the two prefix families are looked up in rmlon's table, and the other
			// outputs are discarded. An unknown name returns false with algorithm ECDsa and
			// keySize 0, which are rmlon's failure defaults.
			return rmlon(keyAlgorithm, out var _, out algorithm, out var _, out keySize, out var _, out var _, out var _);
		}
		// Drops the first three characters and hands the rest to ddbub.uddzg; its boolean is the
		// result. For example, a name made of the ay.bs(3525) prefix followed by "2048" passes
		// "2048" on for parsing.
		return ddbub.uddzg(keyAlgorithm.Substring(3), out keySize);
	}

	/// <summary>
	/// Like the fallback path of plqov, but builds the key through dhwqv.ifnvb, with both
	/// identifiers cast to bzpcs. Only names listed in cbaoq work; anything else throws
	/// CryptographicException.
	/// </summary>
	public static dhwqv qtkem(string keyAlgorithm)
	{
		cbaoq(keyAlgorithm, out var algorithmOid, out var parametersOid);
		return dhwqv.ifnvb((bzpcs)algorithmOid, (bzpcs)parametersOid);
	}

	/// <summary>
	/// Central table of curve-based key names. It dispatches first on name length and then on one
	/// character position, which cuts down string comparisons, but only the final equality test
	/// decides a match. canonicalName can differ from the input, so aliases collapse to one name;
	/// for example ay.bs(3153) and ay.bs(3184) both yield ay.bs(3244). keyLength is keySize/8
	/// rounded up, and hashLength is the digest size of hashAlgorithm.
	/// </summary>
	public static bool rmlon(string name, out string canonicalName, out AsymmetricKeyAlgorithmId algorithm, out string curveOid, out int keySize, out int keyLength, out int hashLength, out HashingAlgorithmId hashAlgorithm)
	{
		if (name != null)
		{
			switch (name.Length)
			{
			case 20:
				// Length-20 names are told apart by the character at index 3; each branch still
				// requires a full string match.
				switch (name[3])
				{
				case 'h':
					if (name == ay.bs(3093))
					{
						canonicalName = ay.bs(3093);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(577);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case 's':
					if (name == ay.bs(3112))
					{
						canonicalName = ay.bs(3112);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(702);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				}
				break;
			// Length-10 names are aliases; each resolves to a canonical name of a different
			// length, listed further down.
			case 10:
				switch (name[7])
				{
				case '2':
					if (name == ay.bs(3153))
					{
						canonicalName = ay.bs(3244);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(3166))
					{
						canonicalName = ay.bs(3284);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(3179))
					{
						canonicalName = ay.bs(3324);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(620);
						// 521 bits need 66 bytes, because 65 bytes hold only 520 bits. The digest
						// is still SHA-512's 64 bytes, so keyLength and hashLength differ here.
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				}
				break;
			// Length-9 names hold one signature alias and one key-agreement alias per size, told
			// apart by the character at index 6. Either order of the two tests is correct, because
			// each test is an exact equality.
			case 9:
				switch (name[6])
				{
				case '2':
					if (name == ay.bs(3184))
					{
						canonicalName = ay.bs(3244);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					if (name == ay.bs(3198))
					{
						canonicalName = ay.bs(824);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(3204))
					{
						canonicalName = ay.bs(3284);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					if (name == ay.bs(3218))
					{
						canonicalName = ay.bs(845);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(3224))
					{
						canonicalName = ay.bs(3324);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(620);
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					if (name == ay.bs(3238))
					{
						canonicalName = ay.bs(866);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(620);
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				}
				break;
			case 19:
				switch (name[16])
				{
				case '2':
					if (name == ay.bs(3244))
					{
						canonicalName = ay.bs(3244);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					if (name == ay.bs(3264))
					{
						canonicalName = ay.bs(824);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(3284))
					{
						canonicalName = ay.bs(3284);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					if (name == ay.bs(3304))
					{
						canonicalName = ay.bs(845);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(3324))
					{
						canonicalName = ay.bs(3324);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(620);
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					if (name == ay.bs(784))
					{
						canonicalName = ay.bs(866);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(620);
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				case '6':
					if (name == ay.bs(804))
					{
						canonicalName = ay.bs(804);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(702);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				}
				break;
			case 18:
				switch (name[15])
				{
				case '2':
					if (name == ay.bs(824))
					{
						canonicalName = ay.bs(824);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(589);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(845))
					{
						canonicalName = ay.bs(845);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(609);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(866))
					{
						canonicalName = ay.bs(866);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(620);
						keySize = 521;
						keyLength = 66;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				}
				break;
			case 26:
				switch (name[21])
				{
				case '2':
					if (name == ay.bs(887))
					{
						canonicalName = ay.bs(887);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(639);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(908))
					{
						canonicalName = ay.bs(908);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(658);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(937))
					{
						canonicalName = ay.bs(937);
						algorithm = AsymmetricKeyAlgorithmId.ECDsa;
						curveOid = ay.bs(676);
						// This 512-bit size divides evenly: 512/8 = 64 bytes, matching the SHA-512
						// digest length.
						keySize = 512;
						keyLength = 64;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				}
				break;
			case 25:
				switch (name[20])
				{
				case '2':
					if (name == ay.bs(990))
					{
						canonicalName = ay.bs(990);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(639);
						keySize = 256;
						keyLength = 32;
						hashLength = 32;
						hashAlgorithm = HashingAlgorithmId.SHA256;
						return true;
					}
					break;
				case '3':
					if (name == ay.bs(1012))
					{
						canonicalName = ay.bs(1012);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(658);
						keySize = 384;
						keyLength = 48;
						hashLength = 48;
						hashAlgorithm = HashingAlgorithmId.SHA384;
						return true;
					}
					break;
				case '5':
					if (name == ay.bs(530))
					{
						canonicalName = ay.bs(530);
						algorithm = AsymmetricKeyAlgorithmId.ECDH;
						curveOid = ay.bs(676);
						keySize = 512;
						keyLength = 64;
						hashLength = 64;
						hashAlgorithm = HashingAlgorithmId.SHA512;
						return true;
					}
					break;
				}
				break;
			case 17:
				if (name == ay.bs(3139))
				{
					canonicalName = ay.bs(3093);
					algorithm = AsymmetricKeyAlgorithmId.ECDH;
					curveOid = ay.bs(577);
					keySize = 256;
					keyLength = 32;
					hashLength = 32;
					hashAlgorithm = HashingAlgorithmId.SHA256;
					return true;
				}
				break;
			case 23:
				if (name == ay.bs(966))
				{
					canonicalName = ay.bs(3112);
					algorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curveOid = ay.bs(702);
					keySize = 256;
					keyLength = 32;
					hashLength = 32;
					hashAlgorithm = HashingAlgorithmId.SHA256;
					return true;
				}
				break;
			case 14:
				if (name == ay.bs(3076))
				{
					canonicalName = ay.bs(3076);
					// Unlike the other 256-bit entries, which pair a 32-byte key with SHA-256,
					// this EdDsa entry pairs a 32-byte key with SHA-512 and a 64-byte hash length.
					algorithm = AsymmetricKeyAlgorithmId.EdDsa;
					curveOid = ay.bs(27942);
					keySize = 256;
					keyLength = 32;
					hashLength = 64;
					hashAlgorithm = HashingAlgorithmId.SHA512;
					return true;
				}
				break;
			case 22:
				if (name == ay.bs(552))
				{
					canonicalName = ay.bs(804);
					algorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curveOid = ay.bs(702);
					keySize = 256;
					keyLength = 32;
					hashLength = 32;
					hashAlgorithm = HashingAlgorithmId.SHA256;
					return true;
				}
				break;
			}
		}
		// The failure defaults set algorithm to ECDsa rather than a sentinel, so callers must
		// check the returned boolean before trusting any output.
		canonicalName = null;
		algorithm = AsymmetricKeyAlgorithmId.ECDsa;
		curveOid = null;
		keySize = (keyLength = 0);
		hashLength = 0;
		hashAlgorithm = default;
		return false;
	}

	/// <summary>
	/// Builds a key algorithm name from an algorithm kind, a curve and a size, roughly the reverse
	/// of rmlon. DiffieHellman, RSA and DSA return early, without looking at the curve, when the
	/// size is in range. For example, RSA with 2048 gives ay.bs(3525) followed by "2048". Curve
	/// algorithms get a base prefix and then a curve-specific suffix.
	/// </summary>
	public static string vnxfn(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, bool throwOnError)
	{
		string text;
		switch (algorithm)
		{
		case AsymmetricKeyAlgorithmId.ECDsa:
			text = ay.bs(713);
			break;
		case AsymmetricKeyAlgorithmId.ECDH:
			text = ay.bs(723);
			break;
		case AsymmetricKeyAlgorithmId.EdDsa:
			text = ay.bs(726);
			break;
		case AsymmetricKeyAlgorithmId.DiffieHellman:
			if (keySize >= 1024 && keySize <= 4096)
			{
				return ay.bs(3549);
			}
			text = null;
			break;
		case AsymmetricKeyAlgorithmId.RSA:
			if (keySize >= 256 && keySize <= 16384)
			{
				return ay.bs(3525) + keySize;
			}
			text = null;
			break;
		case AsymmetricKeyAlgorithmId.DSA:
			// The DSA upper bound comes from espsh.pbhcs() rather than a constant, unlike the
			// fixed RSA range of 256 to 16384.
			if (keySize >= 256 && keySize <= espsh.pbhcs())
			{
				return ay.bs(3529) + keySize;
			}
			text = null;
			break;
		default:
			text = null;
			break;
		}
		// A null text means either the algorithm kind is unsupported or the DiffieHellman, RSA or
		// DSA size was out of range; throwOnError decides between an exception and a null return.
		if (text == null)
		{
			if (throwOnError)
			{
				throw new CryptographicException(ay.bs(731));
			}
			return null;
		}
		// The curve is lower-cased with jswwx.jyymb before the comparisons below, so any compared
		// ay.bs value containing upper-case letters could never match.
		curve = curve?.ToLower(jswwx.jyymb);
		AsymmetricKeyAlgorithmId curveAlgorithm = algorithm;
		int curveSize;
		// With no curve, or ay.bs(406), the bare prefix is returned and keySize is cleared so that
		// the size check below is skipped.
		if (curve == null || curve == ay.bs(406))
		{
			curveSize = 0;
			keySize = 0;
		}
		else if (curve == ay.bs(754) || curve == ay.bs(271) || curve == ay.bs(589))
		{
			curveSize = 256;
			text += ay.bs(409);
		}
		else if (curve == ay.bs(761) || curve == ay.bs(291) || curve == ay.bs(609))
		{
			curveSize = 384;
			text += ay.bs(426);
		}
		else if (curve == ay.bs(256) || curve == ay.bs(297) || curve == ay.bs(620))
		{
			curveSize = 521;
			text += ay.bs(443);
		}
		else if (curve == ay.bs(27942) || curve == ay.bs(311) || curve == ay.bs(319))
		{
			curveAlgorithm = AsymmetricKeyAlgorithmId.EdDsa;
			curveSize = 256;
			text += ay.bs(452);
		}
		else if (curve == ay.bs(577) || curve == ay.bs(336) || curve == ay.bs(345))
		{
			curveAlgorithm = AsymmetricKeyAlgorithmId.ECDH;
			curveSize = 256;
			text += ay.bs(471);
		}
		else if (curve == ay.bs(358) || curve == ay.bs(639))
		{
			curveSize = 256;
			text += ay.bs(486);
		}
		else if (curve == ay.bs(374) || curve == ay.bs(658))
		{
			curveSize = 384;
			text += ay.bs(504);
		}
		else if (curve == ay.bs(390) || curve == ay.bs(676))
		{
			curveSize = 512;
			text += ay.bs(18);
		}
		else if (curve == ay.bs(277) || curve == ay.bs(702))
		{
			curveSize = 256;
			text += ay.bs(36);
		}
		else
		{
			if (throwOnError)
			{
				throw new CryptographicException(ay.bs(52));
			}
			return null;
		}
		// This mismatch throws regardless of throwOnError.
		if (algorithm != curveAlgorithm)
		{
			throw new CryptographicException(ay.bs(90));
		}
		// keySize 0 accepts any curve size. Otherwise it must equal the size of the matched curve:
		// ECDsa with curve ay.bs(609) and keySize 384 passes, while keySize 256 returns null or
		// throws.
		if (keySize != 0 && keySize != curveSize)
		{
			if (throwOnError)
			{
				throw new CryptographicException(ay.bs(137));
			}
			return null;
		}
		return text;
	}

	/// <summary>
	/// Picks a default hash for a key. DSA gives SHA-1 and EdDsa gives SHA-512. ECDsa depends on
	/// the size: 256 gives SHA-256, exactly 384 gives SHA-384, and any larger size (512, 521, or
	/// even 400) gives SHA-512. Among the remaining kinds, the enum's default value gives SHA-1 and
	/// every other kind gives SHA-256.
	/// </summary>
	public static HashingAlgorithmId klyvk(AsymmetricKeyAlgorithmId algorithm, int keySize)
	{
		switch (algorithm)
		{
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
			if (algorithm == default(AsymmetricKeyAlgorithmId))
			{
				return HashingAlgorithmId.SHA1;
			}
			return HashingAlgorithmId.SHA256;
		}
	}

	/// <summary>
	/// Returns the hash from rmlon's table, or SHA-256 when rmlon returns false, which includes
	/// null and unknown names.
	/// </summary>
	public static HashingAlgorithmId acupu(string name)
	{
		if (!rmlon(name, out var _, out var _, out var _, out var _, out var _, out var _, out var hashAlgorithm))
		{
			hashAlgorithm = HashingAlgorithmId.SHA256;
		}
		return hashAlgorithm;
	}

	/// <summary>
	/// Normalises a curve alias to one curve identifier, the same values rmlon returns as curveOid.
	/// Each group accepts curve names, rmlon's canonical key names and identifier strings, so a key
	/// name such as ay.bs(3244) maps to its curve. Unknown input returns null. A null curve throws,
	/// because ToLower is called on it.
	/// </summary>
	public static string pyqjj(string curve)
	{
		string text = curve.ToLower(jswwx.jyymb);
		if (text == ay.bs(175) || text == ay.bs(195) || text == ay.bs(589) || text == ay.bs(3244) || text == ay.bs(824) || text == ay.bs(754))
		{
			return ay.bs(589);
		}
		if (text == ay.bs(215) || text == ay.bs(3284) || text == ay.bs(845) || text == ay.bs(761) || text == ay.bs(609))
		{
			return ay.bs(609);
		}
		if (text == ay.bs(3324) || text == ay.bs(235) || text == ay.bs(866) || text == ay.bs(256) || text == ay.bs(620))
		{
			return ay.bs(620);
		}
		if (text == ay.bs(639) || text == ay.bs(887) || text == ay.bs(990) || text == ay.bs(358))
		{
			return ay.bs(639);
		}
		if (text == ay.bs(908) || text == ay.bs(1012) || text == ay.bs(374) || text == ay.bs(658))
		{
			return ay.bs(658);
		}
		if (text == ay.bs(937) || text == ay.bs(530) || text == ay.bs(390) || text == ay.bs(676))
		{
			return ay.bs(676);
		}
		if (text == ay.bs(804) || text == ay.bs(702) || text == ay.bs(3112) || text == ay.bs(966) || text == ay.bs(552) || text == ay.bs(277))
		{
			return ay.bs(702);
		}
		if (text == ay.bs(27942) || text == ay.bs(255) || text == ay.bs(3076) || text == ay.bs(311))
		{
			return ay.bs(27942);
		}
		if (text == ay.bs(3093) || text == ay.bs(577) || text == ay.bs(3139) || text == ay.bs(336) || text == ay.bs(345))
		{
			return ay.bs(577);
		}
		return null;
	}

	/// <summary>
	/// Uses the same grouping as pyqjj but returns a different representative per group. These
	/// representatives are among the curve strings vnxfn accepts. Unlike pyqjj, the first three
	/// groups do not include ay.bs(824), ay.bs(845) or ay.bs(866), so those names return null here.
	/// </summary>
	public static string ljaxc(string curve)
	{
		string text = curve.ToLower(jswwx.jyymb);
		if (text == ay.bs(175) || text == ay.bs(195) || text == ay.bs(589) || text == ay.bs(3244) || text == ay.bs(754))
		{
			return ay.bs(754);
		}
		if (text == ay.bs(215) || text == ay.bs(3284) || text == ay.bs(761) || text == ay.bs(609))
		{
			return ay.bs(761);
		}
		if (text == ay.bs(3324) || text == ay.bs(235) || text == ay.bs(256) || text == ay.bs(620))
		{
			return ay.bs(256);
		}
		if (text == ay.bs(639) || text == ay.bs(887) || text == ay.bs(990) || text == ay.bs(358))
		{
			return ay.bs(358);
		}
		if (text == ay.bs(908) || text == ay.bs(1012) || text == ay.bs(374) || text == ay.bs(658))
		{
			return ay.bs(374);
		}
		if (text == ay.bs(937) || text == ay.bs(530) || text == ay.bs(390) || text == ay.bs(676))
		{
			return ay.bs(390);
		}
		if (text == ay.bs(3076) || text == ay.bs(311) || text == ay.bs(27942) || text == ay.bs(255))
		{
			return ay.bs(311);
		}
		if (text == ay.bs(966) || text == ay.bs(552) || text == ay.bs(277) || text == ay.bs(804) || text == ay.bs(702) || text == ay.bs(3112))
		{
			return ay.bs(277);
		}
		if (text == ay.bs(3139) || text == ay.bs(336) || text == ay.bs(345) || text == ay.bs(3093) || text == ay.bs(577))
		{
			return ay.bs(336);
		}
		return null;
	}

	/// <summary>
	/// Chains dfzwo and ljaxc. A null key, or a key that is neither a recognised curve key nor an
	/// ECDsa key, gives null.
	/// </summary>
	public static string shtxd(dhwqv key)
	{
		if (dfzwo(key) is string text)
		{
			return ljaxc(text);
		}
		return null;
	}

	/// <summary>
	/// Finds a key's curve identifier. The two algorithm identifiers that cbaoq also uses as
	/// parameters are returned directly. Otherwise only ECDsa keys proceed, and only when their
	/// parameter bytes are non-empty and start with 6. Those bytes are parsed by ejlhc.jmzto and
	/// its identifier string is returned; anything else gives null.
	/// </summary>
	public static string dfzwo(dhwqv key)
	{
		if (key == null)
		{
			return null;
		}
		string text = key.aqtmx.xwoae;
		if (text == ay.bs(27942))
		{
			return ay.bs(27942);
		}
		if (text == ay.bs(577))
		{
			return ay.bs(577);
		}
		if (key.mbmro() != AsymmetricKeyAlgorithmId.ECDsa)
		{
			return null;
		}
		byte[] parameters = key.uyqzq;
		if (parameters != null && parameters.Length >= 1 && parameters[0] == 6)
		{
			return ejlhc.jmzto(parameters).wnaug.xwoae;
		}
		return null;
	}

	/// <summary>
	/// Maps a curve, after pyqjj normalisation, to a signature hash. The 256-bit curves give
	/// SHA-256, the 384-bit curves give SHA-384, and the 521-bit, 512-bit and ay.bs(27942) curves
	/// give SHA-512. ay.bs(577) is not listed and gives Unsupported, as do unknown curves. A null
	/// curve throws inside pyqjj.
	/// </summary>
	public static SignatureHashAlgorithm jbfpr(string curve)
	{
		string text = pyqjj(curve);
		if (text == ay.bs(702) || text == ay.bs(589) || text == ay.bs(639))
		{
			return SignatureHashAlgorithm.SHA256;
		}
		if (text == ay.bs(609) || text == ay.bs(658))
		{
			return SignatureHashAlgorithm.SHA384;
		}
		if (text == ay.bs(620) || text == ay.bs(676) || text == ay.bs(27942))
		{
			return SignatureHashAlgorithm.SHA512;
		}
		return SignatureHashAlgorithm.Unsupported;
	}

	/// <summary>
	/// Parses a hash name case-insensitively by upper-casing it with the invariant culture,
	/// accepting several spellings per hash. Null or unmatched names return the default value.
	/// </summary>
	public static HashingAlgorithmId kisak(string name)
	{
		if (name == null)
		{
			return default;
		}
		string text = name.ToUpper(CultureInfo.InvariantCulture);
		if (text == ay.bs(1803))
		{
			// The raw value 9 is used because no named member is referenced for it here; ibivd
			// maps 9 back to ay.bs(3474).
			return (HashingAlgorithmId)9;
		}
		if (text == ay.bs(1805) || text == ay.bs(1835) || text == ay.bs(1817))
		{
			return HashingAlgorithmId.SHA1;
		}
		if (text == ay.bs(1815) || text == ay.bs(1838) || text == ay.bs(1866) || text == ay.bs(1942) || text == ay.bs(1969))
		{
			return HashingAlgorithmId.SHA256;
		}
		if (text == ay.bs(1841) || text == ay.bs(1933) || text == ay.bs(1961))
		{
			return HashingAlgorithmId.SHA224;
		}
		if (text == ay.bs(1891) || text == ay.bs(1951) || text == ay.bs(1977))
		{
			return HashingAlgorithmId.SHA384;
		}
		if (text == ay.bs(1908) || text == ay.bs(1952) || text == ay.bs(1985))
		{
			return HashingAlgorithmId.SHA512;
		}
		if (text == ay.bs(1993) || text == ay.bs(2035))
		{
			return HashingAlgorithmId.MD5;
		}
		if (text == ay.bs(2014) || text == ay.bs(2039))
		{
			return HashingAlgorithmId.MD4;
		}
		return default;
	}

	/// <summary>
	/// Returns the hash output length. MD5SHA1 is special-cased as 36, which is MD5's 16 bytes plus
	/// SHA-1's 20 bytes. Other values go through ozwzp and itlmu.vmhtm, and a missing length throws
	/// with ay.bs(2043) as the parameter name.
	/// </summary>
	public static int cipvh(SignatureHashAlgorithm hashAlgorithm)
	{
		if (hashAlgorithm == SignatureHashAlgorithm.MD5SHA1)
		{
			return 36;
		}
		int? length = itlmu.vmhtm(ozwzp(hashAlgorithm));
		if (length.HasValue)
		{
			return length.Value;
		}
		throw mrnqs.rcqbd(ay.bs(2043), hashAlgorithm, ay.bs(2047));
	}

	/// <summary>
	/// Converts between the two hash enums for seven shared members; anything else, including
	/// MD5SHA1, becomes the default value. clmkv is the reverse mapping.
	/// </summary>
	public static HashingAlgorithmId ozwzp(SignatureHashAlgorithm hashAlgorithm)
	{
		return hashAlgorithm switch
		{
			SignatureHashAlgorithm.SHA1 => HashingAlgorithmId.SHA1, 
			SignatureHashAlgorithm.SHA224 => HashingAlgorithmId.SHA224, 
			SignatureHashAlgorithm.SHA256 => HashingAlgorithmId.SHA256, 
			SignatureHashAlgorithm.SHA384 => HashingAlgorithmId.SHA384, 
			SignatureHashAlgorithm.SHA512 => HashingAlgorithmId.SHA512, 
			SignatureHashAlgorithm.MD5 => HashingAlgorithmId.MD5, 
			SignatureHashAlgorithm.MD4 => HashingAlgorithmId.MD4, 
			_ => default, 
		};
	}

	/// <summary>
	/// The reverse of ozwzp; unlisted values become Unsupported, so a round trip keeps only the
	/// seven shared members.
	/// </summary>
	public static SignatureHashAlgorithm clmkv(HashingAlgorithmId hashAlgorithm)
	{
		return hashAlgorithm switch
		{
			HashingAlgorithmId.SHA1 => SignatureHashAlgorithm.SHA1, 
			HashingAlgorithmId.SHA224 => SignatureHashAlgorithm.SHA224, 
			HashingAlgorithmId.SHA256 => SignatureHashAlgorithm.SHA256, 
			HashingAlgorithmId.SHA384 => SignatureHashAlgorithm.SHA384, 
			HashingAlgorithmId.SHA512 => SignatureHashAlgorithm.SHA512, 
			HashingAlgorithmId.MD5 => SignatureHashAlgorithm.MD5, 
			HashingAlgorithmId.MD4 => SignatureHashAlgorithm.MD4, 
			_ => SignatureHashAlgorithm.Unsupported, 
		};
	}

	/// <summary>
	/// This method and the padding, format and cipher name methods below fall back to the enum's
	/// ToString, so they never return null, unlike ibivd and pqgso.
	/// </summary>
	public static string distc(HashingAlgorithmId hashAlgorithm)
	{
		return hashAlgorithm switch
		{
			HashingAlgorithmId.SHA1 => ay.bs(1835), 
			HashingAlgorithmId.SHA224 => ay.bs(1961), 
			HashingAlgorithmId.SHA256 => ay.bs(1969), 
			HashingAlgorithmId.SHA384 => ay.bs(1977), 
			HashingAlgorithmId.SHA512 => ay.bs(1985), 
			HashingAlgorithmId.MD5 => ay.bs(2035), 
			HashingAlgorithmId.MD4 => ay.bs(2039), 
			_ => hashAlgorithm.ToString(), 
		};
	}

	public static string styqh(SymmetricKeyAlgorithmId algorithm)
	{
		return algorithm switch
		{
			SymmetricKeyAlgorithmId.ArcTwo => ay.bs(1563), 
			SymmetricKeyAlgorithmId.ArcFour => ay.bs(1567), 
			SymmetricKeyAlgorithmId.AES => ay.bs(1571), 
			SymmetricKeyAlgorithmId.Blowfish => ay.bs(1575), 
			SymmetricKeyAlgorithmId.Twofish => ay.bs(1582), 
			SymmetricKeyAlgorithmId.DES => ay.bs(1590), 
			SymmetricKeyAlgorithmId.TripleDES => ay.bs(1594), 
			_ => algorithm.ToString(), 
		};
	}

	public static string eombt(SignaturePaddingScheme padding)
	{
		return padding switch
		{
			SignaturePaddingScheme.Pkcs1 => ay.bs(1597), 
			SignaturePaddingScheme.Pss => ay.bs(1619), 
			_ => padding.ToString(), 
		};
	}

	public static string iceqq(EncryptionPaddingScheme padding)
	{
		return padding switch
		{
			EncryptionPaddingScheme.Pkcs1 => ay.bs(1624), 
			EncryptionPaddingScheme.Oaep => ay.bs(1647), 
			_ => padding.ToString(), 
		};
	}

	public static string sqmrp(SignatureFormat format)
	{
		return format switch
		{
			SignatureFormat.Pkcs => ay.bs(1652), 
			SignatureFormat.Ieee1363 => ay.bs(1660), 
			_ => format.ToString(), 
		};
	}

	/// <summary>
	/// Six of these results, and the result for raw value 9, are the strings zhgis returns, so they
	/// line up with jdadw names. The MD4 result, ay.bs(1664), is not among them. Unlisted values
	/// give null.
	/// </summary>
	public static string ibivd(HashingAlgorithmId hashAlgorithm)
	{
		return hashAlgorithm switch
		{
			HashingAlgorithmId.SHA1 => ay.bs(3480), 
			HashingAlgorithmId.MD5 => ay.bs(3476), 
			HashingAlgorithmId.MD4 => ay.bs(1664), 
			HashingAlgorithmId.SHA224 => ay.bs(3491), 
			HashingAlgorithmId.SHA256 => ay.bs(3492), 
			HashingAlgorithmId.SHA512 => ay.bs(3510), 
			HashingAlgorithmId.SHA384 => ay.bs(3501), 
			(HashingAlgorithmId)9 => ay.bs(3474), 
			_ => null, 
		};
	}

	/// <summary>
	/// Names only the RSA, ECDsa, DSA and EdDsa kinds; any other kind, including the -1 sentinel,
	/// gives null.
	/// </summary>
	public static string pqgso(AsymmetricKeyAlgorithmId algorithm)
	{
		return algorithm switch
		{
			AsymmetricKeyAlgorithmId.RSA => ay.bs(1668), 
			AsymmetricKeyAlgorithmId.ECDsa => ay.bs(1676), 
			AsymmetricKeyAlgorithmId.DSA => ay.bs(1672), 
			AsymmetricKeyAlgorithmId.EdDsa => ay.bs(1686), 
			_ => null, 
		};
	}

	/// <summary>
	/// Converts an identifier string to an algorithm kind and then to its name; unknown identifiers
	/// pass through the -1 sentinel and end as null.
	/// </summary>
	public static string ugiwh(string oid)
	{
		return pqgso(mnoor(oid));
	}

	/// <summary>
	/// Recognises seven RSA identifiers, two DSA, six ECDsa (four of them the curve identifiers
	/// that pyqjj also groups) and one EdDsa identifier. Anything else, including ay.bs(577),
	/// returns the -1 sentinel.
	/// </summary>
	public static AsymmetricKeyAlgorithmId mnoor(string oid)
	{
		if (oid == ay.bs(1688) || oid == ay.bs(1715) || oid == ay.bs(1734) || oid == ay.bs(1753) || oid == ay.bs(1779) || oid == ay.bs(1285) || oid == ay.bs(1311))
		{
			return AsymmetricKeyAlgorithmId.RSA;
		}
		if (oid == ay.bs(1329) || oid == ay.bs(1351))
		{
			return AsymmetricKeyAlgorithmId.DSA;
		}
		if (oid == ay.bs(1365) || oid == ay.bs(1387) || oid == ay.bs(175) || oid == ay.bs(195) || oid == ay.bs(215) || oid == ay.bs(235))
		{
			return AsymmetricKeyAlgorithmId.ECDsa;
		}
		if (oid == ay.bs(27942))
		{
			return AsymmetricKeyAlgorithmId.EdDsa;
		}
		return (AsymmetricKeyAlgorithmId)(-1);
	}

	/// <summary>
	/// With throwOnError false, an unmapped keyAlgorithm comes back as the -1 sentinel, so the
	/// caller must check for it.
	/// </summary>
	public static AsymmetricKeyAlgorithmId oizpn(KeyAlgorithm keyAlgorithm, bool throwOnError)
	{
		AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = agyno(keyAlgorithm);
		if (asymmetricKeyAlgorithmId == (AsymmetricKeyAlgorithmId)(-1) && throwOnError)
		{
			throw mrnqs.rcqbd(ay.bs(3519), keyAlgorithm, ay.bs(19473));
		}
		return asymmetricKeyAlgorithmId;
	}

	/// <summary>
	/// Maps four KeyAlgorithm members; any other member gives the -1 sentinel.
	/// </summary>
	public static AsymmetricKeyAlgorithmId agyno(KeyAlgorithm keyAlgorithm)
	{
		return keyAlgorithm switch
		{
			KeyAlgorithm.RSA => AsymmetricKeyAlgorithmId.RSA, 
			KeyAlgorithm.DSA => AsymmetricKeyAlgorithmId.DSA, 
			KeyAlgorithm.ECDsa => AsymmetricKeyAlgorithmId.ECDsa, 
			KeyAlgorithm.ED25519 => AsymmetricKeyAlgorithmId.EdDsa, 
			_ => (AsymmetricKeyAlgorithmId)(-1), 
		};
	}

	/// <summary>
	/// Returns a curve's size in bits after pyqjj normalisation; ay.bs(577) and ay.bs(27942) both
	/// count as 256. Unknown curves give 0, and a null curve throws inside pyqjj.
	/// </summary>
	public static int fxrvw(string curve)
	{
		string text = pyqjj(curve);
		if (text == ay.bs(702) || text == ay.bs(639) || text == ay.bs(589) || text == ay.bs(27942) || text == ay.bs(577))
		{
			return 256;
		}
		if (text == ay.bs(609) || text == ay.bs(658))
		{
			return 384;
		}
		if (text == ay.bs(676))
		{
			return 512;
		}
		if (text == ay.bs(620))
		{
			return 521;
		}
		return 0;
	}

	/// <summary>
	/// Splits a key name into an algorithm identifier and a parameter identifier. The first two
	/// families use the same identifier for both outputs. The other seven groups use ay.bs(1387) as
	/// the algorithm and a curve as the parameter, and signature and key-agreement names share a
	/// pair: ay.bs(824) and ay.bs(3244) both give ay.bs(1387) with ay.bs(589). rmlon's length-9 and
	/// length-10 aliases, such as ay.bs(3153), are not listed and reach the throw.
	/// </summary>
	private static void cbaoq(string name, out string algorithmOid, out string parametersOid)
	{
		if (name == ay.bs(3093) || name == ay.bs(3139))
		{
			algorithmOid = ay.bs(577);
			parametersOid = ay.bs(577);
			return;
		}
		if (name == ay.bs(3076) || name == ay.bs(255))
		{
			algorithmOid = ay.bs(27942);
			parametersOid = ay.bs(27942);
			return;
		}
		if (name == ay.bs(824) || name == ay.bs(3244))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(589);
			return;
		}
		if (name == ay.bs(845) || name == ay.bs(3284))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(609);
			return;
		}
		if (name == ay.bs(866) || name == ay.bs(3324))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(620);
			return;
		}
		if (name == ay.bs(990) || name == ay.bs(887))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(639);
			return;
		}
		if (name == ay.bs(1012) || name == ay.bs(908))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(658);
			return;
		}
		if (name == ay.bs(530) || name == ay.bs(937))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(676);
			return;
		}
		if (name == ay.bs(3112) || name == ay.bs(804) || name == ay.bs(966) || name == ay.bs(552))
		{
			algorithmOid = ay.bs(1387);
			parametersOid = ay.bs(702);
			return;
		}
		throw new CryptographicException(ay.bs(1401));
	}

	/// <summary>
	/// Maps a symmetric algorithm to an identifier string. Only AES uses keySize: null or 256 gives
	/// ay.bs(1472), 128 gives ay.bs(1431), 192 gives ay.bs(1448), and any other size, such as 64,
	/// gives null. Unlisted algorithms give null.
	/// </summary>
	public static string sybia(SymmetricKeyAlgorithmId algorithm, int? keySize)
	{
		return algorithm switch
		{
			SymmetricKeyAlgorithmId.AES => ((!keySize.HasValue) ? ay.bs(1472) : ((keySize != 128) ? ((keySize != 192) ? ((keySize != 256) ? null : ay.bs(1472)) : ay.bs(1448)) : ay.bs(1431))), 
			SymmetricKeyAlgorithmId.TripleDES => ay.bs(1496), 
			SymmetricKeyAlgorithmId.Twofish => ay.bs(1517), 
			SymmetricKeyAlgorithmId.DES => ay.bs(1031), 
			SymmetricKeyAlgorithmId.ArcTwo => ay.bs(1042), 
			SymmetricKeyAlgorithmId.ArcFour => ay.bs(1063), 
			SymmetricKeyAlgorithmId.Blowfish => ay.bs(1076), 
			_ => null, 
		};
	}

	/// <summary>
	/// The reverse of sybia. keySize is set only for the three AES identifiers and stays 0
	/// otherwise. For example, sybia(AES, null) gives ay.bs(1472), which comes back here as AES
	/// with keySize 256. Unknown identifiers return the -1 sentinel.
	/// </summary>
	public static SymmetricKeyAlgorithmId ydntf(string oid, out int keySize)
	{
		keySize = 0;
		if (oid == ay.bs(1431))
		{
			keySize = 128;
			return SymmetricKeyAlgorithmId.AES;
		}
		if (oid == ay.bs(1448))
		{
			keySize = 192;
			return SymmetricKeyAlgorithmId.AES;
		}
		if (oid == ay.bs(1472))
		{
			keySize = 256;
			return SymmetricKeyAlgorithmId.AES;
		}
		if (oid == ay.bs(1496))
		{
			return SymmetricKeyAlgorithmId.TripleDES;
		}
		if (oid == ay.bs(1517))
		{
			return SymmetricKeyAlgorithmId.Twofish;
		}
		if (oid == ay.bs(1031))
		{
			return SymmetricKeyAlgorithmId.DES;
		}
		if (oid == ay.bs(1042))
		{
			return SymmetricKeyAlgorithmId.ArcTwo;
		}
		if (oid == ay.bs(1063))
		{
			return SymmetricKeyAlgorithmId.ArcFour;
		}
		if (oid == ay.bs(1076))
		{
			return SymmetricKeyAlgorithmId.Blowfish;
		}
		return (SymmetricKeyAlgorithmId)(-1);
	}
}
