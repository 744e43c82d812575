using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// These values match the ZIP compression method numbers: 0 for stored, 8 for Deflate and 9 for
	/// Deflate64.
	/// </summary>
	public enum ujwbq {
		/// <summary>
		///     Data is not compressed.
		/// </summary>
		yvtdk = 0,

		/// <summary>
		///     Data is compressed using the Deflate compression method.
		/// </summary>
		clanm = 8,

		/// <summary>
		///     Data is compressed using the Deflate64 compression method.
		/// </summary>
		utmyb = 9,
	}

}
