/*
 * Builds composite signature keys that pair an ML-DSA key with an Ed25519 or ECDSA P-384 key and
 * sign or verify with both over the same message. Static helpers map between algorithm names and
 * OIDs, give the fixed sizes used to split combined keys and signatures, and create instances by
 * generating keys, importing a combined private key or importing a combined public key. Combined
 * keys and signatures are always laid out with the ML-DSA part first, followed by the classic
 * part. Each instance builds its domain prefix and ML-DSA context once in the constructor, and
 * SignHash and VerifySignature then rebuild the same message bytes from that prefix, the caller's
 * context and a SHA-512 hash of the data.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security
{
	/// <summary>
	/// Implements composite signature algorithms combining ML-DSA with a classic signature algorithm.
	/// </summary>
	internal class CompositeCsb : ICsb, ICsbComputable, IComputedCsb, IAlgorithmIdentification, IDisposable
	{
		public const string ContextTooLongMessage = "Context is too long.";
		public const int MaxContextLength = 255;

		private const string MLDsa44Ed25519Sha512Id = "MLDSA44-Ed25519-SHA512";
		private const string MLDsa87EcdsaP384Sha512Id = "MLDSA87-ECDSA-P384-SHA512";
		private const string MLDsa44Ed25519Sha512Oid = "1.3.6.1.5.5.7.6.39";
		private const string MLDsa87EcdsaP384Sha512Oid = "1.3.6.1.5.5.7.6.49";

		private const string MLDsa44Oid = "2.16.840.1.101.3.4.3.17";
		private const string MLDsa87Oid = "2.16.840.1.101.3.4.3.19";
		private const string Ed25519Oid = "1.3.101.112";
		private const string NistP384Oid = "1.3.132.0.34";

		/// <summary>
		/// Reported as AlgorithmId for composite keys.
		/// </summary>
		private const AsymmetricKeyAlgorithmId CompositeAlgorithmId = (AsymmetricKeyAlgorithmId)10;

		private readonly AlgorithmIdentifier _algorithmIdentifier;
		private readonly string _id;
		private readonly HashingAlgorithm _hash;
		private readonly SignatureParameters _mldsaParameters;
		private readonly SignatureParameters _otherParameters;
		private readonly byte[] _prefix;
		private readonly AsymmetricKeyAlgorithm _mldsa;
		private readonly AsymmetricKeyAlgorithm _other;
		private readonly int _mldsaSignatureLength;
		private readonly int _keySize;
		private readonly bool _isEdDsa;

		/// <summary>
		/// Accepts either the algorithm name or its OID string; any other value, including null,
		/// gives false.
		/// </summary>
		public static bool IsSupported(string algorithm)
		{
			return ToInternalAlgorithm(algorithm) != null;
		}

		/// <summary>
		/// Gets the normalized identifier of the specified algorithm name or OID.
		/// </summary>
		public static string ToInternalAlgorithm(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return MLDsa44Ed25519Sha512Id;
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return MLDsa87EcdsaP384Sha512Id;
			}
			return null;
		}

		/// <summary>
		/// Gets the normalized OID for ASN.1 encoding of the specified algorithm identifier.
		/// </summary>
		public static string ToObjectIdentifier(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return MLDsa44Ed25519Sha512Oid;
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return MLDsa87EcdsaP384Sha512Oid;
			}
			return null;
		}

		public static bool IsSupported(AlgorithmIdentifier ai)
		{
			return IsSupported(ai.Oid.Value);
		}

		/// <summary>
		/// Returns the descriptor of the classic component (Ed25519 or P-384 ECDSA), but only when
		/// the matching ML-DSA variant is supported; otherwise, and for unknown ids, it returns
		/// KeyAlgorithmDescriptor.None.
		/// </summary>
		public static KeyAlgorithmDescriptor GetSignerKeyFromInternalAlgorithm(string id)
		{
			switch (ToObjectIdentifier(id))
			{
				case MLDsa44Ed25519Sha512Oid:
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, MLDsa44Oid))
					{
						return AsymmetricKeyAlgorithm.GetDescriptor(AsymmetricKeyAlgorithmId.EdDsa, Ed25519Oid);
					}
					break;
				case MLDsa87EcdsaP384Sha512Oid:
					if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, MLDsa87Oid))
					{
						return AsymmetricKeyAlgorithm.GetDescriptor(AsymmetricKeyAlgorithmId.ECDsa, NistP384Oid);
					}
					break;
			}
			return KeyAlgorithmDescriptor.None;
		}

		/// <summary>
		/// Fixed length of the ML-DSA part of a combined signature, used by Split to find where the
		/// classic signature starts.
		/// </summary>
		private static int SignatureLen(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return 2420;
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return 4627;
			}
			throw Fail(id);
		}

		private static int MLDsaKeySize(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return KeyTools.GetRawSize(MLDsa44Oid);
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return KeyTools.GetRawSize(MLDsa87Oid);
			}
			throw Fail(id);
		}

		/// <summary>
		/// Length of the classic public key inside a combined public key.
		/// </summary>
		private static int PublicKeySize(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return KeyTools.GetRawSize(Ed25519Oid);
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					// An uncompressed EC point takes twice the coordinate size plus one leading
					// byte.
					return KeyTools.GetRawSize(NistP384Oid) * 2 + 1; // (ECPoint)
			}
			throw Fail(id);
		}

		/// <summary>
		/// Coordinate or key size of the classic algorithm, passed to SignatureConverter when
		/// re-encoding ECDSA signatures.
		/// </summary>
		private static int OtherAlgorithmSize(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return KeyTools.GetRawSize(Ed25519Oid);
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return KeyTools.GetRawSize(NistP384Oid);
			}
			throw Fail(id);
		}

		/// <summary>
		/// KeySize reports this value times eight, for example 1344 * 8 = 10752 for the Ed25519
		/// variant.
		/// </summary>
		public static int EstSize(string id)
		{
			switch (id)
			{
				case MLDsa44Ed25519Sha512Id:
				case MLDsa44Ed25519Sha512Oid:
					return 1344;
				case MLDsa87EcdsaP384Sha512Id:
				case MLDsa87EcdsaP384Sha512Oid:
					return 2689;
			}
			throw Fail(id);
		}

		/// <summary>
		/// Transcodes signature from <paramref name="from"/> to <paramref name="to"/> format.
		/// </summary>
		public static byte[] TranscodeSignature(ICsb algorithm, byte[] signature, SignatureFormat from, SignatureFormat to)
		{
			// Compares against the name form, because ICsb.Value of a CompositeCsb holds the
			// internal name.
			if (from == to || algorithm.Value == MLDsa44Ed25519Sha512Id)
				return signature;

			int mldsaLen = SignatureLen(algorithm.Value);
			if (!Split(signature, mldsaLen, out byte[] mldsaSignature, out byte[] otherSignature))
				throw new CryptographicException("Unexpected signature length.");

			int size = OtherAlgorithmSize(algorithm.Value);
			otherSignature = SignatureConverter.Decode(otherSignature, size, from);
			otherSignature = SignatureConverter.Encode(otherSignature, size, to);

			return ByteArrayTools.Concat(mldsaSignature, otherSignature);
		}

		/// <summary>
		/// Only the ML-DSA-44/Ed25519 variant is accepted, and only as 64 bytes (32 for ML-DSA
		/// followed by 32 for Ed25519). Any other length or algorithm gives null, while a null
		/// array throws.
		/// </summary>
		public static PrivateKeyInfo FromPrivateKeyOrSeed(byte[] privateKeyOrSeed, string algorithm)
		{
			if (privateKeyOrSeed == null)
				throw new ArgumentNullException(nameof(privateKeyOrSeed));

			switch (ToObjectIdentifier(algorithm))
			{
				case MLDsa44Ed25519Sha512Oid:
					if (privateKeyOrSeed.Length != 64)
						return null; // expanded keys are not supported
					return new PrivateKeyInfo(AlgorithmIdentifier.Create(algorithm), privateKeyOrSeed);
			}
			return null;
		}

		/// <summary>
		/// Creates a new key pair for the specified algorithm.
		/// </summary>
		public static ICsb CreateFromAlgorithmIdentifier(AlgorithmIdentifier ai)
		{
			var id = ai.Oid.Value;

			switch (id)
			{
				case MLDsa44Ed25519Sha512Oid:
				{
					var mldsa = new AsymmetricKeyAlgorithm();
					mldsa.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa44Oid);
					var eddsa = new AsymmetricKeyAlgorithm();
					eddsa.GenerateKey(AsymmetricKeyAlgorithmId.EdDsa, Ed25519Oid);
					return new CompositeCsb(id, mldsa, eddsa);
				}
				case MLDsa87EcdsaP384Sha512Oid:
				{
					var mldsa = new AsymmetricKeyAlgorithm();
					mldsa.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa87Oid);
					var ecdsa = new AsymmetricKeyAlgorithm();
					ecdsa.GenerateKey(AsymmetricKeyAlgorithmId.ECDsa, NistP384Oid);
					return new CompositeCsb(id, mldsa, ecdsa);
				}
			}
			throw Fail(id);
		}

		/// <summary>
		/// Creates a new instance of <see cref="CompositeCsb"/> for the specified private key info.
		/// </summary>
		public static ICsb CreateFromPrivateKeyInfo(PrivateKeyInfo privateKeyInfo)
		{
			var ki = privateKeyInfo.KeyAlgorithm;
			var key = privateKeyInfo.GetPrivateKeyBytes();

			var id = ki.Oid.Value;

			switch (id)
			{
				case MLDsa44Ed25519Sha512Oid:
					// 64 bytes: bytes 0 to 31 are the raw ML-DSA-44 private key and bytes 32 to 63
					// are the raw Ed25519 private key.
					if (key.Length != 64)
						throw new CryptographicException("Unexpected composite key length.");
					{
						var mldsaKey = new Segment<byte>(key, 0, 32).ToArray();
						var eddsaKey = new Segment<byte>(key, 32, 32).ToArray();
						var mldsa = new AsymmetricKeyAlgorithm();
						mldsa.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa44Oid, mldsaKey, AsymmetricKeyFormat.RawPrivateKey);
						var eddsa = new AsymmetricKeyAlgorithm();
						eddsa.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, Ed25519Oid, eddsaKey, AsymmetricKeyFormat.RawPrivateKey);
						return new CompositeCsb(id, mldsa, eddsa);
					}
				case MLDsa87EcdsaP384Sha512Oid:
					// 96 bytes: the first 32 are the ML-DSA-87 private key and the remaining 64
					// hold the ECDSA key in ECPrivateKey encoding.
					if (key.Length != 96)
						throw new CryptographicException("Unexpected composite key length.");
					{
						var mldsaKey = new Segment<byte>(key, 0, 32).ToArray();
						var ecdsaKey = new Segment<byte>(key, 32, 64).ToArray();
						var mldsa = new AsymmetricKeyAlgorithm();
						mldsa.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa87Oid, mldsaKey, AsymmetricKeyFormat.RawPrivateKey);
						var ecdsa = new AsymmetricKeyAlgorithm();
						var publicKey = privateKeyInfo.GetPublicKeyBytes();
						// When the key info also carries the combined public key, the ECDSA public
						// point is taken from its classic half and paired with the decoded private
						// scalar. Otherwise the ECDSA key is imported from its private encoding
						// alone.
						if (publicKey != null)
						{
							UnpackPublicKey(id, publicKey, out _, out var ecdsaPublic);
							EcPrivateKey.Decode(ecdsaKey, out var ecdsaPrivate, out _);
							var curve = KeyTools.GetCurveOid(NistP384Oid);
							var keyInfo = new PrivateKeyInfo(
								new EcPrivateKey(ecdsaPrivate, ecdsaPublic, (ObjectIdentifier)curve),
								AsymmetricKeyAlgorithmId.ECDsa);
							ecdsa.ImportKey(keyInfo);
						}
						else
						{
							ecdsa.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, NistP384Oid, ecdsaKey, AsymmetricKeyFormat.ECPrivateKey);
						}
						return new CompositeCsb(id, mldsa, ecdsa);
					}
			}
			throw Fail(id);
		}

		/// <summary>
		/// Creates a new instance of <see cref="CompositeCsb"/> for the specified public key info.
		/// </summary>
		public static ICsb CreateFromPublicKeyInfo(PublicKeyInfo publicKeyInfo)
		{
			var ki = publicKeyInfo.KeyAlgorithm;
			var key = publicKeyInfo.ToBytes();

			var id = ki.Oid.Value;

			// Runs before the switch, so an unsupported OID already fails inside MLDsaKeySize, and
			// a key of the wrong total length throws here.
			UnpackPublicKey(id, key, out var mldsaKey, out var otherKey);

			switch (id)
			{
				case MLDsa44Ed25519Sha512Oid:
				{
					var mldsa = new AsymmetricKeyAlgorithm();
					mldsa.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa44Oid, mldsaKey, AsymmetricKeyFormat.RawPublicKey);
					var eddsa = new AsymmetricKeyAlgorithm();
					eddsa.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, Ed25519Oid, otherKey, AsymmetricKeyFormat.RawPublicKey);
					return new CompositeCsb(id, mldsa, eddsa);
				}
				case MLDsa87EcdsaP384Sha512Oid:
				{
					var mldsa = new AsymmetricKeyAlgorithm();
					mldsa.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, MLDsa87Oid, mldsaKey, AsymmetricKeyFormat.RawPublicKey);
					var ecdsa = new AsymmetricKeyAlgorithm();
					ecdsa.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, NistP384Oid, otherKey, AsymmetricKeyFormat.RawPublicKey);
					return new CompositeCsb(id, mldsa, ecdsa);
				}
			}
			throw Fail(id);
		}

		private static Exception Fail(string id)
		{
			return new CryptographicException("Algorithm '" + id + "' is not a supported composite algorithm.");
		}

		/// <summary>
		/// Provides encoded contexts for ML-DSA and classic keys.
		/// </summary>
		private bool TryMakePair(SigContext context, out byte[] mldsaContext, out byte[] otherContext)
		{
			mldsaContext = context.Value;
			if (mldsaContext != null && mldsaContext.Length > 0)
			{
				if (mldsaContext.Length > MaxContextLength)
				{
					mldsaContext = null;
					otherContext = null;
					return false;
				}
				otherContext = new[] { (byte)mldsaContext.Length };
			}
			else
			{
				mldsaContext = EmptyArray.Bytes;
				otherContext = ZeroLengthPrefix;
			}
			return true;
		}

		/// <summary>
		/// Returns false when nothing would be left for the classic part. For example, with a first
		/// part of 2420 bytes, a 2484-byte input splits into 2420 and 64 bytes, while a 2420-byte
		/// input fails.
		/// </summary>
		private static bool Split(byte[] combinedSignature, int firstPartLength, out byte[] firstPart, out byte[] otherPart)
		{
			if (combinedSignature.Length <= firstPartLength)
			{
				firstPart = null;
				otherPart = null;
				return false;
			}
			firstPart = new Segment<byte>(combinedSignature, 0, firstPartLength).ToArray();
			otherPart = new Segment<byte>(combinedSignature, firstPartLength, combinedSignature.Length - firstPartLength).ToArray();
			return true;
		}

		private static void UnpackPublicKey(string id, byte[] combinedKey, out byte[] mldsaPublicBytes, out byte[] otherPublicBytes)
		{
			// The total length must match exactly, because the split point comes from the fixed
			// ML-DSA public key size and not from any length field.
			int mldsaLength = MLDsaKeySize(id);
			int otherLength = PublicKeySize(id);
			if (combinedKey.Length != mldsaLength + otherLength)
				throw new CryptographicException("Unexpected composite key length.");
			mldsaPublicBytes = new Segment<byte>(combinedKey, 0, mldsaLength).ToArray();
			otherPublicBytes = new Segment<byte>(combinedKey, mldsaLength, otherLength).ToArray();
		}

		/// <summary>
		/// Takes ownership of both key objects, which Dispose releases. The ECDSA variant signs in
		/// PKCS format, and the Ed25519 variant leaves _otherParameters null.
		/// </summary>
		private CompositeCsb(string id, AsymmetricKeyAlgorithm mldsa, AsymmetricKeyAlgorithm other)
		{
			_mldsaParameters = new SignatureParameters();
			switch (id)
			{
				case MLDsa44Ed25519Sha512Oid:
					_isEdDsa = true;
					break;
				case MLDsa87EcdsaP384Sha512Oid:
					_otherParameters = new SignatureParameters();
					_otherParameters.Format = SignatureFormat.Pkcs;
					break;
				default:
					throw new NotSupportedException();
			}
			_algorithmIdentifier = new AlgorithmIdentifier((ObjectIdentifier)id);
			_id = ToInternalAlgorithm(id);
			_hash = new HashingAlgorithm(HashingAlgorithmId.SHA512);
			// For example, the Ed25519 variant uses "COMPSIG-MLDSA44-Ed25519-SHA512". This one
			// value goes both into the message prefix and into the ML-DSA context.
			var context = EncodingTools.ASCII.GetBytes("COMPSIG-" + _id);
			_prefix = ByteArrayTools.Concat(DomainPrefix, context);
			_mldsaParameters.Context = context;
			_mldsa = mldsa;
			_other = other;
			_mldsaSignatureLength = SignatureLen(id);
			_keySize = EstSize(id) * 8;
		}

		public string Value => _id;

		public AsymmetricKeyAlgorithmId AlgorithmId => CompositeAlgorithmId;

		public int KeySize => _keySize;

		public void Dispose()
		{
			_mldsa.Dispose();
			_other.Dispose();
			_hash.Dispose();
		}

		public CspParameters GetCspParameters() => null;

		/// <summary>
		/// Lays out the private key as raw ML-DSA key followed by the raw Ed25519 key or the
		/// normalized EC private key, which matches the offsets CreateFromPrivateKeyInfo expects.
		/// The combined public key is included so that ECDSA import can restore the public point.
		/// </summary>
		public PrivateKeyInfo GetPrivateKeyInfo(bool compat)
		{
			var mldsa = _mldsa.GetPrivateKey();
			var other = _other.GetPrivateKey();
			var mldsaPrivateKey = mldsa.GetRawPrivateKey();
			var otherPrivateKey = _isEdDsa ? other.GetRawPrivateKey() : EcPrivateKey.Normalize(other.GetPrivateKeyBytes());
			var combinedPrivateKey = ByteArrayTools.Concat(mldsaPrivateKey, otherPrivateKey);
			var publicKey = GetPublicKey();
			return new PrivateKeyInfo(_algorithmIdentifier, combinedPrivateKey, publicKey);
		}

		public PublicKeyInfo GetPublicKeyInfo()
		{
			var combinedKey = GetPublicKey();
			return new PublicKeyInfo(_algorithmIdentifier, combinedKey);
		}

		/// <summary>
		/// The ML-DSA raw public key comes first and the classic one after it, which is the order
		/// UnpackPublicKey splits.
		/// </summary>
		public byte[] GetPublicKey()
		{
			return ByteArrayTools.Concat(_mldsa.GetRawPublicKey(), _other.GetRawPublicKey());
		}

		/// <summary>
		/// Both components sign the same bytes, and the ML-DSA signature must have its fixed
		/// length, so Split can later separate the concatenated result.
		/// </summary>
		public byte[] SignHash(byte[] data, SigContext context)
		{
			// Checked before hashing, so an over-long context throws instead of producing a
			// signature.
			if (!TryMakePair(context, out byte[] mldsaContext, out byte[] otherContext))
				throw new CryptographicException(ContextTooLongMessage);

			var dataHash = _hash.ComputeHash(data);

			// concatenate the domain separator prefix, the context prepended by its length and the message hash
			var finalBytes = ByteArrayTools.Concat(_prefix, otherContext, mldsaContext, dataHash);
			var signature = _mldsa.SignMessage(finalBytes, _mldsaParameters);
			var signature2 = _other.SignMessage(finalBytes, _otherParameters);

			if (signature.Length != _mldsaSignatureLength)
				throw new CryptographicException("Unexpected signature length.");
			return ByteArrayTools.Concat(signature, signature2);
		}

		/// <summary>
		/// Any malformed input, including a bad length or an over-long context, returns false
		/// instead of throwing. Both signatures must verify, and the classic one is checked only
		/// after ML-DSA succeeds.
		/// </summary>
		public bool VerifySignature(byte[] data, byte[] signature, SigContext context)
		{
			if (!Split(signature, _mldsaSignatureLength, out var mldsaSignature, out var otherSignature))
				return false;
			if (_id == MLDsa44Ed25519Sha512Id) // Ed25519 signatures have an exact length
			{
				if (otherSignature.Length != 64)
					return false;
			}
			if (!TryMakePair(context, out var mldsaContext, out var otherContext))
				return false;
			var dataHash = _hash.ComputeHash(data);
			var finalBytes = ByteArrayTools.Concat(_prefix, otherContext, mldsaContext, dataHash);
			if (!_mldsa.VerifyMessage(finalBytes, mldsaSignature, _mldsaParameters))
				return false;
			return _other.VerifyMessage(finalBytes, otherSignature, _otherParameters);
		}

		/// <summary>
		/// A single zero byte, used as the length prefix when the context is empty.
		/// </summary>
		private static readonly byte[] ZeroLengthPrefix = new byte[1];
		private static readonly byte[] DomainPrefix = EncodingTools.ASCII.GetBytes("CompositeAlgorithmSignatures2025");
	}
}
