/*
 * Implements composite signatures that pair an ML-DSA key with an Ed25519 or a P-384 ECDSA key,
 * plus two EC helper types. Static members of ebxmc map names to OIDs, split concatenated keys and
 * signatures at fixed lengths, and build instances from generated, private or public keys. Each
 * instance owns both component algorithms and a SHA-512 hasher. Signing and verifying hash the
 * message, put a fixed prefix, a context length byte and the context in front of it, and run both
 * components over the same bytes. kshrf builds key structures from .NET EC parameters, and wywny
 * picks ECDSA or ECDH constructors from the algorithm name prefix.
 */
#pragma warning disable CS1591

namespace Rebex.Net
{
	using System;
	using System.Security.Cryptography;
	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Cryptography.Pkcs;

	/// <summary>
	/// Composite ML-DSA with Ed25519/ECDSA keys according to <a href="https://datatracker.ietf.org/doc/draft-ietf-lamps-pq-composite-sigs/">draft-ietf-lamps-pq-composite-sigs</a>.
	/// </summary>
	internal class ebxmc : baojx, bjzmz, ioebx, xpuzd, IDisposable
	{
		/// <summary>
		/// The error message.
		/// </summary>
		public const string ngshf = "Context is too long.";

		/// <summary>
		/// The maximum context length.
		/// </summary>
		public const int vlipz = 255;

		private readonly Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier algorithmId;
		private readonly string algorithmName;
		private readonly Rebex.Security.Cryptography.HashingAlgorithm hashAlgorithm;
		/// <summary>
		/// Passes the "COMPSIG-" label as the ML-DSA context. Every signing and verification call
		/// reuses it.
		/// </summary>
		private readonly Rebex.Security.Cryptography.SignatureParameters primaryParameters;
		/// <summary>
		/// Null for the Ed25519 variant. For the ECDSA variant it requests the Pkcs signature
		/// format.
		/// </summary>
		private readonly Rebex.Security.Cryptography.SignatureParameters secondaryParameters;
		/// <summary>
		/// signaturePrefix followed by the label. It leads the data that ropjj signs and veurs
		/// verifies.
		/// </summary>
		private readonly byte[] messagePrefix;
		private readonly Rebex.Security.Cryptography.AsymmetricKeyAlgorithm primaryAlgorithm;
		private readonly Rebex.Security.Cryptography.AsymmetricKeyAlgorithm secondaryAlgorithm;
		/// <summary>
		/// The offset where composite signatures are cut into the ML-DSA part and the secondary
		/// part.
		/// </summary>
		private readonly int primarySignatureLength;
		private readonly int keySize;
		/// <summary>
		/// Set only for the Ed25519 variant. It selects how ywmwu exports the secondary private
		/// key.
		/// </summary>
		private readonly bool isEdDsa;

		/// <summary>
		/// True exactly when amzlp recognises the input, so either the canonical name or the OID
		/// counts.
		/// </summary>
		public static bool mgsnr(string algorithm)
		{
			return amzlp(algorithm) != null;
		}

		/// <summary>
		/// Maps a name or an OID to the canonical composite name. Any other string, null included,
		/// reaches default and yields null.
		/// </summary>
		public static string amzlp(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return "MLDSA44-Ed25519-SHA512";
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return "MLDSA87-ECDSA-P384-SHA512";
				default:
					return null;
			}
		}

