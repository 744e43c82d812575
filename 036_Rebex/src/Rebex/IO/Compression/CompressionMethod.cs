namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies compression method.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// Data is stored without compression.
		/// </summary>
		Stored = 0,

		/// <summary>
		/// Deflate compression.
		/// </summary>
		Deflate = 8,

		/// <summary>
		/// Deflate64 compression.
		/// </summary>
		Deflate64 = 9,
	}
}
