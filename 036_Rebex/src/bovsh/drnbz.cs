using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	///	<summary>
	///	    Flags specifying the reason the <see cref="wotsh.esupd"/> event was fired.
	///     This enumeration has a <see cref="FlagsAttribute"/> attribute that allows a bitwise combination of its member values.
	///	</summary>
	[Flags]
	public enum drnbz {
		/// <summary>
		///     The event was fired due to reading.
		/// </summary>
		wbhlp = 1,

		///	<summary>
		///	    The event was fired due to writing.
		///	</summary>
		wrxju = 2,

		/// <summary>
		///     The event was fired due to deleting items while the ZIP archive was saved.
		/// </summary>
		xxusl = 4,
	}

}
