using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Security level for WinZip AES encryption. WinZip AES encryption is not supported on .NET Compact Framework.
	/// </summary>
	public enum ckdoe {
		/// <summary>
		///     Use 128 bit strong symmetric key for encryption and authentication.
		/// </summary>
		qshuy = 1,

		/// <summary>
		///     Use 192 bit strong symmetric key for encryption and authentication.
		/// </summary>
		pdekh = 2,

		/// <summary>
		///     Use 256 bit strong symmetric key for encryption and authentication.
		/// </summary>
		ipyxf = 3,

		/// <summary>
		///     Use unspecified symmetric key size for encryption and authentication. WinZip AES encryption is not supported on .NET Compact Framework.
		/// </summary>
		avobg = 4,

		/// <summary>
		/// The members from here on carry no documentation. Their values are not contiguous: after
		/// 17 they jump to 100–109 and then to 999 and 1000, so code must not assume a dense range.
		/// </summary>
		hgsxg = 5,
		eiwjl = 6,
		hwrvv = 7,
		qjdhw = 8,
		xcohj = 9,
		joljj = 10,
		dhzud = 11,
		bbpbd = 12,
		isdvo = 13,
		nmuqe = 14,
		oopuj = 15,
		owzxg = 16,
		iurhl = 17,
		nljal = 100,
		dkrhk = 101,
		ftopg = 102,
		vqgyz = 103,
		gmrhv = 104,
		itseq = 105,
		qschg = 106,
		vlpyn = 107,
		wxtpd = 108,
		qvxgj = 109,
		lpxrq = 999,
		rvxvx = 1000,
	}

}
