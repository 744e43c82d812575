using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// An asymmetric key (RSA, DSA, ECDSA or ECDH) on the platform's algorithms: generated or
	/// imported, it gives its raw public key and, for ECDH, the secret agreed with a peer's key.
	/// </summary>
	public class AsymmetricKeyAlgorithm : IDisposable
	{
		private AsymmetricKeyAlgorithmId algorithm;
		private AsymmetricAlgorithm key;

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
			get { return GetKey().KeySize; }
		}

		/// <summary>
		/// Tells whether keys of the algorithm, on the curve given by its OID or name (ECDSA and
		/// ECDH), of the size given (0 for any), can be made here.
		/// </summary>
		public static bool IsSupported(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize)
		{
			switch (algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.DSA:
					return true;
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					try
					{
						using (AsymmetricAlgorithm ec = CreateEc(algorithm, curve))
							return keySize == 0 || ec.KeySize == keySize;
					}
					catch (CryptographicException)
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
		/// Generates an ECDSA or ECDH key on the curve given by its OID or name.
		/// </summary>
		public void GenerateKey(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize = 0)
		{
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
		/// Imports an RSA or DSA private key.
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
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", privateKey.KeyAlgorithm.Oid));
			}
		}

		/// <summary>
		/// Gets the raw public key: the uncompressed point (04, X, Y) for ECDSA and ECDH, the
		/// modulus for RSA, Y for DSA.
		/// </summary>
		public byte[] GetRawPublicKey()
		{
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
		/// Gets the raw secret agreed with the peer's ECDH public key (an uncompressed point).
		/// </summary>
		public byte[] GetSharedSecret(byte[] otherPublicKey)
		{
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
			if (key != null)
				key.Dispose();
			key = null;
		}

		private void SetKey(AsymmetricKeyAlgorithmId algorithm, AsymmetricAlgorithm key)
		{
			Dispose();
			this.algorithm = algorithm;
			this.key = key;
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