		/// <summary>
		/// Counterpart of amzlp that returns the OID for either spelling. For example,
		/// "MLDSA87-ECDSA-P384-SHA512" gives "1.3.6.1.5.5.7.6.49", and unknown input gives null.
		/// </summary>
		public static string dwrlg(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return "1.3.6.1.5.5.7.6.39";
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return "1.3.6.1.5.5.7.6.49";
				default:
					return null;
			}
		}

		/// <summary>
		/// Looks only at the OID value of the identifier.
		/// </summary>
		public static bool uamfi(Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier algorithm)
		{
			return ebxmc.mgsnr(algorithm.Oid.Value);
		}

		/// <summary>
		/// Resolves the input through dwrlg. If the matching ML-DSA parameter set is supported, it
		/// returns the ktslz result for the secondary component. Otherwise, or for an unknown name,
		/// it falls through to igskw.suxaf.
		/// </summary>
		public static igskw eckfu(string algorithm)
		{
			switch (ebxmc.dwrlg(algorithm))
			{
				case "1.3.6.1.5.5.7.6.39":
					// MLDSA44-Ed25519-SHA512
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0))
					{
						return AsymmetricKeyAlgorithm.ktslz(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
					}
					break;
				case "1.3.6.1.5.5.7.6.49":
					// MLDSA87-ECDSA-P384-SHA512
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0))
					{
						return AsymmetricKeyAlgorithm.ktslz(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
					}
					break;
			}

			return igskw.suxaf;
		}

		/// <summary>
		/// Fixed length of the ML-DSA half. ropjj checks its own output against it, so
		/// TrySplitSignature can cut at the same offset.
		/// </summary>
		private static int GetPrimarySignatureLength(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return 2420;
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return 4627;
				default:
					throw CreateUnsupportedAlgorithmException(algorithm);
			}
		}

		/// <summary>
		/// The lengths come from kdldx.rswzh for each component OID. SplitPublicKey adds them up to
		/// get the only composite public key length it accepts.
		/// </summary>
		private static int GetPrimaryPublicKeyLength(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return kdldx.rswzh("2.16.840.1.101.3.4.3.17");
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return kdldx.rswzh("2.16.840.1.101.3.4.3.19");
				default:
					throw CreateUnsupportedAlgorithmException(algorithm);
			}
		}

		private static int GetSecondaryPublicKeyLength(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return kdldx.rswzh("1.3.101.112");
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					// For the ECDSA variant, this is twice the value GetSecondaryFieldSize returns
					// plus one byte.
					return kdldx.rswzh("1.3.132.0.34") * 2 + 1;
				default:
					throw CreateUnsupportedAlgorithmException(algorithm);
			}
		}

		/// <summary>
		/// The field size that ntgyk passes to both secondary signature conversions.
		/// </summary>
		private static int GetSecondaryFieldSize(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return kdldx.rswzh("1.3.101.112");
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return kdldx.rswzh("1.3.132.0.34");
				default:
					throw CreateUnsupportedAlgorithmException(algorithm);
			}
		}

		/// <summary>
		/// A byte count that the constructor multiplies by 8 for KeySize. For example, 1344 becomes
		/// 10752 bits.
		/// </summary>
		public static int ulxyh(string algorithm)
		{
			switch (algorithm)
			{
				case "MLDSA44-Ed25519-SHA512":
				case "1.3.6.1.5.5.7.6.39":
					return 1344;
				case "MLDSA87-ECDSA-P384-SHA512":
				case "1.3.6.1.5.5.7.6.49":
					return 2689;
				default:
					throw CreateUnsupportedAlgorithmException(algorithm);
			}
		}

		/// <summary>
		/// Rewrites only the ECDSA half of a composite signature between formats and keeps the
		/// ML-DSA half as is. When the formats match, or for the Ed25519 variant, it returns the
		/// same array instance.
		/// </summary>
		public static byte[] ntgyk(baojx algorithm, byte[] signature, Rebex.Security.Cryptography.SignatureFormat sourceFormat, Rebex.Security.Cryptography.SignatureFormat targetFormat)
		{
			if (sourceFormat == targetFormat || algorithm.njayy == "MLDSA44-Ed25519-SHA512")
			{
				return signature;
			}

			var primaryLength = ebxmc.GetPrimarySignatureLength(algorithm.njayy);

			// A signature no longer than the primary length has no secondary part. Here that
			// throws, whereas veurs returns false.
			if (!ebxmc.TrySplitSignature(signature, primaryLength, out var primarySignature, out var secondarySignature))
			{
				throw new System.Security.Cryptography.CryptographicException("Unexpected signature length.");
			}

			var fieldSize = ebxmc.GetSecondaryFieldSize(algorithm.njayy);

			// Converts the secondary part from sourceFormat and then to targetFormat, both with
			// the curve field size, before the two halves are joined again.
			secondarySignature = qcllr.uivgr(secondarySignature, fieldSize, sourceFormat);
			secondarySignature = qcllr.zpwxy(secondarySignature, fieldSize, targetFormat);
			return mdpdo.frwvy(primarySignature, secondarySignature);
		}

		/// <summary>
		/// Wraps raw key material only for the Ed25519 variant, and only when it is exactly 64
		/// bytes, the layout yukqw reads. Other lengths and the ECDSA variant give null, while null
		/// input throws.
		/// </summary>
		public static Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo rjbjt(byte[] privateKeyOrSeed, string algorithm)
		{
			if (privateKeyOrSeed == null)
			{
				throw new ArgumentNullException(nameof(privateKeyOrSeed));
			}

			switch (ebxmc.dwrlg(algorithm))
			{
				case "1.3.6.1.5.5.7.6.39":
					if (privateKeyOrSeed.Length != 64)
					{
						return null;
					}

					return new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo(Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier.hsiuq(algorithm), privateKeyOrSeed);
				default:
					return null;
			}
		}

		/// <summary>
		/// Generates a fresh key pair for each component by OID. The new instance takes ownership
		/// of both and disposes them.
		/// </summary>
		public static baojx apnsf(Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier algorithm)
		{
			var oid = algorithm.Oid.Value;

			switch (oid)
			{
				case "1.3.6.1.5.5.7.6.39":
					var mlDsa44 = new AsymmetricKeyAlgorithm();
					mlDsa44.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17");

					var edDsa = new AsymmetricKeyAlgorithm();
					edDsa.GenerateKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112");
					return new ebxmc(oid, mlDsa44, edDsa);
				case "1.3.6.1.5.5.7.6.49":
					var mlDsa87 = new AsymmetricKeyAlgorithm();
					mlDsa87.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19");

					var ecDsa = new AsymmetricKeyAlgorithm();
					ecDsa.GenerateKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34");
					return new ebxmc(oid, mlDsa87, ecDsa);
				default:
					throw ebxmc.CreateUnsupportedAlgorithmException(oid);
			}
		}

		/// <summary>
		/// Parses the concatenated private key. The first 32 bytes become the ML-DSA key and the
		/// rest the secondary key. Any total other than 64 bytes (Ed25519) or 96 bytes (ECDSA)
		/// throws.
		/// </summary>
		public static baojx yukqw(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey)
		{
			var keyAlgorithm = privateKey.KeyAlgorithm;
			var keyData = privateKey.hlfmx();

			switch (keyAlgorithm.Oid.Value)
			{
				case "1.3.6.1.5.5.7.6.39":
					// composite-mldsa-private with Ed25519
					if (keyData.Length != 32 + 32)
					{
						throw new CryptographicException("Unexpected composite key length.");
					}

					var mlDsa44Seed = new pwmph<byte>(keyData, 0, 32).mtbun();
					var edDsaKey = new pwmph<byte>(keyData, 32, 32).mtbun();

					var mlDsa44 = new AsymmetricKeyAlgorithm();
					mlDsa44.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", mlDsa44Seed, AsymmetricKeyFormat.RawPrivateKey);

					var edDsa = new AsymmetricKeyAlgorithm();
					edDsa.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", edDsaKey, AsymmetricKeyFormat.RawPrivateKey);

					return new ebxmc(keyAlgorithm.Oid.Value, mlDsa44, edDsa);
				case "1.3.6.1.5.5.7.6.49":
					// composite-mldsa-private with ECDSA
					if (keyData.Length != 32 + 64)
					{
						throw new CryptographicException("Unexpected composite key length.");
					}

					var mlDsa87Seed = new pwmph<byte>(keyData, 0, 32).mtbun();
					var ecDsaKey = new pwmph<byte>(keyData, 32, 64).mtbun();

					var mlDsa87 = new AsymmetricKeyAlgorithm();
					mlDsa87.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", mlDsa87Seed, AsymmetricKeyFormat.RawPrivateKey);

					var ecDsa = new AsymmetricKeyAlgorithm();

					// With an embedded public key, the EC point is taken from its secondary half
					// and joined with the private value extracted from the 64 bytes. Without one,
					// the 64 bytes are imported directly in ECPrivateKey format.
					var publicKey = privateKey.eukqq();
					if (publicKey != null)
					{
						// Throws if the embedded composite public key has the wrong total length.
						ebxmc.SplitPublicKey(keyAlgorithm.Oid.Value, publicKey, out _, out var ecPublicKey);
						euxib.tlfhw(ecDsaKey, out var privateValue, out _);
						var curveName = kdldx.masgk("1.3.132.0.34");
						var ecPrivateKey = new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo(new euxib(privateValue, ecPublicKey, (Rebex.Security.Cryptography.ObjectIdentifier)curveName), AsymmetricKeyAlgorithmId.ECDsa);
						ecDsa.ImportKey(ecPrivateKey);
					}
					else
					{
						ecDsa.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", ecDsaKey, AsymmetricKeyFormat.ECPrivateKey);
					}

					return new ebxmc(keyAlgorithm.Oid.Value, mlDsa87, ecDsa);
				default:
					throw ebxmc.CreateUnsupportedAlgorithmException(keyAlgorithm.Oid.Value);
			}
		}

		/// <summary>
		/// Splits before the switch. An unknown OID throws from the length lookup, and a wrong
		/// length throws from SplitPublicKey, both before any import.
		/// </summary>
		public static baojx qcjyi(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey)
		{
			var keyAlgorithm = publicKey.KeyAlgorithm;
			var keyData = publicKey.ToBytes();

			ebxmc.SplitPublicKey(keyAlgorithm.Oid.Value, keyData, out var primaryKey, out var secondaryKey);

			switch (keyAlgorithm.Oid.Value)
			{
				case "1.3.6.1.5.5.7.6.39":
					var mlDsa44 = new AsymmetricKeyAlgorithm();
					mlDsa44.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", primaryKey, AsymmetricKeyFormat.RawPublicKey);
					var edDsa = new AsymmetricKeyAlgorithm();
					edDsa.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", secondaryKey, AsymmetricKeyFormat.RawPublicKey);

					return new ebxmc(keyAlgorithm.Oid.Value, mlDsa44, edDsa);
				case "1.3.6.1.5.5.7.6.49":
					var mlDsa87 = new AsymmetricKeyAlgorithm();
					mlDsa87.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", primaryKey, AsymmetricKeyFormat.RawPublicKey);
					var ecDsa = new AsymmetricKeyAlgorithm();
					ecDsa.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", secondaryKey, AsymmetricKeyFormat.RawPublicKey);
					return new ebxmc(keyAlgorithm.Oid.Value, mlDsa87, ecDsa);
				default:
					throw ebxmc.CreateUnsupportedAlgorithmException(keyAlgorithm.Oid.Value);
			}
		}

		private static System.Exception CreateUnsupportedAlgorithmException(string algorithm)
		{
			return new System.Security.Cryptography.CryptographicException($"Algorithm '{algorithm}' is not a supported composite algorithm.");
		}

		/// <summary>
		/// A single zero byte, the length prefix used when no context is given.
		/// </summary>
		private static readonly byte[] emptyContextLength = new byte[1];
		/// <summary>
		/// ASCII bytes of a fixed string that starts every messagePrefix.
		/// </summary>
		private static readonly byte[] signaturePrefix = Rebex.EncodingTools.ASCII.GetBytes("CompositeAlgorithmSignatures2025");

		/// <summary>
		/// Produces the context bytes and their one-byte length prefix. A null or empty context
		/// uses dzefa.ubjat with a zero length byte, and a 10-byte context gets length byte 10.
		/// Over 255 bytes the length cannot fit in one byte, so it returns false with both outputs
		/// null.
		/// </summary>
		private bool TryGetContext(nyczz parameters, out byte[] context, out byte[] contextLength)
		{
			context = parameters.mlkns;
			if (context == null || context.Length == 0)
			{
				context = dzefa.ubjat;
				contextLength = ebxmc.emptyContextLength;
			}
			else
			{
				if (context.Length > ebxmc.vlipz)
				{
					context = null;
					contextLength = null;
					return false;
				}

				contextLength = new byte[] { (byte)context.Length };
			}

			return true;
		}

		/// <summary>
		/// Cuts at primaryLength and needs at least one byte beyond it. For example, 2484 bytes
		/// with primaryLength 2420 give a 2420-byte primary part and a 64-byte secondary part, each
		/// as a new array.
		/// </summary>
		private static bool TrySplitSignature(byte[] signature, int primaryLength, out byte[] primarySignature, out byte[] secondarySignature)
		{
			if (signature.Length <= primaryLength)
			{
				primarySignature = null;
				secondarySignature = null;
				return false;
			}

			primarySignature = new pwmph<byte>(signature, 0, primaryLength).mtbun();
			secondarySignature = new pwmph<byte>(signature, primaryLength, signature.Length - primaryLength).mtbun();
			return true;
		}

		/// <summary>
		/// The key must be exactly the primary plus the secondary length. Extra or missing bytes
		/// throw, and unknown algorithms throw from the length lookups.
		/// </summary>
		private static void SplitPublicKey(string algorithm, byte[] publicKey, out byte[] primaryKey, out byte[] secondaryKey)
		{
			var primaryLength = ebxmc.GetPrimaryPublicKeyLength(algorithm);
			var secondaryLength = ebxmc.GetSecondaryPublicKeyLength(algorithm);

			if (publicKey.Length != primaryLength + secondaryLength)
			{
				throw new System.Security.Cryptography.CryptographicException("Unexpected composite key length.");
			}

			primaryKey = new pwmph<byte>(publicKey, 0, primaryLength).mtbun();
			secondaryKey = new pwmph<byte>(publicKey, primaryLength, secondaryLength).mtbun();
		}

		/// <summary>
		/// Composite algorithm.
		/// </summary>
		private ebxmc(string oid, Rebex.Security.Cryptography.AsymmetricKeyAlgorithm primary, Rebex.Security.Cryptography.AsymmetricKeyAlgorithm secondary)
		{
			primaryParameters = new Rebex.Security.Cryptography.SignatureParameters();
			// Any OID other than the two composite ones throws NotSupportedException, though the
			// static factories reject such OIDs first.
			switch (oid)
			{
				case "1.3.6.1.5.5.7.6.39":
					isEdDsa = true;
					break;
				case "1.3.6.1.5.5.7.6.49":
					secondaryParameters = new Rebex.Security.Cryptography.SignatureParameters();
					secondaryParameters.Format = Rebex.Security.Cryptography.SignatureFormat.Pkcs;
					break;
				default:
					throw new System.NotSupportedException();
			}

			algorithmId = new Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier((Rebex.Security.Cryptography.ObjectIdentifier)oid);
			algorithmName = amzlp(oid);
			hashAlgorithm = new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);
			// The label is "COMPSIG-" plus the canonical name. It is both appended to
			// signaturePrefix and used as the ML-DSA context.
			var label = Rebex.EncodingTools.ASCII.GetBytes("COMPSIG-" + algorithmName);
			messagePrefix = mdpdo.frwvy(ebxmc.signaturePrefix, label);
			primaryParameters.Context = label;
			primaryAlgorithm = primary;
			secondaryAlgorithm = secondary;
			// The length lookups accept the OID as well as the name.
			primarySignatureLength = GetPrimarySignatureLength(oid);
			keySize = ebxmc.ulxyh(oid) * 8;
		}

		/// <summary>
		/// Gets the algorithm name.
		/// </summary>
		public string njayy
		{
			get
			{
				return algorithmName;
			}
		}

		/// <summary>
		/// Gets the algorithm ID.
		/// </summary>
		public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId zljzd
		{
			get
			{
				// Reports Combined rather than either component's ID.
				return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Combined;
			}
		}

		/// <summary>
		/// Gets the key size in bits.
		/// </summary>
		public int KeySize
		{
			get
			{
				return keySize;
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="ebxmc"/>.
		/// </summary>
		public void Dispose()
		{
			// Disposes the component algorithms handed to the constructor, so they must not be
			// used after this instance is disposed.
			primaryAlgorithm.Dispose();
			secondaryAlgorithm.Dispose();
			hashAlgorithm.Dispose();
		}

		/// <summary>
		/// Gets a .NET <see cref="CspParameters"/>.
		/// </summary>
		public System.Security.Cryptography.CspParameters vqhmv()
		{
			// No CSP backs a composite key.
			return null;
		}

		/// <summary>
		/// Gets the <see cref="PrivateKeyInfo"/> structure from the current Composite key.
		/// </summary>
		public Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ywmwu(bool includePublicKey)
		{
			// Joins the primary private data with the secondary data. For Ed25519 that is the raw
			// key; for ECDSA it is what ejtlq produces from the parsed EC key. This is the layout
			// yukqw reads back, with zzjjm passed as the public key.
			var primaryKey = primaryAlgorithm.GetPrivateKey();
			var secondaryKey = secondaryAlgorithm.GetPrivateKey();

			var primaryData = primaryKey.dcstd();
			byte[] secondaryData;
			if (isEdDsa)
			{
				secondaryData = secondaryKey.dcstd();
			}
			else
			{
				var ecKey = secondaryKey.hlfmx();
				secondaryData = euxib.ejtlq(ecKey);
			}

			var keyData = mdpdo.frwvy(primaryData, secondaryData);

			var publicKey = zzjjm();
			var privateKey = new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo(algorithmId, keyData, publicKey);

			return privateKey;
		}

		/// <summary>
		/// Gets the <see cref="PublicKeyInfo"/> structure from the current Composite key.
		/// </summary>
		public Rebex.Security.Cryptography.Pkcs.PublicKeyInfo flszs()
		{
			var keyData = zzjjm();
			var publicKey = new Rebex.Security.Cryptography.Pkcs.PublicKeyInfo(algorithmId, keyData);
			return publicKey;
		}

		/// <summary>
		/// Gets the public raw key.
		/// </summary>
		public byte[] zzjjm()
		{
			// Joins the two raw component public keys in the order SplitPublicKey reads them.
			var primaryKey = primaryAlgorithm.rjgzr();
			var secondaryKey = secondaryAlgorithm.rjgzr();
			var keyData = mdpdo.frwvy(primaryKey, secondaryKey);
			return keyData;
		}

		/// <summary>
		/// Creates a composite signature for the specified array of bytes.
		/// </summary>
		public byte[] ropjj(byte[] message, nyczz parameters)
		{
			// A context over 255 bytes makes signing throw.
			if (!TryGetContext(parameters, out var context, out var contextLength))
			{
				throw new System.Security.Cryptography.CryptographicException(ebxmc.ngshf);
			}

			var hash = hashAlgorithm.ComputeHash(message);
			// The signed data is messagePrefix, the length byte, the context and the SHA-512 hash
			// of the message. Both components sign these identical bytes, and the result is the
			// primary signature followed by the secondary.
			var data = mdpdo.emhsl(new byte[][] { messagePrefix, contextLength, context, hash });
			var primarySignature = primaryAlgorithm.SignMessage(data, primaryParameters);
			var secondarySignature = secondaryAlgorithm.SignMessage(data, secondaryParameters);

			// This guarantees the primary half can later be cut at primarySignatureLength in veurs
			// and ntgyk.
			if (primarySignature.Length != primarySignatureLength)
			{
				throw new CryptographicException("Unexpected signature length.");
			}

			var signature = mdpdo.frwvy(primarySignature, secondarySignature);
			return signature;
		}

		/// <summary>
		/// Verifies the signature (and context) of the specified array of bytes.
		/// </summary>
		public bool veurs(byte[] message, byte[] signature, nyczz parameters)
		{
			// Every failure returns false rather than throwing: bad length, bad context or a
			// component that does not verify.
			if (!ebxmc.TrySplitSignature(signature, primarySignatureLength, out byte[] primarySignature, out byte[] secondarySignature))
			{
				return false;
			}

			// The Ed25519 secondary signature must be exactly 64 bytes. The ECDSA secondary length
			// is not checked here.
			if (algorithmName == "MLDSA44-Ed25519-SHA512" && secondarySignature.Length != 64)
			{
				return false;
			}

			if (!TryGetContext(parameters, out var context, out var contextLength))
			{
				return false;
			}

			var hash = hashAlgorithm.ComputeHash(message);
			// Rebuilds exactly the bytes that ropjj signed.
			var data = mdpdo.emhsl(new byte[][] { messagePrefix, contextLength, context, hash });
			// Both components must verify. The secondary runs only after the primary succeeds.
			if (!primaryAlgorithm.VerifyMessage(data, primarySignature, primaryParameters))
			{
				return false;
			}

			if (!secondaryAlgorithm.VerifyMessage(data, secondarySignature, secondaryParameters))
			{
				return false;
			}

			return true;
		}
	}

	/// <summary>
	/// Base class of elliptic curve keys backed by a .NET algorithm.
	/// </summary>
	internal abstract class kshrf : dakjl
	{
		/// <summary>
		/// Computed once in the constructor from the public parameters.
		/// </summary>
		private readonly string keyIdentifier;

		public abstract ECParameters qxarf(bool includePrivateParameters);

		protected string vsjpu
		{
			get
			{
				return keyIdentifier;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="kshrf"/> class.
		/// </summary>
		protected kshrf(System.Security.Cryptography.AsymmetricAlgorithm algorithm, bool publicOnly)
			: base(algorithm, publicOnly)
		{
			// Calls the abstract qxarf during construction, so an override runs before the derived
			// constructor body.
			var key = wwgyd.wnkgd(qxarf(false));
			keyIdentifier = key.reayn;
		}

		/// <summary>
		/// Gets the <see cref="PublicKeyInfo"/> structure from the current EC key.
		/// </summary>
		public override Rebex.Security.Cryptography.Pkcs.PublicKeyInfo flszs()
		{
			// Rebuilt from the current public parameters on each call.
			return new Rebex.Security.Cryptography.Pkcs.PublicKeyInfo(wwgyd.wnkgd(qxarf(false)));
		}

		/// <summary>
		/// Gets the <see cref="PrivateKeyInfo"/> structure from the current EC key.
		/// </summary>
		public override Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ywmwu(bool includePublicKey)
		{
			// Built from parameters that include the private values, tagged with zljzd.
			return new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo(wwgyd.wnkgd(qxarf(true)), zljzd);
		}
	}

	/// <summary>
	/// Factory of ECDSA and ECDH key algorithms.
	/// </summary>
	internal class wywny : ftvun
	{
		private readonly string curveName;
		/// <summary>
		/// Chosen by sicmd and used by fpemf to create a new key on curveName.
		/// </summary>
		private readonly System.Func<ECCurve, baojx> fromCurve;
		/// <summary>
		/// Used by cxtva and gzrhz to import existing private or public keys.
		/// </summary>
		private readonly System.Func<ECParameters, baojx> fromParameters;
		private const string EcdsaPrefix = "ecdsa-sha2-";
		private const string EcdhPrefix = "ecdh-sha2-";

		private wywny(string curve, System.Func<ECCurve, baojx> curveFactory, System.Func<ECParameters, baojx> parametersFactory)
		{
			curveName = curve;
			fromCurve = curveFactory;
			fromParameters = parametersFactory;
		}

		/// <summary>
		/// Determines whether the specified algorithm is supported.
		/// </summary>
		public static bool poxal(string algorithm)
		{
			return wywny.sicmd(algorithm) != null;
		}

		/// <summary>
		/// Creates a factory for the specified algorithm, or returns null if it is not supported.
		/// </summary>
		public static ftvun sicmd(string algorithm)
		{
			// Returns null for a null name, when dbbgl.dkqcu is false, or when dbbgl.nsnpn is
			// true.
			if (algorithm == null || !dbbgl.dkqcu || dbbgl.nsnpn)
			{
				return null;
			}

			// The curve is looked up from the full algorithm name before the prefix checks.
			var curve = kdldx.masgk(algorithm);

			// The "ecdsa-sha2-" prefix uses the eqrmt constructors and "ecdh-sha2-" uses tkmir,
			// each only if that type accepts the curve. Every other case returns null.
			if (algorithm.StartsWith(wywny.EcdsaPrefix, System.StringComparison.Ordinal))
			{
				// ecdsa-sha2-nistp256
				if (eqrmt.hjrku(curve))
				{
					return new wywny(curve, eqrmt.nidrd, eqrmt.jpltj);
				}
			}
			else if (algorithm.StartsWith(wywny.EcdhPrefix, System.StringComparison.Ordinal))
			{
				// ecdh-sha2-nistp256
				if (tkmir.xebtz(curve))
				{
					return new wywny(curve, tkmir.patej, tkmir.qgbjm);
				}
			}

			return null;
		}

		baojx ftvun.fpemf()
		{
			// Converts the stored curve name with umwpb and creates a key through the curve
			// constructor.
			var curve = wwgyd.umwpb(curveName);
			return fromCurve.Invoke(curve);
		}

		baojx ftvun.cxtva(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey)
		{
			// Converts the private key with xijqx and imports it through the parameters
			// constructor.
			var parameters = wwgyd.xijqx(privateKey.cbcdz());
			return fromParameters.Invoke(parameters);
		}

		baojx ftvun.gzrhz(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey)
		{
			// Same as cxtva but starts from the public key, so the result holds no private part.
			var parameters = wwgyd.xijqx(publicKey.azvhf());
			return fromParameters.Invoke(parameters);
		}
	}
}
