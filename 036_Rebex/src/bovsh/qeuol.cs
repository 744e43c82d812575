using System;
using System.IO;
using System.Linq;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	///     Options for closing archive.
	/// </summary>
	[Flags]
	public enum qeuol {
		/// <summary>
		///     Just dispose. Does NOT close subordinate <see cref="Stream"/> objects (except for <see cref="uyssp.zzcxm"/> method, which should be used rarely). Use <see cref="wotsh.dcobp(bnjqu)"/> if you really need to store changes to the file or close subordinate streams.
		/// </summary>
		lwzgi = 0,

		/// <summary>
		///     Remove unused items (not referenced by local header) from the <see cref="Stream"/>. Has no effect when the archive was opened from file.
		/// </summary>
		ppnjo = 1,

		/// <summary>
		///     Do not close subordinate <see cref="Stream"/> objects. Has no effect when the archive was opened from file.
		/// </summary>
		zwqnt = 2,

		/// <summary>
		///     Save changes before closing.
		/// </summary>
		iwhwb = 4,

		/// <summary>
		///     Combination of flags used in the <see cref="qvarj.nexpk()"/> method.
		/// </summary>
		qspqi = ppnjo | zwqnt | iwhwb,
	}

}
