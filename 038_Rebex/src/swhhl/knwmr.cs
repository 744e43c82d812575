/*
 * Implements composite signatures that pair an ML-DSA key with either an Ed25519 or an ECDSA P-384
 * key, under two algorithm OIDs. Static helpers map names and OIDs and reformat signatures. Static
 * factories build the two inner AsymmetricKeyAlgorithm instances by generating them, or by
 * importing them from private or public key info, and pass them to the private constructor. The
 * constructor derives the label, message prefix and sizes that signing and verification share.
 * Signing hashes the input with SHA-512, builds one message, signs it with both keys and joins the
 * results ML-DSA first; verification splits at the fixed ML-DSA length and needs both halves to
 * pass.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	// COMPSIG | https://datatracker.ietf.org/doc/html/draft-ietf-lamps-pq-composite-sigs-13

	internal class knwmr : pvqbv, rxkaf, pygxh, qucuf, IDisposable
	{
		private readonly AlgorithmIdentifier algorithmId;
		private readonly string algorithmName;
		/// <summary>
		/// mldsaParameters carries the per-algorithm label as its ML-DSA context; classicParameters
		/// stays null for the Ed25519 pairing and asks for Pkcs format for the P-384 pairing.
		/// </summary>
		private readonly SignatureParameters mldsaParameters, classicParameters;
		private readonly HashingAlgorithm hashAlgorithm;
		/// <summary>
		/// Built once in the constructor as signaturePrefix followed by the "COMPSIG-" label, and
		/// placed first in every message that is signed or verified.
		/// </summary>
		private readonly byte[] messagePrefix;
		private readonly AsymmetricKeyAlgorithm mldsaKey, classicKey;
		/// <summary>
		/// Exact byte length the ML-DSA half must have; fresh signatures are checked against it and
		/// verification uses it as the split point.
		/// </summary>
		private readonly int mldsaSignatureLength;
		/// <summary>
		/// Key size in bits: the combined public key byte count from cwkyb times eight.
		/// </summary>
		private readonly int keySize;
		/// <summary>
		/// True only for the Ed25519 pairing; selects how cplfq encodes the classic private key.
		/// </summary>
		private readonly bool isEdDsa;
		private static readonly byte[] signaturePrefix;
		/// <summary>
		/// A single zero byte used as the context-length field when no context is given, so the
		/// message always carries a length byte.
		/// </summary>
		private static readonly byte[] emptyContextLength = new byte[1];

		public const string uhtjo = "Context is too long.";
		/// <summary>
		/// Largest context length accepted, because the length is written into the message as one
		/// byte.
		/// </summary>
		public const int ionjn = 255;

		static knwmr()
		{
			signaturePrefix = EncodingTools.ASCII.GetBytes("CompositeAlgorithmSignatures2025");
		}

		/// <summary>
		/// True for any of the four accepted spellings: two names and their two OIDs.
		/// </summary>
		public static bool njwjk(string p0)
		{
			return bltqk(p0) != null;
		}


		/// <summary>
		/// Maps either a name or its OID to the canonical name; anything else, including null,
		/// falls to default and yields null.
		/// </summary>
		public static string bltqk(string p0)
		{
			switch (p0)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return "MLDSA44-Ed25519-SHA512";
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return "MLDSA87-ECDSA-P384-SHA512";
				default:
					return null;
			}
		}

		/// <summary>
		/// Inverse of bltqk: maps either spelling to the OID, or null when unknown.
		/// </summary>
		public static string vejvq(string p0)
		{
			switch (p0)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return "1.3.6.1.5.5.7.6.39";
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return "1.3.6.1.5.5.7.6.49";
				default:
					return null;
			}
		}

		public static bool kbtqo(AlgorithmIdentifier p0)
		{
			return njwjk(p0.Oid.Value);
		}

		/// <summary>
		/// Only when the matching ML-DSA parameter set is supported does this return the uudpd
		/// result for the paired classic algorithm; unknown names give a null OID, match no case
		/// and end at meagv.wwcly.
		/// </summary>
		public static meagv aplrz(string p0)
		{
			switch (vejvq(p0))
			{
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17")) // id-ML-DSA-44
						return AsymmetricKeyAlgorithm.uudpd(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112");
					break;
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19")) // id-ML-DSA-87
						return AsymmetricKeyAlgorithm.uudpd(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34");
					break;
			}
			return meagv.wwcly;
		}

		/// <summary>
		/// Unlike bltqk and vejvq, these length lookups throw for an unknown name instead of
		/// returning null.
		/// </summary>
		private static int GetMldsaSignatureLength(string name)
		{
			switch (name)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return 2420;
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return 4627;
				default:
					throw CreateUnsupportedException(name);
			}
		}

		private static int GetMldsaPublicKeyLength(string name)
		{
			switch (name)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return kklmx.ownon("2.16.840.1.101.3.4.3.17"); // id-ML-DSA-44
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return kklmx.ownon("2.16.840.1.101.3.4.3.19"); // id-ML-DSA-87
				default:
					throw CreateUnsupportedException(name);
			}
		}

		private static int GetClassicPublicKeyLength(string name)
		{
			switch (name)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return kklmx.ownon("1.3.101.112"); // id-Ed25519
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					// Twice the field size plus one is the length of an uncompressed point, one
					// prefix byte and two coordinates; a 48-byte field gives 97.
					return kklmx.ownon("1.3.132.0.34") * 2 + 1; // id-secp384r1
				default:
					throw CreateUnsupportedException(name);
			}
		}

		private static int GetClassicFieldSize(string name)
		{
			switch (name)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return kklmx.ownon("1.3.101.112"); // id-Ed25519
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return kklmx.ownon("1.3.132.0.34"); // id-secp384r1
				default:
					throw CreateUnsupportedException(name);
			}
		}

		/// <summary>
		/// Total public key bytes; for the Ed25519 pairing 1312 + 32 = 1344, which the constructor
		/// turns into a KeySize of 10752 bits.
		/// </summary>
		public static int cwkyb(string p0)
		{
			switch (p0)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					return 1312 + 32;
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					return 2592 + 97;
				default:
					throw CreateUnsupportedException(p0);
			}
		}

		/// <summary>
		/// Only the classic half changes format; the input is returned as is when the formats match
		/// or for the Ed25519 pairing.
		/// </summary>
		public static byte[] bvhvt(pvqbv p0, byte[] p1, SignatureFormat p2, SignatureFormat p3)
		{
			if (p2 == p3 || p0.jdzhr == "MLDSA44-Ed25519-SHA512")
				return p1;
			int signatureLength = GetMldsaSignatureLength(p0.jdzhr);
			byte[] mldsaSignature, classicSignature;

			if (!TrySplitSignature(p1, signatureLength, out mldsaSignature, out classicSignature))
				throw new CryptographicException("Unexpected signature length.");

			// MLDSA44-Ed25519 never uses anything other than the default format
			// MLDSA87-ECDSA-P384 may use Pkcs instead of the default P1363 format.
			int fieldSize = GetClassicFieldSize(p0.jdzhr);
			// The classic half goes through aluxk.rvpii with the source format, then aluxk.kixoc
			// with the target format, both using the curve field size; the ML-DSA half is kept
			// byte for byte and rejoined in front.
			classicSignature = aluxk.rvpii(classicSignature, fieldSize, p2);
			classicSignature = aluxk.kixoc(classicSignature, fieldSize, p3);

			return bribj.jahtl(mldsaSignature, classicSignature);
		}

		/// <summary>
		/// Wraps a 64-byte value as private key info only for the Ed25519 pairing; any other length
		/// or algorithm returns null, and only a null input throws.
		/// </summary>
		public static PrivateKeyInfo hqtmp(byte[] p0, string p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("privateKeyOrSeed");

			if (vejvq(p1) == "1.3.6.1.5.5.7.6.39") // id-MLDSA44-Ed25519-SHA512
			{
				if (p0.Length != 64)
					return null;

				return new PrivateKeyInfo(
					AlgorithmIdentifier.ktwku(p1), p0, null, default(AsymmetricKeyAlgorithmId?));
			}

			return null;
		}

		/// <summary>
		/// Generates a fresh pair of component keys for the given OID; any other OID throws.
		/// </summary>
		public static pvqbv ivmus(AlgorithmIdentifier p0)
		{
			string oid = p0.Oid.Value;
			if (oid == "1.3.6.1.5.5.7.6.39") // id-MLDSA44-Ed25519-SHA512
			{
				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.GenerateKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.17" // id-ML-DSA-44
				);

				var classic = new AsymmetricKeyAlgorithm();
				classic.GenerateKey(
					AsymmetricKeyAlgorithmId.EdDsa,
					"1.3.101.112" // id-Ed25519
				);

				return new knwmr(oid, mldsa, classic);
			}
			else if (oid == "1.3.6.1.5.5.7.6.49") // id-MLDSA87-ECDSA-P384-SHA512
			{
				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.GenerateKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.19" // id-ML-DSA-87
				);

				var classic = new AsymmetricKeyAlgorithm();
				classic.GenerateKey(
					AsymmetricKeyAlgorithmId.ECDsa,
					"1.3.132.0.34" // id-secp384r1
				);

				return new knwmr(oid, mldsa, classic);
			}
			else
			{
				throw CreateUnsupportedException(oid);
			}
		}

		/// <summary>
		/// The private key is a 32-byte ML-DSA seed followed by the classic key: 32 bytes for
		/// Ed25519 (total 64) or 64 bytes for P-384 (total 96).
		/// </summary>
		public static pvqbv hybta(PrivateKeyInfo p0)
		{
			var keyAlgorithm = p0.KeyAlgorithm;
			var privateKey = p0.rocjt();
			string oid = keyAlgorithm.Oid.Value;
			if (oid == "1.3.6.1.5.5.7.6.39") // id-MLDSA44-Ed25519-SHA512
			{
				if (privateKey.Length != 64)
					throw new CryptographicException("Unexpected composite key length.");
				byte[] mldsaSeed = new urpyx<byte>(privateKey, 0, 32).tkhxl();
				byte[] classicPrivateKey = new urpyx<byte>(privateKey, 32, 32).tkhxl();

				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.ImportKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.17", // id-ML-DSA-44
					mldsaSeed,
					AsymmetricKeyFormat.RawPrivateKey
				);

				var classic = new AsymmetricKeyAlgorithm();
				classic.ImportKey(
					AsymmetricKeyAlgorithmId.EdDsa,
					"1.3.101.112", // id-Ed25519
					classicPrivateKey,
					AsymmetricKeyFormat.RawPrivateKey
				);

				return new knwmr(oid, mldsa, classic);
			}
			else if (oid == "1.3.6.1.5.5.7.6.49") // id-MLDSA87-ECDSA-P384-SHA512
			{
				if (privateKey.Length != 96)
					throw new CryptographicException("Unexpected composite key length.");
				byte[] mldsaSeed = new urpyx<byte>(privateKey, 0, 32).tkhxl();
				byte[] classicPrivateKey = new urpyx<byte>(privateKey, 32, 64).tkhxl();

				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.ImportKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.19", // id-ML-DSA-87
					mldsaSeed,
					AsymmetricKeyFormat.RawPrivateKey
				);

				var classic = new AsymmetricKeyAlgorithm();
				// When the info carries a public key, the EC private key is reparsed by
				// kkwpu.yddwc and rebuilt with the P-384 half of the composite public key;
				// otherwise the 64 bytes are imported alone in ECPrivateKey format.
				var publicKey = p0.jtpuk();
				if (publicKey != null)
				{
					SplitPublicKey(oid, publicKey, out byte[] mldsaPublicKey, out byte[] classicPublicKey);
					kkwpu.yddwc(classicPrivateKey, out byte[] ecPrivateKey, out byte[] ecRemainder);

					var curveOid = kklmx.uahvr("1.3.132.0.34");
					var ecKeyInfo = new PrivateKeyInfo(new kkwpu(ecPrivateKey, classicPublicKey, curveOid), AsymmetricKeyAlgorithmId.ECDsa);
					classic.ImportKey(ecKeyInfo);
				}
				else
				{
					classic.ImportKey(
						AsymmetricKeyAlgorithmId.ECDsa,
						"1.3.132.0.34", // id-secp384r1
						classicPrivateKey,
						AsymmetricKeyFormat.ECPrivateKey
					);
				}

				return new knwmr(oid, mldsa, classic);
			}
			else
			{
				throw CreateUnsupportedException(oid);
			}
		}

		/// <summary>
		/// SplitPublicKey runs first, so a wrong combined length or an unknown OID throws before
		/// any key is imported.
		/// </summary>
		public static pvqbv ckpmd(PublicKeyInfo p0)
		{
			var keyAlgorithm = p0.KeyAlgorithm;
			var publicKey = p0.ToBytes();
			string oid = keyAlgorithm.Oid.Value;
			SplitPublicKey(oid, publicKey, out var mldsaPublicKey, out var classicPublicKey);
			if (oid == "1.3.6.1.5.5.7.6.39") // id-MLDSA44-Ed25519-SHA512
			{
				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.ImportKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.17", // id-ML-DSA-44
					mldsaPublicKey,
					AsymmetricKeyFormat.RawPublicKey
				);

				var classic = new AsymmetricKeyAlgorithm();
				classic.ImportKey(
					AsymmetricKeyAlgorithmId.EdDsa,
					"1.3.101.112", // id-Ed25519
					classicPublicKey,
					AsymmetricKeyFormat.RawPublicKey
				);

				return new knwmr(oid, mldsa, classic);
			}
			else if (oid == "1.3.6.1.5.5.7.6.49") // id-MLDSA87-ECDSA-P384-SHA512
			{
				var mldsa = new AsymmetricKeyAlgorithm();
				mldsa.ImportKey(
					AsymmetricKeyAlgorithmId.MLDsa,
					"2.16.840.1.101.3.4.3.19", // id-ML-DSA-87
					mldsaPublicKey,
					AsymmetricKeyFormat.RawPublicKey
				);

				var classic = new AsymmetricKeyAlgorithm();
				classic.ImportKey(
					AsymmetricKeyAlgorithmId.ECDsa,
					"1.3.132.0.34", // id-secp384r1
					classicPublicKey,
					AsymmetricKeyFormat.RawPublicKey
				);

				return new knwmr(oid, mldsa, classic);
			}
			else
			{
				throw CreateUnsupportedException(oid);
			}
		}

		private static Exception CreateUnsupportedException(string name)
		{
			return new CryptographicException("Algorithm '" + name + "' is not a supported composite algorithm.");
		}

		/// <summary>
		/// A 10-byte context gives a length byte of 10; 256 bytes or more returns false; a null or
		/// empty context falls back to obfxn.ryfzi with the zero length byte.
		/// </summary>
		private bool TryGetContext(bydea parameters, out byte[] context, out byte[] contextLength)
		{
			context = parameters.pmymp;
			if (context != null && context.Length > 0)
			{
				if (context.Length > ionjn)
				{
					context = null;
					contextLength = null;
					return false;
				}
				contextLength = new byte[] { (byte)context.Length };
			}
			else
			{
				context = obfxn.ryfzi;
				contextLength = emptyContextLength;
			}
			return true;
		}

		/// <summary>
		/// The input must be strictly longer than firstLength, so the second part is never empty;
		/// 2500 bytes with firstLength 2420 yield 2420 and 80.
		/// </summary>
		private static bool TrySplitSignature(byte[] signature, int firstLength, out byte[] first, out byte[] second)
		{
			if (signature.Length <= firstLength)
			{
				first = null;
				second = null;
				return false;
			}
			first = new urpyx<byte>(signature, 0, firstLength).tkhxl();
			second = new urpyx<byte>(signature, firstLength, signature.Length - firstLength).tkhxl();
			return true;
		}

		/// <summary>
		/// The key must be exactly the ML-DSA length plus the classic length, with the ML-DSA part
		/// first, matching the order wxkhm writes.
		/// </summary>
		private static void SplitPublicKey(string name, byte[] publicKey, out byte[] mldsaPublicKey, out byte[] classicPublicKey)
		{
			int mldsaLength = GetMldsaPublicKeyLength(name);
			int classicLength = GetClassicPublicKeyLength(name);
			if (publicKey.Length != mldsaLength + classicLength)
				throw new CryptographicException("Unexpected composite key length.");

			mldsaPublicKey = new urpyx<byte>(publicKey, 0, mldsaLength).tkhxl();
			classicPublicKey = new urpyx<byte>(publicKey, mldsaLength, classicLength).tkhxl();
		}

		/// <summary>
		/// The switch throws for an unknown OID before any field is set; algorithmName must be
		/// resolved before the label is built from it.
		/// </summary>
		private knwmr(string p0, AsymmetricKeyAlgorithm p1, AsymmetricKeyAlgorithm p2)
		{
			mldsaParameters = new SignatureParameters();
			switch (p0)
			{
				case "1.3.6.1.5.5.7.6.39": // id-MLDSA44-Ed25519-SHA512
					isEdDsa = true;
					break;
				case "1.3.6.1.5.5.7.6.49": // id-MLDSA87-ECDSA-P384-SHA512
					classicParameters = new SignatureParameters();
					classicParameters.Format = SignatureFormat.Pkcs;
					break;
				default:
					throw new NotSupportedException();
			}

			algorithmId = new AlgorithmIdentifier(p0);
			algorithmName = bltqk(p0);
			hashAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA512);
			// The same label goes into the message prefix and into the ML-DSA context, which ties
			// both signatures to this algorithm.
			byte[] label = EncodingTools.ASCII.GetBytes("COMPSIG-" + algorithmName);
			messagePrefix = bribj.jahtl(signaturePrefix, label);
			mldsaParameters.Context = label;
			mldsaKey = p1;
			classicKey = p2;
			mldsaSignatureLength = GetMldsaSignatureLength(p0);
			keySize = cwkyb(p0) * 8;
		}

		public string jdzhr
		{
			get
			{
				return algorithmName;
			}
		}

		public AsymmetricKeyAlgorithmId svemh
		{	get { return AsymmetricKeyAlgorithmId.CompositeMLDsa; }
		}

		public int KeySize
		{
			get
			{
				return keySize;
			}
		}

		/// <summary>
		/// Releases both component keys and the hash object; the instance cannot sign or verify
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			mldsaKey.Dispose();
			classicKey.Dispose();
			hashAlgorithm.Dispose();
		}

		public CspParameters ysord()
		{
			return null;
		}

		/// <summary>
		/// The ML-DSA part comes from boere of its private key info; the classic part comes from
		/// boere for Ed25519, or from kkwpu.jociq over rocjt for P-384, which hybta later splits by
		/// the same lengths.
		/// </summary>
		public PrivateKeyInfo cplfq(bool p0)
		{
			var mldsaInfo = mldsaKey.GetPrivateKey();
			var classicInfo = classicKey.GetPrivateKey();
			var mldsaPrivateKey = mldsaInfo.boere();
			byte[] classicPrivateKey;
			if (this.isEdDsa)
				classicPrivateKey = classicInfo.boere();
			else
				classicPrivateKey = kkwpu.jociq(classicInfo.rocjt());

			var privateKey = bribj.jahtl(mldsaPrivateKey, classicPrivateKey);
			var publicKey = this.wxkhm();
			var result = new PrivateKeyInfo(this.algorithmId, privateKey, publicKey);
			return result;
		}

		public PublicKeyInfo xdids()
		{
			var publicKey = this.wxkhm();
			return new PublicKeyInfo(this.algorithmId, publicKey);
		}

		/// <summary>
		/// ML-DSA public key first, then the classic one, the order SplitPublicKey expects.
		/// </summary>
		public byte[] wxkhm()
		{
			var mldsaPublicKey = mldsaKey.nkgmu();
			var classicPublicKey = classicKey.nkgmu();
			return bribj.jahtl(mldsaPublicKey, classicPublicKey);
		}

		/// <summary>
		/// Message = prefix, context length byte, context, SHA-512 digest of the input; both keys
		/// sign this same message.
		/// </summary>
		public byte[] ozqcb(byte[] p0, bydea p1)
		{
			if (!TryGetContext(p1, out var context, out var contextLength))
				throw new CryptographicException(uhtjo);

			// Hashing first means the component algorithms always sign a short, fixed-size digest
			// instead of the raw input.
			byte[] digest = hashAlgorithm.ComputeHash(p0);

			byte[] message = bribj.vtjzs(new[] { messagePrefix, contextLength, context, digest });

			byte[] sig1 = mldsaKey.SignMessage(message, mldsaParameters);
			byte[] sig2 = classicKey.SignMessage(message, classicParameters);

			// Only the ML-DSA length is checked, since verification must find the split point from
			// it alone.
			if (sig1.Length != mldsaSignatureLength)
				throw new CryptographicException("Unexpected signature length.");

			return bribj.jahtl(sig1, sig2);
		}

		/// <summary>
		/// Returns false instead of throwing on a short signature, a wrong Ed25519 length, a
		/// context that is too long, or a failed component.
		/// </summary>
		public bool sjpgb(byte[] p0, byte[] p1, bydea p2)
		{
			if (!TrySplitSignature(p1, mldsaSignatureLength, out byte[] mldsaSignature, out byte[] classicSignature))
				return false;

			// MLDSA44-Ed25519 must use the default 64B Ed25519 pure EdDSA signatures, as specified in RFC 8032. [1]
			// [1] https://datatracker.ietf.org/doc/html/draft-ietf-lamps-pq-composite-sigs-13#section-9.4
			if (algorithmName == "MLDSA44-Ed25519-SHA512" && classicSignature.Length != 64)
				return false;

			if (!TryGetContext(p2, out byte[] context, out byte[] contextLength))
				return false;

			byte[] digest = hashAlgorithm.ComputeHash(p0);

			byte[] message = bribj.vtjzs(new[] { messagePrefix, contextLength, context, digest });

			// ML-DSA is checked first; the classic signature is verified only if it passes, and
			// both must succeed.
			if (!mldsaKey.VerifyMessage(message, mldsaSignature, mldsaParameters))
				return false;

			return classicKey.VerifyMessage(message, classicSignature, classicParameters);
		}
	}
}
