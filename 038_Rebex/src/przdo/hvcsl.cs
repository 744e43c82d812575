/*
 * Implements RSA key operations on fxedy integers for the platform's RSA base class and several
 * internal interfaces. A key exists only after ImportParameters fills the fields, and every
 * operation and export first calls EnsureKey. Encryption and signing build a PKCS#1 v1.5 block
 * with PadPkcs1, or hand the data to idkad or hxnto for the other padding mode, and then run the
 * raw public or private operation. Decryption and verification run the raw operation and then
 * remove the padding with kdcgt. Hash names are resolved through GetHashAlgorithmName, fmpac and
 * ohrre, and KeyFactory builds new instances from exported parameter objects.
 */
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;

using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace przdo;
using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;
using MD5SHA1 = tzguv.MD5SHA1;
using zcvtf = przdo.DigestInfo;
using CryptographicException = System.Security.Cryptography.CryptographicException;

public class @hvcsl : RSA, ehhym, ydybv, srfxg, khwqg
{
	/// <summary>
	/// modulus also marks whether a key is present: EnsureKey checks it, and only ImportParameters
	/// assigns it.
	/// </summary>
	private fxedy modulus;

	private fxedy publicExponent;

	/// <summary>
	/// Null when only public parameters were imported; oqqvx then refuses to decrypt or sign.
	/// </summary>
	private fxedy privateExponent;

	/// <summary>
	/// primeP, primeQ, exponentP, exponentQ and coefficient are set or cleared together by
	/// ImportParameters, so a non-null coefficient means all five values are available.
	/// </summary>
	private fxedy primeP;

	private fxedy primeQ;

	private fxedy exponentP;

	private fxedy exponentQ;

	private fxedy coefficient;

	/// <summary>
	/// These bit bounds are enforced on requested sizes in the constructor, on the modulus size
	/// after import, and by tdory for factory lookups.
	/// </summary>
	private const int MinKeySize = 256;

	private const int MaxKeySize = 16384;

	public override string SignatureAlgorithm
	{
		get
		{
			return "c05c87a9da2fe0efedf5f495b6c5f7e2";
		}
	}

	public override string KeyExchangeAlgorithm
	{
		get
		{
			return "6c24dc1a3749c80a6bf0cbbae338a07a";
		}
	}

	string ehhym.plgvy
	{
		get
		{
			// The current key size in bits is appended, so the value changes after
			// ImportParameters sets a new size.
			return "9968a7023975162eea8c2e525854ff0c" + KeySizeValue.ToString();
		}
	}

	AsymmetricKeyAlgorithmId ehhym.tdogy => AsymmetricKeyAlgorithmId.RSA;

	public hvcsl()
		: this(1024, forInspection: false)
	{
	}

	public hvcsl(int bitSize)
		: this(bitSize, forInspection: false)
	{
	}

	internal hvcsl(bool forInspection)
		: this(1024, forInspection)
	{
	}

	/// <summary>
	/// The requested size only sets KeySizeValue; no key is generated here. When nlgdm.xmtxv is
	/// set, constructing the exact hvcsl type throws unless forInspection is true, while derived
	/// types pass. LegalKeySizes allows any bit count from 256 to 16384 in steps of 1.
	/// </summary>
	private hvcsl(int bitSize, bool forInspection)
	{
		if (!forInspection && nlgdm.xmtxv)
		{
			if (GetType() == typeof(@hvcsl))
			{
				throw new CryptographicException("2f8a4c5867f9f47a711eae2c9630fae3");
			}
		}
		if (bitSize < MinKeySize || bitSize > MaxKeySize)
		{
			throw new ArgumentException("4224b57e7fb1e53aca420e822b6a11d8", "bitSize");
		}
		KeySizeValue = bitSize;
		LegalKeySizesValue = new KeySizes[1]
		{
			new KeySizes(MinKeySize, MaxKeySize, 1)
		};
	}

	private void EnsureKey()
	{
		if (modulus == null)
		{
			throw new CryptographicException("4d633ca69a305ad386e30da5269e2499");
		}
	}

