using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// Choice between overwriting and skipping an existing file.
	/// </summary>
	public enum acjsf {
		/// <summary>
		///     Overwrite existing file.
		/// </summary>
		qawpv = 0,

		/// <summary>
		///     Skip file.
		/// </summary>
		nqbkx = 1,
	}

}
