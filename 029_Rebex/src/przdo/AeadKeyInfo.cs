namespace przdo
{
	/// <summary>
	/// Groups the key length and the hash length used by an AEAD algorithm.
	/// </summary>
	internal class AeadKeyInfo
	{
		/// <summary>
		/// Gets the key length.
		/// </summary>
		public KeyLength KeyLength { get; private set; }

		/// <summary>
		/// Gets or sets the hash length.
		/// </summary>
		public HashLength HashLength { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="AeadKeyInfo" /> class.
		/// </summary>
		/// <param name="hashLength">The hash length.</param>
		/// <param name="keyLength">The key length.</param>
		public AeadKeyInfo(HashLength hashLength, KeyLength keyLength)
		{
			// The hash length stays settable after construction, while the key length is fixed
			// once set.
			this.HashLength = hashLength;
			this.KeyLength = keyLength;
		}
	}
}