	/// <summary>
	/// Derives the private values from primeP, primeQ and publicExponent. The primes are first
	/// ordered so that primeP is the larger. privateExponent comes from publicExponent.bahfv over
	/// (p-1)(q-1), and exponentP and exponentQ reduce it with hhrbr by p-1 and q-1. coefficient is
	/// primeQ.bahfv(primeP), the value exported as InverseQ.
	/// </summary>
	private void ComputePrivateParameters()
	{
		if (primeP < primeQ)
		{
			fxedy swap = primeP;
			primeP = primeQ;
			primeQ = swap;
		}
		fxedy left = primeP - (fxedy)1;
		fxedy right = primeQ - (fxedy)1;
		privateExponent = publicExponent.bahfv(left * right);
		exponentP = privateExponent.hhrbr(left);
		exponentQ = privateExponent.hhrbr(right);
		coefficient = primeQ.bahfv(primeP);
	}

	/// <summary>
	/// Integers are written unsigned via miqyw. Private output needs includePrivateParameters and a
	/// present privateExponent. P, Q, DP, DQ and InverseQ are added only if all five are held, so a
	/// key imported with D alone exports D without them.
	/// </summary>
	public override RSAParameters ExportParameters(bool includePrivateParameters)
	{
		EnsureKey();
		RSAParameters result = default(RSAParameters);
		result.Exponent = publicExponent.miqyw(signed: false);
		result.Modulus = modulus.miqyw(signed: false);
		if (!includePrivateParameters || !(privateExponent != null))
		{
			return result;
		}
		result.D = privateExponent.miqyw(signed: false);
		if (primeP != null && primeQ != null && exponentP != null && exponentQ != null && coefficient != null)
		{
			result.P = primeP.miqyw(signed: false);
			result.Q = primeQ.miqyw(signed: false);
			result.DP = exponentP.miqyw(signed: false);
			result.DQ = exponentQ.miqyw(signed: false);
			result.InverseQ = coefficient.miqyw(signed: false);
		}
		return result;
	}

	/// <summary>
	/// Exponent and Modulus are required. KeySizeValue is rebuilt from modulus.yszdh() and must lie
	/// within 256..16384.
	/// </summary>
	public override void ImportParameters(RSAParameters parameters)
	{
		if (parameters.Exponent == null)
		{
			throw new CryptographicException("5d9914dc76770402f4935967e1133f42");
		}
		if (parameters.Modulus == null)
		{
			throw new CryptographicException("5d9914dc76770402f4935967e1133f42");
		}
		publicExponent = fxedy.hrjwz(parameters.Exponent);
		modulus = fxedy.hrjwz(parameters.Modulus);
		KeySizeValue = modulus.yszdh();
		if (KeySizeValue < MinKeySize || KeySizeValue > MaxKeySize)
		{
			throw new CryptographicException("b6441def5c3c50f758dab0c9a5323f3a", KeySizeValue.ToString());
		}
		// With both primes present, a full set of D, DP, DQ and InverseQ is taken as given. If any
		// of the four is missing, all are derived instead and a supplied D is not used.
		if (parameters.P != null && parameters.Q != null)
		{
			primeP = fxedy.hrjwz(parameters.P);
			primeQ = fxedy.hrjwz(parameters.Q);
			if (parameters.D == null || parameters.DP == null || parameters.DQ == null || parameters.InverseQ == null)
			{
				ComputePrivateParameters();
				return;
			}
			privateExponent = fxedy.hrjwz(parameters.D);
			exponentP = fxedy.hrjwz(parameters.DP);
			exponentQ = fxedy.hrjwz(parameters.DQ);
			coefficient = fxedy.hrjwz(parameters.InverseQ);
		}
		else
		{
			// Without both primes the CRT fields are cleared, so oqqvx uses privateExponent with
			// modulus directly. D alone still gives a private key, and no D leaves a public-only
			// key.
			primeP = null;
			primeQ = null;
			exponentP = null;
			exponentQ = null;
			coefficient = null;
			if (parameters.D != null)
			{
				privateExponent = fxedy.hrjwz(parameters.D);
			}
			else
			{
				privateExponent = null;
			}
		}
	}

	CspParameters khwqg.frxus()
	{
		// No CSP parameters are tied to this in-memory key.
		return null;
	}

	ltojo khwqg.ngtvv()
	{
		return new ltojo(ExportParameters(includePrivateParameters: false));
	}

	bbaen khwqg.uqanr(bool ignored)
	{
		// The flag is ignored and private parameters are always requested; ExportParameters still
		// omits them when no privateExponent is held.
		return new bbaen(ExportParameters(includePrivateParameters: true));
	}

