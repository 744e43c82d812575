using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// The default, heczi, turns automatic login off.
	/// </summary>
	public enum zsmja {
		/// <summary>
		///     Do not try to log in automatically.
		/// </summary>
		heczi,

		/// <summary>
		///     Try to log in automatically with empty user name and password.
		/// </summary>
		xmjmd,
	}

}
