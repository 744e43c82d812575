namespace Rebex.Net
{
	/// <summary>
	/// Constants that define how the checksum is calculated.
	/// </summary>
	public enum FtpChecksumType
	{
		/// <summary>
		/// Crc is a one-way function that converts a file of arbitrary
		/// length to a fixed-word (here 32-bit) representation.
		/// </summary>
		/// <remarks>
		/// This attribute can be used for quick and simple integrity checks.
		/// It is not considered to have cryptographic properties.
		/// The calculation is in ISO 3309-like format.
		/// </remarks>
		Crc = 0,

		/// <summary>
		/// MD5 hash algorithm is a cryptographic hash function described in RFC 1321.
		/// It is one-way function that converts a file of arbitrary
		/// length to non-reversible 128-bit hash.
		/// </summary>
		MD5 = 1,

		/// <summary>
		/// SHA1 is a Secure Hash Algorithm produces a non-reversible
		/// 160-bit hash. SHA1 is described in RFC 3174.
		/// </summary>
		SHA1 = 2
	}
}