	/// <summary>
	/// Accepts either a HashAlgorithm, resolved by its runtime type, or a digest byte array,
	/// resolved only by its length. Digests of 16, 20, 28, 32, 36, 48 or 64 bytes each map to one
	/// name, so a 32-byte digest gets the same name as a SHA256 instance. Any other object, an
	/// unlisted HashAlgorithm subtype or any other length throws.
	/// </summary>
	private static string GetHashAlgorithmName(object algorithm)
	{
		byte[] digest = algorithm as byte[];
		if (digest == null)
		{
			if (algorithm is HashAlgorithm)
			{
				return algorithm switch
				{
					MD5 => "0c3b81bb116c10d9459803bb0086506b", 
					SHA1 => "c10e186c7d758c2250f550f1e6a8c917", 
					SHA256 => "6bae53672f1b88ff1053743c3b1a0b99", 
					SHA384 => "6293a92c700675ab79cbfbad12cf4e9e", 
					SHA512 => "c345ab4eee34fc6a24c84700cac79cd4", 
					MD5SHA1 => "578a69ae3cd328d69d4f7a5ee2f635b5", 
					_ => throw new CryptographicException("ee91bd05c9f2cd16b82767f178535468"), 
				};
			}
		}
		else
		{
			switch (digest.Length)
			{
			case 16:
				return "0c3b81bb116c10d9459803bb0086506b";
			case 20:
				return "c10e186c7d758c2250f550f1e6a8c917";
			case 36:
				return "578a69ae3cd328d69d4f7a5ee2f635b5";
			case 28:
				return "ed8cb0c2dd4fba787f84d71110b5f382";
			case 32:
				return "6bae53672f1b88ff1053743c3b1a0b99";
			case 48:
				return "6293a92c700675ab79cbfbad12cf4e9e";
			case 64:
				return "c345ab4eee34fc6a24c84700cac79cd4";
			}
		}
		throw new CryptographicException("ee91bd05c9f2cd16b82767f178535468");
	}

	/// <summary>
	/// Maps several accepted spellings of one hash to a single dyuiq built from one canonical
	/// string. The identifier that is also returned for MD5SHA1 and for 36-byte digests yields
	/// null, which SignPkcs1 and VerifyPkcs1 treat as "no DigestInfo wrapper". Unknown strings
	/// throw.
	/// </summary>
	internal static dyuiq fmpac(string algorithm)
	{
		switch (algorithm)
		{
		case "c16b7eefebda9a914fdf82652b8dc42f":
		case "d9a97ab71b09998d8519c1643d4f47ff":
			return new dyuiq("d9a97ab71b09998d8519c1643d4f47ff");
		case "449781c31765ac235e8c83516ffc8186":
		case "0c3b81bb116c10d9459803bb0086506b":
			return new dyuiq("0c3b81bb116c10d9459803bb0086506b");
		case "2b750fa20ff73230755bae61bed71c92":
		case "a2a5b18862103b117d88cc650bddf562":
		case "c10e186c7d758c2250f550f1e6a8c917":
			return new dyuiq("c10e186c7d758c2250f550f1e6a8c917");
		case "578a69ae3cd328d69d4f7a5ee2f635b5":
			return null;
		case "e70eb96255659553a59d0f747d801dfa":
		case "c55e2e22e9546f36c9c25e39d611a8de":
		case "ed8cb0c2dd4fba787f84d71110b5f382":
			return new dyuiq("ed8cb0c2dd4fba787f84d71110b5f382");
		case "028de2fdbeb67395df09cb3c31c8bc30":
		case "b8b51eaf74ad66ffe207c9c442037be0":
		case "6bae53672f1b88ff1053743c3b1a0b99":
			return new dyuiq("6bae53672f1b88ff1053743c3b1a0b99");
		case "e01347fb6e3985176b6372c2f5b85b68":
		case "828b9385f938bd888fb2ae6518434d6c":
		case "6293a92c700675ab79cbfbad12cf4e9e":
			return new dyuiq("6293a92c700675ab79cbfbad12cf4e9e");
		case "b293aa4837ccdb81260d9f38f28c7bce":
		case "36e25c88ecb35b1f70cfdf2eb19bfcf8":
		case "c345ab4eee34fc6a24c84700cac79cd4":
			return new dyuiq("c345ab4eee34fc6a24c84700cac79cd4");
		default:
			throw new CryptographicException("ee91bd05c9f2cd16b82767f178535468");
		}
	}

