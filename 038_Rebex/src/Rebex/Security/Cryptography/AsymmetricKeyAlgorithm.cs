using System;
using System.Numerics;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Cryptography.Pkcs;
using SignatureParameters = przdo.SignatureParameters;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// An asymmetric key (RSA, DSA, ECDSA or ECDH) on the platform's algorithms, or an Ed25519 key
	/// on swhhl.baxgh: generated or imported, it gives its raw public key and, for ECDH, the secret
	/// agreed with a peer's key.
	/// </summary>
	public class AsymmetricKeyAlgorithm : IDisposable
	{
		private AsymmetricKeyAlgorithmId algorithm;
		private AsymmetricAlgorithm key;
		private bool hasPrivateKey;
		private bool ownsKey = true;

		// a Diffie-Hellman key (the platform has none): the group, the private and public values
		private BigInteger dhP, dhG, dhX, dhY;

		// an X25519 key (ECDH on curve25519, which the platform lacks): the private scalar and the
		// public u-coordinate, 32 bytes each, little-endian as RFC 7748 encodes them
		private byte[] x25519Private, x25519Public;

		// an Ed25519 key (the platform has no EdDSA): the managed swhhl.baxgh, and its 32-byte seed
		// when the private part is held
		private swhhl.baxgh ed25519;
		private byte[] ed25519Seed;

		/// <summary>
		/// Gets the algorithm of the current key.
		/// </summary>
		public AsymmetricKeyAlgorithmId Algorithm
		{
			get { return algorithm; }
		}

		/// <summary>
		/// Gets the size of the current key in bits.
		/// </summary>
		public int KeySize
		{
			get
			{
				if (x25519Private != null || ed25519 != null)
					return 256;
				return algorithm == AsymmetricKeyAlgorithmId.DiffieHellman && key == null ? (int)dhP.GetBitLength() : GetKey().KeySize;
			}
		}

		/// <summary>
		/// Tells whether keys of the algorithm (DH groups of any size), on the curve given by its OID or name (ECDSA and
		/// ECDH), of the size given (0 for any), can be made here.
		/// </summary>
		public static bool IsSupported(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize)
		{
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.DSA:
				case AsymmetricKeyAlgorithmId.DiffieHellman:
					return true;
				case AsymmetricKeyAlgorithmId.EdDsa:
					return IsEd25519(curve) && (keySize == 0 || keySize == 256);
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					if (algorithm == AsymmetricKeyAlgorithmId.ECDH && IsCurve25519(curve))
						return keySize == 0 || keySize == 256;
					try
					{
						using (AsymmetricAlgorithm ec = CreateEc(algorithm, curve))
							return keySize == 0 || ec.KeySize == keySize;
					}
					catch (System.Security.Cryptography.CryptographicException)
					{
						return false;
					}
					catch (PlatformNotSupportedException)
					{
						return false;
					}
				default:
					return false;
			}
		}

		/// <summary>
		/// Generates an ECDSA, ECDH or Ed25519 key on the curve given by its OID or name.
		/// </summary>
		public void GenerateKey(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize = 0)
		{
			// RSA and DSA have no curve; 0 takes the default size
			if (algorithm == AsymmetricKeyAlgorithmId.RSA || algorithm == AsymmetricKeyAlgorithmId.DSA)
			{
				GenerateKey(algorithm, keySize != 0 ? keySize : (algorithm == AsymmetricKeyAlgorithmId.RSA ? 2048 : 1024));
				return;
			}
			if (algorithm == AsymmetricKeyAlgorithmId.ECDH && IsCurve25519(curve))
			{
				SetKey(algorithm, null);
				x25519Private = RandomNumberGenerator.GetBytes(32);
				x25519Public = X25519(x25519Private, X25519BasePoint);
				return;
			}
			if (algorithm == AsymmetricKeyAlgorithmId.EdDsa)
			{
				if (!IsEd25519(curve))
					throw Unsupported(algorithm);
				SetEd25519(RandomNumberGenerator.GetBytes(32), null);
				return;
			}
			SetKey(algorithm, CreateEc(algorithm, curve));
		}

		/// <summary>
		/// Generates an RSA or DSA key of the size given.
		/// </summary>
		public void GenerateKey(AsymmetricKeyAlgorithmId algorithm, int keySize)
		{
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA: SetKey(algorithm, RSA.Create(keySize)); break;
				case AsymmetricKeyAlgorithmId.DSA: SetKey(algorithm, DSA.Create(keySize)); break;
				default: throw Unsupported(algorithm);
			}
		}

		/// <summary>
		/// Imports an RSA, DSA, ECDSA or Ed25519 private key.
		/// </summary>
		public void ImportKey(PrivateKeyInfo privateKey)
		{
			RSA rsa;
			DSA dsa;
			switch (privateKey.KeyAlgorithm.Oid)
			{
				case Oids.RSAEncryption:
					rsa = RSA.Create();
					rsa.ImportParameters(privateKey.GetRSAParameters());
					SetKey(AsymmetricKeyAlgorithmId.RSA, rsa);
					break;
				case Oids.DSA:
					dsa = DSA.Create();
					dsa.ImportParameters(privateKey.GetDSAParameters());
					SetKey(AsymmetricKeyAlgorithmId.DSA, dsa);
					break;
				case PrivateKeyInfo.EcPublicKeyOid:
					ECDsa ecdsa = ECDsa.Create();
					ecdsa.ImportPkcs8PrivateKey(privateKey.Encode(), out _);
					SetKey(AsymmetricKeyAlgorithmId.ECDsa, ecdsa);
					break;
				case Oids.Ed25519:
					// the seed, or the seed followed by the public key (OpenSSH's form)
					byte[] raw = privateKey.GetRawPrivateKey();
					if (raw.Length != 32 && raw.Length != 64)
						throw new CryptographicException("Invalid Ed25519 private key.");
					SetEd25519(raw.AsSpan(0, 32).ToArray(), raw.Length == 64 ? raw.AsSpan(32).ToArray() : null);
					break;
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", privateKey.KeyAlgorithm.Oid));
			}
		}

		/// <summary>
		/// Imports a Diffie-Hellman group (P and G), with the private value X when given; a
		/// random X is chosen when not.
		/// </summary>
		public void ImportKey(DiffieHellmanParameters parameters)
		{
			if (parameters.P == null || parameters.G == null)
				throw new CryptographicException("Diffie-Hellman parameters need P and G.");
			BigInteger p = new BigInteger(parameters.P, true, true);
			BigInteger g = new BigInteger(parameters.G, true, true);
			if (p < 7 || g < 2 || g > p - 2)
				throw new CryptographicException("Invalid Diffie-Hellman parameters.");
			BigInteger x;
			if (parameters.X != null)
			{
				x = new BigInteger(parameters.X, true, true);
			}
			else
			{
				// a random X in [2, P - 2]
				byte[] random = RandomNumberGenerator.GetBytes(parameters.P.Length + 8);
				x = new BigInteger(random, true, true) % (p - 3) + 2;
			}
			SetKey(AsymmetricKeyAlgorithmId.DiffieHellman, null);
			dhP = p;
			dhG = g;
			dhX = x;
			dhY = BigInteger.ModPow(g, x, p);
		}

		/// <summary>
		/// Imports an RSA key (a public key when the parameters have no D).
		/// </summary>
		public void ImportKey(RSAParameters parameters)
		{
			SetKey(AsymmetricKeyAlgorithmId.RSA, RSA.Create(parameters), parameters.D != null);
		}

		/// <summary>
		/// Imports a DSA key (a public key when the parameters have no X).
		/// </summary>
		public void ImportKey(DSAParameters parameters)
		{
			// SSH's mpints carry a leading zero where the top bit is set; the platform wants G and Y
			// as long as P, X as long as Q
			int pLength = Unsigned(parameters.P).Length, qLength = Unsigned(parameters.Q).Length;
			parameters.P = Unsigned(parameters.P, pLength);
			parameters.Q = Unsigned(parameters.Q, qLength);
			parameters.G = Unsigned(parameters.G, pLength);
			parameters.Y = Unsigned(parameters.Y, pLength);
			if (parameters.X != null)
				parameters.X = Unsigned(parameters.X, qLength);
			SetKey(AsymmetricKeyAlgorithmId.DSA, DSA.Create(parameters), parameters.X != null);
		}

		internal static byte[] Unsigned(byte[] value, int length = 0)
		{
			byte[] bytes = new BigInteger(value, true, true).ToByteArray(true, true);
			if (bytes.Length >= length)
				return bytes;
			byte[] padded = new byte[length];
			Buffer.BlockCopy(bytes, 0, padded, length - bytes.Length, bytes.Length);
			return padded;
		}

		/// <summary>
		/// Imports an RSA, DSA, ECDSA or Ed25519 public key.
		/// </summary>
		public void ImportKey(PublicKeyInfo publicKey)
		{
			if (publicKey.KeyAlgorithm.Oid == Oids.Ed25519)
			{
				ImportKey(AsymmetricKeyAlgorithmId.EdDsa, Oids.Ed25519, publicKey.ToBytes(), AsymmetricKeyFormat.RawPublicKey);
				return;
			}
			AsymmetricKeyAlgorithmId id;
			AsymmetricAlgorithm k;
			switch (publicKey.KeyAlgorithm.Oid)
			{
				case Oids.RSAEncryption: id = AsymmetricKeyAlgorithmId.RSA; k = RSA.Create(); break;
				case Oids.DSA: id = AsymmetricKeyAlgorithmId.DSA; k = DSA.Create(); break;
				case PrivateKeyInfo.EcPublicKeyOid: id = AsymmetricKeyAlgorithmId.ECDsa; k = ECDsa.Create(); break;
				default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", publicKey.KeyAlgorithm.Oid));
			}
			k.ImportSubjectPublicKeyInfo(publicKey.Encode(), out _);
			SetKey(id, k, false);
		}

		/// <summary>
		/// Imports a raw public key: an Ed25519 key of 32 bytes.
		/// </summary>
		public void ImportKey(AsymmetricKeyAlgorithmId algorithm, string curve, byte[] data, AsymmetricKeyFormat format)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			if (algorithm != AsymmetricKeyAlgorithmId.EdDsa || format != AsymmetricKeyFormat.RawPublicKey || !IsEd25519(curve))
				throw Unsupported(algorithm);
			if (data.Length != 32)
				throw new CryptographicException("Invalid Ed25519 public key.");
			SetEd25519(null, (byte[])data.Clone());
		}

		private void SetEd25519(byte[] seed, byte[] publicKey)
		{
			SetKey(AsymmetricKeyAlgorithmId.EdDsa, null, seed != null);
			ed25519 = new swhhl.baxgh(seed, publicKey);
			ed25519Seed = seed;
		}

		private static bool IsEd25519(string curve)
		{
			return curve == Oids.Ed25519 || curve == Oids.LegacyEd25519 || string.Equals(curve, "Ed25519", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Wraps a key of the platform (RSA, DSA, ECDSA or ECDH); when ownsKey is false, disposing
		/// this object leaves the key undisposed.
		/// </summary>
		public static AsymmetricKeyAlgorithm Wrap(AsymmetricAlgorithm algorithm, bool ownsKey)
		{
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");
			AsymmetricKeyAlgorithmId id;
			if (algorithm is RSA) id = AsymmetricKeyAlgorithmId.RSA;
			else if (algorithm is DSA) id = AsymmetricKeyAlgorithmId.DSA;
			else if (algorithm is ECDsa) id = AsymmetricKeyAlgorithmId.ECDsa;
			else if (algorithm is ECDiffieHellman) id = AsymmetricKeyAlgorithmId.ECDH;
			else throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", algorithm.GetType().Name));

			bool hasPrivate;
			try
			{
				algorithm.ExportPkcs8PrivateKey();
				hasPrivate = true;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				hasPrivate = false;
			}

			var result = new AsymmetricKeyAlgorithm();
			result.SetKey(id, algorithm, hasPrivate);
			result.ownsKey = ownsKey;
			return result;
		}

		/// <summary>
		/// Creates a copy of this key, which owns its own platform key.
		/// </summary>
		public AsymmetricKeyAlgorithm Clone()
		{
			if (ed25519 != null)
			{
				var ed = new AsymmetricKeyAlgorithm();
				ed.SetEd25519(ed25519Seed, (byte[])ed25519.bksmt.Clone());
				return ed;
			}
			AsymmetricAlgorithm k = GetKey();
			AsymmetricAlgorithm copy;
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA: copy = RSA.Create(); break;
				case AsymmetricKeyAlgorithmId.DSA: copy = DSA.Create(); break;
				case AsymmetricKeyAlgorithmId.ECDsa: copy = ECDsa.Create(); break;
				case AsymmetricKeyAlgorithmId.ECDH: copy = ECDiffieHellman.Create(); break;
				default: throw Unsupported(algorithm);
			}
			if (hasPrivateKey)
				copy.ImportPkcs8PrivateKey(k.ExportPkcs8PrivateKey(), out _);
			else
				copy.ImportSubjectPublicKeyInfo(k.ExportSubjectPublicKeyInfo(), out _);
			var result = new AsymmetricKeyAlgorithm();
			result.SetKey(algorithm, copy, hasPrivateKey);
			return result;
		}

		/// <summary>
		/// Gets a value indicating whether the key has its private part.
		/// </summary>
		public bool HasPrivateKey
		{
			get { return (key != null || !dhX.IsZero || x25519Private != null || ed25519 != null) && hasPrivateKey; }
		}

		/// <summary>
		/// Exports the private key.
		/// </summary>
		public PrivateKeyInfo GetPrivateKey()
		{
			if (!HasPrivateKey)
				throw new CryptographicException("The key has no private part.");
			// an Ed25519 key as OpenSSH keeps it: the seed followed by the public key
			if (ed25519 != null)
				return new PrivateKeyInfo(new AlgorithmIdentifier(Oids.Ed25519), przdo.mzwzo.rjhmi(ed25519Seed, ed25519.bksmt), null, AsymmetricKeyAlgorithmId.EdDsa);
			return PrivateKeyInfo.Decode(GetKey().ExportPkcs8PrivateKey());
		}

		/// <summary>
		/// Exports the public key.
		/// </summary>
		public PublicKeyInfo GetPublicKey()
		{
			if (ed25519 != null)
				return new PublicKeyInfo(new AlgorithmIdentifier(Oids.Ed25519), (byte[])ed25519.bksmt.Clone());
			return PublicKeyInfo.Decode(GetKey().ExportSubjectPublicKeyInfo());
		}

		/// <summary>
		/// Verifies a signature of a hash: PKCS #1 v1.5 for RSA; for DSA and ECDSA, r and s
		/// each as long as the group order, back to back.
		/// </summary>
		public bool VerifyHash(byte[] hash, SignatureHashAlgorithm hashAlgorithm, byte[] signature)
		{
			if (hash == null)
				throw new ArgumentNullException("hash");
			if (signature == null)
				throw new ArgumentNullException("signature");
			AsymmetricAlgorithm k = GetKey();
			RSA rsa = k as RSA;
			if (rsa != null)
				return rsa.VerifyHash(hash, signature, GetHashName(hashAlgorithm), RSASignaturePadding.Pkcs1);
			DSA dsa = k as DSA;
			if (dsa != null)
				return dsa.VerifySignature(hash, signature);
			ECDsa ecdsa = k as ECDsa;
			if (ecdsa != null)
				return ecdsa.VerifyHash(hash, signature);
			throw Unsupported(algorithm);
		}

		/// <summary>
		/// Verifies a signature of a message, hashed with the parameters' hash algorithm: the
		/// signature in the parameters' format (Raw: r and s back to back; Pkcs: DER for DSA and
		/// ECDSA), with PSS padding for RSA when the parameters ask for it.
		/// </summary>
		public bool VerifyMessage(byte[] message, byte[] signature, SignatureParameters parameters)
		{
			if (message == null)
				throw new ArgumentNullException("message");
			if (signature == null)
				throw new ArgumentNullException("signature");
			HashingAlgorithmId hashAlgorithm = GetHashAlgorithm(parameters);
			// EdDSA signs the message whole, hashing it on its own
			if (ed25519 != null)
				return ((ISignVerifyMessage)ed25519).VerifyMessage(message, hashAlgorithm, signature);
			byte[] hash = HashingAlgorithm.ComputeHash(hashAlgorithm, message);
			AsymmetricAlgorithm k = GetKey();
			RSA rsa = k as RSA;
			if (rsa != null)
				return rsa.VerifyHash(hash, signature, GetHashName(przdo.jhege.tbuoh(hashAlgorithm)), GetPadding(parameters));
			DSA dsa = k as DSA;
			if (dsa != null)
				return dsa.VerifySignature(hash, signature, GetSignatureFormat(parameters));
			ECDsa ecdsa = k as ECDsa;
			if (ecdsa != null)
				return ecdsa.VerifyHash(hash, signature, GetSignatureFormat(parameters));
			throw Unsupported(algorithm);
		}

		/// <summary>
		/// Signs a hash (or the data, hashed first, when the parameters' HashInput is set), the
		/// signature in the parameters' format.
		/// </summary>
		public byte[] SignHash(byte[] data, SignatureParameters parameters)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			if (!HasPrivateKey)
				throw new CryptographicException("The key has no private part.");
			if (ed25519 != null)
				throw Unsupported(algorithm);
			HashingAlgorithmId hashAlgorithm = GetHashAlgorithm(parameters);
			byte[] hash = parameters != null && parameters.HashInput ? HashingAlgorithm.ComputeHash(hashAlgorithm, data) : data;
			AsymmetricAlgorithm k = GetKey();
			RSA rsa = k as RSA;
			if (rsa != null)
				return rsa.SignHash(hash, GetHashName(przdo.jhege.tbuoh(hashAlgorithm)), GetPadding(parameters));
			DSA dsa = k as DSA;
			if (dsa != null)
				return dsa.CreateSignature(hash, GetSignatureFormat(parameters));
			ECDsa ecdsa = k as ECDsa;
			if (ecdsa != null)
				return ecdsa.SignHash(hash, GetSignatureFormat(parameters));
			throw Unsupported(algorithm);
		}

		/// <summary>
		/// Signs a message hashed with the parameters' hash algorithm (as VerifyMessage checks it).
		/// </summary>
		public byte[] SignMessage(byte[] message, SignatureParameters parameters)
		{
			if (ed25519 != null || message == null)
				return SignMessage(message);
			return SignHash(parameters != null && parameters.HashInput ? message : HashingAlgorithm.ComputeHash(GetHashAlgorithm(parameters), message), parameters);
		}

		/// <summary>
		/// Signs a message with the key's default hash (Ed25519 signs the message whole, with
		/// SHA-512).
		/// </summary>
		public byte[] SignMessage(byte[] message)
		{
			if (ed25519 != null)
			{
				if (message == null)
					throw new ArgumentNullException("message");
				if (!HasPrivateKey)
					throw new CryptographicException("The key has no private part.");
				return ((ISignVerifyMessage)ed25519).SignMessage(message, HashingAlgorithmId.SHA512);
			}
			return SignHash(message, new SignatureParameters { HashInput = true });
		}

		private HashingAlgorithmId GetHashAlgorithm(SignatureParameters parameters)
		{
			HashingAlgorithmId hashAlgorithm = parameters != null ? parameters.HashAlgorithm : HashingAlgorithmId.None;
			return hashAlgorithm != HashingAlgorithmId.None ? hashAlgorithm : przdo.jhege.fpiht(algorithm, KeySize);
		}

		private static RSASignaturePadding GetPadding(SignatureParameters parameters)
		{
			return parameters != null && parameters.PaddingScheme == SignaturePaddingScheme.Pss ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1;
		}

		private static DSASignatureFormat GetSignatureFormat(SignatureParameters parameters)
		{
			return parameters != null && parameters.Format == SignatureFormat.Pkcs ? DSASignatureFormat.Rfc3279DerSequence : DSASignatureFormat.IeeeP1363FixedFieldConcatenation;
		}

		/// <summary>
		/// Same as <see cref="GetRawPublicKey"/>: the public value sent in a key exchange.
		/// </summary>
		public byte[] GetDHPublicKey()
		{
			return GetRawPublicKey();
		}

		/// <summary>
		/// Same as <see cref="GetSharedSecret"/>: the secret agreed with the peer's public value.
		/// </summary>
		public byte[] CreateKeyExchange(byte[] otherPublicKey)
		{
			return GetSharedSecret(otherPublicKey);
		}

		private static bool IsCurve25519(string curve)
		{
			return curve == "1.3.101.110" || curve == CurveNames.Curve25519 || curve == CurveNames.X25519;
		}

		private static readonly byte[] X25519BasePoint = { 9, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

		private static readonly BigInteger X25519Prime = BigInteger.Pow(2, 255) - 19;

		// the X25519 function of RFC 7748: the Montgomery ladder on curve25519 over u-coordinates
		private static byte[] X25519(byte[] scalar, byte[] u)
		{
			byte[] k = (byte[])scalar.Clone();
			k[0] &= 248;
			k[31] &= 127;
			k[31] |= 64;
			byte[] uBytes = (byte[])u.Clone();
			uBytes[31] &= 127;
			BigInteger kValue = new BigInteger(k, true, false);
			BigInteger x1 = new BigInteger(uBytes, true, false);
			BigInteger x2 = BigInteger.One, z2 = BigInteger.Zero, x3 = x1, z3 = BigInteger.One, t;
			int swap = 0;
			for (int i = 254; i >= 0; i--)
			{
				int bit = (int)((kValue >> i) & 1);
				swap ^= bit;
				if (swap == 1)
				{
					t = x2; x2 = x3; x3 = t;
					t = z2; z2 = z3; z3 = t;
				}
				swap = bit;
				BigInteger a = Mod(x2 + z2), aa = Mod(a * a), b = Mod(x2 - z2), bb = Mod(b * b), e = Mod(aa - bb);
				BigInteger c = Mod(x3 + z3), d = Mod(x3 - z3), da = Mod(d * a), cb = Mod(c * b);
				x3 = Mod((da + cb) * (da + cb));
				z3 = Mod(x1 * (da - cb) * (da - cb));
				x2 = Mod(aa * bb);
				z2 = Mod(e * (aa + 121665 * e));
			}
			if (swap == 1)
			{
				x2 = x3;
				z2 = z3;
			}
			BigInteger result = Mod(x2 * BigInteger.ModPow(z2, X25519Prime - 2, X25519Prime));
			byte[] bytes = result.ToByteArray(true, false);
			byte[] output = new byte[32];
			Buffer.BlockCopy(bytes, 0, output, 0, Math.Min(bytes.Length, 32));
			return output;
		}

		private static BigInteger Mod(BigInteger value)
		{
			BigInteger r = value % X25519Prime;
			return r.Sign < 0 ? r + X25519Prime : r;
		}

		private static HashAlgorithmName GetHashName(SignatureHashAlgorithm hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5: return HashAlgorithmName.MD5;
				case SignatureHashAlgorithm.SHA1: return HashAlgorithmName.SHA1;
				case SignatureHashAlgorithm.SHA256: return HashAlgorithmName.SHA256;
				case SignatureHashAlgorithm.SHA384: return HashAlgorithmName.SHA384;
				case SignatureHashAlgorithm.SHA512: return HashAlgorithmName.SHA512;
				default: throw new CryptographicException(StringUtil.Format("Hash algorithm '{0}' is not supported.", hashAlgorithm));
			}
		}

		/// <summary>
		/// Gets the raw public key: the uncompressed point (04, X, Y) for ECDSA and ECDH, the
		/// modulus for RSA, Y for DSA and Diffie-Hellman.
		/// </summary>
		public byte[] GetRawPublicKey()
		{
			if (algorithm == AsymmetricKeyAlgorithmId.DiffieHellman && key == null)
				return dhY.ToByteArray(true, true);
			if (x25519Public != null)
				return (byte[])x25519Public.Clone();
			if (ed25519 != null)
				return (byte[])ed25519.bksmt.Clone();
			AsymmetricAlgorithm k = GetKey();
			ECDsa ecdsa = k as ECDsa;
			ECDiffieHellman ecdh = k as ECDiffieHellman;
			if (ecdsa != null || ecdh != null)
			{
				ECParameters p = ecdsa != null ? ecdsa.ExportParameters(false) : ecdh.ExportParameters(false);
				byte[] point = new byte[1 + p.Q.X.Length + p.Q.Y.Length];
				point[0] = 4;
				p.Q.X.CopyTo(point, 1);
				p.Q.Y.CopyTo(point, 1 + p.Q.X.Length);
				return point;
			}
			RSA rsa = k as RSA;
			if (rsa != null)
				return rsa.ExportParameters(false).Modulus;
			return ((DSA)k).ExportParameters(false).Y;
		}

		/// <summary>
		/// Gets the raw secret agreed with the peer's ECDH public key (an uncompressed point) or
		/// Diffie-Hellman public value.
		/// </summary>
		public byte[] GetSharedSecret(byte[] otherPublicKey)
		{
			if (algorithm == AsymmetricKeyAlgorithmId.DiffieHellman && key == null)
			{
				if (otherPublicKey == null)
					throw new ArgumentNullException("otherPublicKey");
				// the peer's value must lie in [2, P - 2]
				BigInteger other = new BigInteger(otherPublicKey, true, true);
				if (other < 2 || other > dhP - 2)
					throw new CryptographicException("Invalid Diffie-Hellman public value.");
				return BigInteger.ModPow(other, dhX, dhP).ToByteArray(true, true);
			}
			if (x25519Private != null)
			{
				if (otherPublicKey == null || otherPublicKey.Length != 32)
					throw new CryptographicException("Invalid X25519 public key.");
				byte[] secret = X25519(x25519Private, otherPublicKey);
				// a peer's point of small order gives all zeros (RFC 7748, section 6.1)
				if (Array.TrueForAll(secret, b => b == 0))
					throw new CryptographicException("Invalid X25519 public key.");
				return secret;
			}
			ECDiffieHellman ecdh = GetEcdh();
			using (ECDiffieHellman other = ImportPeer(ecdh, otherPublicKey))
				return ecdh.DeriveRawSecretAgreement(other.PublicKey);
		}

		/// <summary>
		/// Gets a deriver of key material from the secret agreed with the peer's ECDH public key.
		/// </summary>
		public KeyMaterialDeriver GetKeyMaterialDeriver(byte[] otherPublicKey)
		{
			ECDiffieHellman ecdh = GetEcdh();
			return new EcdhDeriver(ecdh, ImportPeer(ecdh, otherPublicKey));
		}

		public void Dispose()
		{
			if (key != null && ownsKey)
				key.Dispose();
			key = null;
		}

		private void SetKey(AsymmetricKeyAlgorithmId algorithm, AsymmetricAlgorithm key, bool hasPrivateKey = true)
		{
			Dispose();
			dhP = dhG = dhX = dhY = BigInteger.Zero;
			x25519Private = x25519Public = ed25519Seed = null;
			ed25519 = null;
			this.algorithm = algorithm;
			this.key = key;
			this.hasPrivateKey = hasPrivateKey;
			ownsKey = true;
		}

		private AsymmetricAlgorithm GetKey()
		{
			if (key == null)
				throw new InvalidOperationException("No key has been generated or imported.");
			return key;
		}

		private ECDiffieHellman GetEcdh()
		{
			ECDiffieHellman ecdh = GetKey() as ECDiffieHellman;
			if (ecdh == null)
				throw new CryptographicException("Not an ECDH key.");
			return ecdh;
		}

		private static ECDiffieHellman ImportPeer(ECDiffieHellman ecdh, byte[] point)
		{
			ECParameters p = ecdh.ExportParameters(false);
			int size = p.Q.X.Length;
			if (point == null || point.Length != 1 + 2 * size || point[0] != 4)
				throw new CryptographicException("Invalid ECDH public key.");
			var peer = new ECParameters();
			peer.Curve = p.Curve;
			peer.Q.X = new byte[size];
			peer.Q.Y = new byte[size];
			Buffer.BlockCopy(point, 1, peer.Q.X, 0, size);
			Buffer.BlockCopy(point, 1 + size, peer.Q.Y, 0, size);
			return ECDiffieHellman.Create(peer);
		}

		private static AsymmetricAlgorithm CreateEc(AsymmetricKeyAlgorithmId algorithm, string curve)
		{
			ECCurve c = ECCurve.CreateFromValue(GetCurveOid(curve));
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.ECDsa: return ECDsa.Create(c);
				case AsymmetricKeyAlgorithmId.ECDH: return ECDiffieHellman.Create(c);
				default: throw Unsupported(algorithm);
			}
		}

		private static string GetCurveOid(string curve)
		{
			switch (curve)
			{
				case CurveNames.NistP256:
				case CurveNames.Secp256R1: return "1.2.840.10045.3.1.7";
				case CurveNames.NistP384:
				case CurveNames.Secp384R1: return "1.3.132.0.34";
				case CurveNames.NistP521:
				case CurveNames.Secp521R1: return "1.3.132.0.35";
				case CurveNames.Secp256K1: return "1.3.132.0.10";
				case CurveNames.BrainpoolP256R1: return "1.3.36.3.3.2.8.1.1.7";
				case CurveNames.BrainpoolP384R1: return "1.3.36.3.3.2.8.1.1.11";
				case CurveNames.BrainpoolP512R1: return "1.3.36.3.3.2.8.1.1.13";
				default: return curve;
			}
		}

		private static CryptographicException Unsupported(AsymmetricKeyAlgorithmId algorithm)
		{
			return new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", algorithm));
		}

		/// <summary>
		/// Derives from the ECDH secret by the platform's HASH, HMAC and TLS PRF functions.
		/// </summary>
		private class EcdhDeriver : KeyMaterialDeriver
		{
			private readonly ECDiffieHellman ecdh;
			private readonly ECDiffieHellman other;

			public EcdhDeriver(ECDiffieHellman ecdh, ECDiffieHellman other)
			{
				this.ecdh = ecdh;
				this.other = other;
			}

			public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters)
			{
				var hash = new HashAlgorithmName(parameters.HashAlgorithm.ToString());
				switch (parameters.KeyDerivationFunction)
				{
					case "HASH":
						return ecdh.DeriveKeyFromHash(other.PublicKey, hash, parameters.SecretPrepend, parameters.SecretAppend);
					case "HMAC":
						return ecdh.DeriveKeyFromHmac(other.PublicKey, hash, parameters.HmacKey, parameters.SecretPrepend, parameters.SecretAppend);
					case "TLS_PRF":
						return ecdh.DeriveKeyTls(other.PublicKey, parameters.Label, parameters.Seed);
					default:
						throw new NotSupportedException("Key derivation function not supported.");
				}
			}

			internal override void Dispose(bool disposing)
			{
				if (disposing)
					other.Dispose();
			}
		}
	}
}
