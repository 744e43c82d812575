using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	///     Progress state.
	/// </summary>
	enum sgvba {
		/// <summary>
		///     Not enough input is available.
		/// </summary>
		wljrj,

		/// <summary>
		///     Enough input is available.
		/// </summary>
		scoqf,

		/// <summary>
		///     Invalid stream.
		/// </summary>
		duabr,
	}

}
