using System;
using System.Security.Cryptography;

using Java.Math;
using Java.Security;
using Java.Security.Spec;
using Javax.Crypto;
using Javax.Crypto.Spec;

namespace Rebex.Security.Cryptography
{
	using DiffieHellmanPublicKey = DHPublicKeySpec;
	
	/// <summary>
	/// The Diffie-Hellman key exchange algorithm implemented using native cryptography.
	/// </summary>
	public class DiffieHellmanNative : DiffieHellman
	{
		private DHParameterSpec _params;
		private KeyPair _key;

		/// <summary>
		/// Constructor.
		/// Creates a new instance of the Diffie-Hellman key agreement implemented using native cryptography,
		/// using the key pair size of 2048 bits.
		/// </summary>
		public DiffieHellmanNative()
			: this(2048)
		{
		}

		/// <summary>
		/// Constructor.
		/// Creates a new instance of the Diffie-Hellman key agreement implemented using native cryptography,
		/// using the given key pair size.
		/// </summary>
		/// <param name="keySize"> Size of the key pair in bits. </param>
		/// <exception cref="CryptographicException">
		/// <paramref name="keySize"/> is outside the supported range.
		/// </exception>
		public DiffieHellmanNative(int keySize)
		{
			var minKeySize = 512;
			var maxKeySize = 4096;
			// Sizes outside 512 to 4096 bits are rejected before any state is set.
			if (keySize < minKeySize || keySize > maxKeySize)
			{
				// unsupported key size
				throw new CryptographicException("Unsupported key size ({0}).", keySize.ToString());
			}
			KeySizeValue = keySize;
			LegalKeySizesValue = new KeySizes[1] { new KeySizes(minKeySize, maxKeySize, 1) };
		}

		/// <summary>
		/// Register DiffieHellman implementation using native cryptography.
		/// </summary>
		public static void Enable()
		{
			// The factory answers only the exact name "diffie-hellman" and returns null for every
			// other name, so other registrations can handle them.
			AsymmetricKeyAlgorithm.Register(name => name == "diffie-hellman" ? new DiffieHellmanNative() : (object)null);
		}

		/// <summary>
		/// Gets the local party public key.
		/// </summary>
		public override byte[] GetPublicKey()
		{
			try
			{
				var public_key = (DiffieHellmanPublicKey) KeyFactory.GetInstance("DH").GetKeySpec(_key.Public, Java.Lang.Class.FromType(typeof(DiffieHellmanPublicKey)));
				// Java's ToByteArray may add a leading zero sign byte, and Trim strips it so the
				// peer gets the plain magnitude.
				var result = BigIntHelper.Trim(public_key.GetY().ToByteArray());
				return result;
			}
			catch (Java.Lang.Exception ex)
			{
				throw new CryptographicException("Unable to get public key.", ex);
			}
		}

		/// <summary>
		/// Computes a shared secret key.
		/// </summary>
		public override byte[] GetSharedSecretKey(byte[] otherPublicKey)
		{
			try
			{
				// Padding keeps a peer value whose top bit is set from being read as negative by
				// the two's-complement BigInteger constructor.
				otherPublicKey = BigIntHelper.Pad(otherPublicKey);
				var factory = KeyFactory.GetInstance("DH");
				// The peer key is built from the local p and g, so _params and _key must already
				// be set by ImportParameters or ExportParameters.
				var key_spec = new DiffieHellmanPublicKey(new BigInteger(otherPublicKey), _params.GetP(), _params.GetG());
				var otherPublic = factory.GeneratePublic(key_spec);

				var keyAgreement = KeyAgreement.GetInstance("DH");
				keyAgreement.Init(_key.Private);
				keyAgreement.DoPhase(otherPublic, true);

				var key = keyAgreement.GenerateSecret();
				// The agreed secret is trimmed of leading zero bytes, so its length can be shorter
				// than the modulus.
				key = BigIntHelper.Trim(key);
				return key;
			}
			catch (Java.Lang.Exception ex)
			{
				throw new CryptographicException("Unable to get shared secret key.", ex);
			}
		}