	/// <summary>
	/// Uses the same grouping as fmpac but returns a canonical alternate string instead of a dyuiq.
	/// The MD5SHA1 identifier gives null, and unknown strings throw.
	/// </summary>
	internal static string ohrre(string identifier)
	{
		switch (identifier)
		{
		case "0c3b81bb116c10d9459803bb0086506b":
		case "449781c31765ac235e8c83516ffc8186":
			return "449781c31765ac235e8c83516ffc8186";
		case "2b750fa20ff73230755bae61bed71c92":
		case "a2a5b18862103b117d88cc650bddf562":
		case "c10e186c7d758c2250f550f1e6a8c917":
			return "2b750fa20ff73230755bae61bed71c92";
		case "578a69ae3cd328d69d4f7a5ee2f635b5":
			return null;
		case "e70eb96255659553a59d0f747d801dfa":
		case "c55e2e22e9546f36c9c25e39d611a8de":
		case "ed8cb0c2dd4fba787f84d71110b5f382":
			return "c55e2e22e9546f36c9c25e39d611a8de";
		case "028de2fdbeb67395df09cb3c31c8bc30":
		case "b8b51eaf74ad66ffe207c9c442037be0":
		case "6bae53672f1b88ff1053743c3b1a0b99":
			return "b8b51eaf74ad66ffe207c9c442037be0";
		case "e01347fb6e3985176b6372c2f5b85b68":
		case "828b9385f938bd888fb2ae6518434d6c":
		case "6293a92c700675ab79cbfbad12cf4e9e":
			return "828b9385f938bd888fb2ae6518434d6c";
		case "b293aa4837ccdb81260d9f38f28c7bce":
		case "36e25c88ecb35b1f70cfdf2eb19bfcf8":
		case "c345ab4eee34fc6a24c84700cac79cd4":
			return "36e25c88ecb35b1f70cfdf2eb19bfcf8";
		default:
			throw new CryptographicException("ee91bd05c9f2cd16b82767f178535468");
		}
	}

	/// <summary>
	/// Removes the PKCS#1 v1.5 layout from a block whose leading zero byte is already absent, so
	/// buffer[0] is the block type. For type 1, bytes 1..8 and every byte before the zero separator
	/// must be 0xFF; for other types only the separator search runs. Example: 127 bytes of [1,
	/// ninety 0xFF, 0, 35 payload bytes] give separatorIndex 91 and a 127-91-1 = 35 byte result.
	/// Invalid input throws or returns null according to failIfInvalid.
	/// </summary>
	internal static byte[] kdcgt(byte[] buffer, int type, bool failIfInvalid)
	{
		if (buffer.Length < 10)
		{
			if (failIfInvalid)
			{
				throw new CryptographicException("814a8637b4ab072aa23798e530f9825b");
			}
			return null;
		}
		if (buffer[0] != type)
		{
			if (failIfInvalid)
			{
				throw new CryptographicException("814a8637b4ab072aa23798e530f9825b");
			}
			return null;
		}
		// Scanning starts at index 9, so at least eight padding bytes precede any separator.
		int separatorIndex = 9;
		for (int i = 1; type == 1 && i < separatorIndex; i++)
		{
			if (buffer[i] != byte.MaxValue)
			{
				if (failIfInvalid)
				{
					throw new CryptographicException("814a8637b4ab072aa23798e530f9825b");
				}
				return null;
			}
		}
		// If no separator appears before the end, the input is invalid rather than yielding an
		// empty payload.
		while (buffer[separatorIndex] != 0)
		{
			if (type == 1 && buffer[separatorIndex] != byte.MaxValue)
			{
				if (failIfInvalid)
				{
					throw new CryptographicException("814a8637b4ab072aa23798e530f9825b");
				}
				return null;
			}
			separatorIndex++;
			if (separatorIndex >= buffer.Length)
			{
				if (failIfInvalid)
				{
					throw new CryptographicException("814a8637b4ab072aa23798e530f9825b");
				}
				return null;
			}
		}
		byte[] payload = new byte[buffer.Length - separatorIndex - 1];
		Array.Copy(buffer, separatorIndex + 1, payload, 0, buffer.Length - separatorIndex - 1);
		return payload;
	}

