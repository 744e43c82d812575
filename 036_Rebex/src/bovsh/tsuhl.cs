using System;
using System.IO;
using System.Linq;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Action to perform with the archive when it is disposed.
	/// </summary>
	public enum tsuhl {
		/// <summary>
		///     Just dispose. Does NOT close subordinate <see cref="Stream"/> objects (except for <see cref="uyssp.zzcxm"/> method, which should be used rarely). Use <see cref="wotsh.dcobp(bnjqu)"/> if you really need to store changes to the file or close subordinate streams.
		/// </summary>
		tpdek = 0,

		/// <summary>
		///     Remove unused items (not referenced by local file header) from the <see cref="Stream"/> and save the <see cref="Stream"/>.
		///     Has no effect when the archive was opened from file.
		/// </summary>
		quumb = 1,

		/// <summary>
		///     Do not close the underlying <see cref="Stream"/> (object passed, for example, through the <see cref="uyssp.Open(Stream, FileMode)"/> method).
		///     Has no effect when the archive was opened from file.
		/// </summary>
		zceqj = 2,

		/// <summary>
		///     Remove unused items (not referenced by local file header) from the <see cref="Stream"/> and save the <see cref="Stream"/>.
		///     If there is any pending operation, method fails.
		///     See <see cref="quumb"/> for more info.
		/// </summary>
		mkzun = 3,

		/// <summary>
		///     Save the stream and do not close it.
		///     Has no effect when the archive was opened from file.
		/// </summary>
		nkbhy = 4,

		/// <summary>
		///     Call <see cref="npbvc.ytwsw()"/> before closing.
		/// </summary>
		ivrfr = 5,

		/// <summary>
		///     Combination of flags used in <see cref="qvarj.Dispose()"/> method.
		/// </summary>
		pyffm = zceqj | nkbhy,
	}

}
