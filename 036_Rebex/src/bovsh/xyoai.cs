using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	///     Specifies how ZIP64 extensions should be used for files larger than the limit allowed for the format.
	/// </summary>
	public enum xyoai {
		/// <summary>
		///     Use ZIP64 extensions only when needed.
		/// </summary>
		onwrs = 0,

		/// <summary>
		///     Always use ZIP64 extensions. Use this option if you need to guarantee compatibility with applications that do not support reading the ZIP64 extensions, which are not usually needed for files larger than 4 GB.
		/// </summary>
		nujvb = 1,
	}

}
