using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace przdo
{
	/// <summary>
	/// Holds either the private or the public part of a key used in a key exchange.
	/// </summary>
	internal class KeyExchangeKey
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KeyExchangeKey" /> class holding a public key.
		/// </summary>
		/// <param name="algorithm">The key algorithm identifier.</param>
		/// <param name="publicKey">The public key.</param>
		public KeyExchangeKey(AsymmetricKeyAlgorithmId algorithm, PublicKeyInfo publicKey)
		{
			// A public-key instance leaves PrivateKey null and HasPrivateKey false.
			this.Algorithm = algorithm;
			this.PublicKey = publicKey;
			this.HasPublicKey = true;
			this.HasPrivateKey = false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyExchangeKey" /> class holding a private key.
		/// </summary>
		/// <param name="algorithm">The key algorithm identifier.</param>
		/// <param name="privateKey">The private key.</param>
		public KeyExchangeKey(AsymmetricKeyAlgorithmId algorithm, PrivateKeyInfo privateKey)
		{
			// A private-key instance leaves PublicKey null; callers must check HasPrivateKey or
			// HasPublicKey before using either key.
			this.Algorithm = algorithm;
			this.PrivateKey = privateKey;
			this.HasPrivateKey = true;
			// Exactly one of the two flags is true for any instance, since the setters are private
			// and only the constructors assign them.
			this.HasPublicKey = false;
		}

		/// <summary>
		/// Gets a value indicating whether a private key is held.
		/// </summary>
		public bool HasPrivateKey { get; private set; }

		/// <summary>
		/// Gets the key algorithm identifier.
		/// </summary>
		public AsymmetricKeyAlgorithmId Algorithm { get; private set; }

		/// <summary>
		/// Gets the private key.
		/// </summary>
		public PrivateKeyInfo PrivateKey { get; private set; }

		/// <summary>
		/// Gets the public key.
		/// </summary>
		public PublicKeyInfo PublicKey { get; private set; }

		/// <summary>
		/// Gets a value indicating whether a public key is held.
		/// </summary>
		public bool HasPublicKey { get; private set; }
	}
}
