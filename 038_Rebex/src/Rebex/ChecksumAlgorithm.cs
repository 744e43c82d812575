namespace Rebex
{
	/// <summary>
	/// Defines message digest  algorithms.
	/// </summary>
	public enum ChecksumAlgorithm
	{
		/// <summary>
		/// SHA-1 (Secure Hash Algorithm 1).
		/// </summary>
		SHA1 = 1,

		/// <summary>
		/// SHA-256 (Secure Hash Algorithm 2, 256 bits).
		/// </summary>
		SHA256 = 2,

		/// <summary>
		/// SHA-384 (Secure Hash Algorithm 2, 384 bits).
		/// </summary>
		SHA384 = 3,

		/// <summary>
		/// SHA-512 (Secure Hash Algorithm 2, 512 bits).
		/// </summary>
		SHA512 = 4,

		/// <summary>
		/// MD5 (Message-Digest Algorithm 5).
		/// </summary>
		MD5 = 6,

		/// <summary>
		/// SHA-224 (Secure Hash Algorithm 2, 224 bits).
		/// </summary>
		SHA224 = 8,

		/// <summary>
		/// CRC32 (Cyclic Redundancy Check 32 bits).
		/// </summary>
		CRC32 = 9,
	}
}