	/// <summary>
	/// Builds a block of length-1 bytes, leaving out the leading zero of the modulus-sized
	/// encoding. The block holds the type byte, the padding, one zero byte left from array
	/// initialization, and then the payload. Example: length 128 and a 35-byte payload give
	/// blockLength 127 and paddingLength 127-2-35 = 90. Bytes 1..90 are padding, byte 91 is zero
	/// and bytes 92..126 hold the payload. The length-11 limit keeps paddingLength at least 8.
	/// </summary>
	private static byte[] PadPkcs1(int length, byte[] bytes, int type)
	{
		int maxPayloadLength = length - 11;
		if (bytes.Length > maxPayloadLength)
		{
			throw new ArgumentException("02e5501e80c876dc2c8bcea6ee5e12c6", "6072b9d2b5fe675fa53c6d7eb41a62a8");
		}
		int blockLength = length - 1;
		byte[] block = new byte[blockLength];
		block[0] = (byte)type;
		Array.Copy(bytes, 0, block, block.Length - bytes.Length, bytes.Length);
		int paddingLength = blockLength - 2 - bytes.Length;
		byte[] padding;
		if (type == 1)
		{
			padding = new byte[paddingLength];
			for (int i = 0; i < paddingLength; i++)
			{
				padding[i] = byte.MaxValue;
			}
		}
		else
		{
			// Padding for types other than 1 comes from nlgdm.ttuiw.
			padding = nlgdm.ttuiw(paddingLength);
		}
		Array.Copy(padding, 0, block, 1, padding.Length);
		return block;
	}

	bool srfxg.crzzt(RsaEncryptionParameters parameters)
	{
		// Reports support for exactly the two modes that CheckPadding accepts.
		return parameters.Padding switch
		{
			upfup.zlhdd => true, 
			upfup.aaxnz => true, 
			_ => false, 
		};
	}

	[Obsolete("This method has been deprecated and should no longer be used.", false)]
	public override byte[] DecryptValue(byte[] rgb)
	{
		return oqqvx(rgb);
	}

	/// <summary>
	/// This private-key operation is shared by DecryptValue, zlvhh, DecryptBuffer and SignPkcs1.
	/// When coefficient is held, it works modulo primeP and primeQ separately. It then recombines
	/// the parts as fxedy2 + fxedy3 * primeQ, where fxedy3 is coefficient times the difference,
	/// reduced by primeP; this is the usual RSA CRT shape. Otherwise it uses privateExponent with
	/// modulus.
	/// </summary>
	protected virtual byte[] oqqvx(byte[] rgb)
	{
		EnsureKey();
		if (privateExponent == null)
		{
			throw new CryptographicException("c6f96be3aeae32fdfba5bac9a148bc38");
		}
		// coefficient is only ever set together with both primes and both exponents, so this one
		// check covers them all.
		if (coefficient != null)
		{
			fxedy z = fxedy.hrjwz(rgb);
			fxedy fxedy1 = z.tlayy(exponentP, primeP);
			fxedy fxedy2 = z.tlayy(exponentQ, primeQ);
			fxedy fxedy3 = (coefficient * (fxedy1 - fxedy2)).hhrbr(primeP);
			return (fxedy2 + fxedy3 * primeQ).miqyw(signed: false);
		}
		return fxedy.hrjwz(rgb).tlayy(privateExponent, modulus).miqyw(signed: false);
	}

	internal byte[] zlvhh(byte[] ouyua)
	{
		return oqqvx(ouyua);
	}

	[Obsolete("This method has been deprecated and should no longer be used.", false)]
	public override byte[] EncryptValue(byte[] rgb)
	{
		return humkz(rgb);
	}

	/// <summary>
	/// This public-key operation backs EncryptValue, obaks and signature verification, and needs
	/// only modulus and publicExponent.
	/// </summary>
	protected virtual byte[] humkz(byte[] rgb)
	{
		EnsureKey();
		return fxedy.hrjwz(rgb).tlayy(publicExponent, modulus).miqyw(signed: false);
	}

	internal byte[] obaks(byte[] ouyua)
	{
		return humkz(ouyua);
	}

	byte[] srfxg.hlykq(byte[] data, RsaEncryptionParameters parameters)
	{
		return DecryptBuffer(data, parameters);
	}

