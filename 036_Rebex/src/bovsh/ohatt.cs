using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Specifies how to user credentials should be requested when needed.
	///     This enumeration has a <see cref="FlagsAttribute"/> attribute that allows a bitwise combination of its member values.
	/// </summary>
	[Flags]
	public enum ohatt {
		/// <summary>
		///     Do not allow to request user credentials.
		/// </summary>
		wudmu = 1,

		/// <summary>
		///     Allow automatic requesting of user credentials.
		/// </summary>
		fzmej = 2,

		/// <summary>
		///     Allow automatic requesting of user credentials before throwing exception.
		/// </summary>
		ufbqv = 8,

		/// <summary>
		///     Allow manual requesting of user credentials.
		/// </summary>
		pqbcx = 4,

		/// <summary>
		///     Allow to request user credentials.
		/// </summary>
		cxcgz = fzmej | ufbqv | pqbcx,
	}

}
