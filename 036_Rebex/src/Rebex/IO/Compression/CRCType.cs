namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies CRC algorithm.
	/// </summary>
	public enum CRCType
	{ 
		/// <summary>
		/// Permissive algorithm.
		/// </summary>
		Permissive,

		/// <summary>
		/// Compatible algorithm.
		/// </summary>
		Compatible,
	}
}
