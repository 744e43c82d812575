using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	///     Specifies supported compression methods.
	/// </summary>
	[Flags]
	public enum kikal {
		/// <summary>
		///     No compression.
		/// </summary>
		gffmt = 1,

		/// <summary>
		///     The file has been imploded.
		/// </summary>
		pztvb = 4,

		/// <summary>
		///     The file has been shrunk.
		/// </summary>
		ubizy = 8,

		/// <summary>
		///     The file has been compressed using two or three compression methods.
		/// </summary>
		ynuad = 16,

		/// <summary>
		///     The file has been compressed using deflate method.
		/// </summary>
		suwqa = 1024,

		/// <summary>
		///     The file has been compressed using 3 bits.
		/// </summary>
		myhya = 32,

		/// <summary>
		///     The file has been compressed using 4 bits.
		/// </summary>
		wmkqz = 64,

		/// <summary>
		///     The file has been compressed using huffman encoding.
		/// </summary>
		wjrfe = 128,

		/// <summary>
		///     The file has been compressed using LZ77.
		/// </summary>
		fgxby = 256,

		/// <summary>
		///     Strong encryption algorithm has been used to encrypt the file.
		/// </summary>
		eyhwf = 32768,
	}

}
