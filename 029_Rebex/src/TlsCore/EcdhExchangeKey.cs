namespace TlsCore {
	using System;
	using Rebex;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Represents a TLS ECDH cipher.
	/// </summary>
	internal class EcdhExchangeKey : ExchangeKey
	{
		/// <summary>
		/// The curve is carried over unchanged into every key that From creates.
		/// </summary>
		readonly AsymmetricKeyAlgorithmId namedCurve;

		/// <summary>
		/// Initializes a new instance of the <see cref="EcdhExchangeKey"/> class.
		/// </summary>
		/// <param name="namedCurve">The named curve.</param>
		/// <param name="privatePublicKeyPair">The key pair.</param>
		/// <param name="publicKey">The encapsulated value.</param>
		public EcdhExchangeKey(AsymmetricKeyAlgorithmId namedCurve, PseudoNullable<AsymmetricKeyAlgorithm> privatePublicKeyPair, ArrayView<byte> publicKey)
			: base(publicKey)
		{
			this.namedCurve = namedCurve;
			// The key pair replaces the pseudo-null that the base constructor set.
			this.CryptoKey = privatePublicKeyPair;
		}

		/// <summary>
		/// Gets the name of the curve.
		/// </summary>
		public AsymmetricKeyAlgorithmId NamedCurve
		{
			get
			{
				return this.namedCurve;
			}
		}

		/// <inheritdoc />
		public override ExchangeKey From(ArrayView<byte> newPublicKey, TlsNamedGroup supportedNamedGroup, ConnectionEndKind connectionEnd)
		{
			// Only a pseudo-null segment is rejected here; an empty one is accepted and gives a
			// key with IsValidForKeyExchange set to false.
			if (newPublicKey.IsPseudoNull)
			{
				throw new ArgumentException(@"Invalid newPublicKey", nameof(newPublicKey));
			}

			// The new key shares this key's asymmetric key object, so it is marked shared and
			// disposing it leaves the object to this key.
			return new EcdhExchangeKey(this.namedCurve, this.CryptoKey, newPublicKey) { IsShared = true };
		}
	}
}