	/// <summary>
	/// Runs the private operation first and then removes the padding. In the aaxnz mode (useOaep),
	/// the raw result is passed through mzwzo.xnrdn with the key length and then to idkad.zpvgs
	/// with the label. Otherwise kdcgt requires a type 2 block and throws on mismatch.
	/// </summary>
	private byte[] DecryptBuffer(byte[] buffer, RsaEncryptionParameters padding)
	{
		if (buffer == null)
		{
			throw new ArgumentNullException("6072b9d2b5fe675fa53c6d7eb41a62a8");
		}
		CheckPadding(padding, out bool useOaep);
		byte[] bytes = zlvhh(buffer);
		if (useOaep)
		{
			// Key length in bytes, rounded up: 1024 bits give 128, and 1025 bits give 129.
			int length = (KeySizeValue + 7) / 8;
			kudfu hashAlgorithm = new kudfu(padding.HashAlgorithm);
			kudfu maskHashAlgorithm = new kudfu(padding.MaskHashAlgorithm);
			idkad oaep = new idkad(hashAlgorithm, new cqbew(maskHashAlgorithm));
			return oaep.zpvgs(length, mzwzo.xnrdn(bytes, length), padding.Label);
		}
		return kdcgt(bytes, 2, failIfInvalid: true);
	}

	public byte[] aaenb(byte[] buffer)
	{
		return DecryptBuffer(buffer, RsaEncryptionParameters.DefaultPkcs1);
	}

	byte[] srfxg.svxef(byte[] data, RsaEncryptionParameters parameters)
	{
		return EncryptBuffer(data, parameters);
	}

	/// <summary>
	/// Pads to the key length in bytes, applies the public operation, and passes the result with
	/// that length through mzwzo.xnrdn. PKCS#1 padding uses type 2 and rejects inputs longer than
	/// length-11 bytes.
	/// </summary>
	private byte[] EncryptBuffer(byte[] buffer, RsaEncryptionParameters padding)
	{
		if (buffer == null)
		{
			throw new ArgumentNullException("6072b9d2b5fe675fa53c6d7eb41a62a8");
		}
		CheckPadding(padding, out bool useOaep);
		int length = (KeySizeValue + 7) / 8;
		byte[] padded;
		if (useOaep)
		{
			kudfu hashAlgorithm = new kudfu(padding.HashAlgorithm);
			kudfu maskHashAlgorithm = new kudfu(padding.MaskHashAlgorithm);
			idkad oaep = new idkad(hashAlgorithm, new cqbew(maskHashAlgorithm));
			padded = oaep.tvrfz(length, buffer, 0, buffer.Length, padding.Label);
		}
		else
		{
			padded = PadPkcs1(length, buffer, 2);
		}
		return mzwzo.xnrdn(obaks(padded), length);
	}

	private static void CheckPadding(RsaEncryptionParameters padding, out bool useOaep)
	{
		// Any other padding value throws, so neither DecryptBuffer nor EncryptBuffer proceeds with
		// an unsupported mode.
		switch (padding.Padding)
		{
		case upfup.aaxnz:
			useOaep = true;
			return;
		case upfup.zlhdd:
			useOaep = false;
			return;
		default:
			throw new CryptographicException("583d517cf58a5c65a3eb70aa7b39b94b");
		}
	}

	public byte[] yxchv(byte[] buffer)
	{
		return EncryptBuffer(buffer, RsaEncryptionParameters.DefaultPkcs1);
	}

	bool ydybv.czgvy(rsjjs parameters)
	{
		// Reports support for exactly the two paddings that VerifyWithPadding and SignWithPadding
		// handle.
		return parameters.Padding switch
		{
			hgueb.mslzw => true, 
			hgueb.phvmj => true, 
			_ => false, 
		};
	}

