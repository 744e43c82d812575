using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// Members come in pairs at each speed: even values use few bits per symbol, odd values treat
	/// all bytes as equally likely. For example, 4 and 5 are both the fast variants.
	/// </summary>
	public enum yfqgh {
		/// <summary>
		///     Input data is compressed using a small number of bits per one input symbol (slow method, best compression ratio).
		/// </summary>
		uibyy = 0,

		/// <summary>
		///     All bytes in the input data are equiprobable (slow method, best compression ratio).
		/// </summary>
		vxpqq = 1,

		/// <summary>
		///     Input data is compressed using a small number of bits per one input symbol (medium method, mediocre compression ratio).
		/// </summary>
		rbpxg = 2,

		/// <summary>
		///     All bytes in the input data are equiprobable (medium method, mediocre compression ratio).
		/// </summary>
		maqmx = 3,

		/// <summary>
		///     Input data is compressed using a small number of bits per one input symbol (fast method, poor compression ratio).
		/// </summary>
		hehxs = 4,

		/// <summary>
		///     All bytes in the input data are equiprobable (fast method, poor compression ratio).
		/// </summary>
		dolvq = 5,
	}

}
