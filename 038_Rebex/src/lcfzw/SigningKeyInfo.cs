using Rebex.Security.Cryptography;

namespace lcfzw
{
	/// <summary>
	/// Represents a key chosen to perform a signature operation.
	/// </summary>
	internal class SigningKeyInfo
	{
		private AsymmetricKeyAlgorithmId keyAlgorithm;
		private string key;
		private int? keySize;

		/// <summary>
		/// Initializes a new instance of the <see cref="SigningKeyInfo"/> class.
		/// </summary>
		/// <remarks>
		/// Initializes a signing key with an empty <see cref="Key"/> and <see cref="KeySize"/>
		/// set to <i>null</i> (not specified).
		/// </remarks>
		public SigningKeyInfo()
		{
			// Key starts as empty rather than null so that ToString and callers see a string.
			// HasKey and IsEmpty still treat a later null the same as empty.
			Key = string.Empty;
			// A null size means no size is specified. IsEmpty also treats zero or negative sizes
			// as unspecified.
			KeySize = null;
		}

		/// <summary>
		/// Gets or sets the asymmetric key signing algorithm.
		/// </summary>
		public AsymmetricKeyAlgorithmId KeyAlgorithm
		{
			// KeyAlgorithm has no default set here and stays at its type's default until it is
			// assigned.
			get => keyAlgorithm;
			set => keyAlgorithm = value;
		}

		/// <summary>
		/// Gets or sets the PEM-encoded private key used for signing.
		/// </summary>
		public string Key
		{
			get => key;
			set => key = value;
		}

		/// <summary>
		/// Gets or sets the optional key length (in bits).
		/// </summary>
		public int? KeySize
		{
			get => keySize;
			set => keySize = value;
		}

		/// <summary>
		/// Gets a value indicating whether a key is present.
		/// </summary>
		public bool HasKey => !string.IsNullOrEmpty(Key);

		/// <summary>
		/// Gets a value indicating whether neither a key nor a key length is specified.
		/// </summary>
		/// <returns><i>True</i> if <see cref="Key"/> is not specified and <see cref="KeySize"/>
		/// is not specified or not positive, <i>false</i> otherwise.</returns>
		/// <remarks>
		/// This method does not check whether eventual key data is loadable or whether
		/// the size specified is acceptable for the given <see cref="AsymmetricKeyAlgorithmId"/>.
		/// </remarks>
		public bool IsEmpty() => string.IsNullOrEmpty(Key) && (!KeySize.HasValue || KeySize.Value <= 0);

		/// <summary>
		/// Returns a <see cref="string"/> that represents the signing key data.
		/// </summary>
		public override string ToString() => peqfc.vllkt(ay.bs(36385), KeyAlgorithm, Key, KeySize);
	}
}
