/*
 * Holds the size parameters and server key details used by the AEAD and certificate code.
 * AeadSizes pairs an authentication-tag size with a data size. Of the two, only the tag size can
 * be changed after construction. ServerCertKeyInfo stores a public-key algorithm together with
 * either EC public key info or an algorithm identifier. Its two flags record which constructor
 * filled it.
 */
using Rebex.Security.Cryptography;

namespace aymjo
{
	internal class AeadSizes
	{
		private DataSize dataSize;
		private AuthTagSize tagSize;

		public AeadSizes(AuthTagSize tagSize, DataSize dataSize)
		{
			this.TagSize = tagSize;
			this.DataSize = dataSize;
		}

		public DataSize DataSize
		{
			get => this.dataSize;
			private set => this.dataSize = value;
		}

		public AuthTagSize TagSize
		{
			get => tagSize;
			set => tagSize = value;
		}

	}

	internal class ServerCertKeyInfo
	{
		/// <summary>
		/// Exactly one of the two flags is true after either constructor. Check it before reading
		/// the matching property, because the other property stays at its default.
		/// </summary>
		public ServerCertKeyInfo(AsymmetricKeyAlgorithmId publicKeyAlgorithmId, lmbou ecdsaPublicKeyInfo)
		{
			this.PublicKeyAlgorithm = publicKeyAlgorithmId;
			this.EcdsaPublicKeyInfo = ecdsaPublicKeyInfo;
			this.HasEcdsaPublicKeyInfo = true;
			this.HasAlgorithmIdentifier = false;
		}

		public ServerCertKeyInfo(AsymmetricKeyAlgorithmId publicKeyAlgorithmId, gtqoc algorithmIdentifier)
		{
			this.PublicKeyAlgorithm = publicKeyAlgorithmId;
			this.AlgorithmIdentifier = algorithmIdentifier;
			this.HasAlgorithmIdentifier = true;
			this.HasEcdsaPublicKeyInfo = false;
		}

		public bool HasAlgorithmIdentifier { get; private set; }

		public AsymmetricKeyAlgorithmId PublicKeyAlgorithm { get; private set; }

		public gtqoc AlgorithmIdentifier { get; private set; }

		public lmbou EcdsaPublicKeyInfo { get; private set; }

		public bool HasEcdsaPublicKeyInfo { get; private set; }
	}
}