		/// <summary>
		/// Imports the Diffie-Hellman parameters from a <see cref="DiffieHellmanParameters"/> structure.
		/// </summary>
		/// <param name="parameters"> Holds the parameters to import. </param>
		public override void ImportParameters(DiffieHellmanParameters parameters)
		{
			// Normalize rejects a missing or one-byte P before any Java object is created.
			parameters = Normalize(parameters, false);
			try
			{
				var p = ToBigInteger(parameters.P);
				var g = ToBigInteger(parameters.G);
				_params = new DHParameterSpec(p, g);
				// After an import the key size follows the bit length of the imported prime, not
				// the size given to the constructor.
				KeySizeValue = p.BitLength();

				if (parameters.X != null)
				{
					var factory = KeyFactory.GetInstance("DH");

					// local party
					var x = ToBigInteger(parameters.X);
					var private_key_spec = new DHPrivateKeySpec(x, p, g);
					var private_key = factory.GeneratePrivate(private_key_spec);
					// When Y is absent it is derived as g^x mod p from the private value.
					var y = parameters.Y is object
						? ToBigInteger(parameters.Y)
						: g.ModPow(x, p);
					var public_key_spec = new DHPublicKeySpec(y, p, g);
					var public_key = factory.GeneratePublic(public_key_spec);
					_key = new KeyPair(public_key, private_key);
				}
				else
				{
					// generates a new key pair (generates local party's x and y)
					GenerateKey();
				}
			}
			catch (Java.Lang.Exception ex)
			{
				throw new CryptographicException("Unable to import Diffie-Hellman parameters.", ex);
			}
		}

		/// <summary>
		/// Exports the Diffie-Hellman parameters as a <see cref="DiffieHellmanParameters"/> structure.
		/// </summary>
		/// <param name="includePrivateParameters"> <b>true</b> to include the private parameters, <b>false</b> to include only the public. </param>
		/// <returns>
		/// Returns a <see cref="DiffieHellmanParameters"/> containing the key exchange parameters.
		/// </returns>
		public override DiffieHellmanParameters ExportParameters(bool includePrivateParameters)
		{
			try
			{
				// With no key yet, a new p and g of KeySizeValue bits are generated, which can
				// take a long time for large sizes.
				if (_key == null)
				{
					// generates key pair if not generated yet
					// we generate own p and g in our algorithm
					var gen = AlgorithmParameterGenerator.GetInstance("DH");
					gen.Init(KeySizeValue);
					var lol = gen.GenerateParameters();
					_params = (DHParameterSpec)lol.GetParameterSpec(Java.Lang.Class.FromType(typeof(DHParameterSpec)));
					GenerateKey();
				}
				DiffieHellmanParameters result = default;
				// Values are exported in Java's signed form here and trimmed by Normalize before
				// they are returned.
				result.P = _params.GetP().ToByteArray();
				result.G = _params.GetG().ToByteArray();

				var key_factory = KeyFactory.GetInstance("DH");
				var public_key = (DiffieHellmanPublicKey)key_factory.GetKeySpec(_key.Public, Java.Lang.Class.FromType(typeof(DiffieHellmanPublicKey)));
				result.Y = public_key.GetY().ToByteArray();

				if (includePrivateParameters)
				{
					var private_key = (DHPrivateKeySpec)key_factory.GetKeySpec(_key.Private, Java.Lang.Class.FromType(typeof(DHPrivateKeySpec)));
					result.X = private_key.GetX().ToByteArray();
				}
				result = Normalize(result, true);
				return result;
			}
			catch (Java.Lang.Exception ex)
			{
				throw new CryptographicException("Unable to import Diffie-Hellman parameters.", ex);
			}
		}

		private void GenerateKey()
		{
			var generator = KeyPairGenerator.GetInstance("DH");
			generator.Initialize(_params);
			_key = generator.GenerateKeyPair();
		}

		private static BigInteger ToBigInteger(byte[] value)
		{
			if (value is null)
			{
				return null;
			}
			// Padding makes the value read as positive even when its top bit is set.
			value = BigIntHelper.Pad(value);
			return new BigInteger(value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_params?.Dispose();
				_key?.Dispose();
				_params = null;
				_key = null;
			}
		}

		private static DiffieHellmanParameters Normalize(DiffieHellmanParameters parameters, bool trim)
		{
			if (parameters.P is null || parameters.P.Length == 0)
			{
				// parameter validation - required parameter P not sent
				throw new CryptographicException("Missing P parameter.", nameof(parameters));
			}

			var p = BigIntHelper.Trim(parameters.P);
			// A P that trims down to one byte (including all zero bytes) cannot be a usable
			// modulus.
			if (p.Length == 1)
			{
				// parameter validation - P not properly serialized or too short
				throw new CryptographicException("Invalid prime modulus.");
			}

			if (trim)
			{
				// trim serialized BigIntegers and transform into byte[]
				parameters.P = p;
				if (parameters.G != null) parameters.G = BigIntHelper.Trim(parameters.G);
				if (parameters.X != null) parameters.X = BigIntHelper.Trim(parameters.X);
				if (parameters.Y != null) parameters.Y = BigIntHelper.Trim(parameters.Y);
			}
			return parameters;
		}
	}
}