	[Browsable(false)]
	[Obsolete("This overload of VerifyHash method has been deprecated. Use another overload instead.", false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public bool nqkqh(byte[] zvyii, byte[] dfnim)
	{
		// The name is inferred from the hash length through GetHashAlgorithmName, not passed by
		// the caller.
		return idmjv(zvyii, GetHashAlgorithmName(zvyii), dfnim);
	}

	bool ydybv.fhldt(byte[] hash, byte[] signature, rsjjs parameters)
	{
		return VerifyWithPadding(hash, signature, parameters);
	}

	private bool VerifyWithPadding(byte[] bufferHash, byte[] signature, rsjjs padding)
	{
		// For phvmj, the hash name is the enum's ToString result and must be a key that fmpac
		// accepts. For mslzw, an hxnto is built from the hash, a cqbew mask over the mask hash and
		// the salt length, and it checks the signature against this key.
		return padding.Padding switch
		{
			hgueb.phvmj => VerifyPkcs1(this, bufferHash, padding.HashAlgorithm.ToString(), signature), 
			hgueb.mslzw => new hxnto(new kudfu(jhege.lvamg(padding.HashAlgorithm)), new cqbew(new kudfu(jhege.lvamg(padding.MaskHashAlgorithm))), padding.SaltLength).iswkj(this, bufferHash, signature), 
			_ => throw new CryptographicException("583d517cf58a5c65a3eb70aa7b39b94b"), 
		};
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This method has been deprecated and should no longer be used.", false)]
	[Browsable(false)]
	public static bool uoetj(RSA key, byte[] data, string algorithm, byte[] signature)
	{
		// Only hvcsl keys are accepted; other RSA implementations throw NotSupportedException.
		if (!(key is hvcsl publicKey))
		{
			throw new NotSupportedException("0eb8f0bab34ff729256c8028765a0adb0d065b1c890a359163e18db622f99e13");
		}
		return VerifyPkcs1(publicKey, data, algorithm, signature);
	}

	/// <summary>
	/// The algorithm is resolved before the arguments are checked, so an unknown name throws even
	/// when data is null. data must fit in KeySize/8 - 11 bytes. A recovered block that fails type
	/// 1 parsing, or whose DigestInfo names another algorithm, gives false rather than an
	/// exception. The final comparison goes through henaf.ydvld.
	/// </summary>
	private static bool VerifyPkcs1(hvcsl key, byte[] data, string algorithm, byte[] signature)
	{
		dyuiq digestAlgorithm = fmpac(algorithm);
		_ = data ?? throw new ArgumentNullException("data");
		int count = data.Length;
		int maxLength = key.KeySize / 8 - 11;
		if (count > maxLength)
		{
			throw new ArgumentException("5fed0c5e00df0f3aa3011b356d0f3624", "data");
		}
		if (signature == null)
		{
			throw new ArgumentNullException("4633c93a01353849be06fe76b413cd43");
		}
		byte[] encoded = key.humkz(signature);
		encoded = kdcgt(encoded, 1, failIfInvalid: false);
		if (encoded == null)
		{
			return false;
		}
		byte[] digest;
		// A null algorithm, from the MD5SHA1 identifier, means the whole recovered payload is
		// compared as the digest.
		if (digestAlgorithm == null)
		{
			digest = encoded;
		}
		else
		{
			zcvtf digestInfo = new zcvtf();
			// Decodes the payload into digestInfo; its AlgorithmOid's coxkm must equal the
			// expected one.
			fcgca.bktbh(digestInfo, encoded);
			if (digestAlgorithm.coxkm != digestInfo.AlgorithmOid.coxkm)
			{
				return false;
			}
			digest = digestInfo.Digest;
		}
		return henaf.ydvld(data, digest);
	}

	public bool idmjv(byte[] zvyii, string dfnim, byte[] kwtjw)
	{
		return VerifyPkcs1(this, zvyii, dfnim, kwtjw);
	}

	[Browsable(false)]
	[Obsolete("This overload of SignHash method has been deprecated. Use another overload instead.", false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public byte[] hvcuz(byte[] lqxfd)
	{
		return nrvxs(lqxfd, GetHashAlgorithmName(lqxfd));
	}

	byte[] ydybv.lmrji(byte[] hash, rsjjs parameters)
	{
		return SignWithPadding(hash, parameters);
	}

	private byte[] SignWithPadding(byte[] bufferHash, rsjjs padding)
	{
		// Mirrors VerifyWithPadding: phvmj goes to SignPkcs1, mslzw goes to hxnto.pnfsl, and any
		// other value throws.
		return padding.Padding switch
		{
			hgueb.phvmj => SignPkcs1(this, bufferHash, padding.HashAlgorithm.ToString()), 
			hgueb.mslzw => new hxnto(new kudfu(jhege.lvamg(padding.HashAlgorithm)), new cqbew(new kudfu(jhege.lvamg(padding.MaskHashAlgorithm))), padding.SaltLength).pnfsl(this, bufferHash), 
			_ => throw new CryptographicException("583d517cf58a5c65a3eb70aa7b39b94b"), 
		};
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This method has been deprecated and should no longer be used.", false)]
	public static byte[] kclvw(RSA key, byte[] data, string algorithm)
	{
		if (!(key is hvcsl k))
		{
			throw new NotSupportedException("0eb8f0bab34ff729256c8028765a0adb0d065b1c890a359163e18db622f99e13");
		}
		return SignPkcs1(k, data, algorithm);
	}

	/// <summary>
	/// Wraps the hash in a DigestInfo encoded by qiytt.dznqq, unless fmpac returned null. It then
	/// pads the result as type 1 to the key's byte length and applies the private operation, which
	/// throws when no private exponent is held. The payload size limit is enforced by PadPkcs1.
	/// </summary>
	private static byte[] SignPkcs1(hvcsl key, byte[] data, string algorithm)
	{
		_ = data ?? throw new ArgumentNullException("data");
		dyuiq digestAlgorithm = fmpac(algorithm);
		byte[] payload;
		if (digestAlgorithm == null)
		{
			payload = data;
		}
		else
		{
			payload = qiytt.dznqq(new zcvtf(digestAlgorithm, data));
		}
		int length = (key.KeySize + 7) / 8;
		return key.oqqvx(PadPkcs1(length, payload, 1));
	}

	public byte[] nrvxs(byte[] lqxfd, string algorithm)
	{
		return SignPkcs1(this, lqxfd, algorithm);
	}

	/// <summary>
	/// Hashes rgb with the given algorithm and verifies the digest. The name comes from the
	/// algorithm's runtime type, not from the digest length.
	/// </summary>
	public bool iunpa(byte[] rgb, HashAlgorithm hash, byte[] signature)
	{
		if (rgb == null)
		{
			throw new ArgumentNullException("buffer");
		}
		if (hash == null)
		{
			throw new ArgumentNullException("rg");
		}
		if (signature == null)
		{
			throw new ArgumentNullException("signature");
		}
		byte[] digest = hash.ComputeHash(rgb);
		return idmjv(digest, GetHashAlgorithmName(hash), signature);
	}

	/// <summary>
	/// Works like iunpa but signs; an unsupported HashAlgorithm type throws only after hashing.
	/// </summary>
	public byte[] xullq(byte[] rgb, HashAlgorithm hash)
	{
		if (rgb == null)
		{
			throw new ArgumentNullException("buffer");
		}
		if (hash == null)
		{
			throw new ArgumentNullException("rg");
		}
		byte[] digest = hash.ComputeHash(rgb);
		return nrvxs(digest, GetHashAlgorithmName(hash));
	}

	/// <summary>
	/// Nothing is released, and the key fields stay usable afterwards.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
	}

	/// <summary>
	/// Returns a factory only when nlgdm.xmtxv is clear and jhege.vjutg parses the name as RSA with
	/// a size in 256..16384. Every other case yields null rather than throwing.
	/// </summary>
	internal static itggd tdory(string algorithm)
	{
		if (nlgdm.xmtxv)
		{
			return null;
		}
		if (!jhege.vjutg(algorithm, out AsymmetricKeyAlgorithmId id, out int size))
		{
			return null;
		}
		if (id != AsymmetricKeyAlgorithmId.RSA)
		{
			return null;
		}
		if (size < MinKeySize || size > MaxKeySize)
		{
			return null;
		}
		return new KeyFactory();
	}

	/// <summary>
	/// Builds hvcsl instances from exported parameter objects. The default 1024-bit size of each
	/// new key is replaced by the modulus size during ImportParameters.
	/// </summary>
	private class KeyFactory : itggd
	{
		public ehhym beycr(bbaen privateKey)
		{
			RSAParameters parameters = privateKey.ocduh();
			hvcsl key = new hvcsl();
			key.ImportParameters(parameters);
			return key;
		}

		public ehhym fgemb(ltojo publicKey)
		{
			RSAParameters parameters = publicKey.obmsl();
			hvcsl key = new hvcsl();
			key.ImportParameters(parameters);
			return key;
		}

		/// <summary>
		/// Creating a key without input parameters is not supported.
		/// </summary>
		public ehhym fnzri()
		{
			throw new NotSupportedException("d41f0c2a9e7b5c83a6f1e0b4c7d29a58");
		}
	}
}
