using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// Value 4 is not used; the values jump from cwdjc (3) to iuczq (5). Code must not assume they
	/// are consecutive.
	/// </summary>
	public enum lggzi {
		/// <summary>
		///     Input data is compressed using a small number of bits per one input symbol (slowest method, best compression ratio).
		/// </summary>
		jkxmo = 0,

		/// <summary>
		///     Input data is compressed using a medium number of bits per one input symbol (slow method, good compression ratio).
		/// </summary>
		myqot = 1,

		/// <summary>
		///     Input data is compressed using a large number of bits per one input symbol (fast method, mediocre compression ratio).
		/// </summary>
		whfnh = 2,

		/// <summary>
		///     Input data is compressed using a largest number of bits per one input symbol (fastest method, poor compression ratio).
		/// </summary>
		cwdjc = 3,

		/// <summary>
		///     Input data is compressed without using sliding window nor minimum match used in search.
		/// </summary>
		iuczq = 5,
	}

}
